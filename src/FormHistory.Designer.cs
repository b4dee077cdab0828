using System;
using System.Windows.Forms;
namespace WindowsFormsAppMenu
{


    public class FormHistory : Form
    {
        private System.Windows.Forms.TextBox textBoxHistory;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Timer timer1;

        private System.ComponentModel.IContainer components = null;

        public FormHistory()
        {
            InitializeComponent();
            textBoxHistory.Text = Global.str_History;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            //主畫面清除之前不要再讀回舊的履歷
            if (Global.history_clear == false && textBoxHistory.Text != Global.str_History)
                textBoxHistory.Text = Global.str_History;
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            Global.history_clear = true;    //Form1_Activated 清除主畫面的履歷
            Global.str_History = "";
            textBoxHistory.Clear();
        }

        private void FormHistory_FormClosed(object sender, FormClosedEventArgs e)
        {
            Global.historyForm = true;
        }

        public void English_Cov()
        {
            this.Text = "Event history";
            buttonClear.Text = "Clear";
        }

        public void TradiChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("事件履歷", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonClear.Text = Microsoft.VisualBasic.Strings.StrConv("清除", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
        }

        public void SimChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("事件履歷", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonClear.Text = Microsoft.VisualBasic.Strings.StrConv("清除", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
        }

        private void FormHistory_Activated(object sender, EventArgs e)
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
            this.textBoxHistory = new System.Windows.Forms.TextBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // textBoxHistory
            // 
            this.textBoxHistory.Location = new System.Drawing.Point(12, 12);
            this.textBoxHistory.Multiline = true;
            this.textBoxHistory.Name = "textBoxHistory";
            this.textBoxHistory.ReadOnly = true;
            this.textBoxHistory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxHistory.Size = new System.Drawing.Size(360, 300);
            this.textBoxHistory.TabIndex = 0;
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(155, 325);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(75, 23);
            this.buttonClear.TabIndex = 1;
            this.buttonClear.Text = "清除";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 361);
            this.Controls.Add(this.textBoxHistory);
            this.Controls.Add(this.buttonClear);
            this.Name = "FormHistory";
            this.Text = "事件履歷";
            this.Activated += new System.EventHandler(this.FormHistory_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormHistory_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();


        }
        #endregion
    }
}
