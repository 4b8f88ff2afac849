/*
 * Defines the master server's reply types. Every reply carries a STATUS; the client checks the raw
 * text for an error status before deserializing, and it reads the gameserver list through
 * ServerlistResponse.
 */
using System;
using System.Collections.Generic;

namespace Master.Components.Outbound
{
    class OutboundMsg
    {
        public STATUS Status;

        public OutboundMsg()
        {

        }
    }

    class SesskeyResponse : OutboundMsg
    {
        public string Key;

        public SesskeyResponse()
        {
            ;
        }
    }

    class StatusResponse : OutboundMsg
    {

        public StatusResponse()
        {
        }

    }

    class GSRegUpResponse : OutboundMsg
    {
        public String Servertoken, ID, IP;
    }

    class MasterlistResponse : OutboundMsg
    {
        public List<MasterserverInfo> MasterList = new List<MasterserverInfo>();
    }

    class VersionResponse : OutboundMsg
    {
        public String Version;
    }

    class ServerlistResponse : OutboundMsg
    {
        public List<GameserverInfo> GameserverList = new List<GameserverInfo>();

        public ServerlistResponse(params GameserverInfo[] GSList)
        {
            GameserverList.AddRange(GSList);
        }

        /// <summary>
        /// GSList must be a List&lt;GameserverInfo&gt;; it replaces the initialized list instead of
        /// being copied, and other sequence types throw InvalidCastException.
        /// </summary>
        public ServerlistResponse(IEnumerable<GameserverInfo> GSList)
        {
            GameserverList = (List<GameserverInfo>)GSList;
        }

        /// <summary>
        /// Json.NET uses a public parameterless constructor when one exists, so deserialization
        /// starts from this empty list.
        /// </summary>
        public ServerlistResponse()
        {
            GameserverList = new List<GameserverInfo>();
        }
    }

    class FindPlayerResponse : OutboundMsg
    {
        public GameserverInfo Server = new GameserverInfo();
    }
}
