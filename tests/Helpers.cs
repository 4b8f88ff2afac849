/*
 * Shared test support: each test runs in its own temporary working folder, and a shell-script
 * recorder stands in for a program the code under test starts, saving the arguments it received.
 * Ui polls a condition while pumping window messages, and reads or writes private fields by
 * reflection. LineServer runs a loopback TCP server that answers one line per connection, with
 * factories for a fake master server and its game server entries. Tests run one at a time because
 * they change the process-wide current directory and static fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Master.Components;
using Master.Components.Outbound;
using Newtonsoft.Json;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Each test runs in a fresh temporary working folder, as the programs read and write there.</summary>
    public abstract class InWorkFolder : IDisposable
    {
        /// <summary>
        /// The Guid "N" format gives 32 hex digits with no hyphens, so every instance gets its own
        /// folder name.
        /// </summary>
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));
        readonly string previous = Environment.CurrentDirectory;

        protected InWorkFolder()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
        }

        public virtual void Dispose()
        {
            // The previous directory is restored before the delete, so later code never runs
            // inside a removed folder.
            Environment.CurrentDirectory = previous;
            Directory.Delete(Dir, true);
        }

        /// <summary>An executable script that writes the arguments it is started with, one a line, to the returned file.</summary>
        protected string WriteRecorder(string name)
        {
            string script = Path.Combine(Dir, name);
            // The arguments go to a ".tmp" file that is then renamed to ".args", so the ".args"
            // file only appears once it is complete.
            File.WriteAllText(script, "#!/bin/sh\nfor a in \"$@\"; do echo \"$a\"; done > \"$0.tmp\" && mv \"$0.tmp\" \"$0.args\"\n");
            // Waiting for chmod ensures the script is executable before the method returns.
            Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            return script;
        }

        protected static string[] ReadRecorded(string script)
        {
            // This waits up to the default 15 s and throws TimeoutException if the script never
            // ran.
            Ui.WaitFor(() => File.Exists(script + ".args"));
            string[] args = File.ReadAllLines(script + ".args");
            // The file is deleted so that a later read waits for a new run instead of finding the
            // old arguments.
            File.Delete(script + ".args");
            return args;
        }
    }

    static class Ui
    {
        /// <summary>Pumps this thread's window messages until the condition holds.</summary>
        public static void WaitFor(Func<bool> done, int seconds = 15)
        {
            // With the default 15 seconds, a condition still false 15 s after the call throws
            // instead of looping forever.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not met in " + seconds + " s");
                // DoEvents lets forms owned by this thread handle their messages while the
                // condition is polled every 20 ms.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            // Only private or other non-public instance fields are found; if the name is absent,
            // GetField returns null and the call throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void SetStatic(Type type, string name, object value)
        {
            // The null target is required for a static field.
            type.GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
        }
    }

    /// <summary>A TCP server on 127.0.0.1 that answers each connection's first line through the given function, then closes it.</summary>
    sealed class LineServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port; Port reads the real one back after Start.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly List<string> Requests = new List<string>();

        public LineServer(Func<string, string> answer, bool readsRequest = true)
        {
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        {
                            NetworkStream stream = client.GetStream();
                            string request = readsRequest ? new StreamReader(stream).ReadLine() : null;
                            // The lock is needed because the test thread reads Requests while this
                            // thread adds to it; with readsRequest false, null is recorded.
                            lock (Requests) Requests.Add(request);
                            byte[] reply = Encoding.UTF8.GetBytes(answer(request));
                            // No line ending is added, and disposing the client closes the
                            // connection, which marks the end of the reply.
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
                catch (Exception) { } // stopped
            }) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }
        public IPEndPoint EndPoint { get { return new IPEndPoint(IPAddress.Loopback, Port); } }
        public string Address { get { return "127.0.0.1:" + Port; } }

        public void Dispose() { listener.Stop(); }

        /// <summary>A master server: action 2 gives the master list (JSON null: none to save), action 3 the deflated
        /// server list, other actions Status 6.</summary>
        public static LineServer Master(string[] masters, params GameserverInfo[] servers)
        {
            // made before any request: the Frontend waits only 50 ms for the server list
            string masterList = JsonConvert.SerializeObject(masters);
            // Disposing the DeflateStream before ToArray flushes the final compressed block;
            // ToArray still works after the MemoryStream is closed.
            string serverList = Deflate(JsonConvert.SerializeObject(new ServerlistResponse(servers)));
            // Requests are matched by prefix, so any first line that starts with the exact action
            // JSON counts.
            return new LineServer(request => request.StartsWith("{\"action\":2}") ? masterList
                : request.StartsWith("{\"action\":3}") ? serverList : "{\"Status\":6}");
        }

        static string Deflate(string json)
        {
            MemoryStream packed = new MemoryStream();
            using (DeflateStream deflate = new DeflateStream(packed, CompressionMode.Compress))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(json);
                deflate.Write(bytes, 0, bytes.Length);
            }
            // The raw deflate output has no zlib header and is sent as Base64 text.
            return Convert.ToBase64String(packed.ToArray());
        }

        public static GameserverInfo Server(string name, string map, string players, string maxPlayers, int detailsPort)
        {
            return new GameserverInfo
            {
                ID = name,
                IP = "127.0.0.1",
                Port = "7777",
                Name = name,
                Attributes = new List<Attribut>
                {
                    new Attribut("Map", map), new Attribut("Player", players),
                    new Attribut("MaxPlayer", maxPlayers), new Attribut("detailsport", detailsPort.ToString())
                }
            };
        }
    }
}
