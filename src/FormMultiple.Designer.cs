using System;
using System.Windows.Forms;
namespace WindowsFormsAppMenu
{


    public class FormMultiple : Form
    {
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnComm;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTPV;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTSV;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHPV;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHSV;
        private System.Windows.Forms.TextBox textBoxDir;
        private System.Windows.Forms.Button buttonDir;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Timer timer1;

        private System.ComponentModel.IContainer components = null;

        public FormMultiple()
        {
            InitializeComponent();
            //記錄路徑預設為單機的路徑
            if (string.IsNullOrEmpty(Global.FileName_dir_Multi)) Global.FileName_dir_Multi = Global.FileName_dir;
            textBoxDir.Text = Global.FileName_dir_Multi;
            timer1_Tick(this, EventArgs.Empty);
        }

        //每秒更新多機顯示值
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count != Global.MaltiNum)
            {
                dataGridView1.Rows.Clear();
                if (Global.MaltiNum > 0) dataGridView1.Rows.Add(Global.MaltiNum);
            }
            for (int i = 0; i < Global.MaltiNum; i++)
            {
                DataGridViewCellCollection cells = dataGridView1.Rows[i].Cells;
                cells[0].Value = Global.IDNum[i].ToString();
                cells[1].Value = Global.CommREC[i] ? "OK" : "NG";
                cells[1].Style.BackColor = Global.CommREC[i] ? System.Drawing.Color.LightGreen : System.Drawing.Color.Red;
                cells[2].Value = Global.TempPV[i].ToString("F1");
                cells[3].Value = Global.SetTempPV_t[i].ToString("F1");
                cells[4].Value = Global.HrmPV[i].ToString("F1");
                cells[5].Value = Global.SetHrmPV_t[i].ToString("F1");
            }
        }

        private void buttonDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbDlg = new FolderBrowserDialog();
            if (fbDlg.ShowDialog() == DialogResult.OK && fbDlg.SelectedPath != "")
            {
                Global.FileName_dir_Multi = fbDlg.SelectedPath;
                textBoxDir.Text = fbDlg.SelectedPath;
            }
        }

        //選取的機台開始記錄
        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            int i = dataGridView1.CurrentRow.Index;
            Global.SetFileName[i] = Global.FileName_dir_Multi + "\\ US9256_ID" + Global.IDNum[i].ToString() + "_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".txt";
            Global.RecdIdx[i] = 0;
            Global.SaveAsF[i] = false;
            Global.MultiRecord[i] = true;
        }

        //選取的機台停止記錄，backgroundWorker1_ProgressChanged 寫檔一次
        private void buttonStop_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            int i = dataGridView1.CurrentRow.Index;
            if (Global.MultiRecord[i] == false) return;
            Global.MultiRecord[i] = false;
            Global.SaveAsF[i] = true;
        }

        private void FormMultiple_FormClosed(object sender, FormClosedEventArgs e)
        {
            Global.MultiForm = true;
        }

        public void English_Cov()
        {
            this.Text = "Multi";
            ColumnID.HeaderText = "ID";
            ColumnComm.HeaderText = "Connection Status";
            ColumnTPV.HeaderText = "Temp.PV(℃)";
            ColumnTSV.HeaderText = "Temp.SV(℃)";
            ColumnHPV.HeaderText = "Humi.PV(%RH)";
            ColumnHSV.HeaderText = "Humi.SV(%RH)";
            buttonDir.Text = "FileSaveAs";
            buttonStart.Text = "Start Record";
            buttonStop.Text = "Stop Record";
        }

        public void TradiChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("多機監控", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            ColumnID.HeaderText = Microsoft.VisualBasic.Strings.StrConv("機號", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            ColumnComm.HeaderText = Microsoft.VisualBasic.Strings.StrConv("連線狀態", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            ColumnTPV.HeaderText = Microsoft.VisualBasic.Strings.StrConv("溫度實際值(℃)", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            ColumnTSV.HeaderText = Microsoft.VisualBasic.Strings.StrConv("溫度設定值(℃)", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            ColumnHPV.HeaderText = Microsoft.VisualBasic.Strings.StrConv("濕度實際值(%RH)", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            ColumnHSV.HeaderText = Microsoft.VisualBasic.Strings.StrConv("濕度設定值(%RH)", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonDir.Text = Microsoft.VisualBasic.Strings.StrConv("另存記錄檔路徑", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonStart.Text = Microsoft.VisualBasic.Strings.StrConv("開始記錄", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonStop.Text = Microsoft.VisualBasic.Strings.StrConv("停止記錄", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
        }

        public void SimChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("多機監控", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            ColumnID.HeaderText = Microsoft.VisualBasic.Strings.StrConv("機號", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            ColumnComm.HeaderText = Microsoft.VisualBasic.Strings.StrConv("連線狀態", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            ColumnTPV.HeaderText = Microsoft.VisualBasic.Strings.StrConv("溫度實際值(℃)", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            ColumnTSV.HeaderText = Microsoft.VisualBasic.Strings.StrConv("溫度設定值(℃)", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            ColumnHPV.HeaderText = Microsoft.VisualBasic.Strings.StrConv("濕度實際值(%RH)", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            ColumnHSV.HeaderText = Microsoft.VisualBasic.Strings.StrConv("濕度設定值(%RH)", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonDir.Text = Microsoft.VisualBasic.Strings.StrConv("另存記錄檔路徑", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonStart.Text = Microsoft.VisualBasic.Strings.StrConv("開始記錄", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonStop.Text = Microsoft.VisualBasic.Strings.StrConv("停止記錄", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
        }

        private void FormMultiple_Activated(object sender, EventArgs e)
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColumnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnComm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTPV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTSV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHPV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHSV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxDir = new System.Windows.Forms.TextBox();
            this.buttonDir = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnID,
            this.ColumnComm,
            this.ColumnTPV,
            this.ColumnTSV,
            this.ColumnHPV,
            this.ColumnHSV});
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(610, 400);
            this.dataGridView1.TabIndex = 0;
            // 
            // ColumnID, ColumnComm, ColumnTPV, ColumnTSV, ColumnHPV, ColumnHSV
            // 
            this.ColumnID.HeaderText = "機號";
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.Width = 60;
            this.ColumnComm.HeaderText = "連線狀態";
            this.ColumnComm.Name = "ColumnComm";
            this.ColumnTPV.HeaderText = "溫度實際值(℃)";
            this.ColumnTPV.Name = "ColumnTPV";
            this.ColumnTSV.HeaderText = "溫度設定值(℃)";
            this.ColumnTSV.Name = "ColumnTSV";
            this.ColumnHPV.HeaderText = "濕度實際值(%RH)";
            this.ColumnHPV.Name = "ColumnHPV";
            this.ColumnHSV.HeaderText = "濕度設定值(%RH)";
            this.ColumnHSV.Name = "ColumnHSV";
            // 
            // textBoxDir
            // 
            this.textBoxDir.Location = new System.Drawing.Point(12, 424);
            this.textBoxDir.Name = "textBoxDir";
            this.textBoxDir.ReadOnly = true;
            this.textBoxDir.Size = new System.Drawing.Size(360, 22);
            this.textBoxDir.TabIndex = 1;
            // 
            // buttonDir
            // 
            this.buttonDir.Location = new System.Drawing.Point(380, 423);
            this.buttonDir.Name = "buttonDir";
            this.buttonDir.Size = new System.Drawing.Size(110, 23);
            this.buttonDir.TabIndex = 2;
            this.buttonDir.Text = "另存記錄檔路徑";
            this.buttonDir.UseVisualStyleBackColor = true;
            this.buttonDir.Click += new System.EventHandler(this.buttonDir_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(12, 458);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(110, 23);
            this.buttonStart.TabIndex = 3;
            this.buttonStart.Text = "開始記錄";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(132, 458);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(110, 23);
            this.buttonStop.TabIndex = 4;
            this.buttonStop.Text = "停止記錄";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormMultiple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 493);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonDir);
            this.Controls.Add(this.textBoxDir);
            this.Controls.Add(this.dataGridView1);
            this.Name = "FormMultiple";
            this.Text = "多機監控";
            this.Activated += new System.EventHandler(this.FormMultiple_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMultiple_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();


        }
        #endregion
    }
}
