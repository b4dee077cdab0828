using System.Windows.Forms.DataVisualization.Charting;

namespace WindowsFormsAppMenu
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ChartArea chartArea1 = new ChartArea("ChartArea1");
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItemSign = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSignIn = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemChangeID = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSignOut = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemComm = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCommSet = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemRemote = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemEmail = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCommStart = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemData = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemReadFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSaveData = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemMemo = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemMemo_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.事件履歷ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemRealC = new System.Windows.Forms.ToolStripMenuItem();
            this.歷史曲線ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDIDO = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemTradiChinese = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSimChinese = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemManu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSystemSet = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.版本123ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCommStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.buttonOnOff = new System.Windows.Forms.Button();
            this.groupBoxCommStatus = new System.Windows.Forms.GroupBox();
            this.textBoxCommMessage = new System.Windows.Forms.TextBox();
            this.textBoxBaudRateMessage = new System.Windows.Forms.TextBox();
            this.textBoxOnOffStatus = new System.Windows.Forms.TextBox();
            this.textBoxMode = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ID_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Comm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxDir = new System.Windows.Forms.TextBox();
            this.buttonSaveAs = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxHistory = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownMin = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMax = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.groupBoxColor = new System.Windows.Forms.GroupBox();
            this.labelPVColor = new System.Windows.Forms.Label();
            this.labelPVSetColor = new System.Windows.Forms.Label();
            this.labelHrmColor = new System.Windows.Forms.Label();
            this.labelHrmSetColor = new System.Windows.Forms.Label();
            this.checkBoxTPV = new System.Windows.Forms.CheckBox();
            this.checkBoxTSV = new System.Windows.Forms.CheckBox();
            this.checkBoxHrmPV = new System.Windows.Forms.CheckBox();
            this.checkBoxHrmSV = new System.Windows.Forms.CheckBox();
            this.groupBoxTimeRange = new System.Windows.Forms.GroupBox();
            this.numericUpDownHourRange = new System.Windows.Forms.NumericUpDown();
            this.labelHr = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numericUpDownRd_F = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBoxLine = new System.Windows.Forms.ComboBox();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonZoom = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBoxCommStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            this.groupBoxColor.SuspendLayout();
            this.groupBoxTimeRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHourRange)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRd_F)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemSign,
            this.ToolStripMenuItemComm,
            this.ToolStripMenuItemData,
            this.ToolStripMenuItemLanguage,
            this.ToolStripMenuItemManu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1096, 24);
            // 
            // ToolStripMenuItemSign
            // 
            this.ToolStripMenuItemSign.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemSignIn,
            this.ToolStripMenuItemChangeID,
            this.ToolStripMenuItemSignOut});
            this.ToolStripMenuItemSign.Name = "ToolStripMenuItemSign";
            this.ToolStripMenuItemSign.Text = "登入管理";
            this.ToolStripMenuItemSignIn.Name = "ToolStripMenuItemSignIn";
            this.ToolStripMenuItemSignIn.Text = "管理員登入";
            this.ToolStripMenuItemSignIn.Click += new System.EventHandler(this.ToolStripMenuItemSignIn_Click);
            this.ToolStripMenuItemChangeID.Name = "ToolStripMenuItemChangeID";
            this.ToolStripMenuItemChangeID.Text = "變更密碼";
            this.ToolStripMenuItemChangeID.Click += new System.EventHandler(this.ToolStripMenuItemChangeID_Click);
            this.ToolStripMenuItemSignOut.Name = "ToolStripMenuItemSignOut";
            this.ToolStripMenuItemSignOut.Text = "登出";
            this.ToolStripMenuItemSignOut.Click += new System.EventHandler(this.ToolStripMenuItemSignOut_Click);
            // 
            // ToolStripMenuItemComm
            // 
            this.ToolStripMenuItemComm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemCommSet,
            this.ToolStripMenuItemRemote,
            this.ToolStripMenuItemEmail,
            this.ToolStripMenuItemCommStart});
            this.ToolStripMenuItemComm.Name = "ToolStripMenuItemComm";
            this.ToolStripMenuItemComm.Text = "通訊管理";
            this.ToolStripMenuItemCommSet.Name = "ToolStripMenuItemCommSet";
            this.ToolStripMenuItemCommSet.Text = "通訊設定";
            this.ToolStripMenuItemCommSet.Click += new System.EventHandler(this.ToolStripMenuItemCommSet_Click);
            this.ToolStripMenuItemRemote.Name = "ToolStripMenuItemRemote";
            this.ToolStripMenuItemRemote.Text = "監控模式";
            this.ToolStripMenuItemRemote.Click += new System.EventHandler(this.ToolStripMenuItemRemote_Click);
            this.ToolStripMenuItemEmail.Name = "ToolStripMenuItemEmail";
            this.ToolStripMenuItemEmail.Text = "電子郵件";
            this.ToolStripMenuItemEmail.Click += new System.EventHandler(this.ToolStripMenuItemEmail_Click);
            this.ToolStripMenuItemCommStart.Name = "ToolStripMenuItemCommStart";
            this.ToolStripMenuItemCommStart.Text = "通訊端口開啟";
            this.ToolStripMenuItemCommStart.Click += new System.EventHandler(this.ToolStripMenuItemCommStart_Click);
            // 
            // ToolStripMenuItemData
            // 
            this.ToolStripMenuItemData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemSaveFile,
            this.ToolStripMenuItemReadFile,
            this.ToolStripMenuItemSaveData,
            this.ToolStripMenuItemMemo,
            this.ToolStripMenuItemMemo_2,
            this.事件履歷ToolStripMenuItem,
            this.ToolStripMenuItemRealC,
            this.歷史曲線ToolStripMenuItem,
            this.ToolStripMenuItemDIDO});
            this.ToolStripMenuItemData.Name = "ToolStripMenuItemData";
            this.ToolStripMenuItemData.Text = "資料管理";
            this.ToolStripMenuItemSaveFile.Name = "ToolStripMenuItemSaveFile";
            this.ToolStripMenuItemSaveFile.Text = "參數接收/檔案儲存";
            this.ToolStripMenuItemReadFile.Name = "ToolStripMenuItemReadFile";
            this.ToolStripMenuItemReadFile.Text = "檔案讀取/參數傳送";
            this.ToolStripMenuItemSaveData.Name = "ToolStripMenuItemSaveData";
            this.ToolStripMenuItemSaveData.Text = "數據儲存";
            this.ToolStripMenuItemMemo.Checked = true;
            this.ToolStripMenuItemMemo.Name = "ToolStripMenuItemMemo";
            this.ToolStripMenuItemMemo.Text = "事件履歷";
            this.ToolStripMenuItemMemo.Click += new System.EventHandler(this.ToolStripMenuItemMemo_Click);
            this.ToolStripMenuItemMemo_2.Name = "ToolStripMenuItemMemo_2";
            this.ToolStripMenuItemMemo_2.Text = "Event history window";
            this.ToolStripMenuItemMemo_2.Click += new System.EventHandler(this.ToolStripMenuItemMemo_2_Click);
            this.事件履歷ToolStripMenuItem.Name = "事件履歷ToolStripMenuItem";
            this.事件履歷ToolStripMenuItem.Text = "事件履歷";
            this.事件履歷ToolStripMenuItem.Click += new System.EventHandler(this.事件履歷ToolStripMenuItem_Click);
            this.ToolStripMenuItemRealC.Name = "ToolStripMenuItemRealC";
            this.ToolStripMenuItemRealC.Text = "即時曲線";
            this.ToolStripMenuItemRealC.Click += new System.EventHandler(this.ToolStripMenuItemRealC_Click);
            this.歷史曲線ToolStripMenuItem.Name = "歷史曲線ToolStripMenuItem";
            this.歷史曲線ToolStripMenuItem.Text = "歷史曲線";
            this.歷史曲線ToolStripMenuItem.Click += new System.EventHandler(this.歷史曲線ToolStripMenuItem_Click);
            this.ToolStripMenuItemDIDO.Name = "ToolStripMenuItemDIDO";
            this.ToolStripMenuItemDIDO.Text = "入/出力狀態";
            this.ToolStripMenuItemDIDO.Click += new System.EventHandler(this.ToolStripMenuItemDIDO_Click);
            // 
            // ToolStripMenuItemLanguage
            // 
            this.ToolStripMenuItemLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemEnglish,
            this.ToolStripMenuItemTradiChinese,
            this.ToolStripMenuItemSimChinese});
            this.ToolStripMenuItemLanguage.Name = "ToolStripMenuItemLanguage";
            this.ToolStripMenuItemLanguage.Text = "語言";
            this.ToolStripMenuItemEnglish.Name = "ToolStripMenuItemEnglish";
            this.ToolStripMenuItemEnglish.Text = "英文";
            this.ToolStripMenuItemEnglish.Click += new System.EventHandler(this.ToolStripMenuItemEnglish_Click);
            this.ToolStripMenuItemTradiChinese.Name = "ToolStripMenuItemTradiChinese";
            this.ToolStripMenuItemTradiChinese.Text = "繁體中文";
            this.ToolStripMenuItemTradiChinese.Click += new System.EventHandler(this.ToolStripMenuItemTradiChinese_Click);
            this.ToolStripMenuItemSimChinese.Name = "ToolStripMenuItemSimChinese";
            this.ToolStripMenuItemSimChinese.Text = "簡體中文";
            this.ToolStripMenuItemSimChinese.Click += new System.EventHandler(this.ToolStripMenuItemSimChinese_Click);
            // 
            // ToolStripMenuItemManu
            // 
            this.ToolStripMenuItemManu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemSystemSet,
            this.ToolStripMenuItemHelp,
            this.ToolStripMenuItemAbout,
            this.版本123ToolStripMenuItem});
            this.ToolStripMenuItemManu.Name = "ToolStripMenuItemManu";
            this.ToolStripMenuItemManu.Text = "幫助";
            this.ToolStripMenuItemSystemSet.Name = "ToolStripMenuItemSystemSet";
            this.ToolStripMenuItemSystemSet.Text = "系統設定";
            this.ToolStripMenuItemHelp.Name = "ToolStripMenuItemHelp";
            this.ToolStripMenuItemHelp.Text = "幫助";
            this.ToolStripMenuItemAbout.Name = "ToolStripMenuItemAbout";
            this.ToolStripMenuItemAbout.Text = "關於";
            this.版本123ToolStripMenuItem.Name = "版本123ToolStripMenuItem";
            this.版本123ToolStripMenuItem.Text = "Version 1.2.3";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCommStart,
            this.toolStripSeparator1,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton6});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1096, 25);
            this.toolStripButtonCommStart.Name = "toolStripButtonCommStart";
            this.toolStripButtonCommStart.Text = "通訊端口開啟";
            this.toolStripButtonCommStart.Click += new System.EventHandler(this.toolStripButtonCommStart_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "單機監控";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "多機監控";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "試驗曲線";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Text = "歷史曲線";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Text = "程式編輯";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Text = "輔助設定";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 19200;
            this.serialPort1.Parity = System.IO.Ports.Parity.Even;
            this.serialPort1.DataBits = 8;
            this.serialPort1.StopBits = System.IO.Ports.StopBits.One;
            // 
            // timer1, timer2, timer3
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = System.Drawing.SystemIcons.Application;
            this.notifyIcon1.Text = "US9256";
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
            // 
            // buttonOnOff
            // 
            this.buttonOnOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.buttonOnOff.Location = new System.Drawing.Point(12, 56);
            this.buttonOnOff.Name = "buttonOnOff";
            this.buttonOnOff.Size = new System.Drawing.Size(300, 48);
            this.buttonOnOff.Click += new System.EventHandler(this.buttonOnOff_Click);
            // 
            // groupBoxCommStatus
            // 
            this.groupBoxCommStatus.Controls.Add(this.textBoxCommMessage);
            this.groupBoxCommStatus.Controls.Add(this.textBoxBaudRateMessage);
            this.groupBoxCommStatus.Controls.Add(this.textBoxOnOffStatus);
            this.groupBoxCommStatus.Controls.Add(this.textBoxMode);
            this.groupBoxCommStatus.Controls.Add(this.textBox4);
            this.groupBoxCommStatus.Controls.Add(this.dataGridView1);
            this.groupBoxCommStatus.Location = new System.Drawing.Point(12, 110);
            this.groupBoxCommStatus.Name = "groupBoxCommStatus";
            this.groupBoxCommStatus.Size = new System.Drawing.Size(300, 300);
            this.groupBoxCommStatus.Text = "連線狀態";
            this.textBoxCommMessage.Location = new System.Drawing.Point(8, 20);
            this.textBoxCommMessage.Name = "textBoxCommMessage";
            this.textBoxCommMessage.ReadOnly = true;
            this.textBoxCommMessage.Size = new System.Drawing.Size(90, 22);
            this.textBoxBaudRateMessage.Location = new System.Drawing.Point(104, 20);
            this.textBoxBaudRateMessage.Name = "textBoxBaudRateMessage";
            this.textBoxBaudRateMessage.ReadOnly = true;
            this.textBoxBaudRateMessage.Size = new System.Drawing.Size(188, 22);
            this.textBoxOnOffStatus.Location = new System.Drawing.Point(8, 48);
            this.textBoxOnOffStatus.Name = "textBoxOnOffStatus";
            this.textBoxOnOffStatus.ReadOnly = true;
            this.textBoxOnOffStatus.Size = new System.Drawing.Size(90, 22);
            this.textBoxMode.Location = new System.Drawing.Point(104, 48);
            this.textBoxMode.Name = "textBoxMode";
            this.textBoxMode.ReadOnly = true;
            this.textBoxMode.Size = new System.Drawing.Size(90, 22);
            this.textBox4.Location = new System.Drawing.Point(200, 48);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(92, 22);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID_Number,
            this.Comm});
            this.dataGridView1.Location = new System.Drawing.Point(8, 76);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(284, 216);
            this.ID_Number.HeaderText = "機號";
            this.ID_Number.Name = "ID_Number";
            this.ID_Number.Width = 80;
            this.Comm.HeaderText = "連線狀態";
            this.Comm.Name = "Comm";
            this.Comm.Width = 180;
            // 
            // textBoxDir, buttonSaveAs
            // 
            this.textBoxDir.Location = new System.Drawing.Point(12, 418);
            this.textBoxDir.Name = "textBoxDir";
            this.textBoxDir.ReadOnly = true;
            this.textBoxDir.Size = new System.Drawing.Size(300, 22);
            this.buttonSaveAs.Location = new System.Drawing.Point(12, 444);
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Size = new System.Drawing.Size(150, 26);
            this.buttonSaveAs.Text = "另存記錄檔路徑";
            this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxHistory);
            this.groupBox1.Location = new System.Drawing.Point(12, 476);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 230);
            this.groupBox1.Text = "事件履歷";
            this.textBoxHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxHistory.Multiline = true;
            this.textBoxHistory.Name = "textBoxHistory";
            this.textBoxHistory.ReadOnly = true;
            this.textBoxHistory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // button1, button2, button3
            // 
            this.button1.Location = new System.Drawing.Point(12, 742);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(96, 26);
            this.button1.Text = "Reset";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Location = new System.Drawing.Point(12, 712);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 26);
            this.button2.Text = "履歷清除";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button3.Location = new System.Drawing.Point(192, 712);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(120, 26);
            this.button3.Text = "Send program";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chart1);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.numericUpDownMin);
            this.groupBox2.Controls.Add(this.numericUpDownMax);
            this.groupBox2.Controls.Add(this.numericUpDown1);
            this.groupBox2.Controls.Add(this.numericUpDown2);
            this.groupBox2.Controls.Add(this.groupBoxColor);
            this.groupBox2.Controls.Add(this.groupBoxTimeRange);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.buttonStop);
            this.groupBox2.Controls.Add(this.buttonZoom);
            this.groupBox2.Location = new System.Drawing.Point(324, 56);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(760, 710);
            this.groupBox2.Text = "即時曲線";
            // 
            // chart1
            // 
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Legends.Add(new Legend("Legend1"));
            this.chart1.Legends.Add(new Legend("Legend2"));
            this.chart1.Legends.Add(new Legend("Legend3"));
            this.chart1.Legends.Add(new Legend("Legend4"));
            this.chart1.Series.Add(new Series("Series1") { ChartArea = "ChartArea1", ChartType = SeriesChartType.FastLine, Legend = "Legend1" });
            this.chart1.Series.Add(new Series("Series2") { ChartArea = "ChartArea1", ChartType = SeriesChartType.FastLine, Legend = "Legend2", YAxisType = AxisType.Secondary });
            this.chart1.Series.Add(new Series("Series3") { ChartArea = "ChartArea1", ChartType = SeriesChartType.FastLine, Legend = "Legend3" });
            this.chart1.Series.Add(new Series("Series4") { ChartArea = "ChartArea1", ChartType = SeriesChartType.FastLine, Legend = "Legend4", YAxisType = AxisType.Secondary });
            this.chart1.Location = new System.Drawing.Point(8, 44);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(744, 500);
            // 
            // Y ranges: numericUpDownMin/Max for temperature, numericUpDown1/2 for humidity
            // 
            this.label1.Location = new System.Drawing.Point(8, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 20);
            this.label1.Text = "Y: ℃ / %RH";
            this.numericUpDownMin.Location = new System.Drawing.Point(100, 18);
            this.numericUpDownMin.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numericUpDownMin.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numericUpDownMin.Name = "numericUpDownMin";
            this.numericUpDownMin.Size = new System.Drawing.Size(60, 22);
            this.numericUpDownMin.ValueChanged += new System.EventHandler(this.numericUpDownMin_ValueChanged);
            this.numericUpDownMax.Location = new System.Drawing.Point(166, 18);
            this.numericUpDownMax.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numericUpDownMax.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numericUpDownMax.Name = "numericUpDownMax";
            this.numericUpDownMax.Size = new System.Drawing.Size(60, 22);
            this.numericUpDownMax.ValueChanged += new System.EventHandler(this.numericUpDownMax_ValueChanged);
            this.numericUpDown1.Location = new System.Drawing.Point(624, 18);
            this.numericUpDown1.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numericUpDown1.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(60, 22);
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            this.numericUpDown2.Location = new System.Drawing.Point(688, 18);
            this.numericUpDown2.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numericUpDown2.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(60, 22);
            this.numericUpDown2.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
            // 
            // groupBoxColor
            // 
            this.groupBoxColor.Controls.Add(this.checkBoxTPV);
            this.groupBoxColor.Controls.Add(this.labelPVColor);
            this.groupBoxColor.Controls.Add(this.checkBoxTSV);
            this.groupBoxColor.Controls.Add(this.labelPVSetColor);
            this.groupBoxColor.Controls.Add(this.checkBoxHrmPV);
            this.groupBoxColor.Controls.Add(this.labelHrmColor);
            this.groupBoxColor.Controls.Add(this.checkBoxHrmSV);
            this.groupBoxColor.Controls.Add(this.labelHrmSetColor);
            this.groupBoxColor.Location = new System.Drawing.Point(8, 550);
            this.groupBoxColor.Name = "groupBoxColor";
            this.groupBoxColor.Size = new System.Drawing.Size(290, 150);
            this.groupBoxColor.Text = "目前狀態";
            this.checkBoxTPV.Location = new System.Drawing.Point(8, 24);
            this.checkBoxTPV.Name = "checkBoxTPV";
            this.checkBoxTPV.Size = new System.Drawing.Size(140, 24);
            this.checkBoxTPV.Click += new System.EventHandler(this.checkBoxTPV_Click);
            this.checkBoxTSV.Location = new System.Drawing.Point(8, 56);
            this.checkBoxTSV.Name = "checkBoxTSV";
            this.checkBoxTSV.Size = new System.Drawing.Size(140, 24);
            this.checkBoxTSV.Click += new System.EventHandler(this.checkBoxTSV_Click);
            this.checkBoxHrmPV.Location = new System.Drawing.Point(8, 88);
            this.checkBoxHrmPV.Name = "checkBoxHrmPV";
            this.checkBoxHrmPV.Size = new System.Drawing.Size(140, 24);
            this.checkBoxHrmPV.Click += new System.EventHandler(this.checkBoxHrmPV_Click);
            this.checkBoxHrmSV.Location = new System.Drawing.Point(8, 120);
            this.checkBoxHrmSV.Name = "checkBoxHrmSV";
            this.checkBoxHrmSV.Size = new System.Drawing.Size(140, 24);
            this.checkBoxHrmSV.Click += new System.EventHandler(this.checkBoxHrmSV_Click);
            this.labelPVColor.BackColor = System.Drawing.Color.Red;
            this.labelPVColor.Location = new System.Drawing.Point(156, 24);
            this.labelPVColor.Name = "labelPVColor";
            this.labelPVColor.Size = new System.Drawing.Size(120, 24);
            this.labelPVColor.Click += new System.EventHandler(this.labelPVColor_Click);
            this.labelPVSetColor.BackColor = System.Drawing.Color.SkyBlue;
            this.labelPVSetColor.Location = new System.Drawing.Point(156, 56);
            this.labelPVSetColor.Name = "labelPVSetColor";
            this.labelPVSetColor.Size = new System.Drawing.Size(120, 24);
            this.labelPVSetColor.Click += new System.EventHandler(this.labelPVSetColor_Click);
            this.labelHrmColor.BackColor = System.Drawing.Color.LimeGreen;
            this.labelHrmColor.Location = new System.Drawing.Point(156, 88);
            this.labelHrmColor.Name = "labelHrmColor";
            this.labelHrmColor.Size = new System.Drawing.Size(120, 24);
            this.labelHrmColor.Click += new System.EventHandler(this.labelHrmColor_Click);
            this.labelHrmSetColor.BackColor = System.Drawing.Color.DarkOrchid;
            this.labelHrmSetColor.Location = new System.Drawing.Point(156, 120);
            this.labelHrmSetColor.Name = "labelHrmSetColor";
            this.labelHrmSetColor.Size = new System.Drawing.Size(120, 24);
            this.labelHrmSetColor.Click += new System.EventHandler(this.labelHrmSetColor_Click);
            // 
            // groupBoxTimeRange
            // 
            this.groupBoxTimeRange.Controls.Add(this.numericUpDownHourRange);
            this.groupBoxTimeRange.Controls.Add(this.labelHr);
            this.groupBoxTimeRange.Location = new System.Drawing.Point(306, 550);
            this.groupBoxTimeRange.Name = "groupBoxTimeRange";
            this.groupBoxTimeRange.Size = new System.Drawing.Size(180, 50);
            this.groupBoxTimeRange.Text = "時間範圍設定";
            this.numericUpDownHourRange.Location = new System.Drawing.Point(8, 20);
            this.numericUpDownHourRange.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownHourRange.Name = "numericUpDownHourRange";
            this.numericUpDownHourRange.Size = new System.Drawing.Size(60, 22);
            this.numericUpDownHourRange.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownHourRange.ValueChanged += new System.EventHandler(this.numericUpDownHourRange_ValueChanged);
            this.labelHr.Location = new System.Drawing.Point(74, 22);
            this.labelHr.Name = "labelHr";
            this.labelHr.Size = new System.Drawing.Size(90, 20);
            this.labelHr.Text = "小時";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.numericUpDownRd_F);
            this.groupBox3.Location = new System.Drawing.Point(306, 604);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(180, 50);
            this.groupBox3.Text = "記錄週期";
            this.numericUpDownRd_F.Location = new System.Drawing.Point(8, 20);
            this.numericUpDownRd_F.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRd_F.Name = "numericUpDownRd_F";
            this.numericUpDownRd_F.Size = new System.Drawing.Size(60, 22);
            this.numericUpDownRd_F.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRd_F.ValueChanged += new System.EventHandler(this.numericUpDownRd_F_ValueChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboBoxLine);
            this.groupBox4.Location = new System.Drawing.Point(306, 658);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(180, 46);
            this.groupBox4.Text = "線條";
            this.comboBoxLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLine.Items.AddRange(new object[] { "1", "3", "5" });
            this.comboBoxLine.Location = new System.Drawing.Point(8, 18);
            this.comboBoxLine.Name = "comboBoxLine";
            this.comboBoxLine.Size = new System.Drawing.Size(60, 22);
            this.comboBoxLine.SelectedIndexChanged += new System.EventHandler(this.comboBoxLine_SelectedIndexChanged);
            // 
            // buttonStop, buttonZoom
            // 
            this.buttonStop.Location = new System.Drawing.Point(496, 556);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(190, 44);
            this.buttonStop.Text = "開始記錄";
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            this.buttonZoom.Location = new System.Drawing.Point(496, 610);
            this.buttonZoom.Name = "buttonZoom";
            this.buttonZoom.Size = new System.Drawing.Size(60, 60);
            this.buttonZoom.Click += new System.EventHandler(this.buttonZoom_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 776);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonSaveAs);
            this.Controls.Add(this.textBoxDir);
            this.Controls.Add(this.groupBoxCommStatus);
            this.Controls.Add(this.buttonOnOff);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "US9256";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBoxCommStatus.ResumeLayout(false);
            this.groupBoxCommStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            this.groupBoxColor.ResumeLayout(false);
            this.groupBoxTimeRange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHourRange)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRd_F)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
