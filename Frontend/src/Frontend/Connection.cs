/*
 * Holds a server's IP, integer port and a raw data string.
 */
using System;

namespace Frontend
{
    public class Connection
    {
        public String IP;
        public int Port;
        public String ServerData;
    }
}
