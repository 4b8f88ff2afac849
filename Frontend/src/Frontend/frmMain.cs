/*
 * Fetches a game server list from a master server on a background thread, fills the server grid
 * with it, and pings each server asynchronously to fill in its Ping column. Selecting a row starts
 * Connect_BGW, which reads one JSON line from that server's details port and fills the player,
 * settings and map cycle grids on the UI thread. Other handlers start the game, join a server,
 * host a server or open the editor through GameStarter and StarterAll, and save the nickname,
 * executable path and checkbox states to application settings. The hidden id column holds each
 * row's index into serverList, so the grid and serverList must be rebuilt together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Net;
using System.Net.Sockets;
using Master.Components;
using Newtonsoft.Json;

namespace Frontend
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Worker threads use these delegates with Control.Invoke so that changes to dgvServerlist
        /// run on the UI thread.
        /// </summary>
        private delegate void ClearList();
        private delegate void AddToList(List<object> O);
        private delegate void AddPing(PingReply PRep);

        /// <summary>
        /// Replaced on every refresh; grid rows point back into it by position through the hidden
        /// id column.
        /// </summary>
        private List<GameserverInfo> serverList;
        private Thread updateListThread;
        private Thread updateCheckThread;
        /// <summary>
        /// Set just before the refresh thread starts and cleared inside updateList once the master
        /// fetch returns, so startUpdateList ignores clicks during that window.
        /// </summary>
        private bool bUpdating;

        public frmMain()
        {
            InitializeComponent();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            startUpdateList();
        }

        private void clearIT()
        {
            dgvServerlist.Rows.Clear();
        }
        /// <summary>
        /// Called through Invoke from updateList; O must hold one value per grid column, in column
        /// order.
        /// </summary>
        private void addIT(List<object> O)
        {
            DataGridViewRow row = new DataGridViewRow();
            // Column order is Servername, Map, Player, IP, Ping, id, details_port, so the array
            // built in updateList must keep that order.
            row.CreateCells(dgvServerlist, O.ToArray());
            dgvServerlist.Rows.Add(row);
        }

        /// <summary>
        /// Runs on updateListThread, not the UI thread, so every grid change is routed through
        /// Invoke.
        /// </summary>
        private void updateList()
        {
            serverList = Client.getServerList();
            bUpdating = false;
            if (serverList == null)
            {
                try
                {
                    // File.Copy throws if the target exists, so any old backup is deleted first.
                    File.Delete("masters.renx.back");
                    File.Copy("masters.renx", "masters.renx.back");

                    string[] lines = File.ReadAllLines("masters.renx");

                    // Tries one line of masters.renx per pass and stops at the first master that
                    // returns a non-null list.
                    for (int i = 0; i < lines.Length && serverList == null; i++)
                    {
                        Client.setNewMasterIP(Client.chooseAnotherMaster(lines[i]));
                        serverList = Client.getServerList();
                    }

                    // Puts the backed-up copy of masters.renx back in place and then removes the
                    // backup.
                    File.Delete("masters.renx");
                    File.Copy("masters.renx.back", "masters.renx");
                    File.Delete("masters.renx.back");
                }
                catch (Exception ex)
                {
                    // Any file or network error is logged; serverList keeps whatever the last
                    // attempt returned, which the null check below handles.
                    Log.staticlog(ex.Message);
                }

                if (serverList == null)
                {
                    MessageBox.Show(
                        "Error getting serverlist - try again later or visit the official Renegade-X support at www.gameportal.example/Forums to get more information.",
                        "Serverlist offline",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }


            if (dgvServerlist.InvokeRequired)
            {
                ClearList clear = new ClearList(clearIT);
                this.dgvServerlist.Invoke(clear);
            }
            else
            {
                dgvServerlist.Rows.Clear();
            }

            GameserverInfo I;
            for (int i = 0; i < serverList.Count; i++)
            {
                I = serverList[i];
                string Map = "";
                string MaxP = "";
                string P = "";
                // Used when a server does not advertise a detailsport attribute.
                string detailsport = "7799";
                foreach (Attribut A in I.Attributes)
                {
                    if (A.AttName == "Map")
                        Map = A.AttValue;
                    else if (A.AttName == "Player")
                        P = A.AttValue;
                    else if (A.AttName == "MaxPlayer")
                        MaxP = A.AttValue;
                    else if (A.AttName == "detailsport")
                    {
                        detailsport = A.AttValue;
                    }
                }
                object[] o = { I.Name, Map, P + " / " + MaxP, I.IP + ":" + I.Port, 9999, i, Convert.ToInt32(detailsport) };
                List<Object> O = new List<Object>(o);


                if (this.dgvServerlist.InvokeRequired)
                {
                    AddToList d1 = new AddToList(addIT);
                    this.dgvServerlist.Invoke(d1, O);
                }
                else
                {
                    addIT(O);
                }
                // One Ping object per server with a 1000 ms timeout; replies arrive later through
                // P_PingCompleted, possibly after the grid has been rebuilt.
                Ping p = new Ping();
                p.PingCompleted += new PingCompletedEventHandler(P_PingCompleted);
                p.SendAsync(I.IP, 1000);


            }

            // Aborting the current thread ends updateList here.
            updateListThread.Abort();

        }

        private void P_PingCompleted(object sender, PingCompletedEventArgs e)
        {
            if (e.Reply == null) // the ping failed: no reply to show
                return;
            if (dgvServerlist.InvokeRequired)
            {
                AddPing App = new AddPing(SetPing);
                this.dgvServerlist.Invoke(App, e.Reply);
            }
            else
            {
                SetPing(e.Reply);
            }
        }

        /// <summary>
        /// Matches rows by address, not by index: the port is split off the IP cell, the rest
        /// parsed and compared with the reply address, so every row sharing that address gets the
        /// same ping.
        /// </summary>
        private void SetPing(PingReply PRep)
        {
            foreach (DataGridViewRow dgvr in dgvServerlist.Rows)
            {
                IPAddress IP = null;
                if (IPAddress.TryParse(dgvr.Cells["IP"].Value.ToString().Split(':')[0], out IP))
                {
                    if (IP.Equals(PRep.Address))
                    {
                        dgvr.Cells["Ping"].Value = (int)PRep.RoundtripTime;
                        // A round trip of 0 or over 5000 ms tints the row to mark it.
                        if (PRep.RoundtripTime > 5000 || PRep.RoundtripTime <= 0)
                            dgvr.DefaultCellStyle.BackColor = Color.RosyBrown;
                    }
                }
            }
        }

        /// <summary>
        /// Finalizer aborts either worker thread if one was created.
        /// </summary>
        ~frmMain()
        {
            if (updateListThread != null)
                updateListThread.Abort();
            if (updateCheckThread != null)
                updateCheckThread.Abort();
        }

        /// <summary>
        /// Starts a new refresh thread only when no refresh is flagged and no earlier thread is
        /// still alive.
        /// </summary>
        private void startUpdateList()
        {
            if (bUpdating)
                return;
            if (updateListThread == null || !updateListThread.IsAlive)
            {
                updateListThread = new Thread(new ThreadStart(this.updateList));
                bUpdating = true;
                updateListThread.Start();
            }
        }

        /// <summary>
        /// Refreshes the saved master list, then compares the latest version string with
        /// GameVersion; on a difference notif_window runs with its own message loop on this thread,
        /// which stays alive until that window closes.
        /// </summary>
        private void chkUpdate()
        {
            Client.getAndSaveMasterserverList();
            string data;
            data = Client.getLatestVersion();
            if (data != null && data != Properties.Settings.Default.GameVersion)
            {
                Application.Run(new notif_window(data));
            }

        }

        private void startCheckForUpdates()
        {
            if (updateCheckThread == null || updateCheckThread.ThreadState != System.Threading.ThreadState.Running || updateCheckThread.ThreadState != System.Threading.ThreadState.Stopped || updateCheckThread.ThreadState != System.Threading.ThreadState.Aborted)
            {
                updateCheckThread = new Thread(new ThreadStart(this.chkUpdate));
                updateCheckThread.Start();
            }
        }

        /// <summary>
        /// The server list refresh and the update check both start on background threads before the
        /// path and nickname fields are filled.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            this.startUpdateList();
            chkUseUnpublished.Checked = Properties.Settings.Default.useUnpublished;
            this.startCheckForUpdates();
            this.txtPath.Text = GameStarter.findGameExecutablePath();
            // An empty result from GameStarter falls back to the saved path, which is also handed
            // to GameStarter.ExePath.
            if (this.txtPath.Text == "")
            {
                this.txtPath.Text = Properties.Settings.Default.Path;
                GameStarter.ExePath = Properties.Settings.Default.Path;
            }
            if (this.txtPath.Text == "")
            {
                // Placeholder text shown when neither detection nor settings gave a path.
                this.txtPath.Text = "to be able to join set UT3.exe location";

            }
            if (Properties.Settings.Default.Playernick != "")
            {
                this.txtNickname.Text = Properties.Settings.Default.Playernick;
            }

        }

        private void btnJoinSrv_Click(object sender, EventArgs e)
        {
            if (dgvServerlist.CurrentRow == null)
                return;
            int rowindex = dgvServerlist.CurrentRow.Index;
            // The hidden id cell holds the serverList index written by updateList.
            int serverIndex = Convert.ToInt32(dgvServerlist.Rows[rowindex].Cells["id"].Value.ToString());
            if (serverIndex != -1)
            {
                // The address is rebuilt from serverList rather than read from the IP cell.
                GameStarter.joinServer(serverList[serverIndex].IP + ":" + serverList[serverIndex].Port, this.txtNickname.Text, this.txtPW.Text, chkUseUnpublished.Checked, chkLog.Checked);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = @"c:\";
            // The filter only lets the user pick a file named UT3.exe.
            ofd.Filter = "UT3.exe (UT3.exe)|UT3.exe";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                 this.txtPath.Text = ofd.FileName;
                 GameStarter.ExePath = this.txtPath.Text;
                 Properties.Settings.Default.Path = GameStarter.ExePath;
                 Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Saves settings on every keystroke.
        /// </summary>
        private void txtNickname_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.Playernick = txtNickname.Text;
            Properties.Settings.Default.Save();
        }

        private void chkUseUnpublished_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.useUnpublished = chkUseUnpublished.Checked;
            Properties.Settings.Default.Save();
        }

        private void dgvServerlist_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvServerlist.CurrentRow == null)
                return;
            int rowindex = dgvServerlist.CurrentRow.Index;
            int serverIndex = Convert.ToInt32(dgvServerlist.Rows[rowindex].Cells["id"].Value.ToString());
            if (serverIndex != -1)
            {
                GameStarter.joinServer(serverList[serverIndex].IP + ":" + serverList[serverIndex].Port, this.txtNickname.Text, this.txtPW.Text, chkUseUnpublished.Checked, chkLog.Checked);
            }
        }

        private void chkCheckUpdates_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.checkForUpdates = chkCheckUpdates.Checked;
            Properties.Settings.Default.Save();
        }

        private void btnStartRenX_Click(object sender, EventArgs e)
        {
            GameStarter.startGame(txtNickname.Text, chkUseUnpublished.Checked, chkLog.Checked);
        }

        /// <summary>
        /// Disables the grid and clears the three detail grids before the lookup;
        /// Connect_BGW_RunWorkerCompleted or the catch in getGameServerStats enables it again.
        /// </summary>
        private void dgvServerlist_CellSelectionChanged(object sender, EventArgs e)
        {
            if (dgvServerlist.CurrentRow == null)
                return;
            dgvServerlist.Enabled = false;
            PlayerData_DGV.Rows.Clear();
            ServerData_DGV.Rows.Clear();
            MapCycle_DGV.Rows.Clear();
            getGameServerStats();               
            dgvServerlist.Select();
        }

        // clears Selection from datagrids
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            ((DataGridView)sender).ClearSelection();
        }

        private void tabServer_Enter(object sender, EventArgs e)
        {
            // Fills the map list only the first time the tab is entered, then selects the first
            // map if any exist.
            if (this.lstbxStartMap.Items.Count == 0)
            {
                this.lstbxStartMap.Items.AddRange(this.getMaplist().ToArray());
                if (this.lstbxStartMap.Items.Count > 0)
                {
                    this.lstbxStartMap.SelectedIndex = 0;
                }
            }
        }

        private List<string> getMaplist()
        {
            //look for files in published
            List<string> mapNames = new List<string>();
            List<string> maps = new List<string>();
            Master.Components.Tools.GetDirFiles(Path.Combine(Application.StartupPath, "Published", "Maps"), maps);
            foreach (string s in maps)
            {
                if (s.EndsWith(".ut3"))
                {
                    // A file named "Renegade-Field.ut3" is listed as "Field"; btnHostGame_Click
                    // adds the prefix back.
                    mapNames.Add(Path.GetFileName(s).Replace("Renegade-", "").Replace(".ut3", ""));
                }
            }
            return mapNames;
        }

        private void btnHostGame_Click(object sender, EventArgs e)
        {
            if (lstbxStartMap.SelectedIndex < 0)
                return;
            String cmd = "Renegade-" + lstbxStartMap.Items[lstbxStartMap.SelectedIndex].ToString();
            if (this.rbDedicated.Checked)
            {
                cmd = "server " + cmd ;
            }
            // For a dedicated server on Field with empty name and password the command is: server
            // Renegade-Field?Game=RenXGame.Renegade?AdminPassword=""?Servername=""
            // -mod=..\Renegade. Empty fields are sent as two quote characters.
            cmd += "?Game=RenXGame.Renegade" + "?AdminPassword=" + (this.txtAdminPW.Text == "" ? "\"\"" : this.txtAdminPW.Text) + "?Servername=" + (this.txtServername.Text == "" ? "\"\"" : this.txtServername.Text) + (this.rbListen.Checked ? "?listen" : "")
              + " -mod=..\\Renegade";
            StarterAll.startWithArgs(cmd);
        }

        private void btnEditorStart_Click(object sender, EventArgs e)
        {
            // An empty start map leaves a double space in the command; -useunpublished is appended
            // only when the box is checked.
            String cmd = "editor " + this.txtEditorStartMap.Text + " -mod=..\\Renegade -solomod";
            if (this.chkEditorUseUnpublished.Checked)
            {
                cmd += " -useunpublished";
            }
            StarterAll.startWithArgs(cmd);
        }

        // Zieht sich alle Daten vom ausgewählten Server, IP + Port

        private void getGameServerStats()
        {
            String Ip;
            int Port;
            int rowIndex = dgvServerlist.CurrentRow.Index;
            // The unboxing casts need the id and details_port cells to hold int values, which
            // updateList stores.
            int serverIndex = (int)dgvServerlist.Rows[rowIndex].Cells["id"].Value;
            Ip = serverList[serverIndex].IP;
            Port = (int)dgvServerlist.Rows[rowIndex].Cells["details_port"].Value;

            Servername_Label.Text = serverList[serverIndex].Name;

            try
            {
                // IPAddress.Parse throws for a host name, and RunWorkerAsync throws while the
                // worker is busy; both land in the catch, which re-enables the grid.
                IPEndPoint IPEp = new IPEndPoint(IPAddress.Parse(Ip), Port);
                Connect_BGW.RunWorkerAsync(IPEp);
            }
            catch (Exception ex)
            {
                Log.staticlog("ERROR : " + ex.Message);
                dgvServerlist.Enabled = true;
            }
        }

        // Verbindet zu Server, holt sich die Daten per JSON

        private void Connect_BGW_DoWork(object sender, DoWorkEventArgs e)
        {
            //temporäy object because we cannot give more vars to a background thread.
            Connection C = new Connection();

            // Connection carries the address and port into connectToGs and brings ServerData back.
            IPEndPoint Ip = (IPEndPoint)e.Argument;
            C.IP = Ip.Address.ToString();
            C.Port =  Ip.Port;

            int timer = 0;
            bool answered = true;
            //do a threaded connection attempt
            Thread Connect_Thread = new Thread(this.connectToGs);
            Connect_Thread.Start(C);
            
            // Polls every 150 ms and stops waiting after four polls, about 0.6 seconds; answered
            // then turns false and nothing is reported.
            while (Connect_Thread.ThreadState != System.Threading.ThreadState.Stopped)
            {
                Thread.Sleep(150);
                timer++;
                if (timer >= 4) // Wenn nix passiert nach .15 *4 = 0.6 sekunden, abbrechen
                {
                    Connect_Thread.Abort();
                    answered = false;
                    break;
                }
            }
            Connect_Thread.Abort();

            if (answered)
            {
              // ReportProgress raises Connect_BGW_ProgressChanged on the UI thread; ServerData is
              // still null if the read failed, which that handler skips.
              Connect_BGW.ReportProgress(1, C.ServerData);
            }
        }
        private void connectToGs(object obj)
       {
            //get the data from the NetworkStream
            Connection Con = (Connection)obj;
            try
            {
                // Reads only the first line the server sends; a connection or read error is logged
                // and ServerData stays null.
                using (TcpClient client = new TcpClient(Con.IP, Con.Port))
                using (StreamReader sr = new StreamReader(client.GetStream()))
                {
                    Con.ServerData = sr.ReadLine();
                }
            }
            catch (Exception ex)
            {
                Log.staticlog("ERROR : " + ex.Message);
            }
        }

        private void Connect_BGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork ends, whether or not data arrived.
            dgvServerlist.Enabled = true;
            dgvServerlist.Select();
        }

        // setzt die werte in die DataGRids
        private void Connect_BGW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState == null)
                return;
            // The reported line is parsed as JSON into ServerData.
            ServerData serverData = JsonConvert.DeserializeObject<ServerData>(e.UserState.ToString());
            if (serverData.players[0].playerName != "")
                    {
                        for (int i = 0; i < serverData.players.Length; i++)
                        {
                            String Team;
                            // Team 0 maps to Nod, 1 to GDI and any other value to Civilian, and
                            // Civilian players get no row.
                            if (serverData.players[i].team == 0)
                            {
                                Team = "Nod";
                            }
                            else if (serverData.players[i].team == 1)
                            {
                                Team = "GDI";
                            }
                            else
                            {
                                Team = "Civilian";
                            }
                            // A name is skipped only when it both starts with "<<" and ends with
                            // ">>".
                            if (!serverData.players[i].playerName.StartsWith("<<") || !serverData.players[i].playerName.EndsWith(">>"))
                            {
                                if(Team != "Civilian")
                                    PlayerData_DGV.Rows.Add(serverData.players[i].playerName, Team, serverData.players[i].kills, serverData.players[i].deaths, serverData.players[i].score);
                            }
                        }
                    }

                    // Serverattribute
                    for (int I = 0; I < serverData.settings.Count; I++)
                    {
                        ServerData_DGV.Rows.Add(serverData.settings[I].Key, serverData.settings[I].Value);
                    }
                    for (int I = 0; I < serverData.mapCycle.Length; I++)
                    {
                        MapCycle_DGV.Rows.Add(serverData.mapCycle[I]);
                        // The cycle entry is compared with currentMap after removing the
                        // "Renegade-" prefix; Rows[I] is the row just added because the grid was
                        // cleared before the lookup.
                        if (serverData.mapCycle[I].Replace("Renegade-", "") == serverData.currentMap)
                        {
                            MapCycle_DGV.Rows[I].DefaultCellStyle.BackColor = Color.DarkSeaGreen;
                        }
                    }
        }
    }
}
