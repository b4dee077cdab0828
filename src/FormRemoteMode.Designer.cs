using System;
using System.Windows.Forms;
namespace WindowsFormsAppMenu
{


    public class FormRemoteMode : Form
    {
        private System.Windows.Forms.RadioButton radioButtonSingle;
        private System.Windows.Forms.RadioButton radioButtonMulti;
        private System.Windows.Forms.Label labelID;
        private System.Windows.Forms.NumericUpDown[] numericUpDownID;
        private System.Windows.Forms.Button buttonOK;

        private System.ComponentModel.IContainer components = null;

        public FormRemoteMode()
        {
            InitializeComponent();
            if (Global.DeviceStatus == 1) radioButtonMulti.Checked = true;
            else radioButtonSingle.Checked = true;
            for (byte i = 0; i < 16; i++)
                numericUpDownID[i].Value = Global.IDNum[i];
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            //單機 0 / 多機 1
            if (radioButtonMulti.Checked) Global.DeviceStatus = 1;
            else Global.DeviceStatus = 0;
            for (byte i = 0; i < 16; i++)
                Global.IDNum[i] = (byte)numericUpDownID[i].Value;
            Global.IDNum[16] = (byte)Global.DeviceStatus;
            //存檔: 16 個 ID + 模式 (Form1() 讀這 17 bytes)
            using (System.IO.BinaryWriter w1 = new System.IO.BinaryWriter(System.IO.File.Create(@"C:\\US9256\\makestatus.dat")))
            {
                w1.Write(Global.IDNum, 0, 17);
            }
            Close();
        }

        public void English_Cov()
        {
            this.Text = "Operation Mode";
            radioButtonSingle.Text = "Single";
            radioButtonMulti.Text = "Multi";
            labelID.Text = "Device ID:";
            buttonOK.Text = "OK";
        }

        public void TradiChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("監控模式", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            radioButtonSingle.Text = Microsoft.VisualBasic.Strings.StrConv("單機", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            radioButtonMulti.Text = Microsoft.VisualBasic.Strings.StrConv("多機", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelID.Text = Microsoft.VisualBasic.Strings.StrConv("機台位址:", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonOK.Text = Microsoft.VisualBasic.Strings.StrConv("確定", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
        }

        public void SimChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("監控模式", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            radioButtonSingle.Text = Microsoft.VisualBasic.Strings.StrConv("單機", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            radioButtonMulti.Text = Microsoft.VisualBasic.Strings.StrConv("多機", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelID.Text = Microsoft.VisualBasic.Strings.StrConv("機台位址:", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonOK.Text = Microsoft.VisualBasic.Strings.StrConv("確定", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
        }

        private void FormRemoteMode_Activated(object sender, EventArgs e)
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
            this.radioButtonSingle = new System.Windows.Forms.RadioButton();
            this.radioButtonMulti = new System.Windows.Forms.RadioButton();
            this.labelID = new System.Windows.Forms.Label();
            this.numericUpDownID = new System.Windows.Forms.NumericUpDown[16];
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButtonSingle
            // 
            this.radioButtonSingle.AutoSize = true;
            this.radioButtonSingle.Location = new System.Drawing.Point(30, 20);
            this.radioButtonSingle.Name = "radioButtonSingle";
            this.radioButtonSingle.Size = new System.Drawing.Size(80, 16);
            this.radioButtonSingle.TabIndex = 0;
            this.radioButtonSingle.Text = "單機";
            // 
            // radioButtonMulti
            // 
            this.radioButtonMulti.AutoSize = true;
            this.radioButtonMulti.Location = new System.Drawing.Point(150, 20);
            this.radioButtonMulti.Name = "radioButtonMulti";
            this.radioButtonMulti.Size = new System.Drawing.Size(80, 16);
            this.radioButtonMulti.TabIndex = 1;
            this.radioButtonMulti.Text = "多機";
            // 
            // labelID
            // 
            this.labelID.AutoSize = true;
            this.labelID.Location = new System.Drawing.Point(30, 50);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(60, 12);
            this.labelID.TabIndex = 2;
            this.labelID.Text = "機台位址:";
            // 
            // numericUpDownID: 16 device IDs, four rows of four
            // 
            for (int i = 0; i < 16; i++)
            {
                this.numericUpDownID[i] = new System.Windows.Forms.NumericUpDown();
                this.numericUpDownID[i].Location = new System.Drawing.Point(30 + (i % 4) * 60, 70 + (i / 4) * 30);
                this.numericUpDownID[i].Maximum = new decimal(new int[] { 247, 0, 0, 0 });
                this.numericUpDownID[i].Name = "numericUpDownID" + (i + 1);
                this.numericUpDownID[i].Size = new System.Drawing.Size(50, 22);
                this.numericUpDownID[i].TabIndex = 3 + i;
                this.Controls.Add(this.numericUpDownID[i]);
            }
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(104, 200);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 19;
            this.buttonOK.Text = "確定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormRemoteMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 240);
            this.Controls.Add(this.radioButtonSingle);
            this.Controls.Add(this.radioButtonMulti);
            this.Controls.Add(this.labelID);
            this.Controls.Add(this.buttonOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRemoteMode";
            this.Text = "監控模式";
            this.Activated += new System.EventHandler(this.FormRemoteMode_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();


        }
        #endregion
    }
}
