using System;
using System.Windows.Forms;
namespace WindowsFormsAppMenu
{
    /// <summary>
    /// Programming: edits the segments and cycles of programs 0..99 in Global.Program_Data,
    /// SegmNum and the cycle arrays. Every button only sets the Globals that timer1 of Form1
    /// serves; timer1 builds and sends the frames.
    /// </summary>
    public class FormProgramSet : Form
    {
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonSendAll;
        private System.Windows.Forms.Button buttonUse;
        private System.Windows.Forms.Button buttonWriteSeg;
        private System.Windows.Forms.Button buttonDeleteSeg;
        private System.Windows.Forms.Button buttonCopyTo;
        private System.Windows.Forms.Label labelProgram;
        private System.Windows.Forms.Label labelSegment;
        private System.Windows.Forms.Label labelAllCycle;
        private System.Windows.Forms.Label labelCycle;
        private System.Windows.Forms.NumericUpDown numericUpDownProgram;
        private System.Windows.Forms.NumericUpDown numericUpDownSegment;
        private System.Windows.Forms.NumericUpDown numericUpDownCopyTo;
        private System.Windows.Forms.DataGridView dataGridViewProgram;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHumidity;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHour;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMinute;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTempStandBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHumiStandBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSignal1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSignal2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSignal3;
        private System.Windows.Forms.TextBox textBoxAllCycle;
        private System.Windows.Forms.TextBox textBoxCycle11;
        private System.Windows.Forms.TextBox textBoxCycle12;
        private System.Windows.Forms.TextBox textBoxCycle13;
        private System.Windows.Forms.TextBox textBoxCycle21;
        private System.Windows.Forms.TextBox textBoxCycle22;
        private System.Windows.Forms.TextBox textBoxCycle23;
        private System.Windows.Forms.TextBox textBoxCycle31;
        private System.Windows.Forms.TextBox textBoxCycle32;
        private System.Windows.Forms.TextBox textBoxCycle33;
        private System.Windows.Forms.TextBox textBoxCycle41;
        private System.Windows.Forms.TextBox textBoxCycle42;
        private System.Windows.Forms.TextBox textBoxCycle43;
        private System.Windows.Forms.TextBox textBoxCycle51;
        private System.Windows.Forms.TextBox textBoxCycle52;
        private System.Windows.Forms.TextBox textBoxCycle53;
        private System.Windows.Forms.Timer timer1;

        private System.ComponentModel.IContainer components = null;
        // The 16 cycle boxes and their Global arrays in register order 2500..2515: timer1 sends
        // cycle_value[15] (all cycles) first, then cycle_value[0..14], where cycle x is x3, x1, x2.
        private TextBox[] cycleBoxes;
        private string[][] cycles;
        private int shown;          // the program in the grid
        private bool reading;       // Read was pressed: fill once timer1 has served it

        public FormProgramSet()
        {
            InitializeComponent();
            cycleBoxes = new TextBox[] { textBoxAllCycle, textBoxCycle13, textBoxCycle11, textBoxCycle12,
                textBoxCycle23, textBoxCycle21, textBoxCycle22, textBoxCycle33, textBoxCycle31, textBoxCycle32,
                textBoxCycle43, textBoxCycle41, textBoxCycle42, textBoxCycle53, textBoxCycle51, textBoxCycle52 };
            cycles = new string[][] { Global.allcycle, Global.cycle13, Global.cycle11, Global.cycle12,
                Global.cycle23, Global.cycle21, Global.cycle22, Global.cycle33, Global.cycle31, Global.cycle32,
                Global.cycle43, Global.cycle41, Global.cycle42, Global.cycle53, Global.cycle51, Global.cycle52 };
            ShowProgram(0);
        }

        // Keeps the grid and the cycles of program p where timer1 and Form1.button3 send them from.
        private void StoreProgram(int p)
        {
            Global.SegmNum[p] = (byte)dataGridViewProgram.RowCount;
            for (int s = 0; s < dataGridViewProgram.RowCount; s++)
                for (int c = 0; c < 9; c++)
                    Global.Program_Data[p, s, c] = Convert.ToString(dataGridViewProgram.Rows[s].Cells[c].Value);
            for (int k = 0; k < 16; k++)
                cycles[k][p] = cycleBoxes[k].Text;
        }

        private void ShowProgram(int p)
        {
            numericUpDownSegment.Value = Global.SegmNum[p];
            for (int s = 0; s < dataGridViewProgram.RowCount; s++)
                for (int c = 0; c < 9; c++)
                    dataGridViewProgram.Rows[s].Cells[c].Value = Global.Program_Data[p, s, c];
            for (int k = 0; k < 16; k++)
                cycleBoxes[k].Text = cycles[k][p] ?? "0";
        }

        private void numericUpDownProgram_ValueChanged(object sender, EventArgs e)
        {
            StoreProgram(shown);
            shown = (int)numericUpDownProgram.Value;
            ShowProgram(shown);
        }

        // One row per segment; new segments start as zeros.
        private void numericUpDownSegment_ValueChanged(object sender, EventArgs e)
        {
            while (dataGridViewProgram.RowCount > numericUpDownSegment.Value)
                dataGridViewProgram.Rows.RemoveAt(dataGridViewProgram.RowCount - 1);
            while (dataGridViewProgram.RowCount < numericUpDownSegment.Value)
                dataGridViewProgram.Rows.Add("0", "0", "0", "0", "0", "0", "0", "0", "0");
        }

        // timer1 reads the device's current program (ProgramWatch) and its cycles (PartCycleWatch).
        private void buttonRead_Click(object sender, EventArgs e)
        {
            Global.setProgram = 1;
            Global.setPartCycle = 1;
            reading = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (reading && Global.setProgram == 2 && Global.setPartCycle == 2)
            {
                reading = false;
                // Program_Value holds 10 values a segment (timer1 drops registers 6 and 7 of the
                // 12); temperature and humidity are in tenths.
                numericUpDownSegment.Value = Global.PamaValue_2422;
                for (int s = 0; s < Global.PamaValue_2422; s++)
                    for (int c = 0; c < 9; c++)
                        dataGridViewProgram.Rows[s].Cells[c].Value = (c < 2 ? Global.Program_Value[10 * s + c] / 10.0 : Global.Program_Value[10 * s + c]).ToString();
                // Part_Cycle_Value[k] is register 2500 + k.
                for (int k = 0; k < 16; k++)
                    cycleBoxes[k].Text = Global.Part_Cycle_Value[k].ToString();
            }
        }

        // timer1 sends the cycles to 2500 (turnaround), then 2403 and every segment.
        private void buttonSend_Click(object sender, EventArgs e)
        {
            StoreProgram(shown);
            Global.CommSetParamValue = (short)shown;
            Global.CommSetParamValueSecond = (short)dataGridViewProgram.RowCount;
            Global.turnaround = true;
            Global.CommSetProgramEnable_2 = true;
        }

        // timer1 sends programs 0..n-1, each with its SegmNum segments and its cycles, so n is
        // one past the last program that has segments.
        private void buttonSendAll_Click(object sender, EventArgs e)
        {
            StoreProgram(shown);
            short n = 0;
            for (short p = 0; p < 100; p++)
                if (Global.SegmNum[p] > 0) n = (short)(p + 1);
            Global.CommSetParamValue = n;
            Global.CommSetProgramEnable_1 = true;
        }

        // The selected row goes to 2620 as segment row of this program (2400, 2620, 2740).
        private void buttonWriteSeg_Click(object sender, EventArgs e)
        {
            int s = dataGridViewProgram.CurrentCell.RowIndex;
            DataGridViewCellCollection row = dataGridViewProgram.Rows[s].Cells;
            Global.TempSet = (short)(Convert.ToDouble(row[0].Value) * 10);
            Global.HermSet = (short)(Convert.ToDouble(row[1].Value) * 10);
            Global.TestTimeHourSet = Convert.ToInt16(row[2].Value);
            Global.TestTimeMinuSet = Convert.ToInt16(row[3].Value);
            Global.TempStandBySet = Convert.ToInt16(row[4].Value);
            Global.HermStandBySet = Convert.ToInt16(row[5].Value);
            Global.TimeSignal_1Set = Convert.ToInt16(row[6].Value);
            Global.TimeSignal_2Set = Convert.ToInt16(row[7].Value);
            Global.TimeSignal_3Set = Convert.ToInt16(row[8].Value);
            Global.TimeSignal_4Set = 0;
            Global.CommSetParamValue = (short)shown;
            Global.CommSetParamValueSecond = (short)s;
            Global.CommSetProgramEnable = true;
        }

        // 2401 = this program, 2402 = the target.
        private void buttonCopyTo_Click(object sender, EventArgs e)
        {
            Global.CommSetParamValue = (short)shown;
            Global.CommSetParamValueSecond = (short)numericUpDownCopyTo.Value;
            Global.CommSetProgramCopyTo = true;
        }

        // 2605 = this program, 2606 = the selected row, then 2607 = 1.
        private void buttonDeleteSeg_Click(object sender, EventArgs e)
        {
            Global.CommSetParamValue = (short)shown;
            Global.CommSetParamValueSecond = (short)dataGridViewProgram.CurrentCell.RowIndex;
            Global.DeleteSeg = true;
        }

        // The device runs this program (2400); timer1 then reads its segment count (2422).
        private void buttonUse_Click(object sender, EventArgs e)
        {
            Global.CommSetParamAddr = 2400;
            Global.CommSetParamValue = (short)shown;
            Global.CommSetSingleEnable = true;
        }

        private void FormProgramSet_FormClosed(object sender, FormClosedEventArgs e)
        {
            Global.ProgramsetForm = true;
        }

        public void English_Cov()
        {
            this.Text = "Programming";
            labelProgram.Text = "Program No.";
            labelSegment.Text = "Segments";
            labelAllCycle.Text = "All cycles";
            labelCycle.Text = "Part cycles 1-5";
            ColumnTemp.HeaderText = "Temp.";
            ColumnHumidity.HeaderText = "Humidity";
            ColumnHour.HeaderText = "Hour";
            ColumnMinute.HeaderText = "Minute";
            ColumnTempStandBy.HeaderText = "Temp. standby";
            ColumnHumiStandBy.HeaderText = "Humi. standby";
            ColumnSignal1.HeaderText = "Signal 1";
            ColumnSignal2.HeaderText = "Signal 2";
            ColumnSignal3.HeaderText = "Signal 3";
            buttonRead.Text = "Read";
            buttonSend.Text = "Send program";
            buttonSendAll.Text = "Send all";
            buttonUse.Text = "Use on device";
            buttonWriteSeg.Text = "Write segment";
            buttonDeleteSeg.Text = "Delete segment";
            buttonCopyTo.Text = "Copy to";
        }

        public void TradiChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("程式編輯", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelProgram.Text = Microsoft.VisualBasic.Strings.StrConv("程式編號", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelSegment.Text = Microsoft.VisualBasic.Strings.StrConv("段數", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelAllCycle.Text = Microsoft.VisualBasic.Strings.StrConv("全部循環", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            labelCycle.Text = Microsoft.VisualBasic.Strings.StrConv("部分循環 1~5", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            ColumnTemp.HeaderText = Microsoft.VisualBasic.Strings.StrConv("溫度", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            ColumnHumidity.HeaderText = Microsoft.VisualBasic.Strings.StrConv("濕度", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            ColumnHour.HeaderText = Microsoft.VisualBasic.Strings.StrConv("時", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            ColumnMinute.HeaderText = Microsoft.VisualBasic.Strings.StrConv("分", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            ColumnTempStandBy.HeaderText = Microsoft.VisualBasic.Strings.StrConv("溫度待機", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            ColumnHumiStandBy.HeaderText = Microsoft.VisualBasic.Strings.StrConv("濕度待機", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            ColumnSignal1.HeaderText = Microsoft.VisualBasic.Strings.StrConv("訊號1", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            ColumnSignal2.HeaderText = Microsoft.VisualBasic.Strings.StrConv("訊號2", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            ColumnSignal3.HeaderText = Microsoft.VisualBasic.Strings.StrConv("訊號3", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonRead.Text = Microsoft.VisualBasic.Strings.StrConv("讀取", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonSend.Text = Microsoft.VisualBasic.Strings.StrConv("下載程式", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonSendAll.Text = Microsoft.VisualBasic.Strings.StrConv("全部下載", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonUse.Text = Microsoft.VisualBasic.Strings.StrConv("設為執行程式", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonWriteSeg.Text = Microsoft.VisualBasic.Strings.StrConv("寫入此段", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonDeleteSeg.Text = Microsoft.VisualBasic.Strings.StrConv("刪除此段", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
            buttonCopyTo.Text = Microsoft.VisualBasic.Strings.StrConv("複製到", Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
        }

        public void SimChinese_Cov()
        {
            this.Text = Microsoft.VisualBasic.Strings.StrConv("程式編輯", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelProgram.Text = Microsoft.VisualBasic.Strings.StrConv("程式編號", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelSegment.Text = Microsoft.VisualBasic.Strings.StrConv("段數", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelAllCycle.Text = Microsoft.VisualBasic.Strings.StrConv("全部循環", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            labelCycle.Text = Microsoft.VisualBasic.Strings.StrConv("部分循環 1~5", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            ColumnTemp.HeaderText = Microsoft.VisualBasic.Strings.StrConv("溫度", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            ColumnHumidity.HeaderText = Microsoft.VisualBasic.Strings.StrConv("濕度", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            ColumnHour.HeaderText = Microsoft.VisualBasic.Strings.StrConv("時", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            ColumnMinute.HeaderText = Microsoft.VisualBasic.Strings.StrConv("分", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            ColumnTempStandBy.HeaderText = Microsoft.VisualBasic.Strings.StrConv("溫度待機", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            ColumnHumiStandBy.HeaderText = Microsoft.VisualBasic.Strings.StrConv("濕度待機", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            ColumnSignal1.HeaderText = Microsoft.VisualBasic.Strings.StrConv("訊號1", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            ColumnSignal2.HeaderText = Microsoft.VisualBasic.Strings.StrConv("訊號2", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            ColumnSignal3.HeaderText = Microsoft.VisualBasic.Strings.StrConv("訊號3", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonRead.Text = Microsoft.VisualBasic.Strings.StrConv("讀取", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonSend.Text = Microsoft.VisualBasic.Strings.StrConv("下載程式", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonSendAll.Text = Microsoft.VisualBasic.Strings.StrConv("全部下載", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonUse.Text = Microsoft.VisualBasic.Strings.StrConv("設為執行程式", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonWriteSeg.Text = Microsoft.VisualBasic.Strings.StrConv("寫入此段", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonDeleteSeg.Text = Microsoft.VisualBasic.Strings.StrConv("刪除此段", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
            buttonCopyTo.Text = Microsoft.VisualBasic.Strings.StrConv("複製到", Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
        }

        private void FormProgramSet_Activated(object sender, EventArgs e)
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
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonSendAll = new System.Windows.Forms.Button();
            this.buttonUse = new System.Windows.Forms.Button();
            this.buttonWriteSeg = new System.Windows.Forms.Button();
            this.buttonDeleteSeg = new System.Windows.Forms.Button();
            this.buttonCopyTo = new System.Windows.Forms.Button();
            this.labelProgram = new System.Windows.Forms.Label();
            this.labelSegment = new System.Windows.Forms.Label();
            this.labelAllCycle = new System.Windows.Forms.Label();
            this.labelCycle = new System.Windows.Forms.Label();
            this.numericUpDownProgram = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSegment = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownCopyTo = new System.Windows.Forms.NumericUpDown();
            this.dataGridViewProgram = new System.Windows.Forms.DataGridView();
            this.ColumnTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHumidity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMinute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTempStandBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHumiStandBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSignal1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSignal2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSignal3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxAllCycle = new System.Windows.Forms.TextBox();
            this.textBoxCycle11 = new System.Windows.Forms.TextBox();
            this.textBoxCycle12 = new System.Windows.Forms.TextBox();
            this.textBoxCycle13 = new System.Windows.Forms.TextBox();
            this.textBoxCycle21 = new System.Windows.Forms.TextBox();
            this.textBoxCycle22 = new System.Windows.Forms.TextBox();
            this.textBoxCycle23 = new System.Windows.Forms.TextBox();
            this.textBoxCycle31 = new System.Windows.Forms.TextBox();
            this.textBoxCycle32 = new System.Windows.Forms.TextBox();
            this.textBoxCycle33 = new System.Windows.Forms.TextBox();
            this.textBoxCycle41 = new System.Windows.Forms.TextBox();
            this.textBoxCycle42 = new System.Windows.Forms.TextBox();
            this.textBoxCycle43 = new System.Windows.Forms.TextBox();
            this.textBoxCycle51 = new System.Windows.Forms.TextBox();
            this.textBoxCycle52 = new System.Windows.Forms.TextBox();
            this.textBoxCycle53 = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProgram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSegment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCopyTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProgram)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(380, 10);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(80, 23);
            this.buttonRead.TabIndex = 0;
            this.buttonRead.Text = "讀取";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(470, 10);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(100, 23);
            this.buttonSend.TabIndex = 1;
            this.buttonSend.Text = "下載程式";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonSendAll
            // 
            this.buttonSendAll.Location = new System.Drawing.Point(580, 10);
            this.buttonSendAll.Name = "buttonSendAll";
            this.buttonSendAll.Size = new System.Drawing.Size(80, 23);
            this.buttonSendAll.TabIndex = 2;
            this.buttonSendAll.Text = "全部下載";
            this.buttonSendAll.UseVisualStyleBackColor = true;
            this.buttonSendAll.Click += new System.EventHandler(this.buttonSendAll_Click);
            // 
            // buttonUse
            // 
            this.buttonUse.Location = new System.Drawing.Point(670, 10);
            this.buttonUse.Name = "buttonUse";
            this.buttonUse.Size = new System.Drawing.Size(100, 23);
            this.buttonUse.TabIndex = 3;
            this.buttonUse.Text = "設為執行程式";
            this.buttonUse.UseVisualStyleBackColor = true;
            this.buttonUse.Click += new System.EventHandler(this.buttonUse_Click);
            // 
            // buttonWriteSeg
            // 
            this.buttonWriteSeg.Location = new System.Drawing.Point(12, 312);
            this.buttonWriteSeg.Name = "buttonWriteSeg";
            this.buttonWriteSeg.Size = new System.Drawing.Size(110, 23);
            this.buttonWriteSeg.TabIndex = 4;
            this.buttonWriteSeg.Text = "寫入此段";
            this.buttonWriteSeg.UseVisualStyleBackColor = true;
            this.buttonWriteSeg.Click += new System.EventHandler(this.buttonWriteSeg_Click);
            // 
            // buttonDeleteSeg
            // 
            this.buttonDeleteSeg.Location = new System.Drawing.Point(132, 312);
            this.buttonDeleteSeg.Name = "buttonDeleteSeg";
            this.buttonDeleteSeg.Size = new System.Drawing.Size(110, 23);
            this.buttonDeleteSeg.TabIndex = 5;
            this.buttonDeleteSeg.Text = "刪除此段";
            this.buttonDeleteSeg.UseVisualStyleBackColor = true;
            this.buttonDeleteSeg.Click += new System.EventHandler(this.buttonDeleteSeg_Click);
            // 
            // buttonCopyTo
            // 
            this.buttonCopyTo.Location = new System.Drawing.Point(252, 312);
            this.buttonCopyTo.Name = "buttonCopyTo";
            this.buttonCopyTo.Size = new System.Drawing.Size(80, 23);
            this.buttonCopyTo.TabIndex = 6;
            this.buttonCopyTo.Text = "複製到";
            this.buttonCopyTo.UseVisualStyleBackColor = true;
            this.buttonCopyTo.Click += new System.EventHandler(this.buttonCopyTo_Click);
            // 
            // labelProgram
            // 
            this.labelProgram.AutoSize = true;
            this.labelProgram.Location = new System.Drawing.Point(12, 15);
            this.labelProgram.Name = "labelProgram";
            this.labelProgram.TabIndex = 7;
            this.labelProgram.Text = "程式編號";
            // 
            // labelSegment
            // 
            this.labelSegment.AutoSize = true;
            this.labelSegment.Location = new System.Drawing.Point(180, 15);
            this.labelSegment.Name = "labelSegment";
            this.labelSegment.TabIndex = 8;
            this.labelSegment.Text = "段數";
            // 
            // labelAllCycle
            // 
            this.labelAllCycle.AutoSize = true;
            this.labelAllCycle.Location = new System.Drawing.Point(12, 353);
            this.labelAllCycle.Name = "labelAllCycle";
            this.labelAllCycle.TabIndex = 9;
            this.labelAllCycle.Text = "全部循環";
            // 
            // labelCycle
            // 
            this.labelCycle.AutoSize = true;
            this.labelCycle.Location = new System.Drawing.Point(12, 381);
            this.labelCycle.Name = "labelCycle";
            this.labelCycle.TabIndex = 10;
            this.labelCycle.Text = "部分循環 1~5";
            // 
            // numericUpDownProgram
            // 
            this.numericUpDownProgram.Location = new System.Drawing.Point(100, 12);
            this.numericUpDownProgram.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numericUpDownProgram.Name = "numericUpDownProgram";
            this.numericUpDownProgram.Size = new System.Drawing.Size(60, 22);
            this.numericUpDownProgram.TabIndex = 11;
            this.numericUpDownProgram.ValueChanged += new System.EventHandler(this.numericUpDownProgram_ValueChanged);
            // 
            // numericUpDownSegment
            // 
            this.numericUpDownSegment.Location = new System.Drawing.Point(260, 12);
            this.numericUpDownSegment.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownSegment.Name = "numericUpDownSegment";
            this.numericUpDownSegment.Size = new System.Drawing.Size(60, 22);
            this.numericUpDownSegment.TabIndex = 12;
            this.numericUpDownSegment.ValueChanged += new System.EventHandler(this.numericUpDownSegment_ValueChanged);
            // 
            // numericUpDownCopyTo
            // 
            this.numericUpDownCopyTo.Location = new System.Drawing.Point(342, 314);
            this.numericUpDownCopyTo.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numericUpDownCopyTo.Name = "numericUpDownCopyTo";
            this.numericUpDownCopyTo.Size = new System.Drawing.Size(60, 22);
            this.numericUpDownCopyTo.TabIndex = 13;
            // 
            // dataGridViewProgram
            // 
            this.dataGridViewProgram.AllowUserToAddRows = false;
            this.dataGridViewProgram.AllowUserToDeleteRows = false;
            this.dataGridViewProgram.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewProgram.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnTemp,
            this.ColumnHumidity,
            this.ColumnHour,
            this.ColumnMinute,
            this.ColumnTempStandBy,
            this.ColumnHumiStandBy,
            this.ColumnSignal1,
            this.ColumnSignal2,
            this.ColumnSignal3});
            this.dataGridViewProgram.Location = new System.Drawing.Point(12, 45);
            this.dataGridViewProgram.Name = "dataGridViewProgram";
            this.dataGridViewProgram.RowTemplate.Height = 24;
            this.dataGridViewProgram.Size = new System.Drawing.Size(760, 260);
            this.dataGridViewProgram.TabIndex = 14;
            // 
            // ColumnTemp
            // 
            this.ColumnTemp.HeaderText = "溫度";
            this.ColumnTemp.Name = "ColumnTemp";
            // 
            // ColumnHumidity
            // 
            this.ColumnHumidity.HeaderText = "濕度";
            this.ColumnHumidity.Name = "ColumnHumidity";
            // 
            // ColumnHour
            // 
            this.ColumnHour.HeaderText = "時";
            this.ColumnHour.Name = "ColumnHour";
            // 
            // ColumnMinute
            // 
            this.ColumnMinute.HeaderText = "分";
            this.ColumnMinute.Name = "ColumnMinute";
            // 
            // ColumnTempStandBy
            // 
            this.ColumnTempStandBy.HeaderText = "溫度待機";
            this.ColumnTempStandBy.Name = "ColumnTempStandBy";
            // 
            // ColumnHumiStandBy
            // 
            this.ColumnHumiStandBy.HeaderText = "濕度待機";
            this.ColumnHumiStandBy.Name = "ColumnHumiStandBy";
            // 
            // ColumnSignal1
            // 
            this.ColumnSignal1.HeaderText = "訊號1";
            this.ColumnSignal1.Name = "ColumnSignal1";
            // 
            // ColumnSignal2
            // 
            this.ColumnSignal2.HeaderText = "訊號2";
            this.ColumnSignal2.Name = "ColumnSignal2";
            // 
            // ColumnSignal3
            // 
            this.ColumnSignal3.HeaderText = "訊號3";
            this.ColumnSignal3.Name = "ColumnSignal3";
            // 
            // textBoxAllCycle
            // 
            this.textBoxAllCycle.Location = new System.Drawing.Point(130, 350);
            this.textBoxAllCycle.Name = "textBoxAllCycle";
            this.textBoxAllCycle.Size = new System.Drawing.Size(60, 22);
            this.textBoxAllCycle.TabIndex = 15;
            // 
            // textBoxCycle11
            // 
            this.textBoxCycle11.Location = new System.Drawing.Point(130, 378);
            this.textBoxCycle11.Name = "textBoxCycle11";
            this.textBoxCycle11.Size = new System.Drawing.Size(60, 22);
            this.textBoxCycle11.TabIndex = 16;
            // 
            // textBoxCycle12
            // 
            this.textBoxCycle12.Location = new System.Drawing.Point(200, 378);
            this.textBoxCycle12.Name = "textBoxCycle12";
            this.textBoxCycle12.Size = new System.Drawing.Size(60, 22);
            this.textBoxCycle12.TabIndex = 17;
            // 
            // textBoxCycle13
            // 
            this.textBoxCycle13.Location = new System.Drawing.Point(270, 378);
            this.textBoxCycle13.Name = "textBoxCycle13";
            this.textBoxCycle13.Size = new System.Drawing.Size(60, 22);
            this.textBoxCycle13.TabIndex = 18;
            // 
            // textBoxCycle21
            // 
            this.textBoxCycle21.Location = new System.Drawing.Point(130, 406);
            this.textBoxCycle21.Name = "textBoxCycle21";
            this.textBoxCycle21.Size = new System.Drawing.Size(60, 22);
            this.textBoxCycle21.TabIndex = 19;
            // 
            // textBoxCycle22
            // 
            this.textBoxCycle22.Location = new System.Drawing.Point(200, 406);
            this.textBoxCycle22.Name = "textBoxCycle22";
            this.textBoxCycle22.Size = new System.Drawing.Size(60, 22);
            this.textBoxCycle22.TabIndex = 20;
            // 
            // textBoxCycle23
            // 
            this.textBoxCycle23.Location = new System.Drawing.Point(270, 406);
            this.textBoxCycle23.Name = "textBoxCycle23";
            this.textBoxCycle23.Size = new System.Drawing.Size(60, 22);
            this.textBoxCycle23.TabIndex = 21;
            // 
            // textBoxCycle31
            // 
            this.textBoxCycle31.Location = new System.Drawing.Point(130, 434);
            this.textBoxCycle31.Name = "textBoxCycle31";
            this.textBoxCycle31.Size = new System.Drawing.Size(60, 22);
            this.textBoxCycle31.TabIndex = 22;
            // 
            // textBoxCycle32
            // 
            this.textBoxCycle32.Location = new System.Drawing.Point(200, 434);
            this.textBoxCycle32.Name = "textBoxCycle32";
            this.textBoxCycle32.Size = new System.Drawing.Size(60, 22);
            this.textBoxCycle32.TabIndex = 23;
            // 
            // textBoxCycle33
            // 
            this.textBoxCycle33.Location = new System.Drawing.Point(270, 434);
            this.textBoxCycle33.Name = "textBoxCycle33";
            this.textBoxCycle33.Size = new System.Drawing.Size(60, 22);
            this.textBoxCycle33.TabIndex = 24;
            // 
            // textBoxCycle41
            // 
            this.textBoxCycle41.Location = new System.Drawing.Point(130, 462);
            this.textBoxCycle41.Name = "textBoxCycle41";
            this.textBoxCycle41.Size = new System.Drawing.Size(60, 22);
            this.textBoxCycle41.TabIndex = 25;
            // 
            // textBoxCycle42
            // 
            this.textBoxCycle42.Location = new System.Drawing.Point(200, 462);
            this.textBoxCycle42.Name = "textBoxCycle42";
            this.textBoxCycle42.Size = new System.Drawing.Size(60, 22);
            this.textBoxCycle42.TabIndex = 26;
            // 
            // textBoxCycle43
            // 
            this.textBoxCycle43.Location = new System.Drawing.Point(270, 462);
            this.textBoxCycle43.Name = "textBoxCycle43";
            this.textBoxCycle43.Size = new System.Drawing.Size(60, 22);
            this.textBoxCycle43.TabIndex = 27;
            // 
            // textBoxCycle51
            // 
            this.textBoxCycle51.Location = new System.Drawing.Point(130, 490);
            this.textBoxCycle51.Name = "textBoxCycle51";
            this.textBoxCycle51.Size = new System.Drawing.Size(60, 22);
            this.textBoxCycle51.TabIndex = 28;
            // 
            // textBoxCycle52
            // 
            this.textBoxCycle52.Location = new System.Drawing.Point(200, 490);
            this.textBoxCycle52.Name = "textBoxCycle52";
            this.textBoxCycle52.Size = new System.Drawing.Size(60, 22);
            this.textBoxCycle52.TabIndex = 29;
            // 
            // textBoxCycle53
            // 
            this.textBoxCycle53.Location = new System.Drawing.Point(270, 490);
            this.textBoxCycle53.Name = "textBoxCycle53";
            this.textBoxCycle53.Size = new System.Drawing.Size(60, 22);
            this.textBoxCycle53.TabIndex = 30;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormProgramSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 524);
            this.Controls.Add(this.textBoxCycle53);
            this.Controls.Add(this.textBoxCycle52);
            this.Controls.Add(this.textBoxCycle51);
            this.Controls.Add(this.textBoxCycle43);
            this.Controls.Add(this.textBoxCycle42);
            this.Controls.Add(this.textBoxCycle41);
            this.Controls.Add(this.textBoxCycle33);
            this.Controls.Add(this.textBoxCycle32);
            this.Controls.Add(this.textBoxCycle31);
            this.Controls.Add(this.textBoxCycle23);
            this.Controls.Add(this.textBoxCycle22);
            this.Controls.Add(this.textBoxCycle21);
            this.Controls.Add(this.textBoxCycle13);
            this.Controls.Add(this.textBoxCycle12);
            this.Controls.Add(this.textBoxCycle11);
            this.Controls.Add(this.textBoxAllCycle);
            this.Controls.Add(this.dataGridViewProgram);
            this.Controls.Add(this.numericUpDownCopyTo);
            this.Controls.Add(this.numericUpDownSegment);
            this.Controls.Add(this.numericUpDownProgram);
            this.Controls.Add(this.labelCycle);
            this.Controls.Add(this.labelAllCycle);
            this.Controls.Add(this.labelSegment);
            this.Controls.Add(this.labelProgram);
            this.Controls.Add(this.buttonCopyTo);
            this.Controls.Add(this.buttonDeleteSeg);
            this.Controls.Add(this.buttonWriteSeg);
            this.Controls.Add(this.buttonUse);
            this.Controls.Add(this.buttonSendAll);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.buttonRead);
            this.MaximizeBox = false;
            this.Name = "FormProgramSet";
            this.Text = "程式編輯";
            this.Activated += new System.EventHandler(this.FormProgramSet_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormProgramSet_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProgram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSegment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCopyTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProgram)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
