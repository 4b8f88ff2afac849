/*
 * Finds the game executable in the registry when the class is first initialized, then launches it
 * with command-line arguments built from a player name and options. ExePath holds the result, and
 * each launch method here checks it first and does nothing when it is empty. joinServer puts the
 * server address before the name option and can add login and password switches, while startGame
 * starts without an address.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;
using Master;
using Master.Components;

namespace Frontend
{
    class GameStarter
    {
        public static void joinServer(String IP, string Playername, string PW, bool bUseUnpublished, bool bUseLog)
        {
            if (ExePath != "")
            {
                Process proc = new Process();
                // Trim and then removing spaces turns a name like " A B " into "AB", so an IP of
                // "host" gives "host?Name=AB".
                proc.StartInfo.Arguments = IP + "?Name=" + Playername.Trim().Replace(" ", "");
                proc.StartInfo.Arguments += " -mod=..\\Renegade -nomovieintro -solomod";
                // The login keeps the untrimmed name with its spaces, unlike the Name option; only
                // double quotes are removed, so each value stays inside its quotes.
                if (PW != "")
                    proc.StartInfo.Arguments += " -login=\"" + stripQuotes(Playername) + "\" -password=\"" + stripQuotes(PW) + "\"";

                if (bUseUnpublished)
                    proc.StartInfo.Arguments += " -useunpublished";

                if (bUseLog)
                    proc.StartInfo.Arguments += " -log";

                proc.StartInfo.FileName = ExePath;
                proc.Start();
            }
        }
        /// <summary>
        /// A null value is returned unchanged rather than throwing.
        /// </summary>
        private static string stripQuotes(string value)
        {
            return value == null ? value : value.Replace("\"", "");
        }
        /// <summary>
        /// Same launch with the log switch turned off.
        /// </summary>
        public static void startGame(String Playername, bool bUseUnpublished)
        {
            startGame(Playername, bUseUnpublished, false);
        }
        public static void startGame(String Playername, bool bUseUnpublished, bool bUseLog)
        {
            if (ExePath != "")
            {
                Process proc = new Process();
                // Only spaces are removed here, with no Trim, and the string starts with "?Name="
                // because no server address is given.
                proc.StartInfo.Arguments = "?Name=" + Playername.Replace(" ","");
                proc.StartInfo.Arguments += " -mod=..\\Renegade -nomovieintro -solomod";
                if (bUseUnpublished)
                    proc.StartInfo.Arguments += " -useunpublished";

                if (bUseLog)
                    proc.StartInfo.Arguments += " -log";

                proc.StartInfo.FileName = ExePath;
                proc.Start();
            }
        }
        /// <summary>
        /// The first five keys are checked under the plain path, then the same five under
        /// Wow6432Node. This array must be declared above ExePath because static initializers run
        /// in textual order, and ExePath's initializer reads it.
        /// </summary>
        private static String[] INSTALL_KEY = new String[]{
            //32bit
                @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\InstallShield_{C019D439-E7F8-49EB-85FA-6D0C8CCBDA23}",
                @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\InstallShield_{A007C579-B78D-4FDE-A85A-16987A251E53}",
                @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\InstallShield_{FDBBAF14-5ED8-49B7-A5BE-1C35668B074D}",
                @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\InstallShield_{69082C6E-1944-4EAD-B119-06DCBF492C3F}",
                @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\InstallShield_{BFA90209-7AFF-4DB6-8E4B-E57305751AD7}",

            //64bit
                @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\InstallShield_{C019D439-E7F8-49EB-85FA-6D0C8CCBDA23}",
                @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\InstallShield_{A007C579-B78D-4FDE-A85A-16987A251E53}",
                @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\InstallShield_{FDBBAF14-5ED8-49B7-A5BE-1C35668B074D}",
                @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\InstallShield_{69082C6E-1944-4EAD-B119-06DCBF492C3F}",
                @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\InstallShield_{BFA90209-7AFF-4DB6-8E4B-E57305751AD7}",};
        /// <summary>
        /// An empty string means no executable was found, and it makes every launch method a no-op.
        /// </summary>
        public static string ExePath = findGameExecutablePath();
        public static string findGameExecutablePath()
        {
            Object value = null;
            foreach (String path in INSTALL_KEY)
            {
                // For each key, HKEY_CURRENT_USER is tried before HKEY_LOCAL_MACHINE, and the
                // first InstallLocation found wins. The suffix is appended with no separator
                // added, and the file's existence is not checked.
                if ((value = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\"+path, "InstallLocation", null)) != null)
                    return value.ToString() + "Binaries\\UT3.exe";
                if ((value = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\" + path, "InstallLocation", null)) != null)
                    return value.ToString() + "Binaries\\UT3.exe";
            }
            value = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\Valve\\Steam", "SteamPath", null);
            // As a fallback, forward slashes in SteamPath are turned into backslashes, and the
            // path is returned only if the file exists there.
            if (value != null && System.IO.File.Exists(value.ToString().Replace('/', '\\') + "\\Steamapps\\Common\\Unreal Tournament 3\\Binaries\\UT3.exe"))
            {
                return value.ToString().Replace('/', '\\') + "\\Steamapps\\Common\\Unreal Tournament 3\\Binaries\\UT3.exe";
            }
            return "";
        }


    }
}
