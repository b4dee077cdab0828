using System;
using System.Windows.Forms;
namespace WindowsFormsAppMenu
{


    public class FormDIDO : Form
    {
        private System.Windows.Forms.Label label5400;
        private System.Windows.Forms.Label label5401;
        private System.Windows.Forms.Label label5402;
        private System.Windows.Forms.Label label5403;
        private System.Windows.Forms.TextBox textBox5400;
        private System.Windows.Forms.TextBox textBox5401;
        private System.Windows.Forms.TextBox textBox5402;
        private System.Windows.Forms.TextBox textBox5403;
        private System.Windows.Forms.Timer timer1;

        private System.ComponentModel.IContainer components = null;

        public FormDIDO()
        {
            InitializeComponent();
            timer1_Tick(this, EventArgs.Empty);
        }

        //每個暫存器 16 個 bit, bit15 在左
        private static string Bits(Int16 value)
        {
            return Convert.ToString((ushort)value, 2).PadLeft(16, '0');
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            textBox5400.Text = Bits(Global.PamaValue_5400);
            textBox5401.Text = Bits(Global.PamaValue_5401);
            textBox5402.Text = Bits(Global.PamaValue_5402);
            textBox5403.Text = Bits(Global.PamaValue_5403);
        }

        private void FormDIDO_FormClosed(object sender, FormClosedEventArgs e)
        {
            Global.didoForm = true;
        }

        public void English_Cov()
        {
            this.Text = "DI/DO";
        }

        public void TradiChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("入/出力狀態", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
        }

        public void SimChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("入/出力狀態", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
        }

        private void FormDIDO_Activated(object sender, EventArgs e)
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
            this.label5400 = new System.Windows.Forms.Label();
            this.label5401 = new System.Windows.Forms.Label();
            this.label5402 = new System.Windows.Forms.Label();
            this.label5403 = new System.Windows.Forms.Label();
            this.textBox5400 = new System.Windows.Forms.TextBox();
            this.textBox5401 = new System.Windows.Forms.TextBox();
            this.textBox5402 = new System.Windows.Forms.TextBox();
            this.textBox5403 = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label5400
            // 
            this.label5400.AutoSize = true;
            this.label5400.Location = new System.Drawing.Point(20, 24);
            this.label5400.Name = "label5400";
            this.label5400.Size = new System.Drawing.Size(29, 12);
            this.label5400.TabIndex = 0;
            this.label5400.Text = "5400";
            // 
            // label5401
            // 
            this.label5401.AutoSize = true;
            this.label5401.Location = new System.Drawing.Point(20, 54);
            this.label5401.Name = "label5401";
            this.label5401.Size = new System.Drawing.Size(29, 12);
            this.label5401.TabIndex = 1;
            this.label5401.Text = "5401";
            // 
            // label5402
            // 
            this.label5402.AutoSize = true;
            this.label5402.Location = new System.Drawing.Point(20, 84);
            this.label5402.Name = "label5402";
            this.label5402.Size = new System.Drawing.Size(29, 12);
            this.label5402.TabIndex = 2;
            this.label5402.Text = "5402";
            // 
            // label5403
            // 
            this.label5403.AutoSize = true;
            this.label5403.Location = new System.Drawing.Point(20, 114);
            this.label5403.Name = "label5403";
            this.label5403.Size = new System.Drawing.Size(29, 12);
            this.label5403.TabIndex = 3;
            this.label5403.Text = "5403";
            // 
            // textBox5400
            // 
            this.textBox5400.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.textBox5400.Location = new System.Drawing.Point(70, 20);
            this.textBox5400.Name = "textBox5400";
            this.textBox5400.ReadOnly = true;
            this.textBox5400.Size = new System.Drawing.Size(160, 22);
            this.textBox5400.TabIndex = 4;
            // 
            // textBox5401
            // 
            this.textBox5401.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.textBox5401.Location = new System.Drawing.Point(70, 50);
            this.textBox5401.Name = "textBox5401";
            this.textBox5401.ReadOnly = true;
            this.textBox5401.Size = new System.Drawing.Size(160, 22);
            this.textBox5401.TabIndex = 5;
            // 
            // textBox5402
            // 
            this.textBox5402.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.textBox5402.Location = new System.Drawing.Point(70, 80);
            this.textBox5402.Name = "textBox5402";
            this.textBox5402.ReadOnly = true;
            this.textBox5402.Size = new System.Drawing.Size(160, 22);
            this.textBox5402.TabIndex = 6;
            // 
            // textBox5403
            // 
            this.textBox5403.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.textBox5403.Location = new System.Drawing.Point(70, 110);
            this.textBox5403.Name = "textBox5403";
            this.textBox5403.ReadOnly = true;
            this.textBox5403.Size = new System.Drawing.Size(160, 22);
            this.textBox5403.TabIndex = 7;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormDIDO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 150);
            this.Controls.Add(this.label5400);
            this.Controls.Add(this.label5401);
            this.Controls.Add(this.label5402);
            this.Controls.Add(this.label5403);
            this.Controls.Add(this.textBox5400);
            this.Controls.Add(this.textBox5401);
            this.Controls.Add(this.textBox5402);
            this.Controls.Add(this.textBox5403);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDIDO";
            this.Text = "入/出力狀態";
            this.Activated += new System.EventHandler(this.FormDIDO_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDIDO_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();


        }
        #endregion
    }
}
