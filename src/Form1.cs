/*
 * Main window of the program: the constructor picks the UI language from the thread culture, sets
 * shared flags in Global, and loads or creates the settings files under C:\US9256 before it
 * configures the chart. Those files hold the history text, record folder, COM port, record
 * setting, colours, device ID list and e-mail addresses. Form1_Activated runs each time the window
 * gains focus; once Global.PassOK is true it recounts device IDs, picks Single or Multi mode,
 * enables toolbar pages and carries out one-shot requests that Global flags carry in.
 * Form1_Closing writes the history text and colours back, so the next start reads them. Outgoing
 * frames are built in the shared TxdBuffer, given a CRC by CRC16_Create and written to
 * serialPort1; replies land in ReceiveData and are checked by Receive_CRCCheck, so calls using
 * these buffers must not overlap.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using System.Text;
using Microsoft.VisualBasic;
using Microsoft.Office.Interop.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace WindowsFormsAppMenu
{
    public partial class Form1 : Form
    {
        bool Record_YesNo = false;		//Record YES/NO
        bool Check_con_OK = false;
        bool Setbtn = false;
        bool zoomon = true;

        /// <summary>
        /// Tmp_p_scale holds numericUpDownHourRange and Tmp_c_scale holds numericUpDownRd_F; the
        /// constructor derives the chart's X-axis range and interval from them.
        /// </summary>
        double Tmp_p_scale;
        double Tmp_c_scale;
        int Tmp_f_scale;
        bool StartSoftWare;
        bool StartDevice;
        bool CommOK;

        ulong RecordIdx = 0;
        int debonscount = 0;
        ulong statusIdx = 0;
        bool ErrorStatus = true;
        bool ErrorInt = true;
        /// <summary>
        /// When SaveAs is true, Form1_Closing writes StorageFileTxt to the path in StorFNDir once
        /// and clears SaveAs.
        /// </summary>
        string StorFNDir;
        string StorageFileTxt;

        DateTime datetime;	//File Name
        DateTime SourceData;
        DateTime CTime_min;
        DateTime CTime_max;
        /// <summary>
        /// Selects which Global.IDNum entry Form1_Activated addresses when it sends the one-shot
        /// time write.
        /// </summary>
        int idx;
        int idx_1;
        string Times;
        string Time_TRecord;
        string StatusRecord;

        short RecordOnOff = 0;

        uint Tmp_a = 1;

        bool SaveAs = false;	//if Save As type is press,this set yes
        int TempFG = 0;
        int HumiFG = 0;
        bool timfg = true;
        short LineW;
        short idx_3 = 0;
        bool turnaround = true;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSign;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemComm;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemData;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSignIn;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChangeID;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSignOut;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCommSet;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRemote;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemEmail;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSaveFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemReadFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSaveData;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMemo;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button buttonOnOff;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemLanguage;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemEnglish;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSystemSet;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemManu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTradiChinese;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSimChinese;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAbout;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHelp;
        private System.Windows.Forms.TextBox textBoxCommMessage;
        private System.Windows.Forms.TextBox textBoxBaudRateMessage;
        private System.Windows.Forms.TextBox textBoxOnOffStatus;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBoxMode;
        private System.Windows.Forms.GroupBox groupBoxCommStatus;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox textBoxDir;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button buttonSaveAs;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxHistory;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.NumericUpDown numericUpDownMin;
        private System.Windows.Forms.NumericUpDown numericUpDownMax;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.GroupBox groupBoxTimeRange;
        private System.Windows.Forms.Label labelHr;
        private System.Windows.Forms.NumericUpDown numericUpDownHourRange;
        private System.Windows.Forms.GroupBox groupBoxColor;
        private System.Windows.Forms.CheckBox checkBoxHrmSV;
        private System.Windows.Forms.CheckBox checkBoxTSV;
        private System.Windows.Forms.CheckBox checkBoxHrmPV;
        private System.Windows.Forms.CheckBox checkBoxTPV;
        private System.Windows.Forms.Label labelHrmSetColor;
        private System.Windows.Forms.Label labelPVSetColor;
        private System.Windows.Forms.Label labelHrmColor;
        private System.Windows.Forms.Label labelPVColor;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Button buttonZoom;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRealC;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCommStart;
        private System.Windows.Forms.Timer timer3;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown numericUpDownRd_F;
        private System.Windows.Forms.ToolStripButton toolStripButtonCommStart;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMemo_2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox comboBoxLine;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDIDO;
        private System.Windows.Forms.ToolStripMenuItem 歷史曲線ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 事件履歷ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 版本123ToolStripMenuItem;
        public System.Windows.Forms.Button button3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Comm;

        /// <summary>
        /// The order of steps matters: InitializeComponent comes first because every later step
        /// touches controls. The Global.Rdbackcolor defaults are set before Color_Style.txt is
        /// read, so an existing file overrides them and a missing file is created from them.
        /// </summary>
        public Form1()
        {
            InitializeComponent();    
            ToolStripMenuItemTradiChinese.Checked = true;
            dataGridView1.Rows.Add(15);

            #region Form Language Choose Porgram

            // Only the three exact culture names below are matched. Any other name, such as
            // "en-US", "zh-HK" or "fr-FR", leaves SetLanguage at 0 and gives English.
            Global.SetLanguage = 0;
			string cultureInfo = Thread.CurrentThread.CurrentUICulture.Name;
            switch (cultureInfo)
            {
                case "en"://ui language = en-US or language local is en
                    break;
                case "zh-TW"://default is traditional chinese
                    Global.SetLanguage = 1;
                    break;
                case "zh-CN":
                    Global.SetLanguage = 2;
                    break;
            }
            // Applies the chosen language and ticks exactly one language menu item, replacing the
            // Traditional Chinese tick set just after InitializeComponent.
            switch (Global.SetLanguage)
            {
                case 0://default is english
                    English_Cov();
                    ToolStripMenuItemEnglish.Checked = true;
                    ToolStripMenuItemTradiChinese.Checked = false;
                    ToolStripMenuItemSimChinese.Checked = false;
                    break;
                case 1:
                    TradiChinese_Cov();
                    ToolStripMenuItemEnglish.Checked = false;
                    ToolStripMenuItemTradiChinese.Checked = true;
                    ToolStripMenuItemSimChinese.Checked = false;
                    break;
                case 2:
                    SimChinese_Cov();
                    ToolStripMenuItemEnglish.Checked = false;
                    ToolStripMenuItemTradiChinese.Checked = false;
                    ToolStripMenuItemSimChinese.Checked = true;
                    break;
            }

            #endregion
     
			// Hooks Form1_Closing so the history text, colours and any pending Save As file are
			// written when the window closes.
			this.Closing += new CancelEventHandler(this.Form1_Closing);
            // Starting state shared with other windows through Global. The *Form flags start true,
            // and Form1_Activated enables each toolbar page only while its flag is still true.
            Global.V_Lo = 0.0;
            Global.V_Up = 100.0;
            Global.OnOffKey = false;
            Global.MultiForm = true;
            Global.SingForm = true;
            Global.TestCForm = true;
            Global.RecordCForm = true;
            Global.ProgramsetForm = true;
            Global.AuxForm = true;
            Global.PassOK = false;
            Global.StartInput = true;
            Global.history_clear = false;
            Global.turnaround = false;
            StartDevice = true;
            Tmp_f_scale = 1000;
            Global.Tmp_Scale = 1000;
            Global.EEPWr = false;
            Global.ResetF = false;
            Global.SetSinglePage = 1;
            Global.setProgram = 1;
            StartSoftWare = true;
            Global.Popout_Display = true;
            
            // Colours come in pairs: entries n and n+4 start equal. Form1_Activated copies entries
            // 4 to 7 onto the four colour labels, and Color_Style.txt stores all eight.
            Global.Rdbackcolor[0] = Color.Red;
            Global.Rdbackcolor[4] = Color.Red;
            Global.Rdbackcolor[1] = Color.SkyBlue;
            Global.Rdbackcolor[5] = Color.SkyBlue;
            Global.Rdbackcolor[2] = Color.LimeGreen;
            Global.Rdbackcolor[6] = Color.LimeGreen;
            Global.Rdbackcolor[3] = Color.DarkOrchid;
            Global.Rdbackcolor[7] = Color.DarkOrchid;
            comboBoxLine.SelectedIndex = 1;
            toolStrip1.Enabled = false;
            
#region Check File message or Errortext

            //Make Warn Message
            Directory.CreateDirectory(@"C:\\US9256\\");  // first start: the folder of every file below
            // The history file is read whole as UTF-8 and mirrored into Global.str_History. When
            // it is missing it is created empty, and Form1_Closing overwrites it with the text box
            // contents.
            if (File.Exists(@"C:\\US9256\\Errortext.txt") == true)
            {
                StreamReader sr = new StreamReader(@"C:\\US9256\\Errortext.txt", Encoding.UTF8);
                textBoxHistory.Text = sr.ReadToEnd();
                sr.Close();
                Global.str_History = textBoxHistory.Text;
            }
            else 
            {
                FileStream file6 = File.Create(@"C:\\US9256\\Errortext.txt");
                file6.Close();
            }
            
            // StrConv converts the one literal to traditional or simplified characters, so a
            // single source string serves both Chinese modes.
            switch (Global.SetLanguage)
            {
                case 0:
                    buttonOnOff.Text = "Communication Start";
                    break;
                case 1:
                    buttonOnOff.Text = Strings.StrConv("通訊端口開啟", VbStrConv.TraditionalChinese, 0x404);
                    break;
                case 2:
                    buttonOnOff.Text = Strings.StrConv("通訊端口開啟", VbStrConv.SimplifiedChinese, 0x804);
                    break;
            }
            // Communication starts closed, and timer1 and timer2 start off; the status text and
            // button colour reflect that.
            textBoxOnOffStatus.Text = "Close";
            buttonOnOff.BackColor = Color.YellowGreen;
            serialPort1.Close();

            timer1.Enabled = false;
            timer2.Enabled = false;

            // The first line of dirtext.txt is the recording folder. On first start the file is
            // written with the default folder, and that folder is created.
            if (File.Exists(@"C:\\US9256\\dirtext.txt"))
            {
                StreamReader sr = new StreamReader(@"C:\\US9256\\dirtext.txt");
                Global.FileName_dir = sr.ReadLine();    //用這個函數自動讀去換行符前的文件短名  
                sr.Close();
            }
            else
            {
                FileStream file = File.Create(@"C:\\US9256\\dirtext.txt");
                using (file)
                {
                    byte[] info = new UTF8Encoding(true).GetBytes("C:\\US9256\\Record單機\\");
                    file.Write(info, 0, info.Length);
                }
                Global.FileName_dir = "C:\\US9256\\Record單機\\";
                Directory.CreateDirectory(@"C:\\US9256\\Record單機\\");
            }
            textBoxDir.Text = Global.FileName_dir;
            RecordIdx = 0;
            Global.updateDir = true;
            Global.UpdateData = false;
#endregion
#region Form init & open file recall

            WindowState = FormWindowState.Maximized;

            // Both Y axes start at 0 to 100, from the four numeric boxes set just above.
            numericUpDownMin.Value = 0;
            numericUpDownMax.Value = 100;
            numericUpDown1.Value = 0;
            numericUpDown2.Value = 100;

            checkBoxTPV.Checked = true;
            checkBoxTSV.Checked = true;
            checkBoxHrmPV.Checked = true;
            checkBoxHrmSV.Checked = true;

            // Series map to labels as follows: Series1 uses the PV colour, Series2 the Hrm colour,
            // Series3 the PV set colour and Series4 the Hrm set colour.
            chart1.Series["Series1"].Color = labelPVColor.BackColor;
            chart1.Series["Series2"].Color = labelHrmColor.BackColor;
            chart1.Series["Series3"].Color = labelPVSetColor.BackColor;
            chart1.Series["Series4"].Color = labelHrmSetColor.BackColor;

            this.chart1.ChartAreas[0].AxisY.Minimum = (double)numericUpDownMin.Value;
            this.chart1.ChartAreas[0].AxisY.Maximum = (double)numericUpDownMax.Value;

            this.chart1.ChartAreas[0].AxisY2.Minimum = (double)numericUpDown1.Value;
            this.chart1.ChartAreas[0].AxisY2.Maximum = (double)numericUpDown2.Value;

            this.chart1.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.NotSet;

            this.chart1.Series[0].XValueType = ChartValueType.DateTime;
            // The X axis runs from 1 to HourRange × 3600 ÷ Rd_F. For example, 2 and 10 give 7200 ÷
            // 10 = 720.
            Tmp_p_scale = (double)numericUpDownHourRange.Value;
            Tmp_c_scale = (double)numericUpDownRd_F.Value;

            this.chart1.ChartAreas[0].AxisX.Minimum = 1;
            this.chart1.ChartAreas[0].AxisX.Maximum = (Tmp_p_scale * 3600.0) / Tmp_c_scale;

            // Each series is shown only while its check box is ticked. Series2 follows
            // checkBoxHrmPV and Series3 follows checkBoxTSV. All four boxes were just ticked, so
            // every series starts visible.
            if (checkBoxTPV.Checked == true) chart1.Series["Series1"].Enabled = true; else chart1.Series["Series1"].Enabled = false;
            if (checkBoxTSV.Checked == true) chart1.Series["Series3"].Enabled = true; else chart1.Series["Series3"].Enabled = false;
            if (checkBoxHrmPV.Checked == true) chart1.Series["Series2"].Enabled = true; else chart1.Series["Series2"].Enabled = false;
            if (checkBoxHrmSV.Checked == true) chart1.Series["Series4"].Enabled = true; else chart1.Series["Series4"].Enabled = false;

            // Each series gets one seed value, 10, 20, 30 and 40, so the chart has a point to draw
            // before any data arrives.
            chart1.Series["Series1"].Points.AddY(10);
            chart1.Series["Series2"].Points.AddY(20);
            chart1.Series["Series3"].Points.AddY(30);
            chart1.Series["Series4"].Points.AddY(40);
            // Labels and grid lines fall every HourRange × 300 ÷ Rd_F units. Against the maximum
            // of HourRange × 3600 ÷ Rd_F this always gives 3600 ÷ 300 = 12 divisions; with 2 and
            // 10 that is every 60 of 720.
            this.chart1.ChartAreas[0].AxisX.Interval = (Tmp_p_scale * 300) / Tmp_c_scale;
            this.chart1.ChartAreas[0].AxisX.MajorGrid.Interval = (Tmp_p_scale * 300) / Tmp_c_scale;

            groupBox2.Visible = false;

            // The first line of comtext.txt is the serial port name. A missing file is created
            // with "COM1", which also becomes the current port.
            if (File.Exists(@"C:\\US9256\\comtext.txt") == true)
            {
                StreamReader sr = new StreamReader(@"C:\\US9256\\comtext.txt");
                Global.comPort = sr.ReadLine();    //用這個函數自動讀去換行符前的文件短名  
                sr.Close();
            }
            else
            {
                FileStream file2 = File.Create(@"C:\\US9256\\comtext.txt");
                using (file2)
                {
                    byte[] info = new UTF8Encoding(true).GetBytes("COM1");
                    file2.Write(info, 0, info.Length);
                }
                Global.comPort = "COM1";
            }

            // The first line must parse as a 16-bit integer; non-numeric text throws
            // FormatException. An empty file gives null, which Convert.ToInt16 turns into 0.
            if (File.Exists(@"C:\\US9256\\RECtext.txt") == true)
            {
                StreamReader sr = new StreamReader(@"C:\\US9256\\RECtext.txt");
                Global.RECNum = Convert.ToInt16(sr.ReadLine());    //用這個函數自動讀去換行符前的文件短名  
                sr.Close();
            }
            else
            {
                FileStream file = File.Create(@"C:\\US9256\\RECtext.txt");
                using (file)
                {
                    byte[] info = new UTF8Encoding(true).GetBytes("1");
                    file.Write(info, 0, info.Length);
                }
                Global.RECNum = 1;
            }
            // Setting Value throws if RECNum lies outside the range of numericUpDownRd_F.
            numericUpDownRd_F.Value = Global.RECNum;


            // Record_PM.txt is only created empty here if missing; it is not read in this
            // constructor.
            if (File.Exists(@"C:\\US9256\\Record_PM.txt") == false)
            {
                StreamWriter w1 = new StreamWriter(@"C:\\US9256\\Record_PM.txt");
                w1.Close();
            }
            // Color_Style.txt holds eight lines, one HTML colour string per Rdbackcolor entry in
            // index order. This is the same layout Form1_Closing writes.
            if (File.Exists(@"C:\\US9256\\Color_Style.txt") == true)
            {
                StreamReader sr = new StreamReader(@"C:\\US9256\\Color_Style.txt");
                for (byte idx = 0; idx < 8; idx++)
                {
                    Tmp_Color[idx] = sr.ReadLine();
                    Global.Rdbackcolor[idx] = ColorTranslator.FromHtml(Tmp_Color[idx]);
                }
                sr.Close();
            }
            else
            {
                StreamWriter wh = new StreamWriter(@"C:\\US9256\\Color_Style.txt");
                for (byte idx = 0; idx < 8; idx++)
                    Tmp_Color[idx] = ColorTranslator.ToHtml(Global.Rdbackcolor[idx]);

                string sscati = Tmp_Color[0] + "\r\n" + Tmp_Color[1] + "\r\n" + Tmp_Color[2] + "\r\n" + Tmp_Color[3] + "\r\n" + Tmp_Color[4] + "\r\n" + Tmp_Color[5] + "\r\n" + Tmp_Color[6] + "\r\n" + Tmp_Color[7];
                wh.WriteLine(sscati);
                wh.Close();
            }
            // makestatus.dat holds 17 bytes: IDNum[0] to IDNum[15] are device IDs, and IDNum[16]
            // is the device status, where 1 shows Multi mode and 0 enables the single-device
            // toolbar pages.
            if (System.IO.File.Exists(@"C:\\US9256\\makestatus.dat") == true)
            {
                using (FileStream fs = new FileStream(@"C:\\US9256\\makestatus.dat", FileMode.Open))
                {
                    BinaryReader tmp = new BinaryReader(fs);
                    // Read returns how many bytes it actually got. With a shorter file, the
                    // remaining IDNum entries keep their previous values.
                    tmp.Read(Global.IDNum, 0, 17);
                    Global.DeviceStatus = Global.IDNum[16];
                }
            }
            else
            {
                // Default on first start: one device with ID 1 in slot 0, the other slots 0 and
                // status 0. All 17 bytes are written in the same order they are read back.
                FileStream fs = File.Create(@"C:\\US9256\\makestatus.dat");
                using (BinaryWriter w1 = new BinaryWriter(fs))
                {
                    Global.IDn = 1;
                    Global.IDNum[0] = 1;
                    Global.IDNum[1] = 0;
                    Global.IDNum[2] = 0;
                    Global.IDNum[3] = 0;
                    Global.IDNum[4] = 0;
                    Global.IDNum[5] = 0;
                    Global.IDNum[6] = 0;
                    Global.IDNum[7] = 0;
                    Global.IDNum[8] = 0;
                    Global.IDNum[9] = 0;
                    Global.IDNum[10] = 0;
                    Global.IDNum[11] = 0;
                    Global.IDNum[12] = 0;
                    Global.IDNum[13] = 0;
                    Global.IDNum[14] = 0;
                    Global.IDNum[15] = 0;
                    Global.IDNum[16] = 0;
                    for (byte idx = 0; idx < 17; idx++)
                    {
                        w1.Write(Global.IDNum[idx]);
                    }
                }
                Global.DeviceStatus = Global.IDNum[16];
                Global.MaltiNum = 0;  // the loop below counts the default ID
            }
            for (byte NumIdn = 0; NumIdn < 16; NumIdn++) { Global.SaveAsF[NumIdn] = false; }

            #region Setting Email Address
            // Email_Addr.txt begins with an enable line, followed by up to five addresses.
            if (File.Exists(@"C:\\US9256\\Email_Addr.txt") == true)
            {
                StreamReader sr = new StreamReader(@"C:\\US9256\\Email_Addr.txt");
                // Only an empty first line disables e-mail. An empty file returns null from
                // ReadLine, which is not "", so it enables e-mail.
                if (sr.ReadLine() == "")
                    Global.emailEN = false;
                else
                    Global.emailEN = true;
                // Reads the next five lines in order; lines the file does not have come back as
                // null.
                for (byte idx = 0; idx < 5; idx++)
                {
                    Global.SetEmailAddr[idx] = sr.ReadLine();
                }
                sr.Close();
            }
            else
            {
                Global.emailEN = false;
            }

            #endregion
            // Counts the leading non-zero IDs and stops at the first 0. For IDs {1, 2, 0, 5, …}
            // the count is 2. Form1_Activated repeats this count starting from zero.
            for (byte i = 0; i < 16; i++)
            {
                if (Global.IDNum[i] != 0)
                    Global.MaltiNum++;
                else
                    break;
            }

#endregion
        }

        //startup software Page Change
        private void Form1_Activated(object sender, EventArgs e)
        {
            // Nothing below the pass check runs until Global.PassOK is true, except the flag
            // handling at the end of this method, which runs on every activation.
            if (!Global.PassOK)
            {
                toolStripButton4.Enabled = true;    //pass windows is opened
            }
            else
            {
                // The count is rebuilt from zero on each activation, so ID changes made in another
                // window show up here.
                Global.MaltiNum = 0;
                for (byte i = 0; i < 16; i++)
                {
                    if (Global.IDNum[i] != 0)
                        Global.MaltiNum++;
                    else
                        break;
                }

                labelPVColor.BackColor = Global.Rdbackcolor[4];
                labelPVSetColor.BackColor = Global.Rdbackcolor[5];
                labelHrmColor.BackColor = Global.Rdbackcolor[6];
                labelHrmSetColor.BackColor = Global.Rdbackcolor[7];

                //change device communication or comPort
                textBoxCommMessage.Text = Global.comPort;
                // This is fixed display text only; it does not read or change the serial port
                // settings.
                textBoxBaudRateMessage.Text = "19200,8,Even,One";

                //Device version view
                if (Global.DeviceStatus == 1)
                {
                    textBoxMode.Text = "Multi";
                    textBoxDir.Visible = false;
                    buttonSaveAs.Visible = false;
                }
                else
                {
                    textBoxMode.Text = "Single";
                    textBoxDir.Visible = true;
                    buttonSaveAs.Visible = true;
                }

                //Set Tool-Page
                if (Global.DeviceStatus == 0)
                {
                    toolStripButton2.Enabled = false;
                    if (Global.ProgramsetForm == true) toolStripButton5.Enabled = true; else toolStripButton5.Enabled = false;
                    if (Global.SingForm == true) toolStripButton1.Enabled = true; else toolStripButton1.Enabled = false;
                    if (Global.TestCForm == true) toolStripButton3.Enabled = true; else toolStripButton3.Enabled = false;
                    if (Global.RecordCForm == true) toolStripButton4.Enabled = true; else toolStripButton4.Enabled = false;
                    if (Global.AuxForm == true) toolStripButton6.Enabled = true; else toolStripButton6.Enabled = false;
                }
                else
                {
                    toolStripButton1.Enabled = false;
                    toolStripButton3.Enabled = false;
                    toolStripButton5.Enabled = false;
                    toolStripButton6.Enabled = false;
                    if (Global.RecordCForm == true) toolStripButton4.Enabled = true; else toolStripButton4.Enabled = false;
                    if (Global.MultiForm == true) toolStripButton2.Enabled = true; else toolStripButton2.Enabled = false;
                }
                // Reapplies the language on each activation, so a change made in another window
                // takes effect when focus returns here.
                switch (Global.SetLanguage)
                {
                    case 0:
                        English_Cov();
                        break;
                    case 1:
                        TradiChinese_Cov();
                        break;
                    case 2:
                        SimChinese_Cov();
                        break;
                }

                // The flag is cleared before sending, so the time write goes out once per request
                // even though Activated fires on every focus change. The 100 ms pause gives the
                // device time to reply.
                if (Global.CommSetTimeEnable == true)    //when it starts and contected
                {
                    Global.CommSetTimeEnable = false;   //flag f clear
                    SendToDevice_Time_Input((ushort)Global.IDNum[idx], 5106, 7);
                    Thread.Sleep(100);
                }
            }

            if (Global.ResetF == true)
                button1.Visible = true;

            // A true flag from another window clears the tick on the matching menu item.
            if (Global.didoForm == true) ToolStripMenuItemDIDO.Checked = false;

            if (Global.historyForm == true) ToolStripMenuItemMemo_2.Checked = false;

            if (Global.historyForm == true) 事件履歷ToolStripMenuItem.Checked = false;

            // These one-shot requests clear their flag before calling the handler. If the handler
            // opens a window and focus comes back, the request does not run again.
            if (Global.history_clear == true)
            {
                Global.history_clear = false;
                button2_Click(sender, e);
            }
            if (Global.OnOffKey == true)
            {
                Global.OnOffKey = false;
                buttonOnOff_Click(sender, e);
            }
        }

        /// <summary>
        /// Overwrites Errortext.txt with the history box and Color_Style.txt with the eight
        /// colours. The constructor reads both files back on the next start.
        /// </summary>
        private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //按叉叉時
            StreamWriter w2 = new StreamWriter(@"C:\\US9256\\Errortext.txt");
            w2.WriteLine(textBoxHistory.Text);
            w2.Close();
            // Writes the pending Save As text once and clears the flag so it is not written again.
            if (SaveAs == true)
            {
                SaveAs = false;
                StreamWriter w3 = new StreamWriter(StorFNDir);
                w3.WriteLine(StorageFileTxt);
                w3.Close();
            }
            StreamWriter w1 = new StreamWriter(@"C:\\US9256\\Color_Style.txt");
            for (byte i = 0; i < 8; i++)
                Tmp_Color[i] = ColorTranslator.ToHtml(Global.Rdbackcolor[i]);

            string sscati = Tmp_Color[0] + "\r\n" + Tmp_Color[1] + "\r\n" + Tmp_Color[2] + "\r\n" + Tmp_Color[3] + "\r\n" + Tmp_Color[4] + "\r\n" + Tmp_Color[5] + "\r\n" + Tmp_Color[6] + "\r\n" + Tmp_Color[7];
            w1.WriteLine(sscati);
            w1.Close();
        }

        //Retrun Value BOOL;True:CRC correct,False:CRC Error
        public byte Receive_CRCCheck(short CheckCRC)
        {
            ushort[] fred = new ushort[50];
            ushort index2;
            sbyte i, j;

            for (i = 0; i < CheckCRC; i++)
            {
                fred[i] = ReceiveData[i];
            }
            // For each byte: XOR it into the low end of the register, then shift right eight
            // times, XOR-ing in 0xA001 whenever the bit shifted out is 1.
            index2 = 0xffff;
            for (i = 0; i < CheckCRC; i++)
            {
                index2 ^= fred[i];
                for (j = 0; j < 8; j++)
                {
                    if ((index2 & 1) == 1)
                        index2 = (ushort)((index2 >> 1) ^ 0xa001);
                    else
                        index2 = (ushort)(index2 >> 1);
                }
            }
            // The result is split low byte first. For example, a CRC of 0x1234 gives 0x34 then
            // 0x12.
            fred[CheckCRC] = (ushort)(index2 % 256);
            fred[CheckCRC + 1] = (ushort)(index2 / 256);
            if (fred[CheckCRC] == ReceiveData[CheckCRC] && fred[CheckCRC + 1] == ReceiveData[CheckCRC + 1])
            {
                return ((byte)(1));
            }
            else
            {
                return ((byte)(0));
            }
        }


        //**********************Receive OK/Create CRC Code and Send To Device**********************
        public void CRC16_Create(sbyte CheckCRC)
        {
            ushort[] fred = new ushort[45];						//test send date
            ushort index;							//Check Code
            sbyte i, j;

            for (i = 0; i < CheckCRC; i++)
            {
                fred[i] = TxdBuffer[i];
            }
            index = 0xffff;
            for (i = 0; i < CheckCRC; i++)
            {
                // Each TxdBuffer entry must be 0–255. A larger entry would alter the high half of
                // the CRC while only its low byte is sent.
                index ^= fred[i];
                for (j = 0; j < 8; j++)
                {
                    if ((index & 1) == 1)
                        index = (ushort)((index >> 1) ^ 0xa001);
                    else
                        index = (ushort)(index >> 1);
                }
            }
            TxdBuffer[CheckCRC] = (ushort)(index % 256);
            TxdBuffer[CheckCRC + 1] = (ushort)(index / 256);
        }


        //***********************Query Command***********************
        public void SendToDevice(ushort Address, ushort command, ushort DataAddr, short Value)
        {
            byte[] SData = new byte[8];

            TxdBuffer[0] = Address;//Address;
            TxdBuffer[1] = command;//0x03;
            TxdBuffer[2] = (ushort)((DataAddr & 0xff00) >> 8);
            TxdBuffer[3] = (ushort)(DataAddr & 0x00ff);
            // A negative Value is sent in two's complement. For example, -2 widens to 0xFFFFFFFE,
            // giving 0xFF then 0xFE.
            TxdBuffer[4] = (ushort)((Value & 0xff00) >> 8);
            TxdBuffer[5] = (ushort)(Value & 0x00ff);

            CRC16_Create(6);
            // Only the low byte of each entry is sent, so Address and command must fit in 0–255 to
            // match the CRC.
            for (sbyte i = 0; i < 8; i++) SData[i] = (byte)TxdBuffer[i];    //string convert
            serialPort1.Write(SData, 0, 8); //Sending Code to Device
        }
        //*****************SET command*********8
        public void SendToDevice_Input(ushort Address, ushort DataAddr, short Value)
        {
            byte[] SData = new byte[15];

            TxdBuffer[0] = Address;//Address;
            TxdBuffer[1] = 0x06;
            TxdBuffer[2] = (ushort)((DataAddr & 0xff00) >> 8);
            TxdBuffer[3] = (ushort)(DataAddr & 0x00ff);
            TxdBuffer[4] = (ushort)((Value & 0xff00) >> 8);
            TxdBuffer[5] = (ushort)(Value & 0x00ff);

            CRC16_Create(6);
            for (sbyte i = 0; i < 8; i++) SData[i] = (byte)TxdBuffer[i];
            serialPort1.Write(SData, 0, 8);	//Sending Code to Device

            Thread.Sleep(100);
            // The first ten reply bytes are cleared so a short or missing reply cannot leave bytes
            // from an earlier exchange in place.
            for (byte i = 0; i < 10; i++) ReceiveData[i] = 0;
            if (serialPort1.BytesToRead > 0) serialPort1.Read(ReceiveData, 0, 8);  // a silent device would hold Read for ever
            if (Receive_CRCCheck(7) == 0)
            {
            }
        }
        //*****************SET command*********8
        public void SendToDevice_Multi_Input(ushort Address, ushort DataAddr, short Value, short dataH, short dataL)
        {
            byte[] SData = new byte[15];

            // Drains up to 45 pending bytes first, so a stale reply is not taken as the answer to
            // this write.
            if (serialPort1.BytesToRead > 0) serialPort1.Read(ReceiveData, 0, 45);

            TxdBuffer[0] = Address;//Address;
            TxdBuffer[1] = 0x10;
            TxdBuffer[2] = (ushort)((DataAddr & 0xff00) >> 8);
            TxdBuffer[3] = (ushort)(DataAddr & 0x00ff);
            TxdBuffer[4] = (ushort)((Value & 0xff00) >> 8);
            TxdBuffer[5] = (ushort)(Value & 0x00ff);
            TxdBuffer[6] = (ushort)(Value * 2);
            TxdBuffer[7] = (ushort)((dataH & 0xff00) >> 8);
            TxdBuffer[8] = (ushort)(dataH & 0x00ff);
            TxdBuffer[9] = (ushort)((dataL & 0xff00) >> 8);
            TxdBuffer[10] = (ushort)(dataL & 0x00ff);

            // The CRC covers the first 11 bytes, so 11 + 2 = 13 bytes are sent.
            CRC16_Create(11);
            for (sbyte i = 0; i < 13; i++) SData[i] = (byte)TxdBuffer[i];
            serialPort1.Write(SData, 0, 13);	//Sending Code to Device

            Thread.Sleep(100);
            for (byte i = 0; i < 10; i++) ReceiveData[i] = 0;
            if (serialPort1.BytesToRead > 0) serialPort1.Read(ReceiveData, 0, 8);  // a silent device would hold Read for ever
            if (Receive_CRCCheck(7) == 0)
            {
            }
        }
    }
}
