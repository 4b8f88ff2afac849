using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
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
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact] // U1
        public void DownloadsEveryListedFileFromAServingMirrorThenStartsTheCaller()
        {
            string mirror = "http://127.0.0.1:" + FreePort() + "/updates/";
            File.WriteAllLines("mirrors.renx", new[] { "http://127.0.0.1:" + FreePort() + "/none/", mirror });
            string[] files = { "Readme.txt", @"Maps\Field Notes.txt", @"Maps\Custom\Deep.txt" };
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
                        string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.Substring("/updates/".Length));
                        string body = path == "files.renx"
                            ? string.Join("\n", Array.ConvertAll(files, f => "0123abcd " + f))
                            : "content of " + path + new string('.', 100000);
                        byte[] bytes = Encoding.UTF8.GetBytes(body);
                        context.Response.ContentLength64 = bytes.Length;
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { } // stopped
            }) { IsBackground = true }.Start();
            string caller = WriteRecorder("caller");
            ProgLabel bars = new ProgLabel
            {
                globalBar = new ProgressBar(), globalLab = new Label(), fileBar = new ProgressBar(), fileLab = new Label()
            };

            Update_Methods.Caller = caller;
            Thread load = new Thread(Update_Methods.download);
            load.Start(bars);
            Assert.True(load.Join(60000));
            http.Stop();

            Assert.StartsWith("content of Readme.txt", File.ReadAllText("Readme.txt"));
            Assert.StartsWith("content of Maps/Field Notes.txt", File.ReadAllText(Path.Combine("Maps", "Field Notes.txt")));
            Assert.StartsWith("content of Maps/Custom/Deep.txt", File.ReadAllText(Path.Combine("Maps", "Custom", "Deep.txt")));
            Assert.False(File.Exists("new_hashes.txt"));
            Assert.Equal(files.Length + 1, bars.globalBar.Maximum);
            Assert.Equal(bars.globalBar.Maximum, bars.globalBar.Value);
            Assert.Equal("Status: finished update!", bars.globalLab.Text);
            Assert.True(bars.fileBar.Value > 0);
            Assert.StartsWith("Completed ", bars.fileLab.Text);
            Assert.Empty(ReadRecorded(caller));
        }
    }
}
