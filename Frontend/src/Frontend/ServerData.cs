/*
 * Groups a server's settings, players, map cycle, mode, current map and player counts. Reference
 * fields start null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Frontend
{
    public class ServerData
    {
        public List<KeyVal> settings;
        public PlayerData[] players;
        public String[] mapCycle;
        public string gameMode;
        public string currentMap;
        public int maxPlayers;
        public int currentPlayers;
    }
}
