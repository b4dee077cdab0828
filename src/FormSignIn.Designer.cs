using System;
using System.Windows.Forms;
namespace WindowsFormsAppMenu
{
  

    public class FormSignIn : Form
    {
        private System.Windows.Forms.Button buttonSignIn;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.TextBox textBoxCode;
        private System.Windows.Forms.Label label1;

        private System.ComponentModel.IContainer components = null;
       
        public FormSignIn()
        {
            InitializeComponent();
            //載入密碼
            if (System.IO.File.Exists(@"C:\\US9256\\IDSet.txt"))//判斷檔案是否存在
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(@"C:\\US9256\\IDSet.txt");//讀取文字檔案
                Global.PassWordID = sr.ReadLine();

                sr.Close();//關閉StreamReader物件
            }
            else Global.PassWordID = "12345";
        }

        private void buttonSignIn_Click(object sender, EventArgs e)
        {
            if (Global.CheckPassword(textBoxCode.Text))
            {
                if (textBoxCode.Text == "US9256") Global.ResetF = true;
                Global.PassOK = true;//密碼是對的
                Global.StartInput = false;//動態鍵位的按鍵，不需要重新計算
                Global.OnOffKey = true;//開/關機按鍵
                Close();
            }
            else
            {
                Global.PassOK = false;//密碼是錯的
                MessageBox.Show("Error Code");
            }
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void English_Cov()
        {
            this.Text = "Administrator Login";
            label1.Text = "Permit verification, please enter the password:";
            buttonSignIn.Text = "Login";
            buttonExit.Text = "End";
        }

        public void TradiChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("管理員登入", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            label1.Text = Microsoft.VisualBasic.Strings.StrConv("許可證驗證,請輸入密碼:", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonSignIn.Text = Microsoft.VisualBasic.Strings.StrConv("登入", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonExit.Text = Microsoft.VisualBasic.Strings.StrConv("結束", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
        }

        public void SimChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("管理員登入", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            label1.Text = Microsoft.VisualBasic.Strings.StrConv("許可證驗證,請輸入密碼:", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonSignIn.Text = Microsoft.VisualBasic.Strings.StrConv("登入", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonExit.Text = Microsoft.VisualBasic.Strings.StrConv("結束", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
        }

        private void FormSignIn_Activated(object sender, EventArgs e)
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
            this.buttonSignIn = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonSignIn
            // 
            this.buttonSignIn.Location = new System.Drawing.Point(46, 147);
            this.buttonSignIn.Name = "buttonSignIn";
            this.buttonSignIn.Size = new System.Drawing.Size(75, 23);
            this.buttonSignIn.TabIndex = 0;
            this.buttonSignIn.Text = "登入";
            this.buttonSignIn.UseVisualStyleBackColor = true;
            this.buttonSignIn.Click += new System.EventHandler(this.buttonSignIn_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(158, 147);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 1;
            this.buttonExit.Text = "結束";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // textBoxCode
            // 
            this.textBoxCode.Location = new System.Drawing.Point(68, 94);
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.PasswordChar = '*';
            this.textBoxCode.Size = new System.Drawing.Size(133, 22);
            this.textBoxCode.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(44, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "許可證驗證,請輸入密碼:";
            // 
            // FormSignIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 222);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxCode);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonSignIn);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSignIn";
            this.Text = "管理員登入";
            this.Activated += new System.EventHandler(this.FormSignIn_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();


        }
        #endregion
    }
}
