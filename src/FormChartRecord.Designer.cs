using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
namespace WindowsFormsAppMenu
{


    public class FormChartRecord : Form
    {
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

        private System.ComponentModel.IContainer components = null;

        public FormChartRecord()
        {
            InitializeComponent();
            chart1.Series["Series1"].Color = Global.Rdbackcolor[4];
            chart1.Series["Series2"].Color = Global.Rdbackcolor[5];
            chart1.Series["Series3"].Color = Global.Rdbackcolor[6];
            chart1.Series["Series4"].Color = Global.Rdbackcolor[7];
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                LoadFile(openFileDialog1.FileName);
        }

        //讀取記錄檔: 第一行標題，之後每行 Date Time T.PV T.SV H.PV H.SV
        private void LoadFile(string file)
        {
            foreach (Series s in chart1.Series) s.Points.Clear();
            string[] lines = System.IO.File.ReadAllLines(file);
            for (int i = 1; i < lines.Length; i++)
            {
                string[] item = lines[i].Split('\t');
                double tpv, tsv, hpv, hsv;
                if (item.Length < 6 || !double.TryParse(item[2], out tpv) || !double.TryParse(item[3], out tsv)
                    || !double.TryParse(item[4], out hpv) || !double.TryParse(item[5], out hsv))
                    continue;
                string time = item[0] + " " + item[1];
                chart1.Series["Series1"].Points.AddXY(time, tpv);
                chart1.Series["Series2"].Points.AddXY(time, tsv);
                chart1.Series["Series3"].Points.AddXY(time, hpv);
                chart1.Series["Series4"].Points.AddXY(time, hsv);
            }
        }

        public void English_Cov()
        {
            this.Text = "Graph viewer";
            buttonOpen.Text = "Open File";
        }

        public void TradiChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("歷史曲線", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonOpen.Text = Microsoft.VisualBasic.Strings.StrConv("開啟檔案", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
        }

        public void SimChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("歷史曲線", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonOpen.Text = Microsoft.VisualBasic.Strings.StrConv("開啟檔案", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
        }

        private void FormChartRecord_Activated(object sender, EventArgs e)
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
            this.buttonOpen = new System.Windows.Forms.Button();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(12, 12);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(100, 23);
            this.buttonOpen.TabIndex = 0;
            this.buttonOpen.Text = "開啟檔案";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // chart1
            // 
            this.chart1.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.chart1.Series.Add(new Series("Series1") { ChartArea = "ChartArea1", ChartType = SeriesChartType.FastLine });
            this.chart1.Series.Add(new Series("Series2") { ChartArea = "ChartArea1", ChartType = SeriesChartType.FastLine });
            this.chart1.Series.Add(new Series("Series3") { ChartArea = "ChartArea1", ChartType = SeriesChartType.FastLine, YAxisType = AxisType.Secondary });
            this.chart1.Series.Add(new Series("Series4") { ChartArea = "ChartArea1", ChartType = SeriesChartType.FastLine, YAxisType = AxisType.Secondary });
            this.chart1.Location = new System.Drawing.Point(12, 44);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(772, 500);
            this.chart1.TabIndex = 1;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Text (*.txt)|*.txt|All (*.*)|*.*";
            // 
            // FormChartRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 556);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.buttonOpen);
            this.Name = "FormChartRecord";
            this.Text = "歷史曲線";
            this.Activated += new System.EventHandler(this.FormChartRecord_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);


        }
        #endregion
    }
}
