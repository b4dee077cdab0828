/*
 * Handles Modbus RTU traffic with the controllers on serialPort1 and logs their readings to text.
 * Three senders build function 0x10 (write multiple registers) frames from Global settings in the
 * shared TxdBuffer, call CRC16_Create with the frame length, copy the frame and its two CRC
 * entries into a byte array, write it, then wait 100 ms. SendCommand and SendCommand_1 request
 * registers with function 0x03 through SendToDevice, check the reply's length and CRC, unpack the
 * registers into PamaValue_ and mark the device's grid row OK or NG. On failure while Setbtn is
 * set, they close the port and reset the UI. TxdBuffer and ReceiveData are overwritten by each
 * call, so a frame or reply must be used before the next call starts. SaveToTxt and
 * SaveToTxt_Multi append tab-separated rows of present and set values to a text buffer and rewrite
 * the log file every 180 rows.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic;
using System.Drawing;
using System.IO;  //for save txt

 
 

namespace WindowsFormsAppMenu
{
    public partial class Form1 : Form
    {
        // 傳送日期時間格式設定
        public void SendToDevice_Time_Input(UInt16 Address, UInt16 DataAddr, Int16 Value)
        {
            // TxdBuffer holds UInt16 entries, so the frame is copied into this byte array for
            // Write; only the first 23 bytes are sent.
            byte[] c = new byte[36];
                
            // Frame layout: unit address, function 0x10, start register high and low, register
            // count high and low, byte count, then each register as high byte followed by low
            // byte.
            TxdBuffer[0] = Address;                        //RTU Address L
            TxdBuffer[1] = 0x10;                          //Multiple register housekeeping CMD
            TxdBuffer[2] = (UInt16)((DataAddr & 0xFF00) >> 8); //Dat ddress H
            TxdBuffer[3] = (UInt16)(DataAddr & 0xFF);       //Dat address L            
            // Value is the register count. The Int16 is promoted to int before masking, so for
            // Value 7 the two bytes are 0x00 and 0x07.
            TxdBuffer[4] = (UInt16)((Value & 0xFF00) >> 8);    //int高8位
            TxdBuffer[5] = (UInt16)(Value & 0xFF);            //Number of registers L            
            // The byte count is a single byte. The data below fills seven registers (indices 7 to
            // 20), so this count matches the data only when Value is 7, giving 14.
            TxdBuffer[6] = (UInt16)(Value * 2);                 //N*2 Bytes
            
            // Each Global time field is split into a high and a low byte; a value of 300 becomes
            // 0x01 and 0x2C.
            TxdBuffer[7] = (UInt16)((Global.TimeYear & 0xFF00) >> 8);            //Data YERA H
            TxdBuffer[8] = (UInt16)(Global.TimeYear & 0xFF);                     //Data YERA L
            TxdBuffer[9] = (UInt16)((Global.TimeMonth & 0xFF00) >> 8);           //Data MONTH H
            TxdBuffer[10] = (UInt16)(Global.TimeMonth & 0xFF);                   ////Data MONTH L
            TxdBuffer[11] = (UInt16)((Global.TimeDay & 0xFF00) >> 8);            //Data DAY H
            TxdBuffer[12] = (UInt16)(Global.TimeDay & 0xFF);                     //Data DAY L
            TxdBuffer[13] = (UInt16)((Global.TimeHour & 0xFF00) >> 8);           //Data HOUR H
            TxdBuffer[14] = (UInt16)(Global.TimeHour & 0xFF);                   //Data HOUR L
            TxdBuffer[15] = (UInt16)((Global.TimeMinu & 0xFF00) >> 8);          //Data MINUTE H
            TxdBuffer[16] = (UInt16)(Global.TimeMinu & 0xFF);                  //Data MINUTE L
            TxdBuffer[17] = (UInt16)((Global.TimeSec & 0xFF00) >> 8);          //Data SENCOND H
            TxdBuffer[18] = (UInt16)(Global.TimeSec & 0xFF);                   //Data SENCOND L
            // The seventh register of the block is the constant 1.
            TxdBuffer[19] = 0;                                                  //no Data H
            TxdBuffer[20] = 1;                                                    //no Data L
            //CRC Check //byte length + 1
            CRC16_Create(21);

            // Copies the 21 frame bytes plus entries 21 and 22, where the CRC goes. The byte cast
            // keeps only the low 8 bits of each UInt16.
            for (sbyte i = 0; i < 23; i++)    //21 bytes + 2 CRC bytes
                c[i] = (byte)TxdBuffer[i];

            // The reply is not awaited byte by byte; the code relies on the fixed 100 ms sleep
            // that follows.
            serialPort1.Write(c, 0, 23);//傳送位置
            //延遲100毫秒
            Thread.Sleep(100);

            // Clears the first ten entries so that bytes left from an earlier reply do not sit
            // where this reply's CRC is checked.
            for (byte i = 0; i < 10; i++)
                ReceiveData[i] = 0;//reset data

            // The reply is read 100 ms after the write with a fixed length of 8. Read returns
            // whatever has arrived by then, which may be fewer bytes, and the CRC result is never
            // acted on. Nothing is read when no reply came, as Read would wait for ever.
            if (serialPort1.BytesToRead > 0) serialPort1.Read(ReceiveData, 0, 8);
            // The argument 7 is the index of the last byte of the 8-byte reply; SendCommand treats
            // a return of 1 as a CRC match.
            if (Receive_CRCCheck(7) == 0)   //領收位置
            { }

        }

        // 傳送主程式設定
        public void SendToDevice_MultiProgram_Input(UInt16 Address, UInt16 DataAddr, Int16 Value)
        {
            // The frame here is 33 bytes, which fits in 36.
            byte[] c = new byte[36];
            //clear pending input
            if (serialPort1.BytesToRead > 0)
                serialPort1.Read(ReceiveData, 0, 45);  

            // The header layout is the same as in SendToDevice_Time_Input. The pending-input read
            // above takes at most 45 bytes; anything beyond that stays queued.
            TxdBuffer[0] = Address;                             //RTU Address L
            TxdBuffer[1] = 0x10;                               //Multiple register housekeeping CMD
            TxdBuffer[2] = (UInt16)((DataAddr & 0xFF00) >> 8);  //Dat ddress H
            TxdBuffer[3] = (UInt16)(DataAddr & 0xFF);           //Dat address L            
            TxdBuffer[4] = (UInt16)((Value & 0xFF00) >> 8);     //int高8位
            TxdBuffer[5] = (UInt16)(Value & 0xFF);              //Number of registers L            
            // The data fills twelve registers (indices 7 to 30), so the byte count matches only
            // when Value is 12, giving 24.
            TxdBuffer[6] = (UInt16)(Value * 2);                 //N*2 Bytes

            // Register order: TempSet, HermSet, test hours, test minutes, TempStandBySet,
            // HermStandBySet, two zero registers, then TimeSignal 1 to 4.
            TxdBuffer[7] = (UInt16)((Global.TempSet & 0xFF00) >> 8); //Data 1 
            TxdBuffer[8] = (UInt16)(Global.TempSet & 0xFF);
            TxdBuffer[9] = (UInt16)((Global.HermSet & 0xFF00) >> 8);
            TxdBuffer[10] = (UInt16)(Global.HermSet & 0xFF);
            TxdBuffer[11] = (UInt16)((Global.TestTimeHourSet & 0xFF00) >> 8);
            TxdBuffer[12] = (UInt16)(Global.TestTimeHourSet & 0xFF);
            TxdBuffer[13] = (UInt16)((Global.TestTimeMinuSet & 0xFF00) >> 8);
            TxdBuffer[14] = (UInt16)(Global.TestTimeMinuSet & 0xFF);
            TxdBuffer[15] = (UInt16)((Global.TempStandBySet & 0xFF00) >> 8);
            TxdBuffer[16] = (UInt16)(Global.TempStandBySet & 0xFF);
            TxdBuffer[17] = (UInt16)((Global.HermStandBySet & 0xFF00) >> 8);
            TxdBuffer[18] = (UInt16)(Global.HermStandBySet & 0xFF);
            // Registers 7 and 8 of the block are always sent as zero.
            TxdBuffer[19] = 0;
            TxdBuffer[20] = 0;
            TxdBuffer[21] = 0;
            TxdBuffer[22] = 0;
            TxdBuffer[23] = (UInt16)((Global.TimeSignal_1Set & 0xFF00) >> 8);
            TxdBuffer[24] = (UInt16)(Global.TimeSignal_1Set & 0xFF);
            TxdBuffer[25] = (UInt16)((Global.TimeSignal_2Set & 0xFF00) >> 8);
            TxdBuffer[26] = (UInt16)(Global.TimeSignal_2Set & 0xFF);
            TxdBuffer[27] = (UInt16)((Global.TimeSignal_3Set & 0xFF00) >> 8);
            TxdBuffer[28] = (UInt16)(Global.TimeSignal_3Set & 0xFF);
            TxdBuffer[29] = (UInt16)((Global.TimeSignal_4Set & 0xFF00) >> 8);
            TxdBuffer[30] = (UInt16)(Global.TimeSignal_4Set & 0xFF);
            //CRC Check //byte length + 1
            CRC16_Create(31);   

            // Copies the 31 frame bytes plus the CRC entries at indices 31 and 32.
            for (sbyte i = 0; i < 33; i++)    //31 bytes + 2 CRC bytes
                c[i] = (byte)TxdBuffer[i];

            serialPort1.Write(c, 0, 33);//傳送位置

            //delay 100ms
            Thread.Sleep(100);

            //read  response status
            for (byte i = 0; i < 10; i++)
                ReceiveData[i] = 0;//reset data
            // A 0x10 reply echoes the address, function, start register and count, then adds the
            // CRC, giving 8 bytes. Read may return fewer if the reply is still arriving.
            if (serialPort1.BytesToRead > 0) serialPort1.Read(ReceiveData, 0, 8);
            if (Receive_CRCCheck(7) == 0)   //領收位置
            { }

        }
        /// <summary>
        /// 傳送循環程式設定
        /// </summary>
        public void SendToDevice_MultiProgramCycle_Input(UInt16 Address, UInt16 DataAddr, Int16 Value)
        {
            // Only 41 of the 45 bytes are used.
            byte[] c = new byte[45];

            TxdBuffer[0] = Address;                        //RTU Address L
            TxdBuffer[1] = 0x10;                          //Multiple register housekeeping CMD
            TxdBuffer[2] = (UInt16)((DataAddr & 0xFF00) >> 8); //Dat ddress H
            TxdBuffer[3] = (UInt16)(DataAddr & 0xFF);       //Dat address L            
            TxdBuffer[4] = (UInt16)((Value & 0xFF00) >> 8);    //int高8位
            TxdBuffer[5] = (UInt16)(Value & 0xFF);            //Number of registers L            
            // The data fills sixteen registers, so Value 16 gives a byte count of 32.
            TxdBuffer[6] = (UInt16)(Value * 2);                 //N*2 Bytes
           
            // cycle_value[15] is sent first, then entries 0 to 14 in order, so register k of the
            // block (k ≥ 1) carries cycle_value[k-1].
            TxdBuffer[7] = (UInt16)((Global.cycle_value[15] & 0xFF00) >> 8); //Data 1
            TxdBuffer[8] = (UInt16)(Global.cycle_value[15] & 0xFF);
            TxdBuffer[9] = (UInt16)((Global.cycle_value[0] & 0xFF00) >> 8);
            TxdBuffer[10] = (UInt16)(Global.cycle_value[0] & 0xFF);
            TxdBuffer[11] = (UInt16)((Global.cycle_value[1] & 0xFF00) >> 8);
            TxdBuffer[12] = (UInt16)(Global.cycle_value[1] & 0xFF);
            TxdBuffer[13] = (UInt16)((Global.cycle_value[2] & 0xFF00) >> 8);
            TxdBuffer[14] = (UInt16)(Global.cycle_value[2] & 0xFF);
            TxdBuffer[15] = (UInt16)((Global.cycle_value[3] & 0xFF00) >> 8);
            TxdBuffer[16] = (UInt16)(Global.cycle_value[3] & 0xFF);
            TxdBuffer[17] = (UInt16)((Global.cycle_value[4] & 0xFF00) >> 8);
            TxdBuffer[18] = (UInt16)(Global.cycle_value[4] & 0xFF);
            TxdBuffer[19] = (UInt16)((Global.cycle_value[5] & 0xFF00) >> 8);
            TxdBuffer[20] = (UInt16)(Global.cycle_value[5] & 0xFF);
            TxdBuffer[21] = (UInt16)((Global.cycle_value[6] & 0xFF00) >> 8);
            TxdBuffer[22] = (UInt16)(Global.cycle_value[6] & 0xFF);
            TxdBuffer[23] = (UInt16)((Global.cycle_value[7] & 0xFF00) >> 8);
            TxdBuffer[24] = (UInt16)(Global.cycle_value[7] & 0xFF);
            TxdBuffer[25] = (UInt16)((Global.cycle_value[8] & 0xFF00) >> 8);
            TxdBuffer[26] = (UInt16)(Global.cycle_value[8] & 0xFF);
            TxdBuffer[27] = (UInt16)((Global.cycle_value[9] & 0xFF00) >> 8);
            TxdBuffer[28] = (UInt16)(Global.cycle_value[9] & 0xFF);
            TxdBuffer[29] = (UInt16)((Global.cycle_value[10] & 0xFF00) >> 8);
            TxdBuffer[30] = (UInt16)(Global.cycle_value[10] & 0xFF);
            TxdBuffer[31] = (UInt16)((Global.cycle_value[11] & 0xFF00) >> 8);
            TxdBuffer[32] = (UInt16)(Global.cycle_value[11] & 0xFF);
            TxdBuffer[33] = (UInt16)((Global.cycle_value[12] & 0xFF00) >> 8);
            TxdBuffer[34] = (UInt16)(Global.cycle_value[12] & 0xFF);
            TxdBuffer[35] = (UInt16)((Global.cycle_value[13] & 0xFF00) >> 8);
            TxdBuffer[36] = (UInt16)(Global.cycle_value[13] & 0xFF);
            TxdBuffer[37] = (UInt16)((Global.cycle_value[14] & 0xFF00) >> 8);
            TxdBuffer[38] = (UInt16)(Global.cycle_value[14] & 0xFF);
            //CRC Check //byte length + 1
            CRC16_Create(39);   

            // Copies the 39 frame bytes plus the CRC entries at indices 39 and 40.
            for (sbyte i = 0; i < 41; i++)    //39 bytes + 2 CRC bytes
                c[i] = (byte)TxdBuffer[i];

            // No reply is read here. Whatever the device sends back stays in the port's input
            // buffer until a later read takes it, such as the pending-input read in
            // SendToDevice_MultiProgram_Input.
            serialPort1.Write(c, 0, 41);//傳送位置

            //延遲100毫秒
            Thread.Sleep(100);
        }
        /// <summary>
        /// Reads `number` holding registers from Address on the unit in grid row idx and updates
        /// that row and the connection flags from the result.
        /// </summary>
        public void SendCommand(UInt16 Address, Int16 number)  //響應RTU命令數
        {

            Int16 rec_size;
            Int16 rev_should_size;
            Int16 crccheck;
            //reset data
            for (byte i = 0; i < 50; i++)
                ReceiveData[i] = 0;
            // The unit address comes from Global.IDNum at the current row idx, and 0x03 is the
            // read-holding-registers function.
            SendToDevice(Global.IDNum[idx], 0x03, Address, number);
            Thread.Sleep(100);
            // Whatever has arrived after 100 ms is treated as the whole reply.
            rec_size = (Int16)serialPort1.BytesToRead;
            // If more than 50 bytes arrive, Read goes past the end of ReceiveData and throws.
            // Nothing is read when no reply came: Mono's Read waits for a byte even for a count of 0.
            if (rec_size > 0) serialPort1.Read(ReceiveData, 0, rec_size);
            // Expected length: address, function and byte count (3), two bytes per register, then
            // 2 CRC bytes. For number 4 that is 13 bytes, and the CRC check ends at index 12.
            rev_should_size = (Int16)(5 + (number * 2));
           
            crccheck = (Int16)(rev_should_size - 1);
            // The reply passes only if the CRC matches and the length is exact; a short reply, or
            // one merged with leftover bytes, counts as a failure.
            if (Receive_CRCCheck(crccheck) == 1 && rec_size == rev_should_size)
            {
                Check_con_OK = true;
                
                // Register i is big-endian at 3+2i and 4+2i, so i=1 reads bytes 5 and 6. Bytes
                // 0x12 and 0x34 give 4660; a high byte of 0x80 or more gives a negative Int16.
                for (byte i = 0; i < number; i++)
                    PamaValue_[i] = (Int16)((ReceiveData[3 + (i * 2)] << 8) +
                                                     ReceiveData[4 + (i * 2)]);
                dataGridView1.Rows[idx].Cells[1].Value = "OK";
                Global.CommOnOff = true;
                dataGridView1.Rows[idx].Cells[1].Style.BackColor = Color.LightGreen;
                Setbtn = false;

                // groupBox2 is shown only while DeviceStatus is 0.
                if (Global.DeviceStatus == 0)
                {
                    groupBox2.Visible = true;
                }
                else
                {
                    groupBox2.Visible = false;
                }

            }
            else
            {
                // Every failure marks the row NG. The port is shut down only when Setbtn is set,
                // and Setbtn is cleared either way.
                Check_con_OK = false;
                dataGridView1.Rows[idx].Cells[1].Value = "NG";
                dataGridView1.Rows[idx].Cells[1].Style.BackColor = Color.Red;
                this.Cursor = Cursors.Default;
                Global.CommOnOff = false;

                if (Setbtn == true)
                {
                    Setbtn = false; 

                    // SetLanguage 0, 1 and 2 choose English, Traditional Chinese (locale 1028) or
                    // Simplified Chinese (locale 2052) for the caption; any other value leaves the
                    // caption unchanged.
                    switch (Global.SetLanguage)
                    {
                        case 0:
                            this.buttonOnOff.Text = "Communication Start";
                            break;
                        case 1:
                            this.buttonOnOff.Text = Microsoft.VisualBasic.Strings.StrConv("通訊端口開啟", VbStrConv.TraditionalChinese, 1028);
                            break;
                        case 2:
                            this.buttonOnOff.Text = Microsoft.VisualBasic.Strings.StrConv("通訊端口開啟", VbStrConv.SimplifiedChinese, 2052);
                            break;
                    }

                    buttonOnOff.BackColor = Color.GreenYellow;
                    ToolStripMenuItemCommStart.Checked = false;

                    textBoxOnOffStatus.Text = "Close";
                    toolStrip1.Enabled = false;
                    // Closing the port and disabling both timers stops polling until communication
                    // is started again.
                    serialPort1.Close();
                    timer1.Enabled = false;
                    timer2.Enabled = false;
                    Global.PlotStart = false;
                    dataGridView1.Rows[idx].Cells[1].Value = "NG";
                    dataGridView1.Rows[idx].Cells[1].Style.BackColor = Color.Red;
                    ToolStripMenuItemLanguage.Enabled = true;
                    ToolStripMenuItemSign.Enabled = true;

                    // The grid is rebuilt as 15 empty rows, which drops the NG marks set just
                    // above.
                    dataGridView1.Rows.Clear();
                    dataGridView1.Rows.Add(15);
                    ToolStripMenuItemComm.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Does the same as SendCommand, but for the unit and grid row at idx_3. It also unpacks
        /// the registers before setting Check_con_OK rather than after.
        /// </summary>
        public void SendCommand_1(UInt16 Address, Int16 number)  //響應RTU命令數
        {
            Int16 recv_size;
            Int16 rev_should_size;
            Int16 crccheck;
            for (byte i = 0; i < 50; i++)
                ReceiveData[i] = 0;
            SendToDevice(Global.IDNum[idx_3], 0x03, Address, number);
            Thread.Sleep(100);
            recv_size = (Int16)serialPort1.BytesToRead;
            if (recv_size > 0) serialPort1.Read(ReceiveData, 0, recv_size);
            rev_should_size = (Int16)(5 + (number * 2));
            crccheck = (Int16)(rev_should_size - 1);

            // The CRC and exact length must both pass, as in SendCommand.
            if (Receive_CRCCheck(crccheck) == 1 && recv_size == rev_should_size)
            {
                for (byte i = 0; i < number; i++)
                    PamaValue_[i] = (Int16)((ReceiveData[3 + (i * 2)] << 8) +
                                                     ReceiveData[4 + (i * 2)]);

                Check_con_OK = true;
                dataGridView1.Rows[idx_3].Cells[1].Value = "OK";
                Global.CommOnOff = true;
                dataGridView1.Rows[idx_3].Cells[1].Style.BackColor = Color.LightGreen;
                Setbtn = false;

                if (Global.DeviceStatus == 0)
                {
                    groupBox2.Visible = true;
                }
                else
                {
                    groupBox2.Visible = false;
                }
            }
            else
            {
                Check_con_OK = false;
                dataGridView1.Rows[idx_3].Cells[1].Value = "NG";
                dataGridView1.Rows[idx_3].Cells[1].Style.BackColor = Color.Red;
                this.Cursor = Cursors.Default;
                Global.CommOnOff = false;
                // Shuts the port down and resets the UI exactly as SendCommand does.
                if (Setbtn == true)
                {
                    Setbtn = false;
  
                    switch (Global.SetLanguage)
                    {
                        case 0:
                            this.buttonOnOff.Text = "Communication Start";
                            break;
                        case 1:
                            this.buttonOnOff.Text = Microsoft.VisualBasic.Strings.StrConv("通訊端口開啟", VbStrConv.TraditionalChinese, 1028);
                            break;
                        case 2:
                            this.buttonOnOff.Text = Microsoft.VisualBasic.Strings.StrConv("通訊端口開啟", VbStrConv.SimplifiedChinese, 2052);
                            break;
                    }

                    buttonOnOff.BackColor = Color.GreenYellow;
                    ToolStripMenuItemCommStart.Checked = false;

                    textBoxOnOffStatus.Text = "Close";
                    toolStrip1.Enabled = false;
                    serialPort1.Close();
                    timer1.Enabled = false;
                    timer2.Enabled = false;
                    Global.PlotStart = false;
                    dataGridView1.Rows[idx_3].Cells[1].Value = "NG";
                    dataGridView1.Rows[idx_3].Cells[1].Style.BackColor = Color.Red;
                    ToolStripMenuItemLanguage.Enabled = true;
                    ToolStripMenuItemSign.Enabled = true;

                    dataGridView1.Rows.Clear();
                    dataGridView1.Rows.Add(15);
                    ToolStripMenuItemComm.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Adds one record per call, numbered by RecordIdx. The first record starts a new log and
        /// time base; later records extend them.
        /// </summary>
        public void SaveToTxt()
        {
            // The chart's X axis is reset to DateTime values on every call.
            chart1.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.NotSet;
            chart1.Series[0].XValueType = ChartValueType.DateTime;
            // RecordIdx counts records since it was last reset; a value of 1 after this increment
            // starts a new log.
            RecordIdx++;
            string CurTime, CurTitle;
            int DataTime;

            if (RecordIdx == 1)
            {
                // The chart window runs from now to now plus Tmp_p_scale hours; a scale of 2 gives
                // 7200 seconds.
                datetime = DateTime.Now;
                SourceData = datetime;
                CTime_min = SourceData;
                CTime_max = SourceData.AddSeconds(Tmp_p_scale * 3600);
            }
            else
            {
                // Timestamps advance by the record interval in numericUpDownRd_F rather than by
                // reading the clock. With an interval of 5, record 3 is stamped at the start time
                // plus 10 s.
                DataTime = (int)numericUpDownRd_F.Value;
                datetime = datetime.AddSeconds(DataTime);
            }

            // Date_Time holds the time and date on two lines; Date_ and Time_ hold them separately
            // for the row.
            Global.Date_Time = datetime.ToString("HH:mm:ss\nyyyy-MM-dd");
            Global.Date_ = datetime.ToString("yyyy-MM-dd");
            Global.Time_ = datetime.ToString("HH:mm:ss");
            CurTitle = "Date\tTime\tT.PV\tT.SV\tH.PV\tH.SV\t";
            CurTime =
                    Global.Date_ + "\t" +
                    Global.Time_ + "\t" +
                    Global.TempPV[idx].ToString() + "\t" +
                    Global.SetTempPV_t[idx].ToString() + "\t" +
                    Global.HrmPV[idx].ToString() + "\t" +
                    Global.SetHrmPV_t[idx].ToString();
            // The header is written only on the first record, which also discards any earlier
            // buffer.
            if (RecordIdx == 1)
            {
                StorageFileTxt = "";
                StorageFileTxt += CurTitle;
            }

            StorageFileTxt += "\r\n" + CurTime;

            // Writes when the remainder is 178, that is at records 178, 358, 538 and so on. Each
            // write replaces the file at StorFNDir with the whole buffer from record 1, so rows
            // after the last write are not on disk until the next one.
            double aa = RecordIdx % 180;
            if (aa == 178)
            {   //new file
                StreamWriter tsw = new StreamWriter(StorFNDir);
                tsw.WriteLine(StorageFileTxt);
                tsw.Close();
            }
        }

        /// <summary>
        /// SaveToTxt for device idx in multi mode: its own time base, text buffer and file.
        /// </summary>
        public void SaveToTxt_Multi(string file, UInt64 line, int idx)
        {
            // The parameter idx hides the form's idx field, so every lookup here uses the device
            // passed in. Its time base starts at `line` 1 and then steps by the record interval.
            if (line == 1)
                datetime_1[idx] = DateTime.Now;
            else
                datetime_1[idx] = datetime_1[idx].AddSeconds((int)numericUpDownRd_F.Value);

            // The row has the same columns as in SaveToTxt, but uses this device's own timestamp.
            string CurTime =
                    datetime_1[idx].ToString("yyyy-MM-dd") + "\t" +
                    datetime_1[idx].ToString("HH:mm:ss") + "\t" +
                    Global.TempPV[idx].ToString() + "\t" +
                    Global.SetTempPV_t[idx].ToString() + "\t" +
                    Global.HrmPV[idx].ToString() + "\t" +
                    Global.SetHrmPV_t[idx].ToString();
            // Assigning the header replaces any earlier buffer for this device.
            if (line == 1)
                StorageFileTxt_M[idx] = "Date\tTime\tT.PV\tT.SV\tH.PV\tH.SV\t";

            StorageFileTxt_M[idx] += "\r\n" + CurTime;

            if (line % 180 == 178)
            {
                StreamWriter tsw = new StreamWriter(file);
                tsw.WriteLine(StorageFileTxt_M[idx]);
                tsw.Close();
            }
        }
    }
}
