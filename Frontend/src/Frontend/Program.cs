using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Frontend
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }

    /// <summary>
    /// Represents the client.
    /// </summary>
    class Client
    {

        static List<String> chosenMasters;
        static Random random = new Random();
        /// <summary>
        /// Sets the given endpoint as the IP of the masterserver to use.
        /// </summary>
        public static void setNewMasterIP(IPEndPoint newIP)
        {
            MS_IP = newIP;
        }
        /// <summary>
        /// Returns the IP of the currently selected masterserver
        /// </summary>
        public static IPEndPoint getCurrentMasterIp()
        {
            return MS_IP;
        }
        /// <summary>
        /// Returns an IP EP by reading one of the master IP addresses from the masters.renx file.
        /// </summary>
        static IPEndPoint chooseAnyMaster()
        {
            try
            {
                if (!System.IO.File.Exists("masters.renx"))
                    return new IPEndPoint(Dns.GetHostEntry("sc.gamelist.example").AddressList[0], 7779);

                String[] Masterlist = System.IO.File.ReadAllLines("masters.renx");
                if (Masterlist.Length > 0)
                {
                    int MasterNumber = random.Next(Masterlist.Length);
                    String Master = Masterlist[MasterNumber];
                    if (chosenMasters == null)
                        chosenMasters = new List<String>();
                    chosenMasters.Add(Master);
                    return new IPEndPoint(IPAddress.Parse(Master.Split(':')[0]), Convert.ToInt32(Master.Split(':')[1]));
                }
                return new IPEndPoint(Dns.GetHostEntry("sc.gamelist.example").AddressList[0], 7779);
            }
            catch (Exception E)
            {
                Log.staticlog(E.Message);
                return null;
            }
        }

        /// <summary>
        /// Gets another masterserver, using the Masterlist of the current Master, and removes the current one from the Masterlist
        /// </summary>
        public static void chooseAnotherMaster()
        {
            MS_IP = chooseAnotherMaster(MS_IP, true);
        }

        /// <summary>
        /// Gets another masterserver, using the Masterlist of the current Master, Given not in scope
        /// </summary>
        private static IPEndPoint chooseAnotherMaster(IPEndPoint Given)
        {
            return chooseAnotherMaster(Given, false);
        }

        /// <summary>
        /// Gets another masterserver than the given one ("address:port")
        /// </summary>
        public static IPEndPoint chooseAnotherMaster(String Given)
        {
            return chooseAnotherMaster(new IPEndPoint(IPAddress.Parse(Given.Split(':')[0]), Convert.ToInt32(Given.Split(':')[1])), false);
        }

        /// <summary>
        /// Gets another masterserver, using the Masterlist of the current Master, can edit the Masterlist as well
        /// </summary>
        private static IPEndPoint chooseAnotherMaster(IPEndPoint Given, bool bEraseGiven)
        {
            try
            {
                if (!System.IO.File.Exists("masters.renx"))
                    return new IPEndPoint(Dns.GetHostEntry("sc.gamelist.example").AddressList[0], 7779);
                List<String> Masterlist = new List<String>(System.IO.File.ReadAllLines("masters.renx"));
                Masterlist.Remove(Given.Address.ToString() + ":" + Given.Port);
                if (bEraseGiven) // if we wish to delete our current (bad) master
                    System.IO.File.WriteAllLines("masters.renx", Masterlist.ToArray());
                int MasterNumber;
                int loop = 0;
                bool hit = false;
                do
                {
                    MasterNumber = random.Next(Masterlist.Count);
                    if (chosenMasters == null)
                        chosenMasters = new List<String>();
                    hit = chosenMasters.Exists(a => a == Masterlist[MasterNumber]);
                    loop++;
                }
                while (loop < Masterlist.Count && hit);
                if (!hit)
                {
                    if (chosenMasters == null)
                        chosenMasters = new List<String>();
                    chosenMasters.Add(Masterlist[MasterNumber]);
                    var Master = Masterlist[MasterNumber];
                    return new IPEndPoint(IPAddress.Parse(Master.Split(':')[0]), Convert.ToInt32(Master.Split(':')[1]));
                }
                return new IPEndPoint(Dns.GetHostEntry("sc.gamelist.example").AddressList[0], 7779);
            }
            catch (Exception E)
            {
                Log.staticlog(E.Message);
                return new IPEndPoint(Dns.GetHostEntry("sc.gamelist.example").AddressList[0], 7779);
            }
        }

        /// <summary>
        /// Retrieves the Masterserver list from the current Masterserver and saves it to a file
        /// </summary>
        public static void getAndSaveMasterserverList()
        {
            try
            {
                var masters = getMasterserverList();
                if (masters != null)
                    System.IO.File.WriteAllLines("masters.renx", masters.ToArray());
            }
            catch (Exception E)
            {
                Log.staticlog(E.Message);
            }
        }

        static IPEndPoint MS_IP = chooseAnyMaster();
        static String remoteVersion = "";
        /// <summary>
        /// Retrieves the latest Renegade X version from the online server.
        /// </summary>
        public static String getLatestVersion()
        {
            try
            {
                if (remoteVersion != "")
                    return remoteVersion;
                System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create("http://www.gamelist.example/sc/version.php");
                using (System.Net.HttpWebResponse resp = (System.Net.HttpWebResponse)req.GetResponse())
                using (System.IO.StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream()))
                    return remoteVersion = sr.ReadToEnd();
            }
            catch (Exception E)
            {
                Log.staticlog(E.Message);
            }
            return null;
        }
        /// <summary>
        /// Gets the currently selected MS masterserver list
        /// </summary>
        public static List<String> getMasterserverList()
        {
            TcpClient client = null;
            try
            {
                client = new TcpClient();
                client.Connect(MS_IP);
                System.IO.StreamWriter writer = new System.IO.StreamWriter(client.GetStream());
                writer.WriteLine("{\"action\":" + (int)Master.ACTION.GET_MASTERSERVER_LIST + "}" + writer.NewLine);
                writer.Flush();


                var reader = new System.IO.StreamReader(writer.BaseStream);
                string response = reader.ReadToEnd();
                reader.Close();

                client.Client.Close();
                client.Close();

                if (response != null && response != "" && !response.Contains("Status\":" + (int)Master.STATUS.ERROR))
                {
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<List<String>>(response);
                }
            }
            catch (Exception E)
            {
                Log.staticlog(E.Message);
            }
            finally
            {
                client.Client.Close();
                client.Close();
            }
            return null; // no list to save: the known masters stay
        }

        /// <summary>
        /// Retrieves the currently known serverlist from the current Masterserver.
        /// </summary>
        public static List<Master.Components.GameserverInfo> getServerList()
        {
            TcpClient client = null;
            List<Master.Components.GameserverInfo> serverlist = null;
            try
            {
                if (MS_IP != null)
                {
                    client = new TcpClient();
                    client.SendTimeout = 50;
                    client.ReceiveTimeout = 50;
                    client.Connect(MS_IP);
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(client.GetStream());
                    writer.WriteLine("{\"action\":" + (int)Master.ACTION.GET_GAMESERVER_LIST + "} " + writer.NewLine);
                    writer.Flush();

                    var reader = new System.IO.StreamReader(writer.BaseStream);
                    string response = reader.ReadToEnd();
                    reader.Close();

                    client.Client.Close();
                    client.Close();

                    if (response != null && response != "" && !response.Contains("Status\":" + (int)Master.STATUS.ERROR))
                    {
                        serverlist = Newtonsoft.Json.JsonConvert.DeserializeObject<Master.Components.Outbound.ServerlistResponse>(Master.Components.Tools.decomprStr(response)).GameserverList;
                    }
                }
            }
            catch (Exception E)
            {
                Log.staticlog(E.Message);
            }
            finally
            {
                if (client != null)
                    client.Close();
            }
            return serverlist;
        }
    }
}
