/*
 * Downloads a patch list from a mirror chosen in random order, then downloads each listed file one
 * at a time into the working folder, checks each against the MD5 hash in the list, and finally
 * relaunches the calling program and exits. A worker thread enters through download(object), which
 * stores the form's bars and labels in static fields. Every UI change goes through Invoke helpers,
 * because that thread does not own the controls. The download loop and the WebClient completion
 * handler coordinate through the static bIsDownloading and bFailed flags, and RemoteURL, set when
 * the patch list is fetched, prefixes every file URL.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Security.Cryptography;

namespace Updater
{

    class Update_Methods
    {
        /// <summary>
        /// One shared hasher, used for every downloaded file by DateiMD5 and by MD5Hash.
        /// </summary>
        private static MD5 md5 = new MD5CryptoServiceProvider();
        /// <summary>
        /// Mirror base URL that served the patch list; file paths are appended to it directly, so a
        /// mirror line must end with a slash.
        /// </summary>
        private static string RemoteURL;
        /// <summary>
        /// The patch list is saved under this name in the working folder and deleted after a
        /// successful update.
        /// </summary>
        private static string localFileName = "new_hashes.txt";
        /// <summary>
        /// Path of the program to start once the update finishes; set by the form from the first
        /// command-line argument.
        /// </summary>
        public static string Caller = "";
        /// <summary>
        /// When true, the repair list is requested instead of the normal file list.
        /// </summary>
        public static bool bRepair = false;
        /// <summary>
        /// Maximum of the main bar: the number of files plus one, so the final step after all
        /// downloads fills it.
        /// </summary>
        private static int BarCount = 1;
        private static ProgressBar globalBar, fileBar;
        private static Label StatLabel, fileLabel;
        /// <summary>
        /// True while one asynchronous download is in flight; the loop in download() waits on it,
        /// and onFileCompleted clears it.
        /// </summary>
        private static bool bIsDownloading = false;
        /// <summary>
        /// Set by a hash mismatch, a download error or a path outside the working folder; it stops
        /// the loop and leads to the error message.
        /// </summary>
        private static bool bFailed = false;
        /// <summary>
        /// Expected hashes, kept at the same indexes as the paths returned by parseLists.
        /// </summary>
        private static List<string> fileHashes;

        private delegate void AccessBar();
        private delegate void AccessLbl(string Text);
        private delegate void doStepDeleg();
        private delegate void AccessFileBarDeleg(DownloadProgressChangedEventArgs e);
        private delegate void AccessFileLabelDeleg(DownloadProgressChangedEventArgs e);

        /// <summary>
        /// State for the speed shown in the file label; it is reset per file in onFileCompleted.
        /// </summary>
        private static DateTime lastReceptionDate = DateTime.Now;
        private static long lastNumberOfBytes = 0;
        private static int fileLabelDownloadThreadCounter = 0;
        private static long dlSpeed = 0;

        /// <summary>
        /// Bytes and time gathered since the last speed calculation in accLblFunc.
        /// </summary>
        private static long DiffByte = 0;
        private static TimeSpan DiffTime = TimeSpan.Zero;

        /// <summary>
        /// Reads a local text file containing a list of mirrors of the update server.
        /// </summary>
        /// <returns>String array of mirrors.</returns>
        private static string[] getPossibleMirrors()
        {
            // Any failure to open or read the mirror file falls back to the built-in list in the
            // catch block.
            try
            {
                using (StreamReader streamReader = new StreamReader("mirrors.renx"))
                {
                    List<string> returnList = new List<string>();
                    while (!streamReader.EndOfStream)
                    {
                        returnList.Add(streamReader.ReadLine());
                    }

                    return returnList.ToArray();
                }
            }
            catch (Exception)
            {
                return new string[] { "http://www.game-updates.example/sc/updates/", "" };
            }
        }

        /// <summary>
        /// Gets the server's patchlist (files.renx or repair.renx)
        /// </summary>
        /// <returns>Path of the file containing the file list</returns>
        private static string getFileList()
        {
            string[] possibleMirrors = getPossibleMirrors();
            // The shuffled order spreads requests across mirrors, and a failing mirror is just
            // skipped.
            possibleMirrors = RandomStringArrayTool.RandomizeStrings(possibleMirrors);

            string returnString = "";

            for (int currMirror = 0; currMirror < possibleMirrors.Length; currMirror++)
            {
                RemoteURL = possibleMirrors[currMirror];
                string fileName = RemoteURL + (bRepair ? "repair.renx" : "files.renx");
                doAccLab("Status: getting patchlist...");
                using (WebClient client = new WebClient())
                {
                    try
                    {
                        // Removes any earlier copy before each attempt.
                        if (File.Exists(localFileName))
                        {
                            File.Delete(localFileName);
                        }

                        // A synchronous download; any exception, such as a bad URI or a network
                        // error, moves on to the next mirror, with RemoteURL already overwritten.
                        client.DownloadFile(new Uri(fileName), localFileName);
                        doAccLab("Status: getting patchlist... done!");
                        returnString = localFileName;
                        break;
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }
            }

            // Nothing was fetched from any mirror, so the user is told here and callers receive
            // null.
            if (returnString == "")
            {
                MessageBox.Show("Renegade-X failed to update, please visit www.game-updates.example/forums for more information.",
                                "Error Updating", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            return returnString;
        }

        /// <summary>
        /// Parses the patchlist file (extracts the local paths)
        /// </summary>
        /// <returns>List of paths of files needed to be updated.</returns>
        private static List<string> parseLists()
        {
            List<string> stringList = new List<string>();
            fileHashes = new List<string>();
            // getFileList returns null on failure, which makes this method return null and makes
            // download() exit.
            string fileListLocalPath = getFileList();
            doAccLab("Status: parsing patchlist..." + fileListLocalPath);
            if (fileListLocalPath == ""
                || fileListLocalPath == String.Empty
                || fileListLocalPath == null)
                return null;


            // A read error mid-file is only shown in the status label, and the entries parsed so
            // far are still returned.
            try
            {
                using (TextReader tr = File.OpenText(fileListLocalPath))
                {
                    String str = null;
                    while ((str = tr.ReadLine()) != null)
                    {
                        // Each line is a hash, a space, then a path that may itself contain
                        // spaces. The path tokens are rejoined with single spaces, so "abc1
                        // Data/My File.u" gives hash "abc1" and path "Data/My File.u".
                        string[] parts = str.Split(' ');
                        String localPath = "";
                        for (int i = 1; i < parts.Length; i++)
                        {
                            if (i == parts.Length - 1)
                                localPath += parts[i];
                            else
                                localPath += parts[i] + ' ';

                        }

                        stringList.Add(localPath);
                        fileHashes.Add(parts[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                doAccLab("Status: Eorror - " + ex.Message);
            }

            return stringList;
        }

        /// <summary>
        /// Access the Main Progress Bar to set its length
        /// </summary>
        private static void doAccBar()
        {
            // The worker thread cannot touch the control directly, so Invoke runs the change on
            // the UI thread and waits for it.
            if (globalBar.InvokeRequired)
            {
                AccessBar del = new AccessBar(accBarFunc);
                globalBar.Invoke(del);
            }
            else
            {
                accBarFunc();
            }

        }

        /// <summary>
        /// Access the Main Progress Bar to advance one step
        /// </summary>
        private static void doBarStep()
        {
            if (globalBar.InvokeRequired)
            {
                doStepDeleg del = new doStepDeleg(doStepBar);
                globalBar.Invoke(del);
            }
            else
            {
                doStepBar();
            }
        }

        /// <summary>
        /// Performs a step on the Main Progress Bar
        /// </summary>
        private static void doStepBar() { globalBar.PerformStep(); }

        /// <summary>
        /// Sets the Main Progress Bar to its default value.
        /// </summary>
        private static void accBarFunc()
        {
            // With Step 1, each doStepBar call advances one file.
            globalBar.Maximum = BarCount;
            globalBar.Step = 1;
        }

        /// <summary>
        /// Accesses the main status text.
        /// </summary>
        /// <param name="Text">New Status.</param>
        private static void doAccLab(string Text)
        {
            // Exceptions are swallowed so that a status update after the form is closed or
            // disposed does not end the worker thread.
            try
            {
                if (StatLabel.InvokeRequired)
                {
                    AccessLbl del = new AccessLbl(accLabFunc);
                    StatLabel.Invoke(del, new Object[] { Text });

                }
                else
                {
                    StatLabel.Text = Text;
                }
            }
            catch (Exception)
            {
            }
        }

        private static void accLabFunc(string Txt) { StatLabel.Text = Txt; }

        /// <summary>
        /// Used only for a thread call from Download()
        /// </summary>
        /// <param name="O"></param>
        public static void download(object O)
        {
            // The static control fields must be filled before download() runs, because every
            // status and progress helper reads them.
            globalBar = ((ProgLabel)O).globalBar;
            StatLabel = ((ProgLabel)O).globalLab;
            fileBar = ((ProgLabel)O).fileBar;
            fileLabel = ((ProgLabel)O).fileLab;

            download();
        }

        /// <summary>
        /// Downloads the files from the server
        /// </summary>
        private static void download()
        {

            List<string> stringList = parseLists();
            if (stringList == null) //if there is no internet connection
            {
                // The error message was already shown by getFileList, so the program simply exits.
                Application.Exit();
                return;
            }


            // Example: 3 files give a maximum of 4; each start of a download steps once and the
            // finish steps the last time.
            BarCount = stringList.Count + 1;
            doAccBar();

            WebClient client = new WebClient();
            client.DownloadFileCompleted += new AsyncCompletedEventHandler(onFileCompleted);
            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(onProgressChanged);

            // Only one file downloads at a time. While a download is running, the index is
            // decremented after the sleep, so the same file is tried again on the next pass
            // instead of being skipped.
            for (int currFile = 0; currFile < stringList.Count && !bFailed; currFile++)
            {
                if (!bIsDownloading)
                {

                    doAccLab("Status: downloading file - " + stringList[currFile]);

                    // The list uses backslashes; the URL needs forward slashes, and the local path
                    // the platform separator.
                    string fileServ = RemoteURL + stringList[currFile].Replace("\\", "/");

                    string folder = stringList[currFile].Replace('\\', Path.DirectorySeparatorChar);
                    // GetFullPath resolves ".." against the current folder. The trailing separator
                    // keeps a sibling such as "C:\GameX" from matching the prefix "C:\Game".
                    if (!Path.GetFullPath(folder).StartsWith(Path.GetFullPath(".").TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar))
                    {
                        bFailed = true; // the listed path climbs out of the working folder
                        continue;
                    }
                    // The parent folder must exist before DownloadFileAsync can write the file
                    // there.
                    if (folder.Contains(Path.DirectorySeparatorChar.ToString()))
                    {
                        string folderpath = folder.Remove(folder.LastIndexOf(Path.DirectorySeparatorChar));
                        if (!Directory.Exists(folderpath))
                        {
                            Directory.CreateDirectory(folderpath);
                        }
                    }
                    bIsDownloading = true;
                    // The local path and expected hash travel as UserState, so onFileCompleted can
                    // verify this file.
                    client.DownloadFileAsync(new Uri(fileServ), folder, new string[] { folder, fileHashes[currFile] });

                    // The main bar advances when a download starts, not when it completes.
                    doBarStep();
                }
                else
                {
                    Thread.Sleep(100);
                    currFile--;
                }
            }
            // Waits for the last asynchronous download, whose completion handler clears the flag.
            while (bIsDownloading)
            {
                Thread.Sleep(1000);
            }
            client.Dispose();

            if (bFailed) // a file is missing, corrupt or outside the working folder
            {
                MessageBox.Show("Renegade-X failed to update, please visit www.game-updates.example/forums for more information.",
                                "Error Updating", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }

            doAccLab("Status: finished update!");
            File.Delete(localFileName);

            doBarStep();

            // File.Exists returns false for a null or missing path, so no process starts when no
            // caller argument was given.
            if (File.Exists(Caller))
            {
                Process proc = new Process();
                proc.StartInfo.FileName = Caller;
                proc.Start();
            }
            Application.Exit();
        }

        private static void onFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            string[] file = (string[])e.UserState;
            // The file on disk is hashed and compared with the listed hash ignoring case. An
            // error, a cancellation or a mismatch marks the whole update failed.
            if (e.Error != null || e.Cancelled || !DateiMD5(file[0]).Equals(file[1], StringComparison.OrdinalIgnoreCase))
                bFailed = true;
            // Clearing the flag lets the waiting loop in download() start the next file.
            bIsDownloading = false;
            // Resetting the byte baseline makes the next file's first progress event count from
            // zero.
            lastNumberOfBytes = 0;
            lastReceptionDate = DateTime.Now;
            fileLabelDownloadThreadCounter = 0;
        }

        private static void onProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            accFileBar(e);
            accFileLbl(e);
        }

        /// <summary>
        /// Updates the File Progress Bar to the given event args.
        /// </summary>
        /// <param name="e">Event args from delegate for `%Complete`.</param>
        private static void accFileBar(DownloadProgressChangedEventArgs e)
        {
            try
            {
                if (fileBar.InvokeRequired)
                {
                    AccessFileBarDeleg del = new AccessFileBarDeleg(accFBFunc);
                    // The delegate is invoked through StatLabel, which is on the same UI thread as
                    // the bar.
                    StatLabel.Invoke(del, new Object[] { e });

                }
                else
                {
                    accFBFunc(e);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Updates the File Progress Bar to the given event args.
        /// </summary>
        /// <param name="e">Event args from delegate for `%Complete`.</param>
        private static void accFBFunc(DownloadProgressChangedEventArgs e)
        {
            fileBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Updates the File Download label with the given event args.
        /// </summary>
        /// <param name="e">Event args from delegate for `%Complete`.</param>
        private static void accFileLbl(DownloadProgressChangedEventArgs e)
        {
            try
            {
                if (fileBar.InvokeRequired)
                {
                    AccessFileLabelDeleg del = new AccessFileLabelDeleg(accLblFunc);
                    StatLabel.Invoke(del, new Object[] { e });

                }
                else
                {
                    accLblFunc(e);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Accesses File Download label with the given event args.
        /// </summary>
        /// <param name="e">Event args from delegate for `%Complete`.</param>
        private static void accLblFunc(DownloadProgressChangedEventArgs e)
        {
            // Bytes are accumulated between events, and the speed is recomputed on every tenth
            // event. Bytes per millisecond is shown as KB/s, for example 512000 bytes over 1000 ms
            // shows 512. Math.Max keeps the divisor at least 1 when no time has passed.
            DateTime currentReceptionDate = DateTime.Now;

            DiffByte += e.BytesReceived - lastNumberOfBytes;
            DiffTime += currentReceptionDate - lastReceptionDate;

            if (fileLabelDownloadThreadCounter % 10 == 0 || fileLabelDownloadThreadCounter == 0)
            {
                dlSpeed = DiffByte / Math.Max(1L, (long)DiffTime.TotalMilliseconds);
                DiffByte = 0;
                DiffTime = TimeSpan.Zero;
            }

            // Sizes are shown in whole KB, truncated by integer division.
            fileLabel.Text = "Completed " + (e.BytesReceived / 1024) + " / " + (e.TotalBytesToReceive / 1024) + " KB "
                             + "(" + dlSpeed + " KB/s)";

            lastNumberOfBytes = e.BytesReceived;
            lastReceptionDate = currentReceptionDate;
            fileLabelDownloadThreadCounter++;
        }


        private static String MD5Hash(String value)
        {
            // The string is hashed as ASCII bytes, and each byte becomes two lowercase hex digits,
            // for example 10 gives "0a".
            byte[] arrbyte = md5.ComputeHash(Encoding.ASCII.GetBytes(value));
            String retStr = "";
            for (int i = 0; i < arrbyte.Length; i++)
            {
                retStr += arrbyte[i].ToString("x2");
            }
            return retStr;
        }

        private static String DateiMD5(String Dateipfad)
        {
            FileStream fs = new FileStream(
                Dateipfad,
                FileMode.Open,
                FileAccess.Read,
                FileShare.Read);

            byte[] MD5Byte = md5.ComputeHash(fs);

            fs.Close();

            // BitConverter gives pairs such as "AB-CD"; removing the dashes and lowercasing gives
            // "abcd", which is compared ignoring case anyway.
            return BitConverter
                    .ToString(MD5Byte)
                    .Replace("-", "")
                    .ToLower();
        }
    }
}
