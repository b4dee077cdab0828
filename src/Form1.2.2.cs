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
        /// Toggles chart zoom. A true zoomon means zoom is off, so this branch enables it and
        /// clears the flag.
        /// </summary>
        private void buttonZoom_Click(object sender, EventArgs e)
        {
            if (zoomon == true)
            {
                buttonZoom.Image = Image.FromFile(@"C:\US9256\圖檔\Zoom_2.jpg");
                zoomon = false;
                // Enables drag selection so the user can zoom into a region.
                this.chart1.ChartAreas[0].CursorX.IsUserEnabled = true;
                this.chart1.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
                this.chart1.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
                this.chart1.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;
                this.chart1.ChartAreas[0].AxisX.ScrollBar.Size = 20;
                // NaN lets the chart choose the scroll step, bounded below by 2 points.
                this.chart1.ChartAreas[0].AxisX.ScaleView.SmallScrollSize = double.NaN;
                this.chart1.ChartAreas[0].AxisX.ScaleView.SmallScrollMinSize = 2;
                this.chart1.ChartAreas[0].CursorY.IsUserEnabled = true;
                this.chart1.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;
                this.chart1.ChartAreas[0].AxisY.ScaleView.Zoomable = true;
                // Interval 0 lets the chart choose spacing while zoomed.
                this.chart1.ChartAreas[0].AxisX.Interval = 0;
                this.chart1.ChartAreas[0].AxisX.MajorGrid.Interval = 0;
            }
            else
            {
                // Exits zoom: disables selection, unwinds all zoom levels, and restores fixed grid
                // spacing.
                buttonZoom.Image = Image.FromFile(@"C:\US9256\圖檔\Zoom_1.jpg");
                zoomon = true;


                this.chart1.ChartAreas[0].CursorX.IsUserEnabled = false;
                this.chart1.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
                this.chart1.ChartAreas[0].AxisX.ScaleView.Zoomable = false;
                // Each ZoomReset removes one saved zoom level, so the repeated calls unwind
                // several nested zooms.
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
                // X is in samples. Hours*300/seconds-per-sample gives a line every 5 minutes,
                // which is 12 divisions per span. For example, 1 h at 1 s gives 300.
                this.chart1.ChartAreas[0].AxisX.Interval = Tmp_p_scale * 300 / Tmp_c_scale;
                this.chart1.ChartAreas[0].AxisX.MajorGrid.Interval = Tmp_p_scale * 300 / Tmp_c_scale;
            }
        }

        /// <summary>
        /// Series 0 is temperature PV. Its colour is also kept in Global.Rdbackcolor slot 4.
        /// </summary>
        private void labelPVColor_Click(object sender, EventArgs e)
        {
            // Cancel leaves the colour unchanged.
            if (colorDialog1.ShowDialog() == DialogResult.Cancel)
                return;
            labelPVColor.BackColor = colorDialog1.Color;
            chart1.Series[0].Color = labelPVColor.BackColor;
            Global.Rdbackcolor[4] = colorDialog1.Color;
        }

        /// <summary>
        /// Series 2 is the temperature set value, colour slot 5.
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
        /// Series 1 is humidity PV, colour slot 6.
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
        /// Series 3 is the humidity set value, colour slot 7.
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
        /// Hides or shows the temperature PV curve without dropping its points.
        /// </summary>
        private void checkBoxTPV_Click(object sender, EventArgs e)
        {
            if (checkBoxTPV.Checked == true)
                this.chart1.Series["Series1"].Enabled = true;
            else
                this.chart1.Series["Series1"].Enabled = false;
        }
        /// <summary>
        /// Hides or shows the temperature set-value curve.
        /// </summary>
        private void checkBoxTSV_Click(object sender, EventArgs e)
        {
            if (checkBoxTSV.Checked == true)
                this.chart1.Series["Series3"].Enabled = true;
            else
                this.chart1.Series["Series3"].Enabled = false;
        }

        /// <summary>
        /// Hides or shows the humidity PV curve.
        /// </summary>
        private void checkBoxHrmPV_Click(object sender, EventArgs e)
        {
            if (checkBoxHrmPV.Checked == true)
                this.chart1.Series["Series2"].Enabled = true;
            else
                this.chart1.Series["Series2"].Enabled = false;
        }

        /// <summary>
        /// Hides or shows the humidity set-value curve.
        /// </summary>
        private void checkBoxHrmSV_Click(object sender, EventArgs e)
        {
            if (checkBoxHrmSV.Checked == true)
                this.chart1.Series["Series4"].Enabled = true;
            else
                this.chart1.Series["Series4"].Enabled = false;
        }

        /// <summary>
        /// Keeps the primary Y minimum under the maximum by moving it to max-10. The change
        /// re-enters this handler once, and that pass finds the range valid.
        /// </summary>
        private void numericUpDownMin_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDownMax.Value <= numericUpDownMin.Value)
                numericUpDownMin.Value = numericUpDownMax.Value - 10;
            this.chart1.ChartAreas[0].AxisY.Minimum = (double)numericUpDownMin.Value;
            this.chart1.ChartAreas[0].AxisY.Maximum = (double)numericUpDownMax.Value;
        }

        /// <summary>
        /// Same correction, triggered from the maximum spinner.
        /// </summary>
        private void numericUpDownMax_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDownMax.Value <= numericUpDownMin.Value)
                numericUpDownMin.Value = numericUpDownMax.Value - 10;
            this.chart1.ChartAreas[0].AxisY.Minimum = (double)numericUpDownMin.Value;
            this.chart1.ChartAreas[0].AxisY.Maximum = (double)numericUpDownMax.Value;
        }

        /// <summary>
        /// Secondary Y axis for humidity. numericUpDown1 is its minimum, numericUpDown2 its
        /// maximum, and the minimum is forced 10 below when they cross.
        /// </summary>
        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDown2.Value <= numericUpDown1.Value)
                numericUpDown1.Value = numericUpDown2.Value - 10;
            this.chart1.ChartAreas[0].AxisY2.Minimum = (double)numericUpDown1.Value;
            this.chart1.ChartAreas[0].AxisY2.Maximum = (double)numericUpDown2.Value;
        }

        /// <summary>
        /// Mirror of the numericUpDown2 handler.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDown2.Value <= numericUpDown1.Value)
                numericUpDown1.Value = numericUpDown2.Value-10;
            this.chart1.ChartAreas[0].AxisY2.Minimum = (double)numericUpDown1.Value;
            this.chart1.ChartAreas[0].AxisY2.Maximum = (double)numericUpDown2.Value;
        }

        /// <summary>
        /// Span = hours*3600/seconds-per-sample points. For example, 1 h at 2 s gives 1800.
        /// </summary>
        private void numericUpDownHourRange_ValueChanged(object sender, EventArgs e)
        {
            Tmp_p_scale = (double)numericUpDownHourRange.Value; Tmp_c_scale = (double)numericUpDownRd_F.Value;
            double last_Tmp_scale = Tmp_p_scale * 3600 / Tmp_c_scale;  //最後幾個Index的正中間為橫坐標的終點
            this.chart1.ChartAreas[0].AxisX.Minimum = 1; this.chart1.ChartAreas[0].AxisX.Maximum = last_Tmp_scale;  //X軸顯示範圍設定
            // The plotting window restarts at SourceData and lasts the chosen number of hours.
            CTime_min = SourceData; CTime_max = SourceData.AddSeconds(Tmp_p_scale * 60 * 60);//更新跳點時間
            this.chart1.ChartAreas[0].AxisX.Interval = Tmp_p_scale * 300 / Tmp_c_scale;
            this.chart1.ChartAreas[0].AxisX.MajorGrid.Interval = Tmp_p_scale * 300 / Tmp_c_scale;
        }
        
        /// <summary>
        /// Posts one progress report per sample period. The work itself runs in ProgressChanged on
        /// the UI thread.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            
            while (true)
            {
                try
                {
                    // An exception, such as reporting after the worker has ended, ends the loop
                    // permanently.
                    backgroundWorker1.ReportProgress(0);
                    // The sleep is in milliseconds, taken from the sample-period spinner.
                    System.Threading.Thread.Sleep(Global.Tmp_Scale);
                }
                catch(Exception) { return; }
            }
        }
        /// <summary>
        /// Per-tick handler. DeviceStatus 0 means single-device record and plot. Otherwise each
        /// enabled multi-device file is appended.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Uses '-' and '_' instead of ':' because the timestamp goes into a file name.
            Times = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
            if (Global.PlotStart == true) 
            {
                if (Global.DeviceStatus == 0)
                {
                    if ((Global.Record_Enable == true)|| (Global.enter == true))  // 按下記錄鍵: 開始記錄
                    {
                        // Either flag allows recording. If neither does, the debounced stop path
                        // runs.
                        if ((RecordOnOff > 0) || (Global.Record_Enable == true))  // 記錄鍵檢查：可以進行記錄
                        {
                            textBoxDir.Enabled = false;
                            // The first tick of a recording creates the file name and resets the
                            // chart. Only the stop path sets updateDir back to true.
                            if (Global.updateDir == true)
                            {
                                Global.updateDir = false;
                                StorFNDir = Global.FileName_dir + "\\ US9256_" + Times + ".txt";
                                textBoxDir.Text = StorFNDir;
                                RecordIdx = 0;
                                SaveAs = true;
                                // Series are rebuilt from scratch. The names Series1 to Series4
                                // must stay as the other handlers look them up by name.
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
                                // Humidity curves use the secondary Y axis.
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
                                // Tmp_a restarts at 0 and counts plotted points toward the axis
                                // maximum.
                                this.chart1.ChartAreas[0].AxisX.Minimum = 1;
                                // groupBox3 stays disabled until recording stops.
                                groupBox3.Enabled = false;
                                Tmp_a = 0;
                            }
                            if (Global.UpdateData == false)
                            {
                                // One line is appended to the recording every tick.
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




                                // Only readings inside the current time window are plotted, as
                                // "000.0" strings against Global.Date_Time.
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
                                    // At the right edge, the view and the time window both jump
                                    // forward by one full span.
                                    if (Tmp_a >= this.chart1.ChartAreas[0].AxisX.Maximum)
                                    {
                                        this.chart1.ChartAreas[0].AxisX.Maximum += Tmp_p_scale * 3600 / Tmp_c_scale;
                                        this.chart1.ChartAreas[0].AxisX.Minimum += Tmp_p_scale * 3600 / Tmp_c_scale;
                                        CTime_min = CTime_max; CTime_max = CTime_max.AddSeconds(Tmp_p_scale * 3600);//更新跳點時間
                                    }
                                }
                                else
                                {
                                    // Even without a new point, the view shifts once the counter
                                    // has reached the edge.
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
                            // Three consecutive non-recording ticks are needed before the stop
                            // takes effect.
                            debonscount++;
                            if (debonscount >= 3)
                            {
                                debonscount = 0;
                                textBoxDir.Enabled = true;
                                // Arms a fresh file name and chart reset for the next recording.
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

                                // The buffer is written once per recording. The StreamWriter
                                // replaces any existing file.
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
                        // Same three-tick debounce, for when no record flag is set.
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

                            // Single final write of the recording, overwriting StorFNDir.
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
                    // Multi-device mode keeps a separate flag, counter, file name and buffer per
                    // index.
                    idx_1 = 0;
                    while (idx_1 < Global.MaltiNum)
                    {
                        if (Global.MultiRecord[idx_1] == true)  // 按下記錄鍵 開始記錄
                        {
                            // Pre-increment means line numbers start at 1.
                            Global.RecdIdx[idx_1]++;  //每次count一行
                            SaveToTxt_Multi(Global.SetFileName[idx_1], Global.RecdIdx[idx_1], idx_1);
                        }
                        else  // 於 "停止記錄"，
                        {
                            // SaveAsF limits the final write to once after that device stops.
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
            // Forces a garbage collection once per sample period.
            GC.Collect();     //清除記憶體
        }

        /// <summary>
        /// Sample period in seconds. It sets the axis span, the worker delay and the persisted
        /// record value.
        /// </summary>
        private void numericUpDownRd_F_ValueChanged(object sender, EventArgs e)
        {
            Tmp_p_scale = (double)numericUpDownHourRange.Value; Tmp_c_scale = (double)numericUpDownRd_F.Value;
            double last_Tmp_scale = Tmp_p_scale * 3600 / Tmp_c_scale;  //最後幾個Index的正中間為橫坐標的終點
            this.chart1.ChartAreas[0].AxisX.Minimum = 1; this.chart1.ChartAreas[0].AxisX.Maximum = last_Tmp_scale;  //X軸顯示範圍設定
            CTime_min = SourceData; CTime_max = SourceData.AddSeconds(Tmp_p_scale * 60 * 60);//更新跳點時間

            // Converted to milliseconds for the worker delay. For example, 2.5 s gives 2500.
            Tmp_f_scale = (int)(numericUpDownRd_F.Value * 1000);  // 防呆設定
            Global.Tmp_Scale = (int)(numericUpDownRd_F.Value * 1000);  // 防呆設定

            this.chart1.ChartAreas[0].AxisX.Interval = Tmp_p_scale * 300 / Tmp_c_scale;
            this.chart1.ChartAreas[0].AxisX.MajorGrid.Interval = Tmp_p_scale * 300 / Tmp_c_scale;

            // The integer cast drops fractions, so 2.5 s is saved as 2.
            Global.RECNum = (int)numericUpDownRd_F.Value;
            // Overwrites the stored period each time the spinner changes.
            StreamWriter file2 = new StreamWriter(@"C:\\US9256\\RECtext.txt");
            file2.WriteLine(Global.RECNum);
            file2.Close();
        }

        /// <summary>
        /// Toggles the serial port. The menu item's checked state records whether it is open.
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
                    // Open throws on a missing or busy port. The UI has already switched to the
                    // open state by then.
                    serialPort1.Open();
                    // timer1 serves single-device mode and timer2 multi-device mode. Only one runs
                    // at a time.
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

                    // Port, language and sign menus are locked while the port is open.
                    ToolStripMenuItemComm.Enabled = false;
                    ToolStripMenuItemLanguage.Enabled = false;
                    ToolStripMenuItemSign.Enabled = false;

                    // RunWorkerAsync throws if the worker is busy, so a running worker is kept.
                    if (!backgroundWorker1.IsBusy)
                    {
                        backgroundWorker1.WorkerReportsProgress = true;
                        backgroundWorker1.RunWorkerAsync();
                    }

                    // clear the table in subscroll
                    dataGridView1.Rows.Clear();
                    // The status grid is reset to 15 rows and idx to the first row.
                    dataGridView1.Rows.Add(15);
                    idx = 0;
                    break;
                case true:
                     toolStripButtonCommStart.Text = "通訊端口開啟";
                     ToolStripMenuItemCommStart.Checked = false;
                     textBoxOnOffStatus.Text = "Close";
                    toolStrip1.Enabled = false;
                    serialPort1.Close();
                    timer1.Enabled = false;
                    timer2.Enabled = false;
                    Global.PlotStart = false;
                    // plot stop in the status
                    dataGridView1.Rows[idx].Cells[1].Value = "NG";
                    dataGridView1.Rows[idx].Cells[1].Style.BackColor = Color.Red;
                    ToolStripMenuItemComm.Enabled = true;
                    ToolStripMenuItemLanguage.Enabled = true;
                    ToolStripMenuItemSign.Enabled = true;
                    // clear the table in subscroll
                    dataGridView1.Rows.Clear();
                    dataGridView1.Rows.Add(15);
                    break;
            }
        }

        /// <summary>
        /// Single-instance history form. The checked mark blocks reopening until it is cleared.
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
        /// Single-instance DIDO form, same rule.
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
        /// Index 0, 1, 2 give widths 1, 3, 5. LineW is reused when the series are rebuilt.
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
        /// Minimizing hides the window to the tray.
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
        /// Restores from the tray maximized.
        /// </summary>
        private void notifyIcon1_Click(object sender, EventArgs e)//顯示表單
        {
            this.Visible = true;
            WindowState = FormWindowState.Maximized;
            notifyIcon1.Visible = false;
        }

        private void 歷史曲線ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormChartRecord fChart = new FormChartRecord();
            fChart.Show();
        }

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
        /// Uploads the selected program and its segments. The sleeps block the UI thread for about
        /// 2+2n seconds for n segments.
        /// </summary>
        public void button3_Click(object sender, EventArgs e)
        {
            // set program number
            SendToDevice_Input(Global.IDNum[0], 2403, Global.CommSetParamValue);
            System.Threading.Thread.Sleep(2000);


            // 測試段
            for (byte j = 0; j < Global.CommSetParamValueSecond; j++)
            {
            /*將溫度*10與濕度*10轉為短整數，寫入PLC暫存器*10*/
           double tmp0 = Convert.ToDouble(Global.Program_Data[Global.CommSetParamValue, j, 0]);
           // Sent as tenths in a short. The cast truncates: 30.25 becomes 302.
           Global.TempSet = (short)(tmp0 * 10);
           double tmp1 = Convert.ToDouble(Global.Program_Data[Global.CommSetParamValue, j, 1]);
           Global.HermSet = (short)(tmp1 * 10);
           // Remaining columns are hours, minutes, two standby values and three time signals.
           Global.TestTimeHourSet = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, j, 2]);

           Global.TestTimeMinuSet = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, j, 3]);

           Global.TempStandBySet = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, j, 4]);
           Global.HermStandBySet = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, j, 5]);
           Global.TimeSignal_1Set = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, j, 6]);
           Global.TimeSignal_2Set = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, j, 7]);
           Global.TimeSignal_3Set = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, j, 8]);
           // The fourth time signal is always 0.
           Global.TimeSignal_4Set = 0;

           /*  設定下個節段  */
           SendToDevice_MultiProgram_Input(Global.IDNum[0], 2620, 12);
           // The pause separates the segment write from the segment-index write that follows.
           System.Threading.Thread.Sleep(2000);     
           SendToDevice_Multi_Input(Global.IDNum[0], 2740, 2, 1, j);
            }

        }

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
