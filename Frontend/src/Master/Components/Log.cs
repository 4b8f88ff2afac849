/*
 * Keeps a timestamped text log for the master program. Each instance appends to its own file,
 * flushes after every line and can mirror lines into a text box. A static channel writes to
 * statlog.log under a lock and mirrors into one shared box, switching to that box's UI thread when
 * needed. Instances open their writer in the constructor and close it in the finalizer. The static
 * channel needs setLogOutput to be called before its lines appear in a window.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Master.Components
{
    class Log
    {
        /// <summary>
        /// Null when Master.log could not be opened by a parameterless constructor; log and its
        /// conditional overload check it and skip writing.
        /// </summary>
        System.IO.StreamWriter F;
        TextBox LogOutput;
        /// <summary>
        /// Matches logsave's parameters so that method can be queued through BeginInvoke from
        /// staticlog.
        /// </summary>
        delegate void SetTextCallback(TextBox Box, string text);
        /// <summary>
        /// Target of every staticlog call in the process; null means file output only.
        /// </summary>
        public static TextBox statLogOutput;
        /// <summary>
        /// Serializes staticlog so file opens and box updates from different threads do not
        /// overlap.
        /// </summary>
        public static object LockObj = "";
        /// <summary>
        /// The file name is Path plus ".log", for example "Master" gives "Master.log"; an error
        /// opening it is not caught here and reaches the caller.
        /// </summary>
        public Log(string Path)
        {
            F = File.AppendText(Path + ".log");
            log("--------------------------------------------------------------------");
            log("Log initialized in file " + Path + ".log");
            log("Master started by " + System.Environment.UserName);
            log("--------------------------------------------------------------------");
        }

        /// <summary>
        /// Same as the path constructor, but binds the box before the banner so the banner is also
        /// shown there.
        /// </summary>
        public Log(string Path, TextBox txtBox)
        {
            F = File.AppendText(Path + ".log");
            LogOutput = txtBox;
            log("--------------------------------------------------------------------");
            log("Log initialized in file " + Path + ".log");
            log("Master started by " + System.Environment.UserName);
            log("--------------------------------------------------------------------");
        }

        /// <summary>
        /// On failure it reports the exception and returns early, so no banner is written and F
        /// stays null.
        /// </summary>
        public Log()
        {
            try
            {
            	F = File.AppendText("Master.log");
            }
            catch (System.Exception ex)
            {
            	MessageBox.Show("Expection occured in LOG init ( " + ex.ToString() + " )");
                return;
            }
            log("--------------------------------------------------------------------");
            log("Log initialized in file Master.log");
            log("Master started by " + System.Environment.UserName);
            log("--------------------------------------------------------------------");
        }

        /// <summary>
        /// Not public, so only members of this class can create a Master.log instance bound to a
        /// box.
        /// </summary>
        Log(TextBox txtBox)
        {
            try
            {
                F = File.AppendText("Master.log");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Expection occured in LOG init ( " + ex.ToString() + " )");
                return;
            }
            LogOutput = txtBox;
            log("--------------------------------------------------------------------");
            log("Log initialized in file Master.log");
            log("Master started by " + System.Environment.UserName);
            log("--------------------------------------------------------------------");
        }

        /// <summary>
        /// Closing here depends on garbage collection, so the writer can stay open long after the
        /// last log call.
        /// </summary>
        ~Log()
        {
            if (F == null)
                return;
            F.Close();
            F.Dispose();
        }

        /// <summary>
        /// The written line is the current local time, ": " and S. Flushing every time keeps the
        /// file complete even if the process ends abruptly.
        /// </summary>
        public void log(string S)
        {
            if (this.F == null)
                return;
            F.WriteLine(System.DateTime.Now + ": " + S);
            F.Flush();

            if (this.LogOutput != null)
                writeOutput(S);
        }

        /// <summary>
        /// Nothing is written when Condition is false, which lets callers pass a debug flag
        /// directly.
        /// </summary>
        public void log(string S, bool Condition)
        {
            if ((this.F == null) || (!Condition))
                return;
            F.WriteLine(System.DateTime.Now + ": " + S);
            F.Flush();

            if (this.LogOutput != null)
                this.writeOutput(S);
        }

        void writeOutput(string S)
        {
            // Appending through Text rebuilds the full string on every line; ScrollToCaret then
            // moves the view to the caret.
            this.LogOutput.Text += System.DateTime.Now + ": " + S + "\r\n";
            this.LogOutput.ScrollToCaret();
        }

        /// <summary>
        /// Queued onto the box's thread by staticlog. Past 2000 lines the box is cleared in full,
        /// so it never shows more than about 2000 lines.
        /// </summary>
        static void logsave(TextBox Box, string S)
        {
            Box.AppendText(S);
            if (Box.Lines.Length > 2000)
                Box.Clear();
        }

        public static void staticlog(string S)
        {
            lock (LockObj)
            {
                System.IO.StreamWriter f;
                try
                {
                    // Opened and closed on every call; a failure shows a message box and returns
                    // without updating the box.
                    f = File.AppendText("statlog.log");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error:" + ex.Message);
                    return;
                }
                f.WriteLine(DateTime.Now + ": " + S);
                // The file is closed before the box is touched, so the line is already saved
                // whatever happens in the UI.
                f.Close();
                if (Log.statLogOutput != null)
                {
                    // Off the UI thread, BeginInvoke queues the append and returns at once, so
                    // this thread releases LockObj without waiting for the UI.
                    if (Log.statLogOutput.InvokeRequired)
                    {
                        SetTextCallback d = new SetTextCallback(logsave);
                        // The time is fixed here, when the call happens, not when the queued
                        // append later runs.
                        string res = System.DateTime.Now + ": " + S + "\r\n";
                        statLogOutput.BeginInvoke(d, new object[] { statLogOutput, res });
                    }
                    else
                    {
                        statLogOutput.AppendText(System.DateTime.Now + ": " + S + "\r\n");
                        if (statLogOutput.Lines.Length > 2000)
                            statLogOutput.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only the final line read from statlog.log and appends it to the box without a line
        /// break; any exception, including a null box, is ignored.
        /// </summary>
        static void UpdateLogOutput()
        {
            try
            {
                System.IO.StreamReader f = System.IO.File.OpenText("statlog.log");
                String output = "", input;
                while ((input = f.ReadLine()) != null)
                    output = input;
                Log.statLogOutput.AppendText(output);
                f.Close();
            }
            catch
            { }
        }
        public static void setLogOutput(TextBox txtBox)
        {
        
            // The box is set first so the banner lines below are mirrored into it.
            Log.statLogOutput = txtBox;
            Log.staticlog("--------------------------------------------------------------------");
            Log.staticlog("Log initialized for window output");
            Log.staticlog("--------------------------------------------------------------------");
        }
    }
}
