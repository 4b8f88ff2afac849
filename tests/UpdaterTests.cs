/*
 * Runs Update_Methods.download on its own thread against a local HttpListener mirror listed second
 * in mirrors.renx; the first entry has no listener. The tests then check the files written to the
 * work folder, the progress bars and labels, and whether the recorder script given as Caller was
 * started. Each line of files.renx has the form "md5 path" with a backslash path, while the mirror
 * serves the same paths with forward slashes.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Updater;
using Xunit;

namespace Tests
{
    public class UpdaterTests : InWorkFolder
    {
        static int FreePort()
        {
            // Binding to port 0 and stopping again yields a port that was free a moment ago, for
            // HttpListener to use.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Each body starts with its own path, so the hashes differ per file, and the padding makes
        /// every file just over 100 KB.
        /// </summary>
        static string Body(string path) { return "content of " + path + new string('.', 100000); }

        static string Md5(string text)
        {
            // The hash is written as lowercase hex with the hyphens removed; bytes AB and 01
            // become "AB-01", then "ab01".
            return BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
        }

        /// <summary>Runs the update against a mirror (after one that does not answer) whose files.renx holds the
        /// given lines and that serves the given files, each as Body(path); other paths are not found. When the update
        /// fails, closes its message.</summary>
        ProgLabel Update(string caller, bool fails, string[] listed, params string[] served)
        {
            string mirror = "http://127.0.0.1:" + FreePort() + "/updates/";
            File.WriteAllLines("mirrors.renx", new[] { "http://127.0.0.1:" + FreePort() + "/none/", mirror });
            HttpListener http = new HttpListener();
            http.Prefixes.Add(mirror);
            http.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = http.GetContext();
                        // The path is unescaped, so "Maps/Field%20Notes.txt" is looked up as
                        // "Maps/Field Notes.txt".
                        string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.Substring("/updates/".Length));
                        string body = path == "files.renx" ? string.Join("\n", listed) : Array.IndexOf(served, path) >= 0 ? Body(path) : null;
                        if (body == null)
                            context.Response.StatusCode = 404;
                        // A path that is not served gets a 404 status with an empty body.
                        byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
                        context.Response.ContentLength64 = bytes.Length;
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { } // stopped
            }) { IsBackground = true }.Start();
            ProgLabel bars = new ProgLabel
            {
                globalBar = new ProgressBar(), globalLab = new Label(), fileBar = new ProgressBar(), fileLab = new Label()
            };

            // bFailed is static, so a failure left over from an earlier test would otherwise carry
            // into this one.
            Ui.SetStatic(typeof(Update_Methods), "bFailed", false);
            Update_Methods.Caller = caller;
            // The ProgLabel is passed as the thread's start argument.
            Thread load = new Thread(Update_Methods.download);
            load.Start(bars);
            if (fails)
            {
                Form box = null;
                Ui.WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Error Updating")) != null);
                // Invoke runs Close on the thread that owns the message box, which lets the
                // download thread continue.
                box.Invoke(new Action(box.Close));
            }
            // If the download thread hangs, the test fails after 60 s instead of blocking;
            // stopping the listener then ends its thread.
            Assert.True(load.Join(60000));
            http.Stop();
            return bars;
        }

        [Fact] // U1
        public void DownloadsEveryListedFileFromAServingMirrorThenStartsTheCaller()
        {
            string[] files = { "Readme.txt", @"Maps\Field Notes.txt", @"Maps\Custom\Deep.txt" };
            string caller = WriteRecorder("caller");

            // Hashes are taken over the forward-slash bodies because that is what the mirror
            // returns, while the list keeps the backslash names.
            ProgLabel bars = Update(caller, false, Array.ConvertAll(files, f => Md5(Body(f.Replace('\\', '/'))) + " " + f),
                Array.ConvertAll(files, f => f.Replace('\\', '/')));

            Assert.StartsWith("content of Readme.txt", File.ReadAllText("Readme.txt"));
            Assert.StartsWith("content of Maps/Field Notes.txt", File.ReadAllText(Path.Combine("Maps", "Field Notes.txt")));
            Assert.StartsWith("content of Maps/Custom/Deep.txt", File.ReadAllText(Path.Combine("Maps", "Custom", "Deep.txt")));
            Assert.False(File.Exists("new_hashes.txt"));
            // With three files the expected maximum is 4.
            Assert.Equal(files.Length + 1, bars.globalBar.Maximum);
            Assert.Equal(bars.globalBar.Maximum, bars.globalBar.Value);
            Assert.Equal("Status: finished update!", bars.globalLab.Text);
            Assert.True(bars.fileBar.Value > 0);
            Assert.StartsWith("Completed ", bars.fileLab.Text);
            // An empty result means the caller was started with no arguments.
            Assert.Empty(ReadRecorded(caller));
        }

        [Theory] // U1: a file the mirror does not serve, or whose content is not the listed hash
        [InlineData("Missing.txt")]
        [InlineData("Readme.txt")]
        public void AMissingOrCorruptFileFailsTheUpdateAndTheCallerIsNotStarted(string second)
        {
            string caller = WriteRecorder("caller");

            ProgLabel bars = Update(caller, true, new[] { Md5(Body("Readme.txt")) + " Readme.txt", Md5("other") + " " + second }, "Readme.txt");

            Assert.NotEqual("Status: finished update!", bars.globalLab.Text);
            // The file is checked directly because ReadRecorded would wait 15 s and then throw.
            Assert.False(File.Exists(caller + ".args"));
        }
    }
}
