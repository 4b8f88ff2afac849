namespace Frontend
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabServerlist = new System.Windows.Forms.TabPage();
            this.lblUT3EXE = new System.Windows.Forms.Label();
            this.lblPW = new System.Windows.Forms.Label();
            this.txtPW = new System.Windows.Forms.TextBox();
            this.MapCycle_DGV = new System.Windows.Forms.DataGridView();
            this.MapCycle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ServerData_DGV = new System.Windows.Forms.DataGridView();
            this.Key = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlayerData_DGV = new System.Windows.Forms.DataGridView();
            this.PlayerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Team = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlayerKills = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlayerDeaths = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlayerScore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlayerRegistered = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Servername_Label = new System.Windows.Forms.Label();
            this.chkLog = new System.Windows.Forms.CheckBox();
            this.btnStartRenX = new System.Windows.Forms.Button();
            this.chkCheckUpdates = new System.Windows.Forms.CheckBox();
            this.dgvServerlist = new System.Windows.Forms.DataGridView();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.chkUseUnpublished = new System.Windows.Forms.CheckBox();
            this.btnJoinSrv = new System.Windows.Forms.Button();
            this.lblNickname = new System.Windows.Forms.Label();
            this.txtNickname = new System.Windows.Forms.TextBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tabServer = new System.Windows.Forms.TabPage();
            this.lblServPw = new System.Windows.Forms.Label();
            this.txtAdminPW = new System.Windows.Forms.TextBox();
            this.btnHostGame = new System.Windows.Forms.Button();
            this.txtServername = new System.Windows.Forms.TextBox();
            this.lstbxStartMap = new System.Windows.Forms.ListBox();
            this.grpbxServertype = new System.Windows.Forms.GroupBox();
            this.rbListen = new System.Windows.Forms.RadioButton();
            this.rbDedicated = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblServername = new System.Windows.Forms.Label();
            this.tabEditor = new System.Windows.Forms.TabPage();
            this.chkEditorUseUnpublished = new System.Windows.Forms.CheckBox();
            this.btnEditorStart = new System.Windows.Forms.Button();
            this.lblEditorStartMap = new System.Windows.Forms.Label();
            this.txtEditorStartMap = new System.Windows.Forms.TextBox();
            this.Connect_BGW = new System.ComponentModel.BackgroundWorker();
            this.Servername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Map = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Player = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ping = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.details_port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControlMain.SuspendLayout();
            this.tabServerlist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MapCycle_DGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServerData_DGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayerData_DGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServerlist)).BeginInit();
            this.tabServer.SuspendLayout();
            this.grpbxServertype.SuspendLayout();
            this.tabEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlMain.Controls.Add(this.tabServerlist);
            this.tabControlMain.Controls.Add(this.tabServer);
            this.tabControlMain.Controls.Add(this.tabEditor);
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(755, 691);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabServerlist
            // 
            this.tabServerlist.Controls.Add(this.lblUT3EXE);
            this.tabServerlist.Controls.Add(this.lblPW);
            this.tabServerlist.Controls.Add(this.txtPW);
            this.tabServerlist.Controls.Add(this.MapCycle_DGV);
            this.tabServerlist.Controls.Add(this.ServerData_DGV);
            this.tabServerlist.Controls.Add(this.PlayerData_DGV);
            this.tabServerlist.Controls.Add(this.Servername_Label);
            this.tabServerlist.Controls.Add(this.chkLog);
            this.tabServerlist.Controls.Add(this.btnStartRenX);
            this.tabServerlist.Controls.Add(this.chkCheckUpdates);
            this.tabServerlist.Controls.Add(this.dgvServerlist);
            this.tabServerlist.Controls.Add(this.btnBrowse);
            this.tabServerlist.Controls.Add(this.txtPath);
            this.tabServerlist.Controls.Add(this.chkUseUnpublished);
            this.tabServerlist.Controls.Add(this.btnJoinSrv);
            this.tabServerlist.Controls.Add(this.lblNickname);
            this.tabServerlist.Controls.Add(this.txtNickname);
            this.tabServerlist.Controls.Add(this.btnRefresh);
            this.tabServerlist.Location = new System.Drawing.Point(4, 22);
            this.tabServerlist.Name = "tabServerlist";
            this.tabServerlist.Padding = new System.Windows.Forms.Padding(3);
            this.tabServerlist.Size = new System.Drawing.Size(747, 665);
            this.tabServerlist.TabIndex = 0;
            this.tabServerlist.Text = "Serverlist";
            this.tabServerlist.UseVisualStyleBackColor = true;
            // 
            // lblUT3EXE
            // 
            this.lblUT3EXE.AutoSize = true;
            this.lblUT3EXE.Location = new System.Drawing.Point(346, 572);
            this.lblUT3EXE.Name = "lblUT3EXE";
            this.lblUT3EXE.Size = new System.Drawing.Size(95, 13);
            this.lblUT3EXE.TabIndex = 26;
            this.lblUT3EXE.Text = "UT3.exe Location:";
            // 
            // lblPW
            // 
            this.lblPW.AutoSize = true;
            this.lblPW.Location = new System.Drawing.Point(175, 572);
            this.lblPW.Name = "lblPW";
            this.lblPW.Size = new System.Drawing.Size(148, 13);
            this.lblPW.TabIndex = 25;
            this.lblPW.Text = "PW: (optional, GameSpy only)";
            // 
            // txtPW
            // 
            this.txtPW.Location = new System.Drawing.Point(178, 588);
            this.txtPW.Name = "txtPW";
            this.txtPW.PasswordChar = '*';
            this.txtPW.Size = new System.Drawing.Size(165, 20);
            this.txtPW.TabIndex = 24;
            // 
            // MapCycle_DGV
            // 
            this.MapCycle_DGV.AllowUserToAddRows = false;
            this.MapCycle_DGV.AllowUserToDeleteRows = false;
            this.MapCycle_DGV.AllowUserToResizeColumns = false;
            this.MapCycle_DGV.AllowUserToResizeRows = false;
            this.MapCycle_DGV.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.MapCycle_DGV.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.MapCycle_DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MapCycle_DGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MapCycle});
            this.MapCycle_DGV.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.MapCycle_DGV.GridColor = System.Drawing.SystemColors.Window;
            this.MapCycle_DGV.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.MapCycle_DGV.Location = new System.Drawing.Point(596, 295);
            this.MapCycle_DGV.MultiSelect = false;
            this.MapCycle_DGV.Name = "MapCycle_DGV";
            this.MapCycle_DGV.ReadOnly = true;
            this.MapCycle_DGV.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.MapCycle_DGV.RowHeadersVisible = false;
            this.MapCycle_DGV.RowHeadersWidth = 4;
            this.MapCycle_DGV.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.MapCycle_DGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MapCycle_DGV.ShowCellErrors = false;
            this.MapCycle_DGV.ShowCellToolTips = false;
            this.MapCycle_DGV.ShowEditingIcon = false;
            this.MapCycle_DGV.ShowRowErrors = false;
            this.MapCycle_DGV.Size = new System.Drawing.Size(144, 243);
            this.MapCycle_DGV.TabIndex = 23;
            this.MapCycle_DGV.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            // 
            // MapCycle
            // 
            this.MapCycle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MapCycle.HeaderText = "Map Cycle";
            this.MapCycle.Name = "MapCycle";
            this.MapCycle.ReadOnly = true;
            this.MapCycle.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MapCycle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ServerData_DGV
            // 
            this.ServerData_DGV.AllowUserToAddRows = false;
            this.ServerData_DGV.AllowUserToDeleteRows = false;
            this.ServerData_DGV.AllowUserToOrderColumns = true;
            this.ServerData_DGV.AllowUserToResizeColumns = false;
            this.ServerData_DGV.AllowUserToResizeRows = false;
            this.ServerData_DGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.ServerData_DGV.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.ServerData_DGV.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.ServerData_DGV.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.ServerData_DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ServerData_DGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Key,
            this.Value});
            this.ServerData_DGV.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.ServerData_DGV.GridColor = System.Drawing.SystemColors.Window;
            this.ServerData_DGV.Location = new System.Drawing.Point(411, 295);
            this.ServerData_DGV.MultiSelect = false;
            this.ServerData_DGV.Name = "ServerData_DGV";
            this.ServerData_DGV.ReadOnly = true;
            this.ServerData_DGV.RowHeadersVisible = false;
            this.ServerData_DGV.RowHeadersWidth = 4;
            this.ServerData_DGV.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ServerData_DGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ServerData_DGV.ShowEditingIcon = false;
            this.ServerData_DGV.ShowRowErrors = false;
            this.ServerData_DGV.Size = new System.Drawing.Size(179, 243);
            this.ServerData_DGV.TabIndex = 22;
            this.ServerData_DGV.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            // 
            // Key
            // 
            this.Key.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Key.HeaderText = "Setting";
            this.Key.Name = "Key";
            this.Key.ReadOnly = true;
            // 
            // Value
            // 
            this.Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            this.Value.Width = 59;
            // 
            // PlayerData_DGV
            // 
            this.PlayerData_DGV.AllowUserToAddRows = false;
            this.PlayerData_DGV.AllowUserToDeleteRows = false;
            this.PlayerData_DGV.AllowUserToOrderColumns = true;
            this.PlayerData_DGV.AllowUserToResizeColumns = false;
            this.PlayerData_DGV.AllowUserToResizeRows = false;
            this.PlayerData_DGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.PlayerData_DGV.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.PlayerData_DGV.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.PlayerData_DGV.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.PlayerData_DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PlayerData_DGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PlayerName,
            this.Team,
            this.PlayerKills,
            this.PlayerDeaths,
            this.PlayerScore,
            this.PlayerRegistered});
            this.PlayerData_DGV.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.PlayerData_DGV.GridColor = System.Drawing.SystemColors.Window;
            this.PlayerData_DGV.Location = new System.Drawing.Point(6, 295);
            this.PlayerData_DGV.MultiSelect = false;
            this.PlayerData_DGV.Name = "PlayerData_DGV";
            this.PlayerData_DGV.ReadOnly = true;
            this.PlayerData_DGV.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.PlayerData_DGV.RowHeadersVisible = false;
            this.PlayerData_DGV.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.PlayerData_DGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.PlayerData_DGV.ShowEditingIcon = false;
            this.PlayerData_DGV.ShowRowErrors = false;
            this.PlayerData_DGV.Size = new System.Drawing.Size(399, 243);
            this.PlayerData_DGV.TabIndex = 9;
            this.PlayerData_DGV.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            // 
            // PlayerName
            // 
            this.PlayerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.NullValue = null;
            this.PlayerName.DefaultCellStyle = dataGridViewCellStyle1;
            this.PlayerName.FillWeight = 1F;
            this.PlayerName.HeaderText = "Player Name";
            this.PlayerName.Name = "PlayerName";
            this.PlayerName.ReadOnly = true;
            // 
            // Team
            // 
            this.Team.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Team.FillWeight = 1F;
            this.Team.HeaderText = "Team";
            this.Team.Name = "Team";
            this.Team.ReadOnly = true;
            this.Team.Width = 50;
            // 
            // PlayerKills
            // 
            this.PlayerKills.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            this.PlayerKills.DefaultCellStyle = dataGridViewCellStyle2;
            this.PlayerKills.FillWeight = 1F;
            this.PlayerKills.HeaderText = "Kills";
            this.PlayerKills.Name = "PlayerKills";
            this.PlayerKills.ReadOnly = true;
            this.PlayerKills.Width = 50;
            // 
            // PlayerDeaths
            // 
            this.PlayerDeaths.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.PlayerDeaths.FillWeight = 1F;
            this.PlayerDeaths.HeaderText = "Deaths";
            this.PlayerDeaths.Name = "PlayerDeaths";
            this.PlayerDeaths.ReadOnly = true;
            this.PlayerDeaths.Width = 50;
            // 
            // PlayerScore
            // 
            this.PlayerScore.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.PlayerScore.FillWeight = 1F;
            this.PlayerScore.HeaderText = "Score";
            this.PlayerScore.Name = "PlayerScore";
            this.PlayerScore.ReadOnly = true;
            this.PlayerScore.Width = 50;
            // 
            // PlayerRegistered
            // 
            this.PlayerRegistered.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.PlayerRegistered.FillWeight = 1F;
            this.PlayerRegistered.HeaderText = "Registered";
            this.PlayerRegistered.Name = "PlayerRegistered";
            this.PlayerRegistered.ReadOnly = true;
            this.PlayerRegistered.Visible = false;
            this.PlayerRegistered.Width = 5;
            // 
            // Servername_Label
            // 
            this.Servername_Label.AutoSize = true;
            this.Servername_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Servername_Label.Location = new System.Drawing.Point(3, 276);
            this.Servername_Label.MinimumSize = new System.Drawing.Size(596, 0);
            this.Servername_Label.Name = "Servername_Label";
            this.Servername_Label.Size = new System.Drawing.Size(596, 16);
            this.Servername_Label.TabIndex = 14;
            this.Servername_Label.Text = "...";
            // 
            // chkLog
            // 
            this.chkLog.AutoSize = true;
            this.chkLog.Location = new System.Drawing.Point(262, 544);
            this.chkLog.Name = "chkLog";
            this.chkLog.Size = new System.Drawing.Size(116, 17);
            this.chkLog.TabIndex = 13;
            this.chkLog.Text = "Show Log Window";
            this.chkLog.UseVisualStyleBackColor = true;
            // 
            // btnStartRenX
            // 
            this.btnStartRenX.Location = new System.Drawing.Point(6, 614);
            this.btnStartRenX.Name = "btnStartRenX";
            this.btnStartRenX.Size = new System.Drawing.Size(167, 40);
            this.btnStartRenX.TabIndex = 12;
            this.btnStartRenX.Text = "Start (offline) Game";
            this.btnStartRenX.UseVisualStyleBackColor = true;
            this.btnStartRenX.Click += new System.EventHandler(this.btnStartRenX_Click);
            // 
            // chkCheckUpdates
            // 
            this.chkCheckUpdates.AutoSize = true;
            this.chkCheckUpdates.Checked = global::Frontend.Properties.Settings.Default.checkForUpdates;
            this.chkCheckUpdates.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCheckUpdates.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Frontend.Properties.Settings.Default, "checkForUpdates", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkCheckUpdates.Enabled = false;
            this.chkCheckUpdates.Location = new System.Drawing.Point(6, 544);
            this.chkCheckUpdates.Name = "chkCheckUpdates";
            this.chkCheckUpdates.Size = new System.Drawing.Size(112, 17);
            this.chkCheckUpdates.TabIndex = 11;
            this.chkCheckUpdates.Text = "check for updates";
            this.chkCheckUpdates.UseVisualStyleBackColor = true;
            this.chkCheckUpdates.CheckedChanged += new System.EventHandler(this.chkCheckUpdates_CheckedChanged);
            // 
            // dgvServerlist
            // 
            this.dgvServerlist.AllowUserToAddRows = false;
            this.dgvServerlist.AllowUserToDeleteRows = false;
            this.dgvServerlist.AllowUserToOrderColumns = true;
            this.dgvServerlist.AllowUserToResizeColumns = false;
            this.dgvServerlist.AllowUserToResizeRows = false;
            this.dgvServerlist.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvServerlist.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvServerlist.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvServerlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvServerlist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Servername,
            this.Map,
            this.Player,
            this.IP,
            this.Ping,
            this.id,
            this.details_port});
            this.dgvServerlist.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvServerlist.GridColor = System.Drawing.SystemColors.Window;
            this.dgvServerlist.Location = new System.Drawing.Point(6, 6);
            this.dgvServerlist.MultiSelect = false;
            this.dgvServerlist.Name = "dgvServerlist";
            this.dgvServerlist.ReadOnly = true;
            this.dgvServerlist.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvServerlist.RowHeadersVisible = false;
            this.dgvServerlist.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvServerlist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvServerlist.ShowEditingIcon = false;
            this.dgvServerlist.ShowRowErrors = false;
            this.dgvServerlist.Size = new System.Drawing.Size(734, 263);
            this.dgvServerlist.TabIndex = 9;
            this.dgvServerlist.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvServerlist_CellDoubleClick);
            this.dgvServerlist.SelectionChanged += new System.EventHandler(this.dgvServerlist_CellSelectionChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(631, 587);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(110, 21);
            this.btnBrowse.TabIndex = 7;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtPath
            // 
            this.txtPath.Enabled = false;
            this.txtPath.Location = new System.Drawing.Point(349, 588);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(276, 20);
            this.txtPath.TabIndex = 6;
            // 
            // chkUseUnpublished
            // 
            this.chkUseUnpublished.AutoSize = true;
            this.chkUseUnpublished.Checked = global::Frontend.Properties.Settings.Default.useUnpublished;
            this.chkUseUnpublished.Location = new System.Drawing.Point(124, 544);
            this.chkUseUnpublished.Name = "chkUseUnpublished";
            this.chkUseUnpublished.Size = new System.Drawing.Size(132, 17);
            this.chkUseUnpublished.TabIndex = 5;
            this.chkUseUnpublished.Text = "use unpublished folder";
            this.chkUseUnpublished.UseVisualStyleBackColor = true;
            this.chkUseUnpublished.CheckedChanged += new System.EventHandler(this.chkUseUnpublished_CheckedChanged);
            // 
            // btnJoinSrv
            // 
            this.btnJoinSrv.Location = new System.Drawing.Point(178, 614);
            this.btnJoinSrv.Name = "btnJoinSrv";
            this.btnJoinSrv.Size = new System.Drawing.Size(447, 40);
            this.btnJoinSrv.TabIndex = 4;
            this.btnJoinSrv.Text = "Join Server";
            this.btnJoinSrv.UseVisualStyleBackColor = true;
            this.btnJoinSrv.Click += new System.EventHandler(this.btnJoinSrv_Click);
            // 
            // lblNickname
            // 
            this.lblNickname.AutoSize = true;
            this.lblNickname.Location = new System.Drawing.Point(3, 572);
            this.lblNickname.Name = "lblNickname";
            this.lblNickname.Size = new System.Drawing.Size(65, 13);
            this.lblNickname.TabIndex = 3;
            this.lblNickname.Text = "Playername:";
            // 
            // txtNickname
            // 
            this.txtNickname.Location = new System.Drawing.Point(6, 588);
            this.txtNickname.Name = "txtNickname";
            this.txtNickname.Size = new System.Drawing.Size(167, 20);
            this.txtNickname.TabIndex = 2;
            this.txtNickname.Text = "YourNickname";
            this.txtNickname.TextChanged += new System.EventHandler(this.txtNickname_TextChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(631, 614);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(110, 40);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tabServer
            // 
            this.tabServer.Controls.Add(this.lblServPw);
            this.tabServer.Controls.Add(this.txtAdminPW);
            this.tabServer.Controls.Add(this.btnHostGame);
            this.tabServer.Controls.Add(this.txtServername);
            this.tabServer.Controls.Add(this.lstbxStartMap);
            this.tabServer.Controls.Add(this.grpbxServertype);
            this.tabServer.Controls.Add(this.label1);
            this.tabServer.Controls.Add(this.lblServername);
            this.tabServer.Location = new System.Drawing.Point(4, 22);
            this.tabServer.Name = "tabServer";
            this.tabServer.Padding = new System.Windows.Forms.Padding(3);
            this.tabServer.Size = new System.Drawing.Size(747, 665);
            this.tabServer.TabIndex = 1;
            this.tabServer.Text = "Host Server";
            this.tabServer.UseVisualStyleBackColor = true;
            this.tabServer.Enter += new System.EventHandler(this.tabServer_Enter);
            // 
            // lblServPw
            // 
            this.lblServPw.AutoSize = true;
            this.lblServPw.Location = new System.Drawing.Point(13, 52);
            this.lblServPw.Name = "lblServPw";
            this.lblServPw.Size = new System.Drawing.Size(88, 13);
            this.lblServPw.TabIndex = 9;
            this.lblServPw.Text = "Admin Password:";
            // 
            // txtAdminPW
            // 
            this.txtAdminPW.Location = new System.Drawing.Point(16, 68);
            this.txtAdminPW.Name = "txtAdminPW";
            this.txtAdminPW.PasswordChar = '*';
            this.txtAdminPW.Size = new System.Drawing.Size(342, 20);
            this.txtAdminPW.TabIndex = 8;
            // 
            // btnHostGame
            // 
            this.btnHostGame.Location = new System.Drawing.Point(150, 230);
            this.btnHostGame.Name = "btnHostGame";
            this.btnHostGame.Size = new System.Drawing.Size(208, 37);
            this.btnHostGame.TabIndex = 7;
            this.btnHostGame.Text = "&Host Game";
            this.btnHostGame.UseVisualStyleBackColor = true;
            this.btnHostGame.Click += new System.EventHandler(this.btnHostGame_Click);
            // 
            // txtServername
            // 
            this.txtServername.Location = new System.Drawing.Point(16, 29);
            this.txtServername.Name = "txtServername";
            this.txtServername.Size = new System.Drawing.Size(342, 20);
            this.txtServername.TabIndex = 6;
            // 
            // lstbxStartMap
            // 
            this.lstbxStartMap.FormattingEnabled = true;
            this.lstbxStartMap.Location = new System.Drawing.Point(16, 107);
            this.lstbxStartMap.Name = "lstbxStartMap";
            this.lstbxStartMap.Size = new System.Drawing.Size(122, 160);
            this.lstbxStartMap.TabIndex = 5;
            // 
            // grpbxServertype
            // 
            this.grpbxServertype.Controls.Add(this.rbListen);
            this.grpbxServertype.Controls.Add(this.rbDedicated);
            this.grpbxServertype.Location = new System.Drawing.Point(150, 94);
            this.grpbxServertype.Name = "grpbxServertype";
            this.grpbxServertype.Size = new System.Drawing.Size(116, 68);
            this.grpbxServertype.TabIndex = 4;
            this.grpbxServertype.TabStop = false;
            this.grpbxServertype.Text = "Servertype";
            // 
            // rbListen
            // 
            this.rbListen.AutoSize = true;
            this.rbListen.Location = new System.Drawing.Point(6, 42);
            this.rbListen.Name = "rbListen";
            this.rbListen.Size = new System.Drawing.Size(87, 17);
            this.rbListen.TabIndex = 1;
            this.rbListen.Text = "Listen Server";
            this.rbListen.UseVisualStyleBackColor = true;
            // 
            // rbDedicated
            // 
            this.rbDedicated.AutoSize = true;
            this.rbDedicated.Checked = true;
            this.rbDedicated.Location = new System.Drawing.Point(6, 19);
            this.rbDedicated.Name = "rbDedicated";
            this.rbDedicated.Size = new System.Drawing.Size(108, 17);
            this.rbDedicated.TabIndex = 0;
            this.rbDedicated.TabStop = true;
            this.rbDedicated.Text = "Dedicated Server";
            this.rbDedicated.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Startmap:";
            // 
            // lblServername
            // 
            this.lblServername.AutoSize = true;
            this.lblServername.Location = new System.Drawing.Point(13, 13);
            this.lblServername.Name = "lblServername";
            this.lblServername.Size = new System.Drawing.Size(67, 13);
            this.lblServername.TabIndex = 0;
            this.lblServername.Text = "Servername:";
            // 
            // tabEditor
            // 
            this.tabEditor.Controls.Add(this.chkEditorUseUnpublished);
            this.tabEditor.Controls.Add(this.btnEditorStart);
            this.tabEditor.Controls.Add(this.lblEditorStartMap);
            this.tabEditor.Controls.Add(this.txtEditorStartMap);
            this.tabEditor.Location = new System.Drawing.Point(4, 22);
            this.tabEditor.Name = "tabEditor";
            this.tabEditor.Size = new System.Drawing.Size(747, 665);
            this.tabEditor.TabIndex = 2;
            this.tabEditor.Text = "Editor";
            this.tabEditor.UseVisualStyleBackColor = true;
            // 
            // chkEditorUseUnpublished
            // 
            this.chkEditorUseUnpublished.AutoSize = true;
            this.chkEditorUseUnpublished.Location = new System.Drawing.Point(11, 69);
            this.chkEditorUseUnpublished.Name = "chkEditorUseUnpublished";
            this.chkEditorUseUnpublished.Size = new System.Drawing.Size(132, 17);
            this.chkEditorUseUnpublished.TabIndex = 3;
            this.chkEditorUseUnpublished.Text = "use unpublished folder";
            this.chkEditorUseUnpublished.UseVisualStyleBackColor = true;
            // 
            // btnEditorStart
            // 
            this.btnEditorStart.Location = new System.Drawing.Point(11, 92);
            this.btnEditorStart.Name = "btnEditorStart";
            this.btnEditorStart.Size = new System.Drawing.Size(241, 23);
            this.btnEditorStart.TabIndex = 2;
            this.btnEditorStart.Text = "Start Editor";
            this.btnEditorStart.UseVisualStyleBackColor = true;
            this.btnEditorStart.Click += new System.EventHandler(this.btnEditorStart_Click);
            // 
            // lblEditorStartMap
            // 
            this.lblEditorStartMap.AutoSize = true;
            this.lblEditorStartMap.Location = new System.Drawing.Point(8, 27);
            this.lblEditorStartMap.Name = "lblEditorStartMap";
            this.lblEditorStartMap.Size = new System.Drawing.Size(150, 13);
            this.lblEditorStartMap.TabIndex = 1;
            this.lblEditorStartMap.Text = "Load map at startup (optional):";
            // 
            // txtEditorStartMap
            // 
            this.txtEditorStartMap.Location = new System.Drawing.Point(11, 43);
            this.txtEditorStartMap.Name = "txtEditorStartMap";
            this.txtEditorStartMap.Size = new System.Drawing.Size(241, 20);
            this.txtEditorStartMap.TabIndex = 0;
            // 
            // Connect_BGW
            // 
            this.Connect_BGW.WorkerReportsProgress = true;
            this.Connect_BGW.WorkerSupportsCancellation = true;
            this.Connect_BGW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Connect_BGW_DoWork);
            this.Connect_BGW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Connect_BGW_RunWorkerCompleted);
            this.Connect_BGW.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Connect_BGW_ProgressChanged);
            // 
            // Servername
            // 
            this.Servername.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Servername.HeaderText = "Servername";
            this.Servername.Name = "Servername";
            this.Servername.ReadOnly = true;
            // 
            // Map
            // 
            this.Map.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Map.HeaderText = "Map";
            this.Map.Name = "Map";
            this.Map.ReadOnly = true;
            this.Map.Width = 53;
            // 
            // Player
            // 
            this.Player.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Player.HeaderText = "Player";
            this.Player.Name = "Player";
            this.Player.ReadOnly = true;
            this.Player.Width = 61;
            // 
            // IP
            // 
            this.IP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.IP.HeaderText = "IP";
            this.IP.Name = "IP";
            this.IP.ReadOnly = true;
            this.IP.Width = 42;
            // 
            // Ping
            // 
            this.Ping.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Ping.HeaderText = "Ping";
            this.Ping.Name = "Ping";
            this.Ping.ReadOnly = true;
            this.Ping.Width = 53;
            // 
            // id
            // 
            this.id.HeaderText = "";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // details_port
            // 
            this.details_port.HeaderText = "";
            this.details_port.Name = "details_port";
            this.details_port.ReadOnly = true;
            this.details_port.Visible = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 690);
            this.Controls.Add(this.tabControlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "Renegade X - Frontend - [ALPHA VERSION]";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tabServerlist.ResumeLayout(false);
            this.tabServerlist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MapCycle_DGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServerData_DGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayerData_DGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServerlist)).EndInit();
            this.tabServer.ResumeLayout(false);
            this.tabServer.PerformLayout();
            this.grpbxServertype.ResumeLayout(false);
            this.grpbxServertype.PerformLayout();
            this.tabEditor.ResumeLayout(false);
            this.tabEditor.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabServerlist;
        private System.Windows.Forms.TabPage tabServer;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblNickname;
        private System.Windows.Forms.TextBox txtNickname;
        private System.Windows.Forms.Button btnJoinSrv;
        private System.Windows.Forms.CheckBox chkUseUnpublished;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.DataGridView dgvServerlist;
        private System.Windows.Forms.CheckBox chkCheckUpdates;
        private System.Windows.Forms.Button btnStartRenX;
        private System.Windows.Forms.CheckBox chkLog;
        private System.Windows.Forms.Label Servername_Label;
        private System.Windows.Forms.DataGridView PlayerData_DGV;
        private System.Windows.Forms.DataGridView ServerData_DGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlayerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Team;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlayerKills;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlayerDeaths;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlayerScore;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlayerRegistered;
        private System.Windows.Forms.DataGridView MapCycle_DGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn Key;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.ComponentModel.BackgroundWorker Connect_BGW;
        private System.Windows.Forms.DataGridViewTextBoxColumn MapCycle;
        private System.Windows.Forms.TextBox txtPW;
        private System.Windows.Forms.Label lblUT3EXE;
        private System.Windows.Forms.Label lblPW;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblServername;
        private System.Windows.Forms.GroupBox grpbxServertype;
        private System.Windows.Forms.RadioButton rbListen;
        private System.Windows.Forms.RadioButton rbDedicated;
        private System.Windows.Forms.ListBox lstbxStartMap;
        private System.Windows.Forms.Button btnHostGame;
        private System.Windows.Forms.TextBox txtServername;
        private System.Windows.Forms.Label lblServPw;
        private System.Windows.Forms.TextBox txtAdminPW;
        private System.Windows.Forms.TabPage tabEditor;
        private System.Windows.Forms.Button btnEditorStart;
        private System.Windows.Forms.Label lblEditorStartMap;
        private System.Windows.Forms.TextBox txtEditorStartMap;
        private System.Windows.Forms.CheckBox chkEditorUseUnpublished;
        private System.Windows.Forms.DataGridViewTextBoxColumn Servername;
        private System.Windows.Forms.DataGridViewTextBoxColumn Map;
        private System.Windows.Forms.DataGridViewTextBoxColumn Player;
        private System.Windows.Forms.DataGridViewTextBoxColumn IP;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ping;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn details_port;
    }
}
