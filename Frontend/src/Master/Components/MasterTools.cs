/*
 * Plain data used inside messages: a name/value attribute, a player with its attributes, and a
 * master server entry parsed from text.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Net;
using System.Collections;
using Newtonsoft.Json;

namespace Master.Components
{
    struct Attribut
    {
        public string AttName, AttValue;

        public Attribut(string Name, string Value)
        {
            this.AttName = Name;
            this.AttValue = Value;
        }
    }
    struct Player
    {
        public string Username;
        public List<Attribut> Attributes;

        /// <summary>
        /// Att must be a List&lt;Attribut&gt;; the cast keeps that same list, and other sequence
        /// types throw InvalidCastException.
        /// </summary>
        public Player(string Nickname, IEnumerable<Attribut> Att)
        {
            this.Username = Nickname;
            this.Attributes = (List<Attribut>)Att;
        }
    }

    struct MasterserverInfo
    {
        public IPEndPoint IP;
        public string Priority;

        /// <summary>
        /// S needs address, port and priority at indexes 0 to 2; a bad address or port throws.
        /// </summary>
        public MasterserverInfo(String[] S)
        {
            this.IP = new IPEndPoint(IPAddress.Parse(S[0]), Convert.ToInt32(S[1]));
            this.Priority = S[2];
        }
    }
}
