/*
 * Launches the executable found by GameStarter with a caller-supplied argument string, adding
 * nothing to it.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;
using Master;
using Master.Components;

namespace Frontend
{
    static class StarterAll
    {
        public static void startWithArgs(String StartString)
        {
            // When no executable was found, the call silently does nothing.
            if (GameStarter.ExePath != "")
            {
                Process proc = new Process();
                proc.StartInfo.Arguments = StartString;
                proc.StartInfo.FileName = GameStarter.ExePath;
                proc.Start();
            }
        }
    }
}
