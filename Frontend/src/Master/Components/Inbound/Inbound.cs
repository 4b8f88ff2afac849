/*
 * Defines the request messages sent to the master server. Every message derives from InboundMsg
 * and so carries an ACTION that selects the operation; each subclass adds the fields that
 * operation reads, and the two gameserver messages share a common base.
 */
using System;
using System.Collections.Generic;

namespace Master.Components.Inbound
{
    class InboundMsg
    {
        public ACTION Action;
        public InboundMsg()
        {

        }
        public InboundMsg(ACTION A)
        {
            this.Action = A;
        }
    }
    /// <summary>
    /// Shared by GameserverRegisterUpdate and GameserverStatsUpload: the token, name, attributes
    /// and player list that both send.
    /// </summary>
    class GameserverInbound : InboundMsg
    {
        public string Servertoken;
        public string Servername;
        public List<Attribut> Attributes;
        public List<Player> Players;
    }

    class SessionKeyGet : InboundMsg
    {
        public string Username;
        public string PWHash;
        public string ServerId;
    }

    class SessionKeyConfirm : InboundMsg
    {
        public string Username;
        public string SessionKey;
        public string Servertoken;
    }

    /// <summary>
    /// Adds the address, port and map cycle; Port is a string here, unlike the integer port in
    /// MasterserverInfo.
    /// </summary>
    class GameserverRegisterUpdate : GameserverInbound
    {
        public string IP;
        public string Port;
        public List<Map> Mapcycle;
    }

    class GameserverStatsUpload : GameserverInbound
    {
        public TERMINATIONREASON Reason;
    }

    class PlayerRegisterUpdate : InboundMsg
    {
        public string PWHash;
        public string NewPWHash;
        public string Username;
    }

    class PlayerFind : InboundMsg
    {
        public string Username;
    }

    class ServerlistGet : InboundMsg
    {
    }

    class MasterserverlistGet : InboundMsg
    {
    }
}
