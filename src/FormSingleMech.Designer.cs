using System;
using System.Windows.Forms;
namespace WindowsFormsAppMenu
{


    public class FormSingleMech : Form
    {
        private System.Windows.Forms.Label labelID;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.Label labelTemp;
        private System.Windows.Forms.Label labelHrm;
        private System.Windows.Forms.Label labelOutput;
        private System.Windows.Forms.Label labelClock;
        private System.Windows.Forms.Label labelAlarm;
        private System.Windows.Forms.Label labelPower;
        private System.Windows.Forms.Label labelIDValue;
        private System.Windows.Forms.Label labelStateValue;
        private System.Windows.Forms.Label labelTempValue;
        private System.Windows.Forms.Label labelHrmValue;
        private System.Windows.Forms.Label labelOutputValue;
        private System.Windows.Forms.Label labelClockValue;
        private System.Windows.Forms.Label labelAlarmValue;
        private System.Windows.Forms.Label labelPowerValue;
        private System.Windows.Forms.Timer timer1;

        private System.ComponentModel.IContainer components = null;

        public FormSingleMech()
        {
            InitializeComponent();
            timer1_Tick(this, EventArgs.Empty);
        }

        //每秒更新單機顯示值
        private void timer1_Tick(object sender, EventArgs e)
        {
            labelIDValue.Text = Global.IDNum[0].ToString();
            labelStateValue.Text = Global.PamaValue_5500.ToString();
            labelTempValue.Text = Global.TempPV[0].ToString("F1") + " / " + Global.SetTempPV_t[0].ToString("F1");
            labelHrmValue.Text = Global.HrmPV[0].ToString("F1") + " / " + Global.SetHrmPV_t[0].ToString("F1");
            labelOutputValue.Text = Global.TempPVPercent[0].ToString() + " / " + Global.HrmPVPercent[0].ToString();
            labelClockValue.Text = Global.Time_Value[0].ToString("D2") + "/" + Global.Time_Value[1].ToString("D2") + "/" + Global.Time_Value[2].ToString("D2") + " " +
                                   Global.Time_Value[3].ToString("D2") + ":" + Global.Time_Value[4].ToString("D2") + ":" + Global.Time_Value[5].ToString("D2");
            labelAlarmValue.Text = Global.PamaValue_4550.ToString();
            labelPowerValue.Text = Global.PamaValue_4651.ToString();
        }

        private void FormSingleMech_FormClosed(object sender, FormClosedEventArgs e)
        {
            Global.SingForm = true;
        }

        public void English_Cov()
        {
            this.Text = "Single";
            labelID.Text = "ID:";
            labelState.Text = "State:";
            labelTemp.Text = "Temp. PV / SV (℃):";
            labelHrm.Text = "Humi. PV / SV (%RH):";
            labelOutput.Text = "Output Temp. / Humi. (%):";
            labelClock.Text = "Device clock:";
            labelAlarm.Text = "Alarm:";
            labelPower.Text = "Power failure:";
        }

        public void TradiChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("單機監控", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelID.Text = Microsoft.VisualBasic.Strings.StrConv("機號:", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelState.Text = Microsoft.VisualBasic.Strings.StrConv("運轉狀態:", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelTemp.Text = Microsoft.VisualBasic.Strings.StrConv("溫度實際值/設定值(℃):", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelHrm.Text = Microsoft.VisualBasic.Strings.StrConv("濕度實際值/設定值(%RH):", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelOutput.Text = Microsoft.VisualBasic.Strings.StrConv("溫度/濕度出力(%):", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelClock.Text = Microsoft.VisualBasic.Strings.StrConv("機台時間:", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelAlarm.Text = Microsoft.VisualBasic.Strings.StrConv("警報:", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelPower.Text = Microsoft.VisualBasic.Strings.StrConv("停電次數:", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
        }

        public void SimChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("單機監控", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelID.Text = Microsoft.VisualBasic.Strings.StrConv("機號:", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelState.Text = Microsoft.VisualBasic.Strings.StrConv("運轉狀態:", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelTemp.Text = Microsoft.VisualBasic.Strings.StrConv("溫度實際值/設定值(℃):", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelHrm.Text = Microsoft.VisualBasic.Strings.StrConv("濕度實際值/設定值(%RH):", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelOutput.Text = Microsoft.VisualBasic.Strings.StrConv("溫度/濕度出力(%):", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelClock.Text = Microsoft.VisualBasic.Strings.StrConv("機台時間:", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelAlarm.Text = Microsoft.VisualBasic.Strings.StrConv("警報:", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelPower.Text = Microsoft.VisualBasic.Strings.StrConv("停電次數:", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
        }

        private void FormSingleMech_Activated(object sender, EventArgs e)
        {
            switch (Global.SetLanguage)
            {
                case 0: English_Cov(); break;
                case 1: TradiChinese_Cov(); break;
                case 2: SimChinese_Cov(); break;
            }
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.labelID = new System.Windows.Forms.Label();
            this.labelState = new System.Windows.Forms.Label();
            this.labelTemp = new System.Windows.Forms.Label();
            this.labelHrm = new System.Windows.Forms.Label();
            this.labelOutput = new System.Windows.Forms.Label();
            this.labelClock = new System.Windows.Forms.Label();
            this.labelAlarm = new System.Windows.Forms.Label();
            this.labelPower = new System.Windows.Forms.Label();
            this.labelIDValue = new System.Windows.Forms.Label();
            this.labelStateValue = new System.Windows.Forms.Label();
            this.labelTempValue = new System.Windows.Forms.Label();
            this.labelHrmValue = new System.Windows.Forms.Label();
            this.labelOutputValue = new System.Windows.Forms.Label();
            this.labelClockValue = new System.Windows.Forms.Label();
            this.labelAlarmValue = new System.Windows.Forms.Label();
            this.labelPowerValue = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelID, labelState, labelTemp, labelHrm, labelOutput, labelClock, labelAlarm, labelPower
            // 
            this.labelID.Location = new System.Drawing.Point(20, 20);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(170, 20);
            this.labelID.Text = "機號:";
            this.labelState.Location = new System.Drawing.Point(20, 50);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(170, 20);
            this.labelState.Text = "運轉狀態:";
            this.labelTemp.Location = new System.Drawing.Point(20, 80);
            this.labelTemp.Name = "labelTemp";
            this.labelTemp.Size = new System.Drawing.Size(170, 20);
            this.labelTemp.Text = "溫度實際值/設定值(℃):";
            this.labelHrm.Location = new System.Drawing.Point(20, 110);
            this.labelHrm.Name = "labelHrm";
            this.labelHrm.Size = new System.Drawing.Size(170, 20);
            this.labelHrm.Text = "濕度實際值/設定值(%RH):";
            this.labelOutput.Location = new System.Drawing.Point(20, 140);
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Size = new System.Drawing.Size(170, 20);
            this.labelOutput.Text = "溫度/濕度出力(%):";
            this.labelClock.Location = new System.Drawing.Point(20, 170);
            this.labelClock.Name = "labelClock";
            this.labelClock.Size = new System.Drawing.Size(170, 20);
            this.labelClock.Text = "機台時間:";
            this.labelAlarm.Location = new System.Drawing.Point(20, 200);
            this.labelAlarm.Name = "labelAlarm";
            this.labelAlarm.Size = new System.Drawing.Size(170, 20);
            this.labelAlarm.Text = "警報:";
            this.labelPower.Location = new System.Drawing.Point(20, 230);
            this.labelPower.Name = "labelPower";
            this.labelPower.Size = new System.Drawing.Size(170, 20);
            this.labelPower.Text = "停電次數:";
            // 
            // labelIDValue, labelStateValue, labelTempValue, labelHrmValue, labelOutputValue,
            // labelClockValue, labelAlarmValue, labelPowerValue
            // 
            this.labelIDValue.Location = new System.Drawing.Point(200, 20);
            this.labelIDValue.Name = "labelIDValue";
            this.labelIDValue.Size = new System.Drawing.Size(150, 20);
            this.labelStateValue.Location = new System.Drawing.Point(200, 50);
            this.labelStateValue.Name = "labelStateValue";
            this.labelStateValue.Size = new System.Drawing.Size(150, 20);
            this.labelTempValue.Location = new System.Drawing.Point(200, 80);
            this.labelTempValue.Name = "labelTempValue";
            this.labelTempValue.Size = new System.Drawing.Size(150, 20);
            this.labelHrmValue.Location = new System.Drawing.Point(200, 110);
            this.labelHrmValue.Name = "labelHrmValue";
            this.labelHrmValue.Size = new System.Drawing.Size(150, 20);
            this.labelOutputValue.Location = new System.Drawing.Point(200, 140);
            this.labelOutputValue.Name = "labelOutputValue";
            this.labelOutputValue.Size = new System.Drawing.Size(150, 20);
            this.labelClockValue.Location = new System.Drawing.Point(200, 170);
            this.labelClockValue.Name = "labelClockValue";
            this.labelClockValue.Size = new System.Drawing.Size(150, 20);
            this.labelAlarmValue.Location = new System.Drawing.Point(200, 200);
            this.labelAlarmValue.Name = "labelAlarmValue";
            this.labelAlarmValue.Size = new System.Drawing.Size(150, 20);
            this.labelPowerValue.Location = new System.Drawing.Point(200, 230);
            this.labelPowerValue.Name = "labelPowerValue";
            this.labelPowerValue.Size = new System.Drawing.Size(150, 20);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormSingleMech
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 272);
            this.Controls.Add(this.labelPowerValue);
            this.Controls.Add(this.labelAlarmValue);
            this.Controls.Add(this.labelClockValue);
            this.Controls.Add(this.labelOutputValue);
            this.Controls.Add(this.labelHrmValue);
            this.Controls.Add(this.labelTempValue);
            this.Controls.Add(this.labelStateValue);
            this.Controls.Add(this.labelIDValue);
            this.Controls.Add(this.labelPower);
            this.Controls.Add(this.labelAlarm);
            this.Controls.Add(this.labelClock);
            this.Controls.Add(this.labelOutput);
            this.Controls.Add(this.labelHrm);
            this.Controls.Add(this.labelTemp);
            this.Controls.Add(this.labelState);
            this.Controls.Add(this.labelID);
            this.MaximizeBox = false;
            this.Name = "FormSingleMech";
            this.Text = "單機監控";
            this.Activated += new System.EventHandler(this.FormSingleMech_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSingleMech_FormClosed);
            this.ResumeLayout(false);


        }
        #endregion
    }
}
