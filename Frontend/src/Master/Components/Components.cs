/*
 * Value-type records describing a map with its settings and a game server with its players, map
 * cycle and attributes.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace Master.Components
{
    struct Map
    {
        public String Mapname;
        public List<Attribut> Settings;
    }

    struct GameserverInfo
    {
        public String ID;
        public String IP;
        /// <summary>
        /// The port is kept as a string here, unlike the integer Port in Connection.
        /// </summary>
        public String Port;
        public String Name;
        public List<Player> Players;
        public List<Map> MapCycle;
        public List<Attribut> Attributes;
    }
}
