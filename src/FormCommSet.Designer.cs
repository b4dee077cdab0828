using System;
using System.Windows.Forms;
namespace WindowsFormsAppMenu
{


    public class FormCommSet : Form
    {
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.ComboBox comboBoxPort;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private System.ComponentModel.IContainer components = null;

        public FormCommSet()
        {
            InitializeComponent();
            comboBoxPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            comboBoxPort.Text = Global.comPort;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Global.comPort = comboBoxPort.Text;
            //通訊埠存檔 (Form1() 讀這一行)
            System.IO.StreamWriter sw = new System.IO.StreamWriter(@"C:\\US9256\\comtext.txt");
            sw.WriteLine(Global.comPort);
            sw.Close();
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void English_Cov()
        {
            this.Text = "Port Setting";
            labelPort.Text = "Port:";
            buttonOK.Text = "OK";
            buttonCancel.Text = "Cancel";
        }

        public void TradiChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("通訊設定", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelPort.Text = Microsoft.VisualBasic.Strings.StrConv("通訊埠:", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonOK.Text = Microsoft.VisualBasic.Strings.StrConv("確定", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonCancel.Text = Microsoft.VisualBasic.Strings.StrConv("取消", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
        }

        public void SimChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("通訊設定", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelPort.Text = Microsoft.VisualBasic.Strings.StrConv("通訊埠:", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonOK.Text = Microsoft.VisualBasic.Strings.StrConv("確定", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonCancel.Text = Microsoft.VisualBasic.Strings.StrConv("取消", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
        }

        private void FormCommSet_Activated(object sender, EventArgs e)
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
            this.labelPort = new System.Windows.Forms.Label();
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(30, 40);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(44, 12);
            this.labelPort.TabIndex = 0;
            this.labelPort.Text = "通訊埠:";
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.Location = new System.Drawing.Point(100, 36);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new System.Drawing.Size(121, 20);
            this.comboBoxPort.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(46, 100);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "確定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(158, 100);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormCommSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 150);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.comboBoxPort);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCommSet";
            this.Text = "通訊設定";
            this.Activated += new System.EventHandler(this.FormCommSet_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();


        }
        #endregion
    }
}
