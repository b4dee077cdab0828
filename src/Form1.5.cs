/*
 * Handles the main form's toolbar buttons and menu items. They show or hide panels, open secondary
 * windows, choose the record folder, switch the interface language, send mail through Outlook,
 * open and close the serial port, and start or stop recording. Most handlers pass state to the
 * rest of the program through static fields on Global, such as SetLanguage, PlotStart,
 * Record_Enable and the CommSet write request, rather than calling other code directly. The three
 * *_Cov methods rewrite the captions of menus, buttons, group boxes and grid headers.
 * Global.SetLanguage records which language was chosen, so buttonStop_Click can pick matching
 * wording later. Opening the port picks timer1 or timer2 from Global.DeviceStatus, starts
 * backgroundWorker1, and locks the communication, language and login menus until the port is
 * closed again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using System.IO;
using System.Net.Mail;

using Microsoft.VisualBasic;

using Outlook = Microsoft.Office.Interop.Outlook;




namespace WindowsFormsAppMenu
{
    public partial class Form1 : Form
    {
        #region 歷史曲線
        /// <summary>
        /// Toggles the live-curve panel. The check mark on ToolStripMenuItemRealC is the stored
        /// state, so groupBox2 is visible exactly when that item is checked.
        /// ToolStripMenuItemRealC_Click routes here as well, so the toolbar button and the menu
        /// item always agree.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            if (ToolStripMenuItemRealC.Checked)
            {
                ToolStripMenuItemRealC.Checked = false;
                groupBox2.Visible = false;
            }
            else
            {
                ToolStripMenuItemRealC.Checked = true;
                groupBox2.Visible = true;
            }
        }

        /// <summary>
        /// Opens the history chart window modelessly, so this form keeps running while it is open.
        /// The button is disabled right after Show, so further clicks cannot open more copies while
        /// it stays disabled. debonscount is reset to 0 and timer1 is switched on in the same step.
        /// The program-edit and auxiliary buttons below repeat this pattern.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            FormChartRecord MyForm1 = new FormChartRecord();
            MyForm1.Show();
            debonscount = 0;
            toolStripButton4.Enabled = false;
            timer1.Enabled = true;
        }
        #endregion
        #region 程式編輯
        /// <summary>
        /// Same open-and-disable pattern as the history chart button. Global.ProgramsetForm is also
        /// cleared to false before timer1 is enabled, so that flag starts false each time the
        /// editor window is opened from here.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            FormProgramSet MyForm3 = new FormProgramSet();
            MyForm3.Show();
            debonscount = 0;
            toolStripButton5.Enabled = false;
            Global.ProgramsetForm = false;
            timer1.Enabled = true;
        }
        #endregion
        #region 試驗曲線
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region 輔助設定
        /// <summary>
        /// Same pattern for the auxiliary settings window, with Global.AuxForm as the flag cleared
        /// to false on each open.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            FormProgramTimeSignal MyForm3 = new FormProgramTimeSignal();
            MyForm3.Show();
            debonscount = 0;
            toolStripButton6.Enabled = false;
            Global.AuxForm = false;
            timer1.Enabled = true;
        }
        #endregion
        #region  資料路徑/軸刻度
        /// <summary>
        /// Lets the user pick the folder for record files, then writes Global.FileName_dir to
        /// dirtext.txt. The dialog's result is not checked; only SelectedPath decides what happens.
        /// </summary>
        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbDlg = new FolderBrowserDialog();
            fbDlg.ShowDialog();

            // An empty path means no folder was chosen, so the current Global.FileName_dir and
            // textBoxDir stay as they are instead of being blanked.
            if (fbDlg.SelectedPath == "")
            {
            }
            else
            {
                Global.FileName_dir= fbDlg.SelectedPath;
                textBoxDir.Text= fbDlg.SelectedPath;
            }
            //建立檔案存取路徑
            StreamWriter dirtext = new StreamWriter(@"C:\\US9256\\dirtext.txt");
            // Runs after both branches, so the file is rewritten even when no folder was chosen;
            // it then holds the previous directory. StreamWriter opened with only a path
            // overwrites the file, so it ends with that single line.
            dirtext.WriteLine(Global.FileName_dir);
            dirtext.Close();
        }
        
        /// <summary>
        /// Queues one parameter write through Global by setting the enable flag, address 200 and
        /// value 1 together. The button then hides itself, so it cannot issue the request again
        /// while hidden.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Global.CommSetSingleEnable = true;
            Global.CommSetParamAddr = 200;
            Global.CommSetParamValue = 1;
            button1.Visible = false;
        }
        #endregion
        #region 語言切換        
        /// <summary>
        /// Rewrites captions in Traditional Chinese. Each literal passes through Strings.StrConv
        /// with VbStrConv.TraditionalChinese and locale 1028 (Chinese, Taiwan), so the text is
        /// rendered in traditional characters. The method only sets Text properties;
        /// Global.SetLanguage and the language check marks are set by the click handlers that call
        /// it.
        /// </summary>
        public void TradiChinese_Cov()
        {
            this.ToolStripMenuItemSign.Text = Strings.StrConv("登入管理", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemSignIn.Text = Strings.StrConv("管理員登入", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemChangeID.Text = Strings.StrConv("變更密碼", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemSignOut.Text = Strings.StrConv("登出", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemComm.Text = Strings.StrConv("通訊管理", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemCommSet.Text = Strings.StrConv("通訊設定", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemRemote.Text = Strings.StrConv("監控模式", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemEmail.Text = Strings.StrConv("電子郵件", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemData.Text = Strings.StrConv("資料管理", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemSaveFile.Text = Strings.StrConv("參數接收/檔案儲存", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemReadFile.Text = Strings.StrConv("檔案讀取/參數傳送", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemSaveData.Text = Strings.StrConv("數據儲存", VbStrConv.TraditionalChinese, 1028);
            
            // Chained assignment gives the event-history group box and its menu item the same
            // caption from a single conversion.
            this.groupBox1.Text = this.ToolStripMenuItemMemo.Text = Strings.StrConv("事件履歷", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemLanguage.Text = Strings.StrConv("語言", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemEnglish.Text = Strings.StrConv("英文", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemTradiChinese.Text = Strings.StrConv("繁體中文", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemSimChinese.Text = Strings.StrConv("簡體中文", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemSystemSet.Text = Strings.StrConv("系統設定", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemManu.Text = Strings.StrConv("幫助", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemAbout.Text = Strings.StrConv("關於", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemHelp.Text = Strings.StrConv("幫助", VbStrConv.TraditionalChinese, 1028);

            // toolStripButton4 and 歷史曲線ToolStripMenuItem receive the same caption in all three
            // language methods.
            this.toolStripButton1.Text = Strings.StrConv("單機監控", VbStrConv.TraditionalChinese, 1028);
            this.toolStripButton2.Text = Strings.StrConv("多機監控", VbStrConv.TraditionalChinese, 1028);
            this.toolStripButton3.Text = Strings.StrConv("試驗曲線", VbStrConv.TraditionalChinese, 1028);
            this.toolStripButton4.Text = Strings.StrConv("歷史曲線", VbStrConv.TraditionalChinese, 1028);
            this.歷史曲線ToolStripMenuItem.Text = Strings.StrConv("歷史曲線", VbStrConv.TraditionalChinese, 1028);
            this.toolStripButton5.Text = Strings.StrConv("程式編輯", VbStrConv.TraditionalChinese, 1028);
            this.toolStripButton6.Text = Strings.StrConv("輔助設定", VbStrConv.TraditionalChinese, 1028);

            this.groupBoxCommStatus.Text = Strings.StrConv("連線狀態", VbStrConv.TraditionalChinese, 1028);
            // Columns are addressed by index, so the grid must have at least two columns. Column 1
            // is also the cell the port-close branch fills with "NG".
            this.dataGridView1.Columns[0].HeaderText = Strings.StrConv("機號", VbStrConv.TraditionalChinese, 1028);
            this.dataGridView1.Columns[1].HeaderText = Strings.StrConv("連線狀態", VbStrConv.TraditionalChinese, 1028);
            this.groupBox2.Text = Strings.StrConv("即時曲線", VbStrConv.TraditionalChinese, 1028);

            this.groupBox4.Text = Strings.StrConv("線條", VbStrConv.TraditionalChinese, 1028);
            this.groupBoxColor.Text = Strings.StrConv("目前狀態", VbStrConv.TraditionalChinese, 1028);

            this.checkBoxTPV.Text = Strings.StrConv("溫度實際值(℃)", VbStrConv.TraditionalChinese, 1028);
            this.checkBoxTSV.Text = Strings.StrConv("溫度設定值(℃)", VbStrConv.TraditionalChinese, 1028);
            this.checkBoxHrmPV.Text = Strings.StrConv("濕度實際值(%RH)", VbStrConv.TraditionalChinese, 1028);
            this.checkBoxHrmSV.Text = Strings.StrConv("濕度設定值(%RH)", VbStrConv.TraditionalChinese, 1028);

            this.groupBoxTimeRange.Text = Strings.StrConv("時間範圍設定", VbStrConv.TraditionalChinese, 1028);
            this.labelHr.Text = Strings.StrConv("小時", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemCommStart.Text = Strings.StrConv("通訊端口開啟", VbStrConv.TraditionalChinese, 1028);

            this.buttonSaveAs.Text = Strings.StrConv("另存記錄檔路徑", VbStrConv.TraditionalChinese, 1028);

            this.button2.Text = Strings.StrConv("履歷清除", VbStrConv.TraditionalChinese, 1028);
            this.groupBox3.Text = Strings.StrConv("記錄週期", VbStrConv.TraditionalChinese, 1028);
            this.buttonStop.Text = Strings.StrConv("開始記錄", VbStrConv.TraditionalChinese, 1028);

            this.事件履歷ToolStripMenuItem.Text = Strings.StrConv("事件履歷", VbStrConv.TraditionalChinese, 1028);
            this.ToolStripMenuItemDIDO.Text = Strings.StrConv("入/出力狀態", VbStrConv.TraditionalChinese, 1028);

            // Picks the open or close wording from the CommStart check mark, so the port button's
            // caption matches the port state at the moment the language is applied.
            if (!ToolStripMenuItemCommStart.Checked) this.buttonOnOff.Text = Strings.StrConv("通訊端口開啟", VbStrConv.TraditionalChinese, 1028);
            else this.buttonOnOff.Text = Strings.StrConv("通訊端口關閉", VbStrConv.TraditionalChinese, 1028);
        }

        /// <summary>
        /// Same captions as TradiChinese_Cov, converted with VbStrConv.SimplifiedChinese and locale
        /// 2052 (Chinese, PRC), so the traditional-character literals are shown in simplified form.
        /// A caption added to one language method must also go into the other two, or it keeps the
        /// previous language's text after a switch.
        /// </summary>
        public void SimChinese_Cov()
        {
            this.ToolStripMenuItemSign.Text = Strings.StrConv("登入管理", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemSignIn.Text = Strings.StrConv("管理員登入", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemChangeID.Text = Strings.StrConv("變更密碼", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemSignOut.Text = Strings.StrConv("登出", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemComm.Text = Strings.StrConv("通訊管理", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemCommSet.Text = Strings.StrConv("通訊設定", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemRemote.Text = Strings.StrConv("監控模式", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemEmail.Text = Strings.StrConv("電子郵件", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemData.Text = Strings.StrConv("資料管理", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemSaveFile.Text = Strings.StrConv("參數接收/檔案儲存", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemReadFile.Text = Strings.StrConv("檔案讀取/參數傳送", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemSaveData.Text = Strings.StrConv("數據儲存", VbStrConv.SimplifiedChinese, 2052);
            
            this.groupBox1.Text = this.ToolStripMenuItemMemo.Text = Strings.StrConv("事件履歷", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemLanguage.Text = Strings.StrConv("語言", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemEnglish.Text = Strings.StrConv("英文", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemTradiChinese.Text = Strings.StrConv("繁體中文", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemSimChinese.Text = Strings.StrConv("簡體中文", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemSystemSet.Text = Strings.StrConv("系統設定", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemManu.Text = Strings.StrConv("幫助", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemAbout.Text = Strings.StrConv("關於", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemHelp.Text = Strings.StrConv("幫助", VbStrConv.SimplifiedChinese, 2052);

            this.toolStripButton1.Text = Strings.StrConv("單機監控", VbStrConv.SimplifiedChinese, 2052);
            this.toolStripButton2.Text = Strings.StrConv("多機監控", VbStrConv.SimplifiedChinese, 2052);
            this.toolStripButton3.Text = Strings.StrConv("試驗曲線", VbStrConv.SimplifiedChinese, 2052);
            this.toolStripButton4.Text = Strings.StrConv("歷史曲線", VbStrConv.SimplifiedChinese, 2052);
            this.歷史曲線ToolStripMenuItem.Text = Strings.StrConv("歷史曲線", VbStrConv.SimplifiedChinese, 2052);
            this.toolStripButton5.Text = Strings.StrConv("程式編輯", VbStrConv.SimplifiedChinese, 2052);
            this.toolStripButton6.Text = Strings.StrConv("輔助設定", VbStrConv.SimplifiedChinese, 2052);

            this.groupBoxCommStatus.Text = Strings.StrConv("連線狀態", VbStrConv.SimplifiedChinese, 2052);
            // Same two-column index rule as in the traditional method.
            this.dataGridView1.Columns[0].HeaderText = Strings.StrConv("機號", VbStrConv.SimplifiedChinese, 2052);
            this.dataGridView1.Columns[1].HeaderText = Strings.StrConv("連線狀態", VbStrConv.SimplifiedChinese, 2052);
            this.groupBox2.Text = Strings.StrConv("即時曲線", VbStrConv.SimplifiedChinese, 2052);

            this.groupBox4.Text = Strings.StrConv("線條", VbStrConv.SimplifiedChinese, 2052);
            this.groupBoxColor.Text = Strings.StrConv("目前狀態", VbStrConv.SimplifiedChinese, 2052);

            this.checkBoxTPV.Text = Strings.StrConv("溫度實際值(℃)", VbStrConv.SimplifiedChinese, 2052);
            this.checkBoxTSV.Text = Strings.StrConv("溫度設定值(℃)", VbStrConv.SimplifiedChinese, 2052);
            this.checkBoxHrmPV.Text = Strings.StrConv("濕度實際值(%RH)", VbStrConv.SimplifiedChinese, 2052);
            this.checkBoxHrmSV.Text = Strings.StrConv("濕度設定值(%RH)", VbStrConv.SimplifiedChinese, 2052);

            this.groupBoxTimeRange.Text = Strings.StrConv("時間範圍設定", VbStrConv.SimplifiedChinese, 2052);
            this.labelHr.Text = Strings.StrConv("小時", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemCommStart.Text = Strings.StrConv("通訊端口開啟", VbStrConv.SimplifiedChinese, 2052);

            this.buttonSaveAs.Text = Strings.StrConv("另存記錄檔路徑", VbStrConv.SimplifiedChinese, 2052);
            
            this.button2.Text = Strings.StrConv("履歷清除", VbStrConv.SimplifiedChinese, 2052);
            this.groupBox3.Text = Strings.StrConv("記錄週期", VbStrConv.SimplifiedChinese, 2052);
            this.buttonStop.Text = Strings.StrConv("開始記錄", VbStrConv.SimplifiedChinese, 2052);

            this.事件履歷ToolStripMenuItem.Text = Strings.StrConv("事件履歷", VbStrConv.SimplifiedChinese, 2052);
            this.ToolStripMenuItemDIDO.Text = Strings.StrConv("入/出力狀態", VbStrConv.SimplifiedChinese, 2052);

            // Same port-state rule as the traditional version: the check mark chooses between the
            // open and close wording.
            if (!ToolStripMenuItemCommStart.Checked) this.buttonOnOff.Text = Strings.StrConv("通訊端口開啟", VbStrConv.SimplifiedChinese, 2052);
            else this.buttonOnOff.Text = Strings.StrConv("通訊端口關閉", VbStrConv.SimplifiedChinese, 2052);
        }

        /// <summary>
        /// English captions are plain literals with no conversion. Each line sets an independent
        /// property, so the order of the assignments does not matter.
        /// </summary>
        public void English_Cov()
        {
            this.groupBox2.Text = "Currently curve";
            this.buttonStop.Text = "Start Record";
            this.groupBoxColor.Text = "Currently Status";
            this.checkBoxTPV.Text = "Temp.PV(℃) ";
            this.checkBoxTSV.Text = "Temp.SV(℃)";
            this.checkBoxHrmPV.Text = "Humi.PV(%RH)";
            this.checkBoxHrmSV.Text = "Humi.SV(%RH)";
            this.groupBoxTimeRange.Text = "Time Scaling";
            this.ToolStripMenuItemCommStart.Text = "Communication Start";
            this.ToolStripMenuItemRealC.Text = "Currently curve";
            this.labelHr.Text = "Hour";
            this.buttonSaveAs.Text = "FileSaveAs";

            //ToolStrip
            this.ToolStripMenuItemSign.Text = "Login";
            this.ToolStripMenuItemSignIn.Text = "Administrator Login";
            this.ToolStripMenuItemChangeID.Text = "Change Password";
            this.ToolStripMenuItemSignOut.Text = "Sign Out";

            this.ToolStripMenuItemComm.Text = "Configuration";
            this.ToolStripMenuItemCommSet.Text = "Port Setting";
            this.ToolStripMenuItemRemote.Text = "Operation Mode";
            this.ToolStripMenuItemEmail.Text = "E-Mail";

            this.ToolStripMenuItemData.Text = "Data Management";
            this.ToolStripMenuItemSaveFile.Text = "Parameters reception/File Save as";
            this.ToolStripMenuItemReadFile.Text = "File Read from/Parameter transfer";
            this.ToolStripMenuItemSaveData.Text = "Data Storage";
            this.groupBox1.Text = this.ToolStripMenuItemMemo.Text = "Event history";
            this.ToolStripMenuItemLanguage.Text = "Language";
            this.ToolStripMenuItemEnglish.Text = "English";
            this.ToolStripMenuItemTradiChinese.Text = "Traditional Chinese";
            this.ToolStripMenuItemSimChinese.Text = "Simplified Chinese";
            this.ToolStripMenuItemSystemSet.Text = "System Settings";

            this.ToolStripMenuItemManu.Text = "Help";
            this.ToolStripMenuItemAbout.Text = "About";
            this.ToolStripMenuItemHelp.Text = "Help";

            //ToolButton Text
            this.toolStripButton1.Text = "Single";
            this.toolStripButton2.Text = "Multi";
            this.toolStripButton3.Text = "Test curve";
            this.toolStripButton4.Text = "Graph viwer";
            this.歷史曲線ToolStripMenuItem.Text = "Graph viwer";
            this.toolStripButton5.Text = "Programming";
             this.toolStripButton6.Text = "Auxiliary setting";

            //State
            this.groupBoxCommStatus.Text = "Connection Status";
            // Columns 0 and 1 must exist here as well, as in the Chinese methods.
            this.dataGridView1.Columns[0].HeaderText = "ID";
            this.dataGridView1.Columns[1].HeaderText = "Connection Status";
            this.groupBox4.Text = "BorderWidth";

            this.button2.Text = "History Clear";
            this.groupBox3.Text = "Record Rate";

            this.事件履歷ToolStripMenuItem.Text = "Event history";
            this.ToolStripMenuItemDIDO.Text = "DI/DO";

            // Port button wording follows the CommStart check mark, as in the Chinese methods.
            if (!ToolStripMenuItemCommStart.Checked) this.buttonOnOff.Text = "Communication Start";
            else this.buttonOnOff.Text = "Communication Stop";
        }

        /// <summary>
        /// Each language handler stores a code in Global.SetLanguage (0 English, 1 Traditional, 2
        /// Simplified), applies the captions, and leaves exactly one of the three check marks set.
        /// buttonStop_Click switches on the same codes, so they must stay in step.
        /// </summary>
        private void ToolStripMenuItemEnglish_Click(object sender, EventArgs e)
        {
            Global.SetLanguage = 0;
            English_Cov();
            ToolStripMenuItemEnglish.Checked = true;
            ToolStripMenuItemTradiChinese.Checked = false;
            ToolStripMenuItemSimChinese.Checked = false;
        }

        private void ToolStripMenuItemTradiChinese_Click(object sender, EventArgs e)
        {
            // Code 1 is the value buttonStop_Click's case 1 expects for Traditional Chinese
            // wording.
            Global.SetLanguage = 1;
            TradiChinese_Cov();
            ToolStripMenuItemEnglish.Checked = false;
            ToolStripMenuItemTradiChinese.Checked = true;
            ToolStripMenuItemSimChinese.Checked = false;
        }

        private void ToolStripMenuItemSimChinese_Click(object sender, EventArgs e)
        {
            // Code 2 is the value buttonStop_Click's case 2 expects for Simplified Chinese
            // wording.
            Global.SetLanguage = 2;
            SimChinese_Cov();
            ToolStripMenuItemEnglish.Checked = false;
            ToolStripMenuItemSimChinese.Checked = true;
            ToolStripMenuItemTradiChinese.Checked = false;
        }
        #endregion

        #region ---EMail---
        /// <summary>
        /// Opens FormEmail modelessly; this handler sends nothing itself.
        /// </summary>
        private void ToolStripMenuItemEmail_Click(object sender, EventArgs e)
        {
            FormEmail MyForm3 = new FormEmail();
            MyForm3.Show();
        }

        /// <summary>
        /// Sends one message through the locally installed Outlook via COM interop. It creates an
        /// Outlook application object, opens the MAPI namespace, builds a mail item addressed to
        /// the given recipient, and calls Send. The HTML body is Time_TRecord and StatusRecord
        /// joined by a space inside an h1 heading; for example, "10:00" and "Alarm" give
        /// "&lt;h1&gt;10:00 Alarm&lt;/h1&gt;".
        /// </summary>
        private void Email_Click(string email)
        {
            try
            {
                Outlook.Application outlookApp = new Outlook.Application();
                Outlook.NameSpace outlookNs = outlookApp.GetNamespace("MAPI");
                Outlook.MAPIFolder inboxFolder = outlookNs.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
                Outlook.MailItem newMail = (Outlook.MailItem)outlookApp.CreateItem(Outlook.OlItemType.olMailItem);

                // The address string is added exactly as passed in; it is not checked before
                // Outlook receives it.
                newMail.Recipients.Add(email);
                newMail.Subject = "測試：由程式啟動Outlook來寄郵件。";
                newMail.HTMLBody = "<h1>" + Time_TRecord + " " + StatusRecord + "</h1>";

                        newMail.Send();
            }
            catch (Exception ex)
            {
                // Any COM or Outlook failure lands here. The string from ToString is discarded, so
                // the caller gets no result or message and cannot tell whether the mail went out.
                ex.ToString();
            }

        }

        #endregion

        /// <summary>
        /// Signing out disables the whole tool strip and clears Global.PassOK. The strip stays
        /// disabled until something enables it again; the open branch of
        /// ToolStripMenuItemCommStart_Click is one such place.
        /// </summary>
        private void ToolStripMenuItemSignOut_Click(object sender, EventArgs e)
        {
            toolStrip1.Enabled = false;
            Global.PassOK = false;
        }

        /// <summary>
        /// Shows or hides the event-history panel and its clear button together, using the menu
        /// check mark as the stored state.
        /// </summary>
        private void ToolStripMenuItemMemo_Click(object sender, EventArgs e)
        {
            if (ToolStripMenuItemMemo.Checked)
            {
                ToolStripMenuItemMemo.Checked = false;
                groupBox1.Visible = false;
                button2.Visible = false;
            }
            else
            {
                ToolStripMenuItemMemo.Checked = true;
                groupBox1.Visible = true;
                button2.Visible = true;
            }
        }

        /// <summary>
        /// Opens or closes the serial port depending on the CommStart check mark, which this
        /// handler treats as the current port state. Opening switches the UI to the open state,
        /// tries the port, starts one timer and the background worker, and resets the status grid.
        /// Closing reverses those steps and marks row idx as NG.
        /// </summary>
        private void ToolStripMenuItemCommStart_Click(object sender, EventArgs e)
        {
            if (!ToolStripMenuItemCommStart.Checked)
            {
                // The wait cursor is set before Open; the catch path restores the default cursor
                // before returning.
                this.Cursor = Cursors.WaitCursor;
                //開啟
                ToolStripMenuItemCommStart.Checked = true;
                // The check mark, status text and tool strip are switched to open before Open is
                // tried, which is why the catch block has to undo them.
                textBoxOnOffStatus.Text = "Open";
                toolStrip1.Enabled = true;               
                // The port name is read from Global.comPort each time the port opens, so a change
                // made in the port settings applies at the next open; if Open throws, the
                // checkbox, status text and tool strip are switched back to the closed state.
                serialPort1.PortName = Global.comPort;
                // When Open throws, the message box prefixes the exception text with the port
                // name, e.g. "COM3: " followed by the message.
                try { serialPort1.Open(); }
                catch (Exception ex)
                {
                    ToolStripMenuItemCommStart.Checked = false;
                    textBoxOnOffStatus.Text = "Close";
                    toolStrip1.Enabled = false;
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(Global.comPort + ": " + ex.Message);
                    return;
                }
                // Global.DeviceStatus selects the timer. A value of 0 runs timer1; any other value
                // runs timer2. The other timer is stopped, so only one of them runs at a time.
                if (Global.DeviceStatus == 0)
                {
                    timer1.Enabled = true;
                    timer2.Enabled = false;
                }
                else
                {
                    timer2.Enabled = true;
                    timer1.Enabled = false;
                }
                // Global.PlotStart is raised only after the port has opened, and the close branch
                // lowers it again.
                Global.PlotStart = true;


                // These menus stay disabled while the port is open, so port settings, language and
                // login cannot be changed mid-session. The close branch enables them again.
                ToolStripMenuItemComm.Enabled = false;
                ToolStripMenuItemLanguage.Enabled = false;
                ToolStripMenuItemSign.Enabled = false;

                // RunWorkerAsync throws InvalidOperationException if the worker is still busy, so
                // it is called only when the worker is idle. A worker still running from an
                // earlier open keeps running, and no second one starts.
                if (!backgroundWorker1.IsBusy)
                {
                    backgroundWorker1.WorkerReportsProgress = true;
                    backgroundWorker1.RunWorkerAsync();
                }
                // The grid is rebuilt with 15 empty rows, which makes row indices 0 to 14 valid
                // for later status writes.
                dataGridView1.Rows.Clear();
                dataGridView1.Rows.Add(15);

                // idx restarts at 0 on every successful open.
                idx = 0;
            }
            else
            {
                //關閉

                ToolStripMenuItemCommStart.Checked = false;
                textBoxOnOffStatus.Text = "Close";
                toolStrip1.Enabled = false;
                serialPort1.Close();
                // Both timers are stopped, whichever one the open branch started.
                timer1.Enabled = false;
                timer2.Enabled = false;
                Global.PlotStart = false;

                ToolStripMenuItemComm.Enabled = true;
                ToolStripMenuItemLanguage.Enabled = true;
                ToolStripMenuItemSign.Enabled = true;

                // Rebuilding 15 empty rows here wipes every status shown during the session,
                // before the NG mark below is written.
                dataGridView1.Rows.Clear();
                dataGridView1.Rows.Add(15);

                // This marks the row at idx as NG on the rebuilt grid, so the red cell remains
                // once this handler returns.
                dataGridView1.Rows[idx].Cells[1].Value = "NG";
                // idx must be between 0 and 14 at this point, or Rows[idx] throws
                // ArgumentOutOfRangeException. For example, with idx 3, row 3's status cell shows
                // "NG" on a red background.
                dataGridView1.Rows[idx].Cells[1].Style.BackColor = System.Drawing.Color.Red;
            }
        }

        private void ToolStripMenuItemRealC_Click(object sender, EventArgs e)
        {
            toolStripButton3_Click(sender, e);  // shows or hides the live curve, as Test curve does
        }

        //履歷清除
        private void button2_Click(object sender, EventArgs e)
        {
              // Only the text box contents are cleared; nothing else is reset by this handler.
              textBoxHistory.Clear();
        }

        /// <summary>
        /// Switches recording on or off based on Record_YesNo, which is read but not written here.
        /// If it is true, the button offers "Start Record" again, Global.UpdateData becomes true
        /// and Global.Record_Enable false. If it is false, the reverse happens. Global.enter is
        /// cleared on every click, in both branches.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {           
            Global.enter = false;
            if (Record_YesNo)
            {
                // The caption follows Global.SetLanguage. A value outside 0 to 2 matches no case
                // and leaves the caption unchanged, but the Global flags below still change.
                switch (Global.SetLanguage)
                {
                    case 0:
                        buttonStop.Text = "Start Record";
                        break;
                    case 1:
                        buttonStop.Text = Strings.StrConv("開始記錄", VbStrConv.TraditionalChinese, 1028);
                        break;
                    case 2:
                        buttonStop.Text = Strings.StrConv("開始記錄", VbStrConv.SimplifiedChinese, 2052);
                        break;
                }
                
                Global.UpdateData = true;
                Global.Record_Enable = false;
            }
            else
            {
                // Same language rule as above, applied to the "Stop Record" wording.
                switch (Global.SetLanguage)
                {
                    case 0:
                        buttonStop.Text = "Stop Record";
                        break;
                    case 1:
                        buttonStop.Text = Strings.StrConv("停止記錄", VbStrConv.TraditionalChinese, 1028);
                        break;
                    case 2:
                        buttonStop.Text = Strings.StrConv("停止記錄", VbStrConv.SimplifiedChinese, 2052);
                        break;
                }
               
                Global.UpdateData = false;
                Global.Record_Enable = true;
            }

        }
        
         
    }


    
} 
