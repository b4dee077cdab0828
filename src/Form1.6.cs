/*
 * Event handlers on the main form that drive a live four-line chart, where two lines are read
 * values and two are set values, with the second pair drawn on the secondary Y axis. They also
 * record those readings to text files, open and close the serial port, and push program segments
 * to the device. backgroundWorker1 sends a tick every Global.Tmp_Scale milliseconds. On each tick
 * backgroundWorker1_ProgressChanged either plots and saves one sample per reading, or writes the
 * per-channel files when Global.DeviceStatus is non-zero. Ticks only do work after
 * toolStripButtonCommStart_Click has opened the port and set Global.PlotStart. The axis handlers
 * share the window fields Tmp_p_scale, Tmp_c_scale, CTime_min and CTime_max with the plotting
 * code.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace WindowsFormsAppMenu
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each click flips zoomon. When zoomon was true, the button swaps to the second icon and
        /// mouse cursors, selection zoom and an inner X scrollbar are switched on. An X interval of
        /// 0 hands grid spacing back to the chart. The old button image is disposed before each
        /// load, because Image.FromFile keeps the file open and holds GDI handles until disposal.
        /// </summary>
        private void buttonZoom_Click(object sender, EventArgs e)
        {
            if (zoomon == true)
            {
                if (buttonZoom.Image != null) buttonZoom.Image.Dispose();
                buttonZoom.Image = Image.FromFile(@"C:\US9256\圖檔\Zoom_2.jpg");
                zoomon = false;
                this.chart1.ChartAreas[0].CursorX.IsUserEnabled = true;
                this.chart1.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
                this.chart1.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
                this.chart1.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;
                this.chart1.ChartAreas[0].AxisX.ScrollBar.Size = 20;
                this.chart1.ChartAreas[0].AxisX.ScaleView.SmallScrollSize = double.NaN;
                this.chart1.ChartAreas[0].AxisX.ScaleView.SmallScrollMinSize = 2;
                this.chart1.ChartAreas[0].CursorY.IsUserEnabled = true;
                this.chart1.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;
                this.chart1.ChartAreas[0].AxisY.ScaleView.Zoomable = true;
                this.chart1.ChartAreas[0].AxisX.Interval = 0;
                this.chart1.ChartAreas[0].AxisX.MajorGrid.Interval = 0;
            }
            else
            {
                if (buttonZoom.Image != null) buttonZoom.Image.Dispose();
                buttonZoom.Image = Image.FromFile(@"C:\US9256\圖檔\Zoom_1.jpg");
                zoomon = true;


                // Turning zoom off disables selection and steps back out of any zoom. Each
                // ZoomReset() call returns the axis to its previous view, so the five calls per
                // axis undo up to five nested zooms.
                this.chart1.ChartAreas[0].CursorX.IsUserEnabled = false;
                this.chart1.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
                this.chart1.ChartAreas[0].AxisX.ScaleView.Zoomable = false;
                this.chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                this.chart1.ChartAreas[0].CursorY.IsUserEnabled = false;
                this.chart1.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
                this.chart1.ChartAreas[0].AxisY.ScaleView.Zoomable = false;
                this.chart1.ChartAreas[0].AxisY.ScrollBar.Enabled = false;
                this.chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset();
                this.chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                this.chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset();
                this.chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                this.chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset();
                this.chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                this.chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset();
                this.chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset();
                this.chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset();
                // Restores the fixed grid spacing that numericUpDownHourRange_ValueChanged sets,
                // so a window always holds 12 labelled intervals.
                this.chart1.ChartAreas[0].AxisX.Interval = Tmp_p_scale * 300 / Tmp_c_scale;
                this.chart1.ChartAreas[0].AxisX.MajorGrid.Interval = Tmp_p_scale * 300 / Tmp_c_scale;
            }
        }

        /// <summary>
        /// A Cancel leaves the label, the line and the stored colour unchanged. Otherwise the
        /// chosen colour goes to the label, to Series[0], and to slot 4 of Global.Rdbackcolor. The
        /// label colour is read again when the series are rebuilt at the start of a recording, so
        /// the choice survives that rebuild.
        /// </summary>
        private void labelPVColor_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.Cancel)
                return;
            labelPVColor.BackColor = colorDialog1.Color;
            chart1.Series[0].Color = labelPVColor.BackColor;
            Global.Rdbackcolor[4] = colorDialog1.Color;
        }

        /// <summary>
        /// Same as labelPVColor_Click, but for Series[2] ("Series3", the temperature set value) and
        /// colour slot 5.
        /// </summary>
        private void labelPVSetColor_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.Cancel)
                return;
            labelPVSetColor.BackColor = colorDialog1.Color;
            chart1.Series[2].Color = labelPVSetColor.BackColor;
            Global.Rdbackcolor[5] = colorDialog1.Color;
        }

        /// <summary>
        /// Same pattern for Series[1] ("Series2", the humidity reading on the secondary axis) and
        /// colour slot 6.
        /// </summary>
        private void labelHrmColor_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.Cancel)
                return;
            labelHrmColor.BackColor = colorDialog1.Color;
            chart1.Series[1].Color = labelHrmColor.BackColor;
            Global.Rdbackcolor[6] = colorDialog1.Color;
        }

        /// <summary>
        /// Same pattern for Series[3] ("Series4", the humidity set value) and colour slot 7.
        /// </summary>
        private void labelHrmSetColor_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.Cancel)
                return;
            labelHrmSetColor.BackColor = colorDialog1.Color;
            chart1.Series[3].Color = labelHrmSetColor.BackColor;
            Global.Rdbackcolor[7] = colorDialog1.Color;
        }
        /// <summary>
        /// Shows or hides the temperature reading line by name. A hidden series keeps its points,
        /// so checking the box again redraws the whole history.
        /// </summary>
        private void checkBoxTPV_Click(object sender, EventArgs e)
        {
            if (checkBoxTPV.Checked == true)
                this.chart1.Series["Series1"].Enabled = true;
            else
                this.chart1.Series["Series1"].Enabled = false;
        }
        /// <summary>
        /// Shows or hides "Series3", the temperature set-value line.
        /// </summary>
        private void checkBoxTSV_Click(object sender, EventArgs e)
        {
            if (checkBoxTSV.Checked == true)
                this.chart1.Series["Series3"].Enabled = true;
            else
                this.chart1.Series["Series3"].Enabled = false;
        }

        /// <summary>
        /// Shows or hides "Series2", the humidity reading on the secondary Y axis.
        /// </summary>
        private void checkBoxHrmPV_Click(object sender, EventArgs e)
        {
            if (checkBoxHrmPV.Checked == true)
                this.chart1.Series["Series2"].Enabled = true;
            else
                this.chart1.Series["Series2"].Enabled = false;
        }

        /// <summary>
        /// Shows or hides "Series4", the humidity set-value line on the secondary Y axis.
        /// </summary>
        private void checkBoxHrmSV_Click(object sender, EventArgs e)
        {
            if (checkBoxHrmSV.Checked == true)
                this.chart1.Series["Series4"].Enabled = true;
            else
                this.chart1.Series["Series4"].Enabled = false;
        }

        /// <summary>
        /// Keeps the primary Y range non-empty. If Max is not above Min, Min is pushed 10 below
        /// Max: with Max 50 and Min 60, Min becomes 40. That assignment raises this handler again,
        /// where the check now passes. Only then are both limits copied to AxisY.
        /// </summary>
        private void numericUpDownMin_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDownMax.Value <= numericUpDownMin.Value)
                numericUpDownMin.Value = numericUpDownMax.Value - 10;
            this.chart1.ChartAreas[0].AxisY.Minimum = (double)numericUpDownMin.Value;
            this.chart1.ChartAreas[0].AxisY.Maximum = (double)numericUpDownMax.Value;
        }

        /// <summary>
        /// Same rule as numericUpDownMin_ValueChanged, raised from the Max box. When the two cross,
        /// it is always Min that gets moved, never Max.
        /// </summary>
        private void numericUpDownMax_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDownMax.Value <= numericUpDownMin.Value)
                numericUpDownMin.Value = numericUpDownMax.Value - 10;
            this.chart1.ChartAreas[0].AxisY.Minimum = (double)numericUpDownMin.Value;
            this.chart1.ChartAreas[0].AxisY.Maximum = (double)numericUpDownMax.Value;
        }

        /// <summary>
        /// Same clamp for the secondary Y axis used by the humidity lines. numericUpDown1 is its
        /// minimum and numericUpDown2 its maximum.
        /// </summary>
        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDown2.Value <= numericUpDown1.Value)
                numericUpDown1.Value = numericUpDown2.Value - 10;
            this.chart1.ChartAreas[0].AxisY2.Minimum = (double)numericUpDown1.Value;
            this.chart1.ChartAreas[0].AxisY2.Maximum = (double)numericUpDown2.Value;
        }

        /// <summary>
        /// Raised from the minimum box of the secondary axis. It applies the identical clamp and
        /// copies both limits to AxisY2.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDown2.Value <= numericUpDown1.Value)
                numericUpDown1.Value = numericUpDown2.Value-10;
            this.chart1.ChartAreas[0].AxisY2.Minimum = (double)numericUpDown1.Value;
            this.chart1.ChartAreas[0].AxisY2.Maximum = (double)numericUpDown2.Value;
        }

        /// <summary>
        /// Rebuilds the X window from the hour range and the reading period, which is the value
        /// later turned into milliseconds for the worker's sleep. The X axis counts samples, so a
        /// window holds hours*3600/period points. For example, 2 hours at 10 s gives 720, so the
        /// axis spans 1..720 and the grid falls every 2*300/10 = 60 samples (10 minutes). The time
        /// window restarts at SourceData and ends one range later.
        /// </summary>
        private void numericUpDownHourRange_ValueChanged(object sender, EventArgs e)
        {
            Tmp_p_scale = (double)numericUpDownHourRange.Value; Tmp_c_scale = (double)numericUpDownRd_F.Value;
            double last_Tmp_scale = Tmp_p_scale * 3600 / Tmp_c_scale;  //最後幾個Index的正中間為橫坐標的終點
            this.chart1.ChartAreas[0].AxisX.Minimum = 1; this.chart1.ChartAreas[0].AxisX.Maximum = last_Tmp_scale;  //X軸顯示範圍設定
            CTime_min = SourceData; CTime_max = SourceData.AddSeconds(Tmp_p_scale * 60 * 60);//更新跳點時間
            this.chart1.ChartAreas[0].AxisX.Interval = Tmp_p_scale * 300 / Tmp_c_scale;
            this.chart1.ChartAreas[0].AxisX.MajorGrid.Interval = Tmp_p_scale * 300 / Tmp_c_scale;
        }
        
        /// <summary>
        /// Runs on a worker thread and only paces the UI. It asks for a ProgressChanged callback,
        /// which lands on the thread that called RunWorkerAsync, then sleeps one period.
        /// Global.Tmp_Scale is read on every pass, so a new period takes effect on the next tick.
        /// The loop leaves only when ReportProgress or Sleep throws.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            
            while (true)
            {
                try
                {
                    backgroundWorker1.ReportProgress(0);
                    System.Threading.Thread.Sleep(Global.Tmp_Scale);
                }
                catch(Exception) { return; }
            }
        }
        /// <summary>
        /// Runs once per worker tick. Times is taken first, because a new record file is named from
        /// it. Nothing happens until Global.PlotStart is set by opening the port, yet GC.Collect
        /// still runs on every tick.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            Times = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
            if (Global.PlotStart == true) 
            {
                if (Global.DeviceStatus == 0)
                {
                    // Recording is wanted when Global.Record_Enable or Global.enter is set. The
                    // inner check lets RecordOnOff > 0 keep a recording going.
                    if ((Global.Record_Enable == true)|| (Global.enter == true))  // 按下記錄鍵: 開始記錄
                    {
                        if ((RecordOnOff > 0) || (Global.Record_Enable == true))  // 記錄鍵檢查：可以進行記錄
                        {
                            textBoxDir.Enabled = false;
                            // Global.updateDir is the "next start makes a new file" flag. The stop
                            // path sets it, and this block clears it at once, so one file name and
                            // one series rebuild happen per recording. SaveAs marks that this file
                            // still has to be written at stop.
                            if (Global.updateDir == true)
                            {
                                Global.updateDir = false;
                                StorFNDir = Global.FileName_dir + "\\ US9256_" + Times + ".txt";
                                textBoxDir.Text = StorFNDir;
                                RecordIdx = 0;
                                SaveAs = true;
                                // All points are dropped and the four lines are created again with
                                // the current label colours and LineW. Series2 and Series4 go back
                                // onto the secondary Y axis.
                                chart1.Series.Clear();   // 清除所有點 先清後建新譜線
                                this.chart1.Series["Series1"] = new System.Windows.Forms.DataVisualization.Charting.Series
                                {
                                    Name = "Series1",
                                    ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine,
                                    BorderWidth = (int)LineW, // 改寬度
                                    ChartArea = "ChartArea1",
                                    Color = this.labelPVColor.BackColor,
                                    Legend = "Legend1",
                                };
                                this.chart1.Series["Series2"] = new System.Windows.Forms.DataVisualization.Charting.Series
                                {
                                    Name = "Series2",
                                    ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine,
                                    BorderWidth = (int)LineW,
                                    ChartArea = "ChartArea1",
                                    Color = this.labelHrmColor.BackColor,
                                    Legend = "Legend2",
                                    YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary,
                                };
                                this.chart1.Series["Series3"] = new System.Windows.Forms.DataVisualization.Charting.Series
                                {
                                    Name = "Series3",
                                    ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine,
                                    BorderWidth = (int)LineW,
                                    ChartArea = "ChartArea1",
                                    Color = this.labelPVSetColor.BackColor,
                                    Legend = "Legend3",
                                };
                                this.chart1.Series["Series4"] = new System.Windows.Forms.DataVisualization.Charting.Series
                                {
                                    Name = "Series4",
                                    ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine,
                                    BorderWidth = (int)LineW,
                                    ChartArea = "ChartArea1",
                                    Color = this.labelHrmSetColor.BackColor,
                                    Legend = "Legend4",
                                    YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary,
                                };

                                // 以“次”為單位(橫坐標)
                                this.chart1.ChartAreas[0].AxisX.Maximum = Tmp_p_scale * 3600 / Tmp_c_scale;        // 設定x軸顯示範圍
                                // The window starts again at sample 1, and Tmp_a (the count of
                                // plotted samples) returns to 0. The X-range group stays disabled
                                // while recording.
                                this.chart1.ChartAreas[0].AxisX.Minimum = 1;
                                groupBox3.Enabled = false;
                                Tmp_a = 0;
                            }
                            // While Global.UpdateData is false, each tick appends to the record
                            // through SaveToTxt and sets the button caption to "stop" in the
                            // chosen language (0 English, 1 Traditional, 2 Simplified Chinese).
                            if (Global.UpdateData == false)
                            {
                                SaveToTxt();    // 存TXT檔
                                Record_YesNo = true;
                                switch (Global.SetLanguage)
                                {
                                    case 0: buttonStop.Text = "Stop Record";  //记录
                                        break;
                                    case 1: buttonStop.Text = Strings.StrConv("停止記錄", VbStrConv.TraditionalChinese, 1028);  //记录
                                        break;
                                    case 2: buttonStop.Text = Strings.StrConv("停止記錄", VbStrConv.SimplifiedChinese, 2052);  //记录
                                        break;
                                }




                                // A sample is plotted only while datetime lies inside [CTime_min,
                                // CTime_max]. Each Y value is formatted "000.0", so 25.34 is
                                // stored as "025.3".
                                if (datetime <= CTime_max && datetime >= CTime_min)
                                {
                                    String Tmp = Global.TempPV[0].ToString("000.0");
                                    this.chart1.Series["Series1"].Points.AddXY(Global.Date_Time, Tmp);
                                    Tmp = Global.HrmPV[0].ToString("000.0");
                                    this.chart1.Series["Series2"].Points.AddXY(Global.Date_Time, Tmp);
                                    Tmp = Global.SetTempPV_t[0].ToString("000.0");
                                    this.chart1.Series["Series3"].Points.AddXY(Global.Date_Time, Tmp);
                                    Tmp = Global.SetHrmPV_t[0].ToString("000.0");
                                    this.chart1.Series["Series4"].Points.AddXY(Global.Date_Time, Tmp);

                                    // 更改圖表X軸顯示範圍
                                    Tmp_a++;
                                    // When the count reaches the right edge, the whole X range and
                                    // the time window move on by one window. For example, with 720
                                    // points per window, the 720th point shifts the axis from
                                    // 1..720 to 721..1440.
                                    if (Tmp_a >= this.chart1.ChartAreas[0].AxisX.Maximum)
                                    {
                                        this.chart1.ChartAreas[0].AxisX.Maximum += Tmp_p_scale * 3600 / Tmp_c_scale;
                                        this.chart1.ChartAreas[0].AxisX.Minimum += Tmp_p_scale * 3600 / Tmp_c_scale;
                                        CTime_min = CTime_max; CTime_max = CTime_max.AddSeconds(Tmp_p_scale * 3600);//更新跳點時間
                                    }
                                }
                                else
                                {
                                    // Outside the time window no point is added and Tmp_a stays
                                    // put. The window can still move on if the count already sits
                                    // at the right edge.
                                    if (Tmp_a >= this.chart1.ChartAreas[0].AxisX.Maximum)
                                    {
                                        this.chart1.ChartAreas[0].AxisX.Maximum += Tmp_p_scale * 3600 / Tmp_c_scale;
                                        this.chart1.ChartAreas[0].AxisX.Minimum += Tmp_p_scale * 3600 / Tmp_c_scale;
                                        CTime_min = CTime_max; CTime_max = CTime_max.AddSeconds(Tmp_p_scale * 3600);//更新跳點時間
                                    }
                                }
                            }
                        }
                        else   // 於 "停止記錄"，才會update reading and SD file name
                        {
                            // The stop path acts only on every third tick that reaches it, as
                            // counted in debonscount across calls. Then it unlocks the directory
                            // box and X-range group, arms a new file for the next start, and
                            // resets the caption.
                            debonscount++;
                            if (debonscount >= 3)
                            {
                                debonscount = 0;
                                textBoxDir.Enabled = true;
                                Global.updateDir = true;
                                Global.UpdateData = false;
                                groupBox3.Enabled = true;
                                Record_YesNo = false;
                                switch (Global.SetLanguage)
                                {
                                    case 0: buttonStop.Text = "Start Record";  //开始记录
                                        break;
                                    case 1: buttonStop.Text = Strings.StrConv("開始記錄", VbStrConv.TraditionalChinese, 1028);  //开始记录
                                        break;
                                    case 2: buttonStop.Text = Strings.StrConv("開始記錄", VbStrConv.SimplifiedChinese, 2052);  //开始记录
                                        break;
                                }

                                // If this recording made a file name, the accumulated
                                // StorageFileTxt is written to it once, and any earlier content of
                                // that file is replaced.
                                if (SaveAs == true)
                                {
                                    SaveAs = false;
                                    StreamWriter file = new StreamWriter(StorFNDir);
                                    file.WriteLine(StorageFileTxt);
                                    file.Close();
                                }
                            }
                        }
                    }
                    else
                    {// 於 "停止記錄"，才會update reading and SD file name
                        // Reached when neither Record_Enable nor enter is set. It does the same
                        // three-tick stop work as above.
                        debonscount ++;
                        if (debonscount >= 3)
                        {
                            debonscount = 0;
                            textBoxDir.Enabled = true;
                            Global.updateDir = true;
                            Global.UpdateData = false;
                            groupBox3.Enabled = true;
                            Record_YesNo = false;
                            switch (Global.SetLanguage)
                            {
                                case 0: buttonStop.Text = "Start Record";  //开始记录
                                    break;
                                case 1: buttonStop.Text = Strings.StrConv("開始記錄", VbStrConv.TraditionalChinese, 1028);  //开始记录
                                    break;
                                case 2: buttonStop.Text = Strings.StrConv("開始記錄", VbStrConv.SimplifiedChinese, 2052);  //开始记录
                                    break;
                            }

                            if (SaveAs == true)
                            {
                                SaveAs = false;
                                StreamWriter file = new StreamWriter(StorFNDir);
                                file.WriteLine(StorageFileTxt);
                                file.Close();
                            }
                        }
                    }
                }
                else
                {
                    // For a non-zero DeviceStatus, each channel below Global.MaltiNum is handled
                    // on its own. A recording channel gets its row counter advanced before
                    // SaveToTxt_Multi writes it.
                    idx_1 = 0;
                    while (idx_1 < Global.MaltiNum)
                    {
                        if (Global.MultiRecord[idx_1] == true)  // 按下記錄鍵 開始記錄
                        {
                            Global.RecdIdx[idx_1]++;  //每次count一行
                            SaveToTxt_Multi(Global.SetFileName[idx_1], Global.RecdIdx[idx_1], idx_1);
                        }
                        else  // 於 "停止記錄"，
                        {
                            // A stopped channel with SaveAsF still set has its buffered text
                            // written once to its own file, and then the flag is cleared.
                            if (Global.SaveAsF[idx_1] == true)
                            {
                                Global.SaveAsF[idx_1] = false;
                                StreamWriter file3 = new StreamWriter(Global.SetFileName[idx_1]);
                                file3.WriteLine(StorageFileTxt_M[idx_1]);
                                file3.Close();
                            }
                        }
                        idx_1++;
                    }
                }
            }
            GC.Collect();     //清除記憶體
        }

        /// <summary>
        /// Does everything numericUpDownHourRange_ValueChanged does, and also turns the period into
        /// milliseconds for the worker's sleep. For example, 2.5 gives 2500 ms.
        /// </summary>
        private void numericUpDownRd_F_ValueChanged(object sender, EventArgs e)
        {
            Tmp_p_scale = (double)numericUpDownHourRange.Value; Tmp_c_scale = (double)numericUpDownRd_F.Value;
            double last_Tmp_scale = Tmp_p_scale * 3600 / Tmp_c_scale;  //最後幾個Index的正中間為橫坐標的終點
            this.chart1.ChartAreas[0].AxisX.Minimum = 1; this.chart1.ChartAreas[0].AxisX.Maximum = last_Tmp_scale;  //X軸顯示範圍設定
            CTime_min = SourceData; CTime_max = SourceData.AddSeconds(Tmp_p_scale * 60 * 60);//更新跳點時間

            Tmp_f_scale = (int)(numericUpDownRd_F.Value * 1000);  // 防呆設定
            Global.Tmp_Scale = (int)(numericUpDownRd_F.Value * 1000);  // 防呆設定

            this.chart1.ChartAreas[0].AxisX.Interval = Tmp_p_scale * 300 / Tmp_c_scale;
            this.chart1.ChartAreas[0].AxisX.MajorGrid.Interval = Tmp_p_scale * 300 / Tmp_c_scale;

            // The (int) cast drops the fraction, so 2.5 is saved as 2. The file is rewritten with
            // that single value on every change.
            Global.RECNum = (int)numericUpDownRd_F.Value;
            StreamWriter file2 = new StreamWriter(@"C:\\US9256\\RECtext.txt");
            file2.WriteLine(Global.RECNum);
            file2.Close();
        }

        /// <summary>
        /// The check mark on ToolStripMenuItemCommStart holds the port state. Unchecked means the
        /// click opens the port, and checked means it closes it.
        /// </summary>
        private void toolStripButtonCommStart_Click(object sender, EventArgs e)// 開通訊Port
        {
            switch (ToolStripMenuItemCommStart.Checked)
            {
                case false:
                    toolStripButtonCommStart.Text = "通訊端口關閉";
                    this.Cursor = Cursors.WaitCursor;
                    ToolStripMenuItemCommStart.Checked = true;
                    textBoxOnOffStatus.Text = "Open";
                    toolStrip1.Enabled = true;
                    serialPort1.PortName = Global.comPort;
                    // Open throws if the port is missing or busy: the caption, check mark, status
                    // and cursor set above go back and the port stays closed.
                    try { serialPort1.Open(); }
                    catch (Exception ex)
                    {
                        toolStripButtonCommStart.Text = "通訊端口開啟";
                        ToolStripMenuItemCommStart.Checked = false;
                        textBoxOnOffStatus.Text = "Close";
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(Global.comPort + ": " + ex.Message);
                        return;
                    }
                    // Only one polling timer runs at a time: timer1 when DeviceStatus is 0,
                    // otherwise timer2.
                    if (Global.DeviceStatus == 0)
                    {
                        timer1.Enabled = true;
                        timer2.Enabled = false;
                    }
                    else
                    {
                        timer2.Enabled = true;
                        timer1.Enabled = false;
                    }
                    Global.PlotStart = true;

                    ToolStripMenuItemComm.Enabled = false;
                    ToolStripMenuItemLanguage.Enabled = false;
                    ToolStripMenuItemSign.Enabled = false;

                    // The worker is started only when it is not already running, so reopening the
                    // port never starts a second loop. Closing the port leaves the worker ticking,
                    // and its ticks do nothing while PlotStart is false.
                    if (!backgroundWorker1.IsBusy)
                    {
                        backgroundWorker1.WorkerReportsProgress = true;
                        backgroundWorker1.RunWorkerAsync();
                    }

                    // clear the table in subscroll
                    dataGridView1.Rows.Clear();
                    // The status grid is reset to 15 empty rows, and idx goes back to the first
                    // one.
                    dataGridView1.Rows.Add(15);
                    idx = 0;
                    break;
                // Closing undoes the open: the port, both timers and plotting all stop, and the
                // settings menus are unlocked again.
                case true:
                     toolStripButtonCommStart.Text = "通訊端口開啟";
                     ToolStripMenuItemCommStart.Checked = false;
                     textBoxOnOffStatus.Text = "Close";
                    toolStrip1.Enabled = false;
                    serialPort1.Close();
                    timer1.Enabled = false;
                    timer2.Enabled = false;
                    Global.PlotStart = false;
                    ToolStripMenuItemComm.Enabled = true;
                    ToolStripMenuItemLanguage.Enabled = true;
                    ToolStripMenuItemSign.Enabled = true;
                    // clear the table in subscroll
                    dataGridView1.Rows.Clear();
                    dataGridView1.Rows.Add(15);
                    // plot stop in the status
                    dataGridView1.Rows[idx].Cells[1].Value = "NG";
                    dataGridView1.Rows[idx].Cells[1].Style.BackColor = Color.Red;
                    break;
            }
        }

        /// <summary>
        /// Opens the history form only while the item is unchecked, and sets the check mark at the
        /// same time. Further clicks do nothing, so this item never opens a second copy.
        /// Global.historyForm is cleared before the form is shown.
        /// </summary>
        private void ToolStripMenuItemMemo_2_Click(object sender, EventArgs e)  // 事件導入
        {
            switch (ToolStripMenuItemMemo_2.Checked)
            {
                case false:
                    ToolStripMenuItemMemo_2.Checked = true;
                    Global.historyForm = false;
                    FormHistory frm = new FormHistory();
                    frm.Show();
                    break;
                case true:
                    break;
            }
        }
        /// <summary>
        /// Opens FormDIDO in the same way, guarded by this item's check mark, and clears
        /// Global.didoForm first.
        /// </summary>
        private void ToolStripMenuItemDIDO_Click(object sender, EventArgs e)
        {
            switch (ToolStripMenuItemDIDO.Checked)
            {
                case false:
                    ToolStripMenuItemDIDO.Checked = true;
                    Global.didoForm = false;
                    FormDIDO frm = new FormDIDO();
                    frm.Show();
                    break;
                case true:
                    break;
            }
        }

        /// <summary>
        /// Maps list positions 0, 1 and 2 to widths of 1, 3 and 5 pixels. Any other index keeps the
        /// previous LineW, which is still reapplied to all four lines. LineW is also used when the
        /// lines are rebuilt for a new recording.
        /// </summary>
        private void comboBoxLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBoxLine.SelectedIndex)
            {
                case 0: LineW = 1; break;
                case 1: LineW = 3; break;
                case 2: LineW = 5; break;
            }
            this.chart1.Series["Series1"].BorderWidth = (int)LineW;
            this.chart1.Series["Series2"].BorderWidth = (int)LineW;
            this.chart1.Series["Series3"].BorderWidth = (int)LineW;
            this.chart1.Series["Series4"].BorderWidth = (int)LineW;
        }

        /// <summary>
        /// Minimising hides the window from the taskbar and leaves the tray icon as the way back.
        /// </summary>
        private void Form1_SizeChanged(object sender, EventArgs e) //縮小表單隱藏
        {
            if (WindowState == FormWindowState.Minimized)
            {
                this.Hide();
                notifyIcon1.Visible = true;
            }
        }
        /// <summary>
        /// Restoring from the tray always maximises the window, whatever size it had before it was
        /// minimised.
        /// </summary>
        private void notifyIcon1_Click(object sender, EventArgs e)//顯示表單
        {
            this.Visible = true;
            WindowState = FormWindowState.Maximized;
            notifyIcon1.Visible = false;
        }

        /// <summary>
        /// Opens a new FormChartRecord on every click, with no guard, so several can be open at
        /// once.
        /// </summary>
        private void 歷史曲線ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormChartRecord fChart = new FormChartRecord();
            fChart.Show();
        }

        /// <summary>
        /// Shares Global.historyForm with ToolStripMenuItemMemo_2_Click but has its own check mark.
        /// Each of the two items can therefore open one FormHistory.
        /// </summary>
        private void 事件履歷ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            switch (事件履歷ToolStripMenuItem.Checked)
            {
                case false:
                    事件履歷ToolStripMenuItem.Checked = true;
                    Global.historyForm = false;
                    FormHistory frm = new FormHistory();
                    frm.Show();
                    break;
                case true:
                    break;
            }
        }
        /// <summary>
        /// Sends the selected program number to register 2403, then sends each segment of that
        /// program in turn. Every segment row of Global.Program_Data is copied into Global set
        /// fields before the sends. The 2 s sleeps block the UI thread, so 5 segments freeze the
        /// form for at least 12 s.
        /// </summary>
        public void button3_Click(object sender, EventArgs e)
        {
            // set program number
            SendToDevice_Input(Global.IDNum[0], 2403, Global.CommSetParamValue);
            System.Threading.Thread.Sleep(2000);

            for (byte SubProgramSeg = 0; SubProgramSeg < Global.CommSetParamValueSecond; SubProgramSeg++)
            {
                /*將溫度*10與濕度*10轉為短整數，寫入PLC暫存器*10*/
                double tmp0 = Convert.ToDouble(Global.Program_Data[Global.CommSetParamValue, SubProgramSeg, 0]);
                // Temperature and humidity go out as tenths in a short: "25.5" becomes 255. The
                // cast truncates toward zero rather than rounding.
                Global.TempSet = (short)(tmp0 * 10);
                double tmp1 = Convert.ToDouble(Global.Program_Data[Global.CommSetParamValue, SubProgramSeg, 1]);
                Global.HermSet = (short)(tmp1 * 10);
                Global.TestTimeHourSet = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, SubProgramSeg, 2]);

                Global.TestTimeMinuSet = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, SubProgramSeg, 3]);

                Global.TempStandBySet = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, SubProgramSeg, 4]);
                Global.HermStandBySet = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, SubProgramSeg, 5]);
                Global.TimeSignal_1Set = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, SubProgramSeg, 6]);
                Global.TimeSignal_2Set = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, SubProgramSeg, 7]);
                Global.TimeSignal_3Set = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, SubProgramSeg, 8]);
                // The fourth time signal is always sent as 0, whatever the program data holds.
                Global.TimeSignal_4Set = 0;

                /*  設定下個節段  */
                SendToDevice_MultiProgram_Input(Global.IDNum[0], 2620, 12);
                System.Threading.Thread.Sleep(2000);
                // 測試段
                SendToDevice_Multi_Input(Global.IDNum[0], 2740, 2, 1, SubProgramSeg);
            }
        }

        /// <summary>
        /// Standard form disposal: designer components are released only on an explicit Dispose,
        /// not from a finalizer. The base form then releases its own handles.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
