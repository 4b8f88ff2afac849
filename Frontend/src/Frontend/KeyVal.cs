/*
 * A plain pair of strings, used for ServerData settings.
 */
using System;

namespace Frontend
{
    public struct KeyVal
    {
        public String Key;
        public String Value;
    }
}
