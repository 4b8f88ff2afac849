/*
 * xUnit tests that drive the frmMain window against local LineServer masters and check what the
 * user would see and what gets launched. ShowMain points Client at a master, opens the window and
 * waits until its server grid has the expected row count. ShowMainWithGame also points
 * GameStarter.ExePath at a recorder script whose arguments ReadRecorded returns. Private controls
 * and fields are reached by name through Control and Ui.Field. Dispose closes every window, joins
 * its update-check thread, disposes the servers and resets saved settings, so state does not carry
 * into the next test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Frontend;
using Master.Components;
using Microsoft.Win32;
using Newtonsoft.Json;
using Xunit;

namespace Tests
{
    public class FrontendTests : InWorkFolder
    {
        const int Closed = 1; // a details port that nothing listens on

        /// <summary>
        /// Every window and server a test creates is recorded here, so Dispose cleans them up even
        /// when an assertion fails partway through.
        /// </summary>
        readonly List<frmMain> forms = new List<frmMain>();
        readonly List<LineServer> servers = new List<LineServer>();

        /// <summary>Starts the Frontend window against the given master, as a user starts it, once its list has loaded.</summary>
        frmMain ShowMain(LineServer master, int rows)
        {
            // Set before the form is created, so the list the window loads at startup comes from
            // this master.
            Client.setNewMasterIP(master.EndPoint);
            // the update check finds the version it has, so no update window opens
            Ui.SetStatic(typeof(Client), "remoteVersion", Frontend.Properties.Settings.Default.GameVersion);
            frmMain form = new frmMain();
            forms.Add(form);
            form.Show();
            // Returning only after the grid is filled and idle means each test starts from a
            // settled window.
            WaitIdle(form, rows);
            return form;
        }

        /// <summary>The window with one listed server, whose details can't be had, and the game executable pointed at
        /// a script that records its arguments.</summary>
        frmMain ShowMainWithGame()
        {
            // The one listed server uses the Closed details port, so its player and settings grids
            // stay empty.
            LineServer master = LineServer.Master(null, LineServer.Server("Alpha", "Field", "3", "32", Closed));
            servers.Add(master);
            frmMain form = ShowMain(master, 1);
            // Set after the window has loaded, so only the launches the test triggers go to the
            // recorder.
            GameStarter.ExePath = WriteRecorder("game");
            return form;
        }

        static void WaitIdle(frmMain form, int rows)
        {
            DataGridView list = Control<DataGridView>(form, "dgvServerlist");
            // All three conditions are needed: the row count alone can match while the list is
            // still disabled or the details worker is still fetching.
            Ui.WaitFor(() => list.Rows.Count == rows && list.Enabled && !Ui.Field<System.ComponentModel.BackgroundWorker>(form, "Connect_BGW").IsBusy);
        }

        static T Control<T>(frmMain form, string name) { return Ui.Field<T>(form, name); }

        static object[][] Rows(frmMain form, string grid)
        {
            return Control<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()).ToArray();
        }

        static void Click(frmMain form, string button)
        {
            Button b = Control<Button>(form, button);
            // PerformClick does nothing while CanSelect is false, so the click waits until the
            // button is enabled and visible again.
            Ui.WaitFor(() => b.CanSelect);
            b.PerformClick();
        }

        static void ShowTab(frmMain form, string tab)
        {
            TabControl tabs = Control<TabControl>(form, "tabControlMain");
            tabs.Focus();
            tabs.SelectedTab = Control<TabPage>(form, tab);
            // DoEvents processes the messages from the tab change, so the tab's handlers run
            // before the test reads its controls.
            Application.DoEvents();
        }

        public override void Dispose()
        {
            foreach (frmMain form in forms)
            {
                // Closing comes before the Join, so the update-check thread is not left running
                // into the next test.
                form.Close();
                Ui.Field<System.Threading.Thread>(form, "updateCheckThread").Join();
            }
            servers.ForEach(server => server.Dispose());
            // Clears saved settings such as the nickname so the next test starts with defaults.
            Frontend.Properties.Settings.Default.Reset();
            base.Dispose();
        }

        [Fact] // F1
        public void ServerListOfTheMasterFillsTheGrid()
        {
            using (LineServer master = LineServer.Master(null,
                LineServer.Server("Alpha", "Field", "3", "32", Closed), LineServer.Server("Beta", "Islands", "0", "16", Closed)))
            {
                frmMain form = ShowMain(master, 2);

                object[][] rows = Rows(form, "dgvServerlist");
                // Only the first four cells are compared because the fifth holds the ping. Players
                // show as "3 / 32", and both servers report the same address.
                Assert.Equal(new object[] { "Alpha", "Field", "3 / 32", "127.0.0.1:7777" }, rows[0].Take(4));
                Assert.Equal(new object[] { "Beta", "Islands", "0 / 16", "127.0.0.1:7777" }, rows[1].Take(4));
                // The master must have been sent the list request exactly as written, including
                // the trailing space.
                Assert.Contains("{\"action\":3} ", master.Requests);
                // each row is pinged; the first server's unreachable details leave its grids empty
                Ui.WaitFor(() => Rows(form, "dgvServerlist").All(r => (int)r[4] != 9999));
                // The first row is selected automatically, so its name appears in the label.
                Assert.Equal("Alpha", Control<Label>(form, "Servername_Label").Text);
                Assert.Empty(Rows(form, "PlayerData_DGV"));
            }
        }

        [Fact] // F1: a second Refresh while the first still fills the grid
        public void RefreshWhileTheListIsFillingListsEachServerOnce()
        {
            // Forty servers make the fill last long enough for a second Refresh to arrive while
            // rows are still being added.
            string[] names = Enumerable.Range(1, 40).Select(n => "Server " + n).ToArray();
            using (LineServer master = LineServer.Master(null, names.Select(n => LineServer.Server(n, "Field", "0", "16", Closed)).ToArray()))
            {
                frmMain form = ShowMain(master, names.Length);
                DataGridView list = Control<DataGridView>(form, "dgvServerlist");

                bool again = true;
                list.RowsAdded += (sender, e) =>
                {
                    // Fires only once, when the tenth row arrives; clearing again first stops the
                    // nested Refresh from triggering itself again.
                    if (again && list.Rows.Count == 10)
                    {
                        again = false;
                        Click(form, "btnRefresh");
                    }
                };
                Click(form, "btnRefresh");
                // Waits until the second click has happened and updateListThread has finished
                // before checking the final grid.
                Ui.WaitFor(() => !again && !Ui.Field<System.Threading.Thread>(form, "updateListThread").IsAlive);
                WaitIdle(form, names.Length);

                // Each name appears once and in order, so the overlapping fills produced no
                // duplicates.
                Assert.Equal(names, Rows(form, "dgvServerlist").Select(r => r[0]));
                // and the next Refresh asks the master again
                int asked = master.Requests.Count(r => r.StartsWith("{\"action\":3}"));
                Click(form, "btnRefresh");
                Ui.WaitFor(() => master.Requests.Count(r => r.StartsWith("{\"action\":3}")) == asked + 1);
            }
        }

        [Fact] // F3: a server listed by host name
        public void ServerListedByNameLeavesTheListUsable()
        {
            GameserverInfo named = LineServer.Server("Named", "Field", "1", "16", Closed);
            // A host name instead of an address, so the window must handle a server whose details
            // it cannot request.
            named.IP = "localhost";
            using (LineServer master = LineServer.Master(null, named))
            {
                // its details can't be asked of a host name, and the list is enabled again
                frmMain form = ShowMain(master, 1);

                Assert.Equal("Named", Control<Label>(form, "Servername_Label").Text);
                Assert.Empty(Rows(form, "PlayerData_DGV"));
            }
        }

        [Fact] // F2
        public void ListComesFromAnotherMasterWhenTheFirstRefuses()
        {
            // Answers "null" to the list-of-masters request and {"Status":6} to everything else,
            // so it never supplies a server list.
            using (LineServer refusing = new LineServer(request => request.StartsWith("{\"action\":2}") ? "null" : "{\"Status\":6}"))
            using (LineServer master = LineServer.Master(null, LineServer.Server("Alpha", "Field", "3", "32", Closed)))
            {
                string[] masters = { refusing.Address, master.Address };
                File.WriteAllLines("masters.renx", masters);
                // Clearing the cached choice makes Client read masters.renx again, so the second
                // master there is tried.
                Ui.SetStatic(typeof(Client), "chosenMasters", null);

                frmMain form = ShowMain(refusing, 1);

                Assert.Equal("Alpha", Rows(form, "dgvServerlist")[0][0]);
                // The refusing master was asked first, and the grid was still filled from the next
                // master.
                Assert.Contains("{\"action\":3} ", refusing.Requests);
                Assert.Equal(masters, File.ReadAllLines("masters.renx"));
                // The file is left as written and no .back copy is created.
                Assert.False(File.Exists("masters.renx.back"));
            }
        }

        [Fact] // F3
        public void SelectedServersDetailsFillTheGrids()
        {
            // In the expected grid, "<<Bot>>" and the team-2 player are left out, team 0 shows as
            // "Nod" and team 1 as "GDI", and the sixth cell is null.
            ServerData field = new ServerData
            {
                settings = new List<KeyVal> { new KeyVal { Key = "TimeLimit", Value = "30" } },
                players = new[]
                {
                    new PlayerData { playerName = "Alice", team = 0, kills = 5, deaths = 2, score = 300 },
                    new PlayerData { playerName = "<<Bot>>", team = 1 },
                    new PlayerData { playerName = "Bob", team = 1, kills = 3, deaths = 4, score = 150 },
                    new PlayerData { playerName = "Watcher", team = 2 },
                },
                mapCycle = new[] { "Islands", "Field" },
                currentMap = "Field",
            };
            ServerData islands = new ServerData
            {
                settings = new List<KeyVal>(),
                players = new[] { new PlayerData { playerName = "Carol", team = 1, kills = 7, deaths = 1, score = 420 } },
                mapCycle = new[] { "Islands" },
                currentMap = "Islands",
            };
            // Replies with the same JSON line, ended by CRLF, to every request.
            using (LineServer fieldDetails = new LineServer(_ => JsonConvert.SerializeObject(field) + "\r\n", false))
            using (LineServer islandsDetails = new LineServer(_ => JsonConvert.SerializeObject(islands) + "\r\n", false))
            using (LineServer master = LineServer.Master(null, LineServer.Server("Alpha", "Field", "2", "32", fieldDetails.Port),
                LineServer.Server("Beta", "Islands", "1", "16", islandsDetails.Port)))
            {
                frmMain form = ShowMain(master, 2);

                Assert.Equal("Alpha", Control<Label>(form, "Servername_Label").Text);
                Assert.Equal(new[] { new object[] { "Alice", "Nod", 5, 2, 300, null }, new object[] { "Bob", "GDI", 3, 4, 150, null } },
                    Rows(form, "PlayerData_DGV"));
                Assert.Equal(new[] { new object[] { "TimeLimit", "30" } }, Rows(form, "ServerData_DGV"));
                DataGridView cycle = Control<DataGridView>(form, "MapCycle_DGV");
                Assert.Equal(new[] { new object[] { "Islands" }, new object[] { "Field" } }, Rows(form, "MapCycle_DGV"));
                // Only the row of currentMap "Field", at index 1, gets the DarkSeaGreen
                // background.
                Assert.Equal(Color.DarkSeaGreen, cycle.Rows[1].DefaultCellStyle.BackColor);
                Assert.NotEqual(Color.DarkSeaGreen, cycle.Rows[0].DefaultCellStyle.BackColor);

                DataGridView list = Control<DataGridView>(form, "dgvServerlist");
                // Moving the current cell to row 1 selects Beta, and WaitIdle waits for its
                // details to load.
                list.CurrentCell = list.Rows[1].Cells[0];
                WaitIdle(form, 2);

                Assert.Equal("Beta", Control<Label>(form, "Servername_Label").Text);
                Assert.Equal(new[] { new object[] { "Carol", "GDI", 7, 1, 420, null } }, Rows(form, "PlayerData_DGV"));
                // An empty settings list leaves the settings grid empty.
                Assert.Empty(Rows(form, "ServerData_DGV"));
            }
        }

        [Fact] // F4
        public void JoinServerStartsTheGameWithTheServerAndOptions()
        {
            frmMain form = ShowMainWithGame();
            Control<TextBox>(form, "txtNickname").Text = "My Tester";
            // A space in the nickname and a quote in the password check how each argument is
            // cleaned.
            Control<TextBox>(form, "txtPW").Text = "se\"cret";
            Control<CheckBox>(form, "chkUseUnpublished").Checked = true;
            Control<CheckBox>(form, "chkLog").Checked = true;

            Click(form, "btnJoinSrv");

            string[] args = ReadRecorded(GameStarter.ExePath);
            // The address comes first, with the nickname's spaces removed; the -login value below
            // keeps the space, and the quote is removed from the password.
            Assert.Equal("127.0.0.1:7777?Name=MyTester", args[0]);
            Assert.StartsWith("-mod=..", args[1]);
            Assert.Equal(new[] { "-nomovieintro", "-solomod", "-login=My Tester", "-password=secret", "-useunpublished", "-log" },
                args.Skip(2));
        }

        [Fact] // F4: no server listed
        public void JoinServerWithNoServerListedStartsNothing()
        {
            using (LineServer master = LineServer.Master(null))
            {
                frmMain form = ShowMain(master, 0);
                GameStarter.ExePath = WriteRecorder("game");

                Click(form, "btnJoinSrv");

                // The absence of the .args file cannot be waited for, so a fixed pause gives any
                // launch time to write it.
                System.Threading.Thread.Sleep(500);
                Assert.False(File.Exists(GameStarter.ExePath + ".args"));
            }
        }

        [Fact] // F5
        public void OfflineGameStartsWithTheNicknameWithoutSpaces()
        {
            frmMain form = ShowMainWithGame();
            Control<TextBox>(form, "txtNickname").Text = "My Nick";

            Click(form, "btnStartRenX");

            string[] args = ReadRecorded(GameStarter.ExePath);
            // With no server chosen, the first argument is only the ?Name option.
            Assert.Equal("?Name=MyNick", args[0]);
            Assert.StartsWith("-mod=..", args[1]);
            Assert.Equal(new[] { "-nomovieintro", "-solomod" }, args.Skip(2));
        }

        [Fact] // F6
        public void HostServerListsThePublishedMapsAndStartsTheChosenOne()
        {
            string maps = Path.Combine(Application.StartupPath, "Published", "Maps");
            Directory.CreateDirectory(maps);
            try
            {
                // Notes.txt checks that only .ut3 files are listed, with the extension removed.
                foreach (string file in new[] { "Field.ut3", "Islands.ut3", "Notes.txt" })
                    File.WriteAllText(Path.Combine(maps, file), "");
                frmMain form = ShowMainWithGame();
                ShowTab(form, "tabServer");

                ListBox list = Control<ListBox>(form, "lstbxStartMap");
                Ui.WaitFor(() => list.Items.Count > 0);
                Assert.Equal(new[] { "Field", "Islands" }, list.Items.Cast<string>().OrderBy(m => m));

                list.SelectedItem = "Field";
                Control<TextBox>(form, "txtAdminPW").Text = "secret";
                Control<TextBox>(form, "txtServername").Text = "MyServer";
                Click(form, "btnHostGame");
                string[] dedicated = ReadRecorded(GameStarter.ExePath);
                Assert.Equal("server", dedicated[0]);
                // A dedicated server gets "server", then the map URL with the admin password and
                // server name, then -mod.
                Assert.Matches(@"^\w+-Field\?Game=[\w.]+\?AdminPassword=secret\?Servername=MyServer$", dedicated[1]);
                Assert.StartsWith("-mod=..", dedicated[2]);

                Control<RadioButton>(form, "rbListen").Checked = true;
                Control<TextBox>(form, "txtAdminPW").Text = "";
                Control<TextBox>(form, "txtServername").Text = "";
                Click(form, "btnHostGame");
                string[] listen = ReadRecorded(GameStarter.ExePath);
                // A listen server puts the URL first and adds ?listen, with empty password and
                // name values; only the URL and -mod are passed.
                Assert.Matches(@"^\w+-Field\?Game=[\w.]+\?AdminPassword=\?Servername=\?listen$", listen[0]);
                Assert.Equal(2, listen.Length);
            }
            finally
            {
                Directory.Delete(Path.Combine(Application.StartupPath, "Published"), true);
            }
        }

        [Fact] // F7
        public void EditorStartsWithTheMapAndUnpublishedSwitch()
        {
            frmMain form = ShowMainWithGame();
            ShowTab(form, "tabEditor");
            Control<TextBox>(form, "txtEditorStartMap").Text = "Field";
            Control<CheckBox>(form, "chkEditorUseUnpublished").Checked = true;

            Click(form, "btnEditorStart");

            string[] args = ReadRecorded(GameStarter.ExePath);
            // The editor gets "editor" and the typed map, then -mod, -solomod and -useunpublished,
            // with no -nomovieintro.
            Assert.Equal(new[] { "editor", "Field" }, args.Take(2));
            Assert.StartsWith("-mod=..", args[2]);
            Assert.Equal(new[] { "-solomod", "-useunpublished" }, args.Skip(3));
        }

        [Fact] // F8
        public void GamePathIsFoundFromTheInstallKey()
        {
            const string key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\InstallShield_{FDBBAF14-5ED8-49B7-A5BE-1C35668B074D}";
            // Before the key exists, the path found is empty.
            Assert.Equal("", GameStarter.findGameExecutablePath());
            Registry.SetValue(@"HKEY_CURRENT_USER\" + key, "InstallLocation", @"C:\Games\Mod\");
            try
            {
                // Binaries\UT3.exe is appended to InstallLocation, which already ends with a
                // backslash.
                Assert.Equal(@"C:\Games\Mod\Binaries\UT3.exe", GameStarter.findGameExecutablePath());
            }
            finally
            {
                // Removes the test key even if the assertion fails.
                Registry.CurrentUser.DeleteSubKeyTree(key);
            }
        }

        [Fact] // F9
        public void NicknameAndUnpublishedChoiceAreRestoredAtTheNextStart()
        {
            frmMain first = ShowMainWithGame();
            Control<TextBox>(first, "txtNickname").Text = "Saved Nick";
            Control<CheckBox>(first, "chkUseUnpublished").Checked = true;
            first.Close();
            // Reload drops the in-memory values, so the next window sees only what closing the
            // first one saved.
            Frontend.Properties.Settings.Default.Reload();

            frmMain next = ShowMainWithGame();

            Assert.Equal("Saved Nick", Control<TextBox>(next, "txtNickname").Text);
            Assert.True(Control<CheckBox>(next, "chkUseUnpublished").Checked);
        }

        [Fact] // F10
        public void MasterListIsSavedToMastersRenx()
        {
            string[] masters = { "127.0.0.1:7779", "127.0.0.2:7780" };
            using (LineServer master = LineServer.Master(masters))
            {
                Client.setNewMasterIP(master.EndPoint);

                Client.getAndSaveMasterserverList();

                // The first request sent is the list-of-masters request, and the reply is saved
                // line by line.
                Assert.Equal("{\"action\":2}", master.Requests[0]);
                Assert.Equal(masters, File.ReadAllLines("masters.renx"));

                // a master that can't be reached leaves the saved list as it is
                master.Dispose();
                Client.getAndSaveMasterserverList();
                Assert.Equal(masters, File.ReadAllLines("masters.renx"));
            }
        }
    }
}
