/*
 * Holds one player's name, kills, deaths, score and team number.
 */
using System;

namespace Frontend
{
    public class PlayerData
    {
        public String playerName;
        public int kills;
        public int deaths;
        public int score;
        public int team;
    }
}
