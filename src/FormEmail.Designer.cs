using System;
using System.Windows.Forms;
namespace WindowsFormsAppMenu
{


    public class FormEmail : Form
    {
        private System.Windows.Forms.CheckBox checkBoxEnable;
        private System.Windows.Forms.Label labelAddr;
        private System.Windows.Forms.TextBox[] textBoxAddr;
        private System.Windows.Forms.Button buttonOK;

        private System.ComponentModel.IContainer components = null;

        public FormEmail()
        {
            InitializeComponent();
            checkBoxEnable.Checked = Global.emailEN;
            for (byte i = 0; i < 5; i++)
                textBoxAddr[i].Text = Global.SetEmailAddr[i];
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Global.emailEN = checkBoxEnable.Checked;
            //第一行空白 = 不寄信, 之後 5 行地址 (Form1() 讀的格式)
            System.IO.StreamWriter sw = new System.IO.StreamWriter(@"C:\\US9256\\Email_Addr.txt");
            if (Global.emailEN) sw.WriteLine("1");
            else sw.WriteLine("");
            for (byte i = 0; i < 5; i++)
            {
                Global.SetEmailAddr[i] = textBoxAddr[i].Text;
                sw.WriteLine(Global.SetEmailAddr[i]);
            }
            sw.Close();
            Close();
        }

        public void English_Cov()
        {
            this.Text = "E-Mail";
            checkBoxEnable.Text = "Send alarm mail";
            labelAddr.Text = "Addresses:";
            buttonOK.Text = "OK";
        }

        public void TradiChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("電子郵件", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            checkBoxEnable.Text = Microsoft.VisualBasic.Strings.StrConv("警報發信", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelAddr.Text = Microsoft.VisualBasic.Strings.StrConv("收件地址:", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonOK.Text = Microsoft.VisualBasic.Strings.StrConv("確定", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
        }

        public void SimChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("電子郵件", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            checkBoxEnable.Text = Microsoft.VisualBasic.Strings.StrConv("警報發信", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelAddr.Text = Microsoft.VisualBasic.Strings.StrConv("收件地址:", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonOK.Text = Microsoft.VisualBasic.Strings.StrConv("確定", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
        }

        private void FormEmail_Activated(object sender, EventArgs e)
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
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.labelAddr = new System.Windows.Forms.Label();
            this.textBoxAddr = new System.Windows.Forms.TextBox[5];
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.Location = new System.Drawing.Point(30, 20);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(120, 16);
            this.checkBoxEnable.TabIndex = 0;
            this.checkBoxEnable.Text = "警報發信";
            // 
            // labelAddr
            // 
            this.labelAddr.AutoSize = true;
            this.labelAddr.Location = new System.Drawing.Point(30, 50);
            this.labelAddr.Name = "labelAddr";
            this.labelAddr.Size = new System.Drawing.Size(60, 12);
            this.labelAddr.TabIndex = 1;
            this.labelAddr.Text = "收件地址:";
            // 
            // textBoxAddr: 5 addresses, one per row
            // 
            for (int i = 0; i < 5; i++)
            {
                this.textBoxAddr[i] = new System.Windows.Forms.TextBox();
                this.textBoxAddr[i].Location = new System.Drawing.Point(30, 70 + i * 30);
                this.textBoxAddr[i].Name = "textBoxAddr" + (i + 1);
                this.textBoxAddr[i].Size = new System.Drawing.Size(220, 22);
                this.textBoxAddr[i].TabIndex = 2 + i;
                this.Controls.Add(this.textBoxAddr[i]);
            }
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(104, 225);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "確定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 265);
            this.Controls.Add(this.checkBoxEnable);
            this.Controls.Add(this.labelAddr);
            this.Controls.Add(this.buttonOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEmail";
            this.Text = "電子郵件";
            this.Activated += new System.EventHandler(this.FormEmail_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();


        }
        #endregion
    }
}
