using System;
using System.Windows.Forms;
namespace WindowsFormsAppMenu
{
  

    public class FormChangeID : Form
    {
        private System.Windows.Forms.Button buttonMakeSure;
        private System.Windows.Forms.Button buttonEnd;
        private System.Windows.Forms.Label labelOldCode;
        private System.Windows.Forms.Label labelNewCode;
        private System.Windows.Forms.Label labelReNewCode;
        private System.Windows.Forms.TextBox textBoxOldCode;
        private System.Windows.Forms.TextBox textBoxNewCode;
        private System.Windows.Forms.TextBox textBoxReNewCode;
        private System.ComponentModel.IContainer components = null;   public FormChangeID()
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

        private void buttonMakeSure_Click(object sender, EventArgs e)
        {
            if (Global.CheckPassword(textBoxOldCode.Text))
            {
                if (textBoxNewCode.Text == textBoxReNewCode.Text)
                {
                    Global.PassWordID = Global.HashPassword(textBoxReNewCode.Text);
                    Close();
                }
                else MessageBox.Show("新密碼≠重複新密碼");
            }
            else MessageBox.Show("輸入原密碼錯誤");
            //密碼存檔
            if (!System.IO.File.Exists(@"C:\\US9256\\IDSet.txt"))//判斷檔案是否存在
            {//當檔案不存在
                using (System.IO.FileStream fs = System.IO.File.Create(@"C:\\US9256\\IDSet.txt"))//建立檔案
                {
                    byte[] text = new System.Text.UTF8Encoding(true).GetBytes("This is some text in the file.");
                    fs.Write(text, 0, text.Length);
                }
            }
            //StreamWriter物件打開文字檔案相應
            System.IO.StreamWriter sw = new System.IO.StreamWriter(@"C:\\US9256\\IDSet.txt");
            sw.WriteLine(Global.PassWordID);
            sw.Close();//關閉StreamWriter物件
        }

        private void buttonEnd_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void English_Cov()
        {
            labelOldCode.Text = 
              "Old Password:"; labelNewCode.Text = 
              "New Password:"; labelReNewCode.Text = 
              "Rpt.new password:"; buttonMakeSure.Text = 
             "Enter";buttonEnd.Text = 
           "Cancel"; this.Text =
          "Password Change";
        }

        public void TradiChinese_Cov()
        {
            labelOldCode.Text =
 Microsoft.VisualBasic.Strings.StrConv("原密碼:", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028); labelNewCode.Text =
 Microsoft.VisualBasic.Strings.StrConv("新密碼:", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028); labelReNewCode.Text =
                Microsoft.VisualBasic.Strings.StrConv("重複新密碼:", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028); buttonMakeSure.Text =
               Microsoft.VisualBasic.Strings.StrConv("確定", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028); buttonEnd.Text =
              Microsoft.VisualBasic.Strings.StrConv("取消", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028); this.Text =
             Microsoft.VisualBasic.Strings.StrConv("密碼變更", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
        }

        public void SimChinese_Cov()
        {
            labelOldCode.Text = Microsoft.VisualBasic.Strings.StrConv("原密碼:", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052); labelNewCode.Text = Microsoft.VisualBasic.Strings.StrConv("新密碼:", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052); labelReNewCode.Text = Microsoft.VisualBasic.Strings.StrConv("重複新密碼:", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052); buttonMakeSure.Text = Microsoft.VisualBasic.Strings.StrConv("確定", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052); buttonEnd.Text = Microsoft.VisualBasic.Strings.StrConv("取消", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052); this.Text = Microsoft.VisualBasic.Strings.StrConv("密碼變更", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
        }

        private void FormChangeID_Activated(object sender, EventArgs e)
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
            this.buttonMakeSure = new System.Windows.Forms.Button();
            this.buttonEnd = new System.Windows.Forms.Button();
            this.labelOldCode = new System.Windows.Forms.Label();
            this.labelNewCode = new System.Windows.Forms.Label();
            this.labelReNewCode = new System.Windows.Forms.Label();
            this.textBoxOldCode = new System.Windows.Forms.TextBox();
            this.textBoxNewCode = new System.Windows.Forms.TextBox();
            this.textBoxReNewCode = new System.Windows.Forms.TextBox();
            this.SuspendLayout();            // 
            // buttonMakeSure
            // 
            this.buttonMakeSure.Location = new System.Drawing.Point(32, 174);
            this.buttonMakeSure.Name = "buttonMakeSure";
            this.buttonMakeSure.Size = new System.Drawing.Size(75, 23);
            this.buttonMakeSure.TabIndex = 0;
            this.buttonMakeSure.Text = "確定";
            this.buttonMakeSure.UseVisualStyleBackColor = true;
            this.buttonMakeSure.Click += new System.EventHandler(this.buttonMakeSure_Click);
            // 
            // buttonEnd
            // 
            this.buttonEnd.Location = new System.Drawing.Point(163, 174);
            this.buttonEnd.Name = "buttonEnd";
            this.buttonEnd.Size = new System.Drawing.Size(75, 23);
            this.buttonEnd.TabIndex = 1;
            this.buttonEnd.Text = "取消";
            this.buttonEnd.UseVisualStyleBackColor = true;
            this.buttonEnd.Click += new System.EventHandler(this.buttonEnd_Click);
            // 
            // labelOldCode
            // 
            this.labelOldCode.AutoSize = true;
            this.labelOldCode.Location = new System.Drawing.Point(28, 34);
            this.labelOldCode.Name = "labelOldCode";
            this.labelOldCode.Size = new System.Drawing.Size(44, 12);
            this.labelOldCode.TabIndex = 2;
            this.labelOldCode.Text = "原密碼:";
            // 
            // labelNewCode
            // 
            this.labelNewCode.AutoSize = true;
            this.labelNewCode.Location = new System.Drawing.Point(28, 80);
            this.labelNewCode.Name = "labelNewCode";
            this.labelNewCode.Size = new System.Drawing.Size(41, 12);
            this.labelNewCode.TabIndex = 3;
            this.labelNewCode.Text = "新密碼";
            // 
            // labelReNewCode
            // 
            this.labelReNewCode.AutoSize = true;
            this.labelReNewCode.Location = new System.Drawing.Point(12, 121);
            this.labelReNewCode.Name = "labelReNewCode";
            this.labelReNewCode.Size = new System.Drawing.Size(68, 12);
            this.labelReNewCode.TabIndex = 4;
            this.labelReNewCode.Text = "重複新密碼:";
            // 
            // textBoxOldCode
            // 
            this.textBoxOldCode.Location = new System.Drawing.Point(109, 31);
            this.textBoxOldCode.Name = "textBoxOldCode";
            this.textBoxOldCode.PasswordChar = '*';
            this.textBoxOldCode.Size = new System.Drawing.Size(100, 22);
            this.textBoxOldCode.TabIndex = 5;
            // 
            // textBoxNewCode
            // 
            this.textBoxNewCode.Location = new System.Drawing.Point(109, 77);
            this.textBoxNewCode.Name = "textBoxNewCode";
            this.textBoxNewCode.PasswordChar = '*';
            this.textBoxNewCode.Size = new System.Drawing.Size(100, 22);
            this.textBoxNewCode.TabIndex = 6;
            // 
            // textBoxReNewCode
            // 
            this.textBoxReNewCode.Location = new System.Drawing.Point(109, 118);
            this.textBoxReNewCode.Name = "textBoxReNewCode";
            this.textBoxReNewCode.PasswordChar = '*';
            this.textBoxReNewCode.Size = new System.Drawing.Size(100, 22);
            this.textBoxReNewCode.TabIndex = 7;
            // 
            // FormChangeID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 222);
            this.Controls.Add(this.textBoxReNewCode);
            this.Controls.Add(this.textBoxNewCode);
            this.Controls.Add(this.textBoxOldCode);
            this.Controls.Add(this.labelReNewCode);
            this.Controls.Add(this.labelNewCode);
            this.Controls.Add(this.labelOldCode);
            this.Controls.Add(this.buttonEnd);
            this.Controls.Add(this.buttonMakeSure);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChangeID";
            this.Text = "密碼變更";
            this.Activated += new System.EventHandler(this.FormChangeID_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();


        }
        #endregion
    }
}
