using System;
using System.Windows.Forms;
namespace WindowsFormsAppMenu
{
    /// <summary>
    /// Auxiliary setting: shows the current program, the time signals, the device clock and the
    /// version that timer1 of Form1 reads, and sets the device clock from the PC clock.
    /// </summary>
    public class FormProgramTimeSignal : Form
    {
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonSetClock;
        private System.Windows.Forms.Label labelProgram;
        private System.Windows.Forms.Label labelSignal;
        private System.Windows.Forms.Label labelClock;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.TextBox textBoxProgram;
        private System.Windows.Forms.TextBox textBoxClock;
        private System.Windows.Forms.TextBox textBoxVersion;
        private System.Windows.Forms.DataGridView dataGridViewSignal;
        private System.Windows.Forms.Timer timer1;

        private System.ComponentModel.IContainer components = null;
        private bool reading;       // Read was pressed: show once timer1 has served it

        public FormProgramTimeSignal()
        {
            InitializeComponent();
        }

        // timer1 reads 2400 and 2800..2839 (setTimeSignal), the clock and the version (setReadSetup).
        private void buttonRead_Click(object sender, EventArgs e)
        {
            Global.setTimeSignal = 1;
            Global.setReadSetup = 1;
            reading = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (reading && Global.setTimeSignal == 2 && Global.setReadSetup == 2)
            {
                reading = false;
                textBoxProgram.Text = Global.PamaValue_2400.ToString();
                // Row r holds registers 2800 + 10 * r .. 2809 + 10 * r.
                for (int i = 0; i < 40; i++)
                    dataGridViewSignal.Rows[i / 10].Cells[i % 10].Value = Global.Timer_Signal_Value[i].ToString();
                // The same "yy/MM/dd HH:mm:ss" stamp as the history.
                textBoxClock.Text = Global.Time_Value[0].ToString("D2") + "/" + Global.Time_Value[1].ToString("D2") + "/" + Global.Time_Value[2].ToString("D2") + " " +
                                    Global.Time_Value[3].ToString("D2") + ":" + Global.Time_Value[4].ToString("D2") + ":" + Global.Time_Value[5].ToString("D2");
                textBoxVersion.Text = string.Join(" ", Global.Version_Control);
            }
        }

        // timer1 writes the clock to 5106..5111 with a two-digit year, as the device keeps it.
        private void buttonSetClock_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            Global.TimeYear = (short)(now.Year % 100);
            Global.TimeMonth = (short)now.Month;
            Global.TimeDay = (short)now.Day;
            Global.TimeHour = (short)now.Hour;
            Global.TimeMinu = (short)now.Minute;
            Global.TimeSec = (short)now.Second;
            Global.CommSetTimeEnable = true;
        }

        private void FormProgramTimeSignal_FormClosed(object sender, FormClosedEventArgs e)
        {
            Global.AuxForm = true;
        }

        public void English_Cov()
        {
            this.Text = "Auxiliary setting";
            labelProgram.Text = "Current program";
            labelSignal.Text = "Time signals";
            labelClock.Text = "Device clock";
            labelVersion.Text = "Version";
            buttonRead.Text = "Read";
            buttonSetClock.Text = "Set device clock";
        }

        public void TradiChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("輔助設定", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelProgram.Text = Microsoft.VisualBasic.Strings.StrConv("目前程式", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelSignal.Text = Microsoft.VisualBasic.Strings.StrConv("時間訊號", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelClock.Text = Microsoft.VisualBasic.Strings.StrConv("控制器時間", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelVersion.Text = Microsoft.VisualBasic.Strings.StrConv("版本", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonRead.Text = Microsoft.VisualBasic.Strings.StrConv("讀取", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonSetClock.Text = Microsoft.VisualBasic.Strings.StrConv("設定控制器時間", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
        }

        public void SimChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("輔助設定", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelProgram.Text = Microsoft.VisualBasic.Strings.StrConv("目前程式", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelSignal.Text = Microsoft.VisualBasic.Strings.StrConv("時間訊號", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelClock.Text = Microsoft.VisualBasic.Strings.StrConv("控制器時間", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelVersion.Text = Microsoft.VisualBasic.Strings.StrConv("版本", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonRead.Text = Microsoft.VisualBasic.Strings.StrConv("讀取", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonSetClock.Text = Microsoft.VisualBasic.Strings.StrConv("設定控制器時間", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
        }

        private void FormProgramTimeSignal_Activated(object sender, EventArgs e)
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
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonSetClock = new System.Windows.Forms.Button();
            this.labelProgram = new System.Windows.Forms.Label();
            this.labelSignal = new System.Windows.Forms.Label();
            this.labelClock = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.textBoxProgram = new System.Windows.Forms.TextBox();
            this.textBoxClock = new System.Windows.Forms.TextBox();
            this.textBoxVersion = new System.Windows.Forms.TextBox();
            this.dataGridViewSignal = new System.Windows.Forms.DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSignal)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(12, 12);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(100, 23);
            this.buttonRead.TabIndex = 0;
            this.buttonRead.Text = "讀取";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // buttonSetClock
            // 
            this.buttonSetClock.Location = new System.Drawing.Point(122, 12);
            this.buttonSetClock.Name = "buttonSetClock";
            this.buttonSetClock.Size = new System.Drawing.Size(130, 23);
            this.buttonSetClock.TabIndex = 1;
            this.buttonSetClock.Text = "設定控制器時間";
            this.buttonSetClock.UseVisualStyleBackColor = true;
            this.buttonSetClock.Click += new System.EventHandler(this.buttonSetClock_Click);
            // 
            // labelProgram
            // 
            this.labelProgram.AutoSize = true;
            this.labelProgram.Location = new System.Drawing.Point(12, 50);
            this.labelProgram.Name = "labelProgram";
            this.labelProgram.TabIndex = 2;
            this.labelProgram.Text = "目前程式";
            // 
            // textBoxProgram
            // 
            this.textBoxProgram.Location = new System.Drawing.Point(122, 47);
            this.textBoxProgram.Name = "textBoxProgram";
            this.textBoxProgram.ReadOnly = true;
            this.textBoxProgram.Size = new System.Drawing.Size(60, 22);
            this.textBoxProgram.TabIndex = 3;
            // 
            // labelSignal
            // 
            this.labelSignal.AutoSize = true;
            this.labelSignal.Location = new System.Drawing.Point(12, 80);
            this.labelSignal.Name = "labelSignal";
            this.labelSignal.TabIndex = 4;
            this.labelSignal.Text = "時間訊號";
            // 
            // dataGridViewSignal
            // 
            this.dataGridViewSignal.AllowUserToAddRows = false;
            this.dataGridViewSignal.AllowUserToDeleteRows = false;
            this.dataGridViewSignal.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewSignal.ColumnCount = 10;
            this.dataGridViewSignal.ColumnHeadersVisible = false;
            this.dataGridViewSignal.Location = new System.Drawing.Point(122, 80);
            this.dataGridViewSignal.Name = "dataGridViewSignal";
            this.dataGridViewSignal.ReadOnly = true;
            this.dataGridViewSignal.RowCount = 4;
            this.dataGridViewSignal.RowHeadersVisible = false;
            this.dataGridViewSignal.RowTemplate.Height = 24;
            this.dataGridViewSignal.Size = new System.Drawing.Size(500, 100);
            this.dataGridViewSignal.TabIndex = 5;
            // 
            // labelClock
            // 
            this.labelClock.AutoSize = true;
            this.labelClock.Location = new System.Drawing.Point(12, 195);
            this.labelClock.Name = "labelClock";
            this.labelClock.TabIndex = 6;
            this.labelClock.Text = "控制器時間";
            // 
            // textBoxClock
            // 
            this.textBoxClock.Location = new System.Drawing.Point(122, 192);
            this.textBoxClock.Name = "textBoxClock";
            this.textBoxClock.ReadOnly = true;
            this.textBoxClock.Size = new System.Drawing.Size(130, 22);
            this.textBoxClock.TabIndex = 7;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(12, 225);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.TabIndex = 8;
            this.labelVersion.Text = "版本";
            // 
            // textBoxVersion
            // 
            this.textBoxVersion.Location = new System.Drawing.Point(122, 222);
            this.textBoxVersion.Name = "textBoxVersion";
            this.textBoxVersion.ReadOnly = true;
            this.textBoxVersion.Size = new System.Drawing.Size(200, 22);
            this.textBoxVersion.TabIndex = 9;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormProgramTimeSignal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 262);
            this.Controls.Add(this.textBoxVersion);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.textBoxClock);
            this.Controls.Add(this.labelClock);
            this.Controls.Add(this.dataGridViewSignal);
            this.Controls.Add(this.labelSignal);
            this.Controls.Add(this.textBoxProgram);
            this.Controls.Add(this.labelProgram);
            this.Controls.Add(this.buttonSetClock);
            this.Controls.Add(this.buttonRead);
            this.MaximizeBox = false;
            this.Name = "FormProgramTimeSignal";
            this.Text = "輔助設定";
            this.Activated += new System.EventHandler(this.FormProgramTimeSignal_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormProgramTimeSignal_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSignal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
