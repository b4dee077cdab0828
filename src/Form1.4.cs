/*
 * Drives the serial link to one or several controllers from the main form. A toggle button opens
 * the port and checks that the first device answers a fixed probe with a 7-byte reply. It then
 * starts timer1 for one device or timer2 for several, depending on Global.DeviceStatus. Each
 * timer1 tick serves one-shot requests that are left in Global flags: it reads parameter blocks
 * into Global fields or writes program, segment and cycle data, then polls present and set values
 * into the labels. timer2 polls the same readings for each device with a nonzero ID and opens the
 * multi-device window once after connecting. Every read is followed at once by copying PamaValue_
 * into Global fields.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using Microsoft.Office.Interop.Outlook;
using System.Data.SqlClient;
using System.Drawing;
using Microsoft.VisualBasic;

namespace WindowsFormsAppMenu
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Runs only while Global.PlotStart is true and the first device ID is nonzero, and every
        /// request here goes to Global.IDNum[0]. Within one tick the blocks run in a fixed order:
        /// the five read requests first, then the write requests, then the polling reads. The
        /// Thread.Sleep calls block this handler, so a long download holds it until the tick
        /// returns.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Resets idx so that ProgramWatch, which addresses Global.IDNum[idx], talks to the
            // same first device as the rest of this handler.
            idx = 0;
            if (Global.PlotStart == true)
            {
                if (Global.IDNum[0] != 0)
                {
                    // 確認是否需要單一機種參數
                    if (Global.SetSinglePage == 1)
                    {
                        // One-shot handshake: a value of 1 asks for the read. Changing it to 2
                        // afterwards keeps the block from repeating on later ticks until something
                        // sets it back to 1. The next four blocks follow the same pattern.
                        SingleWatch();
                        Global.SetSinglePage = 2;
                    }
                    if (Global.setProgram == 1) //用目前數字檢查那一組要下
                    {
                        ProgramWatch();
                        Global.setProgram = 2;
                    }
                    if (Global.setTimeSignal == 1)  //用目前數字檢查那一組要下
                    {
                        // The single value at 2400 is read and kept in Global.PamaValue_2400
                        // before the 40 signal values are read.
                        SendCommand(2400, 1);
                        Global.PamaValue_2400 = PamaValue_[0];
                        TimeSignalWatch();
                        Global.setTimeSignal = 2;
                    }
                    if (Global.setPartCycle == 1)  //用目前數字檢查那一組要下
                    {
                        PartCycleWatch();
                        Global.setPartCycle = 2;
                    }
                    if (Global.setReadSetup == 1) //用目前數字檢查那一組要下
                    {
                        CurrentTimeWatch();
                        Global.setReadSetup = 2;
                    }

                    if (Global.CommSetTimeEnable == true)
                    {
                        // Each boolean request is cleared before its writes go out. If a send
                        // throws, the request is therefore not run again on the next tick.
                        Global.CommSetTimeEnable = false;
                        // Only the start address 5106 and the count 7 are passed; this call gets
                        // no values from here.
                        SendToDevice_Time_Input(Global.IDNum[0], 5106, 7);
                        Thread.Sleep(100);
                    }

                    if (Global.CommSetSingleEnable == true)
                    {
                        Global.CommSetSingleEnable = false;
                        // CommSetParamAddr, CommSetParamValue and CommSetParamValueSecond are
                        // shared by several requests with different meanings. Here they are an
                        // address and a value; in the full download, the value is a program count;
                        // in the copy and delete requests, they are a pair of values.
                        SendToDevice_Input(Global.IDNum[0], Global.CommSetParamAddr, Global.CommSetParamValue);
                        if (Global.CommSetParamAddr == 2400)        //更改目前系統控制參數，一併下一組程式資料
                        {
                            // After a write to 2400, the value at 2422 is read back into
                            // Global.PamaValue_2422. ProgramWatch uses that same field as its
                            // segment count.
                            SendCommand(2422, 1);
                            Global.PamaValue_2422 = PamaValue_[0];
                        }
                        if (Global.EEPWr == true)
                        {
                            Global.EEPWr = false;
                            // The value 1 goes to address 100 only when EEPWr is also set, and
                            // clearing EEPWr limits that to once per request.
                            SendToDevice_Input(Global.IDNum[0], 100, 1);
                            Thread.Sleep(100);
                        }
                    }

                    if (Global.CommSetParamEnable == true)
                    {
                        Global.CommSetParamEnable = false;
                        // The call passes a count of 2, along with CommSetParamValue and
                        // CommSetParamValueSecond, for the address in CommSetParamAddr.
                        SendToDevice_Multi_Input(Global.IDNum[0], Global.CommSetParamAddr, 2, Global.CommSetParamValue, Global.CommSetParamValueSecond);
                    }

                    if (Global.CommSetProgramEnable == true)
                    {
                        Global.CommSetProgramEnable = false;
                        // Three writes in order: the value to 2400, the 12-value block at 2620,
                        // then the pair 1 and CommSetParamValueSecond at 2740. Unlike the full
                        // download below, this block sets none of the Global segment fields before
                        // the 2620 call.
                        SendToDevice_Input(Global.IDNum[0], 2400, Global.CommSetParamValue);        //設定控制參數
                        SendToDevice_MultiProgram_Input(Global.IDNum[0], 2620, 12);                 //設定這情程式
                        SendToDevice_Multi_Input(Global.IDNum[0], 2740, 2, 1, Global.CommSetParamValueSecond);      //更新段數
                    }

                    if (Global.CommSetProgramEnable_1 == true)  //一次下整組程式
                    {
                        Global.CommSetProgramEnable_1 = false;
                        // Downloads CommSetParamValue programs in one pass. For each program i, it
                        // writes i to 2403 and 2400, then sends one 2620 block and one 2740 update
                        // for each of Global.SegmNum[i] segments, and finally the program's 16
                        // cycle values. With CommSetParamValue = 2 and SegmNum = {3, 1}, that
                        // makes 4 segment writes and 2 cycle writes.
                        for (byte i = 0; i < Global.CommSetParamValue; i++)
                        {
                            SendToDevice_Input(Global.IDNum[0], 2403, i);  //設定下程式編號
                            SendToDevice_Input(Global.IDNum[0], 2400, i);  //設定控制參數
                            for (byte j = 0; j < Global.SegmNum[i]; j++)
                            {
                                // The first two fields are scaled by 10 and truncated to short, so
                                // a stored 25.5 becomes 255 and -10.55 becomes -105. Fields 2 to 8
                                // are converted to Int16 without scaling.
                                double temp = Convert.ToDouble(Global.Program_Data[i, j, 0]);
                                Global.TempSet = (short)(temp * 10);//SV 溫度設定值
                                double herm = Convert.ToDouble(Global.Program_Data[i, j, 1]);
                                Global.HermSet = (short)(herm * 10);//SV 濕度設定值
                                Global.TestTimeHourSet = Convert.ToInt16(Global.Program_Data[i, j, 2]);//測試時間設定-時
                                Global.TestTimeMinuSet = Convert.ToInt16(Global.Program_Data[i, j, 3]);//測試時間設定-分
                                Global.TempStandBySet = Convert.ToInt16(Global.Program_Data[i, j, 4]);//待機溫度設定值
                                Global.HermStandBySet = Convert.ToInt16(Global.Program_Data[i, j, 5]);//待機濕度設定值
                                Global.TimeSignal_1Set = Convert.ToInt16(Global.Program_Data[i, j, 6]);//段START訊號1
                                Global.TimeSignal_2Set = Convert.ToInt16(Global.Program_Data[i, j, 7]);//段START訊號2
                                Global.TimeSignal_3Set = Convert.ToInt16(Global.Program_Data[i, j, 8]);//段START訊號3
                                // The fourth time signal is always sent as 0 in this loop;
                                // Program_Data fields after index 8 are not read.
                                Global.TimeSignal_4Set = 0;//沒有時間訊號
                                SendToDevice_MultiProgram_Input(Global.IDNum[0], 2620, 12);        //設定這情程式
                                // The pair 1 and j goes to 2740, so segment numbers start at 0 for
                                // each program.
                                SendToDevice_Multi_Input(Global.IDNum[0], 2740, 2, 1, j);          //更新段數
                            }
                            // Maps the 16 cycle lists into cycle_value. In group g, list g1 goes
                            // to slot 3(g−1)+1, g2 to 3(g−1)+2 and g3 to 3(g−1), and allcycle goes
                            // to slot 15. For group 4: cycle41→10, cycle42→11, cycle43→9.
                            // PartCycleWatch reads the same 16 registers from 2500 back in
                            // register order.
                            Global.cycle_value[15] = Convert.ToInt16(Global.allcycle[i]);
                            Global.cycle_value[1] = Convert.ToInt16(Global.cycle11[i]);
                            Global.cycle_value[2] = Convert.ToInt16(Global.cycle12[i]);
                            Global.cycle_value[0] = Convert.ToInt16(Global.cycle13[i]);
                            Global.cycle_value[4] = Convert.ToInt16(Global.cycle21[i]);
                            Global.cycle_value[5] = Convert.ToInt16(Global.cycle22[i]);
                            Global.cycle_value[3] = Convert.ToInt16(Global.cycle23[i]);
                            Global.cycle_value[7] = Convert.ToInt16(Global.cycle31[i]);
                            Global.cycle_value[8] = Convert.ToInt16(Global.cycle32[i]);
                            Global.cycle_value[6] = Convert.ToInt16(Global.cycle33[i]);
                            Global.cycle_value[10] = Convert.ToInt16(Global.cycle41[i]);
                            Global.cycle_value[11] = Convert.ToInt16(Global.cycle42[i]);
                            Global.cycle_value[9] = Convert.ToInt16(Global.cycle43[i]);
                            Global.cycle_value[13] = Convert.ToInt16(Global.cycle51[i]);
                            Global.cycle_value[14] = Convert.ToInt16(Global.cycle52[i]);
                            Global.cycle_value[12] = Convert.ToInt16(Global.cycle53[i]);
                            SendToDevice_MultiProgramCycle_Input(Global.IDNum[0], 2500, 16);    //設定這組循環設定
                        }
                    }
                    if (Global.CommReadProgramEnable == true)
                    {
                        Global.CommReadProgramEnable = false;
                        // Selects the program at 2400 and the segment at 2740 first, then reads 12
                        // values starting at CommSetParamAddr. In this block, the 2740 write comes
                        // before the 2620 call, the reverse of the write requests above.
                        SendToDevice_Input(Global.IDNum[0], 2400, Global.CommSetParamValue);        //設定控制參數
                        SendToDevice_Multi_Input(Global.IDNum[0], 2740, 2, 1, Global.CommSetParamValueSecond);
                        SendToDevice_MultiProgram_Input(Global.IDNum[0], Global.CommSetParamAddr, 12);                 //讀取這情程式
                    }

                    if (Global.CommSetProgramCopyTo == true)
                    {
                        Global.CommSetProgramCopyTo = false;
                        // Both values go to 2401 in one two-value write.
                        SendToDevice_Multi_Input(Global.IDNum[0], 2401, 2, Global.CommSetParamValue, Global.CommSetParamValueSecond);
                    }

                    if (Global.DeleteSeg == true)
                    {
                        Global.DeleteSeg = false;
                        // Two values go to 2605, then a 1 goes to 2607, both within the same tick
                        // and in that order.
                        SendToDevice_Multi_Input(Global.IDNum[0], 2605, 2, Global.CommSetParamValue, Global.CommSetParamValueSecond);
                        SendToDevice_Input(Global.IDNum[0], 2607, 1);
                    }

                    // Row 0 of the grid shows the ID in use; the connect branch rebuilds the grid
                    // with 15 rows.
                    dataGridView1.Rows[0].Cells[0].Value = Global.IDNum[0].ToString();

                    // Clears the wait cursor that the connect branch sets, on the first tick that
                    // gets this far.
                    this.Cursor = Cursors.Default;

                    // 讀取溫度目前值
                    SendCommand(5321, 3);
                    // The code takes Check_con_OK as the result of the SendCommand just before it.
                    // Raw values are in hundredths: a raw 2534 becomes 25.34 and shows as "25.3"
                    // with format F1. Items 0 and 2 of the three-value read are used; item 1 is
                    // not.
                    if (Check_con_OK == true)
                    {
                        TempFG = 0;
                        float tempp = PamaValue_[0]; tempp = tempp / 100; Global.TempPV[0] = tempp; labelPVColor.Text = Global.TempPV[0].ToString("F1");
                        float hrmpp = PamaValue_[2]; hrmpp = hrmpp / 100; Global.HrmPV[0] = hrmpp; labelHrmColor.Text = Global.HrmPV[0].ToString("F1");           //濕度目前值
                    }
                    else
                    {
                        // Failed reads are counted. The last good values stay on screen through
                        // four failed ticks, and on the fifth failure in a row they change to -220
                        // and 0. Pinning the counter at 5 stops it growing while the link stays
                        // down, and one good read resets it to 0.
                        TempFG++;
                        if (TempFG > 4)
                        {
                            TempFG = 5;
                            Global.TempPV[0] = -220;
                            Global.HrmPV[0] = 0;
                            labelPVColor.Text = Global.TempPV[0].ToString("F1");
                            labelHrmColor.Text = Global.HrmPV[0].ToString("F1");
                        }
                    }
                    // Five values from 5505, all in hundredths. Items 0 and 1 feed SetTempPV_t,
                    // SetHrmPV_t and the set labels; items 3 and 4 feed SetTempPV and SetHrmPV;
                    // item 2 is not used.
                    SendCommand(5505, 5);
                    if (Check_con_OK == true)
                    {
                        HumiFG = 0;
                        float tempset = PamaValue_[0]; tempset = tempset / 100; Global.SetTempPV_t[0] = tempset; //工程設定值
                        float hrmset = PamaValue_[1]; hrmset = hrmset / 100; Global.SetHrmPV_t[0] = hrmset;                  //工程設定值

                        float backtemp = PamaValue_[3]; backtemp = backtemp / 100; Global.SetTempPV[0] = backtemp; //不工程設定值
                        float backhrm = PamaValue_[4]; backhrm = backhrm / 100; Global.SetHrmPV[0] = backhrm;                  //不工程設定值
                        labelPVSetColor.Text = Global.SetTempPV_t[0].ToString("F1");
                        labelHrmSetColor.Text = Global.SetHrmPV_t[0].ToString("F1");
                    }
                    else
                    {
                        // Uses the same five-failure rule as TempFG but on its own counter, so one
                        // read can keep failing while the other succeeds.
                        HumiFG++;
                        if (HumiFG > 4)
                        {
                            HumiFG = 5;
                            Global.SetTempPV_t[0] = -220;
                            Global.SetHrmPV_t[0] = 0;
                            Global.SetTempPV[0] = -220;
                            Global.SetHrmPV[0] = 0;
                            labelPVSetColor.Text = Global.SetTempPV_t[0].ToString("F1");
                            labelHrmSetColor.Text = Global.SetHrmPV_t[0].ToString("F1");
                        }
                    }
                    //手冊上 OFF 狀態下目前值溫度、濕度值都是 0，設定值濕度也是
                    if (Global.TempPV[0] <= 0 || Global.SetTempPV_t[0] <= 0 || Global.TempPV[0] >= 100 || Global.SetTempPV_t[0] >= 100)
                    {
                        // The humidity present value and set value are forced to 0 whenever the
                        // temperature reading or its set value is at or below 0 or at or above
                        // 100, which includes the -220 failure value. SetHrmPV is not cleared
                        // here, while timer2 clears it too.
                        Global.HrmPV[0] = 0;  //濕度目前值
                        Global.SetHrmPV_t[0] = 0;   //工程設定值
                    }
                    // Four values from 5408; only items 0 and 2 are kept, and they are stored
                    // unscaled. On failure, the previous values stay, and no failure counter is
                    // kept.
                    SendCommand(5408, 4);
                    if (Check_con_OK == true)
                    {
                        Global.TempPVPercent[0] = PamaValue_[0]; //溫度PERCENT
                        Global.HrmPVPercent[0] = PamaValue_[2];  //濕度PERCENT
                    }

                    if (timfg == true)
                    {
                        // The timer3 interval changes to 2000 ms once, on the first tick after
                        // timfg is raised.
                        timer3.Interval = 2000;
                        timfg = false;
                    }

                    if (Global.turnaround == true)  //如果要循環轉，就是循環結束下一個循環
                    {
                        Global.turnaround = false;
                        // Sends the 16 cycle values of program CommSetParamValue, with the same
                        // slot mapping as in the full download.
                        Global.cycle_value[15] = Convert.ToInt16(Global.allcycle[Global.CommSetParamValue]);
                        Global.cycle_value[1] = Convert.ToInt16(Global.cycle11[Global.CommSetParamValue]);
                        Global.cycle_value[2] = Convert.ToInt16(Global.cycle12[Global.CommSetParamValue]);
                        Global.cycle_value[0] = Convert.ToInt16(Global.cycle13[Global.CommSetParamValue]);
                        Global.cycle_value[4] = Convert.ToInt16(Global.cycle21[Global.CommSetParamValue]);
                        Global.cycle_value[5] = Convert.ToInt16(Global.cycle22[Global.CommSetParamValue]);
                        Global.cycle_value[3] = Convert.ToInt16(Global.cycle23[Global.CommSetParamValue]);
                        Global.cycle_value[7] = Convert.ToInt16(Global.cycle31[Global.CommSetParamValue]);
                        Global.cycle_value[8] = Convert.ToInt16(Global.cycle32[Global.CommSetParamValue]);
                        Global.cycle_value[6] = Convert.ToInt16(Global.cycle33[Global.CommSetParamValue]);
                        Global.cycle_value[10] = Convert.ToInt16(Global.cycle41[Global.CommSetParamValue]);
                        Global.cycle_value[11] = Convert.ToInt16(Global.cycle42[Global.CommSetParamValue]);
                        Global.cycle_value[9] = Convert.ToInt16(Global.cycle43[Global.CommSetParamValue]);
                        Global.cycle_value[13] = Convert.ToInt16(Global.cycle51[Global.CommSetParamValue]);
                        Global.cycle_value[14] = Convert.ToInt16(Global.cycle52[Global.CommSetParamValue]);
                        Global.cycle_value[12] = Convert.ToInt16(Global.cycle53[Global.CommSetParamValue]);
                        SendToDevice_MultiProgramCycle_Input(Global.IDNum[0], 2500, 16);
                    }
                    if (Global.CommSetProgramEnable_2 == true)
                    {
                        // Two-stage request driven by the form field turnaround, which is separate
                        // from Global.turnaround above. While turnaround is false, only the cycle
                        // values are sent, turnaround becomes true and the flag stays cleared. The
                        // segment data goes out only when the flag is raised again on a later
                        // tick.
                        Global.CommSetProgramEnable_2 = false;  //因為ske倒數會先跑，所以先跑宣告，而非ske歸零才跑
                        if (turnaround == true)
                        {
                            SendToDevice_Input(Global.IDNum[0], 2403, Global.CommSetParamValue);  //設定下程式編號
                            // Each 2 s sleep blocks this handler between device writes. With
                            // CommSetParamValueSecond = 5, the tick takes about 2 + 5×2 = 12 s.
                            Thread.Sleep(2000);
                            // Segments use the same Program_Data fields and scaling as the full
                            // download, but the count comes from CommSetParamValueSecond instead
                            // of Global.SegmNum.
                            for (byte j = 0; j < Global.CommSetParamValueSecond; j++)
                            {
                                double temp = Convert.ToDouble(Global.Program_Data[Global.CommSetParamValue, j, 0]);
                                Global.TempSet = (short)(temp * 10);//SV 溫度設定值
                                double herm = Convert.ToDouble(Global.Program_Data[Global.CommSetParamValue, j, 1]);
                                Global.HermSet = (short)(herm * 10);//SV 濕度設定值
                                Global.TestTimeHourSet = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, j, 2]);//測試時間設定-時
                                Global.TestTimeMinuSet = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, j, 3]);//測試時間設定-分
                                Global.TempStandBySet = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, j, 4]);//待機溫度設定值
                                Global.HermStandBySet = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, j, 5]);//待機濕度設定值
                                Global.TimeSignal_1Set = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, j, 6]);//段START訊號1
                                Global.TimeSignal_2Set = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, j, 7]);//段START訊號2
                                Global.TimeSignal_3Set = Convert.ToInt16(Global.Program_Data[Global.CommSetParamValue, j, 8]);//段START訊號3
                                Global.TimeSignal_4Set = 0;//沒有時間訊號
                                SendToDevice_MultiProgram_Input(Global.IDNum[0], 2620, 12);        //設定這情程式
                                Thread.Sleep(2000);
                                SendToDevice_Multi_Input(Global.IDNum[0], 2740, 2, 1, j);          //更新段數
                            }
                        }
                        else
                        {
                            Global.cycle_value[15] = Convert.ToInt16(Global.allcycle[Global.CommSetParamValue]);
                            Global.cycle_value[1] = Convert.ToInt16(Global.cycle11[Global.CommSetParamValue]);
                            Global.cycle_value[2] = Convert.ToInt16(Global.cycle12[Global.CommSetParamValue]);
                            Global.cycle_value[0] = Convert.ToInt16(Global.cycle13[Global.CommSetParamValue]);
                            Global.cycle_value[4] = Convert.ToInt16(Global.cycle21[Global.CommSetParamValue]);
                            Global.cycle_value[5] = Convert.ToInt16(Global.cycle22[Global.CommSetParamValue]);
                            Global.cycle_value[3] = Convert.ToInt16(Global.cycle23[Global.CommSetParamValue]);
                            Global.cycle_value[7] = Convert.ToInt16(Global.cycle31[Global.CommSetParamValue]);
                            Global.cycle_value[8] = Convert.ToInt16(Global.cycle32[Global.CommSetParamValue]);
                            Global.cycle_value[6] = Convert.ToInt16(Global.cycle33[Global.CommSetParamValue]);
                            Global.cycle_value[10] = Convert.ToInt16(Global.cycle41[Global.CommSetParamValue]);
                            Global.cycle_value[11] = Convert.ToInt16(Global.cycle42[Global.CommSetParamValue]);
                            Global.cycle_value[9] = Convert.ToInt16(Global.cycle43[Global.CommSetParamValue]);
                            Global.cycle_value[13] = Convert.ToInt16(Global.cycle51[Global.CommSetParamValue]);
                            Global.cycle_value[14] = Convert.ToInt16(Global.cycle52[Global.CommSetParamValue]);
                            Global.cycle_value[12] = Convert.ToInt16(Global.cycle53[Global.CommSetParamValue]);
                            SendToDevice_MultiProgramCycle_Input(Global.IDNum[0], 2500, 16);    //設定這組循環設定

                            turnaround = true;
                            Global.CommSetProgramEnable_2 = false;  //先做循環一，再做循環二
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Multi-device poll: loops idx_3 from 0 up to Global.MaltiNum − 1 and skips entries whose
        /// ID is 0. Unlike timer1, it uses SendCommand_1, updates no value labels and serves none
        /// of the write requests.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // idx_3 is reset on each tick and indexes every per-device array below. Its range must
            // therefore fit TempFG_M, HumiFG_M, the Global arrays and the grid rows.
            idx_3 = 0;
            if (Global.PlotStart == true)
            {
                while (idx_3 < Global.MaltiNum)
                {
                    if (Global.IDNum[idx_3] != 0)
                    {
                        {
                            SendCommand_1(5321, 3);
                            if (Check_con_OK == true)
                            {
                                // Per-device failure counter: after five failed reads in a row,
                                // the device's values become -220 and 0. Unlike TempFG in timer1,
                                // this counter is not pinned at 5.
                                TempFG_M[idx_3] = 0;
                                float tempp = PamaValue_[0]; tempp = tempp / 100; Global.TempPV[idx_3] = tempp;  //溫度目前值
                                float hrmpp = PamaValue_[2]; hrmpp = hrmpp / 100; Global.HrmPV[idx_3] = hrmpp;
                            }
                            else
                            {
                                TempFG_M[idx_3]++;
                                if (TempFG_M[idx_3] > 4)
                                {
                                    Global.TempPV[idx_3] = -220;
                                    Global.HrmPV[idx_3] = 0;
                                }
                            }
                        }
                        {
                            // Same five-value layout as timer1: items 0 and 1 are the first pair
                            // of set values, and items 3 and 4 the second pair, all in hundredths.
                            SendCommand_1(5505, 5);
                            if (Check_con_OK == true)
                            {
                                HumiFG_M[idx_3] = 0;
                                float tempset = PamaValue_[0]; tempset = tempset / 100; Global.SetTempPV_t[idx_3] = tempset; //工程設定值
                                float hrmset = PamaValue_[1]; hrmset = hrmset / 100; Global.SetHrmPV_t[idx_3] = hrmset;           //工程設定值

                                float backset = PamaValue_[3]; backset = backset / 100; Global.SetTempPV[idx_3] = backset; //不工程設定值
                                float backhrm = PamaValue_[4]; backhrm = backhrm / 100; Global.SetHrmPV[idx_3] = backhrm;           //不工程設定值
                            }
                            else
                            {
                                HumiFG_M[idx_3]++;
                                if (HumiFG_M[idx_3] > 4)
                                {
                                    Global.SetTempPV_t[idx_3] = -220;
                                    Global.SetTempPV[idx_3] = -220;
                                    Global.SetHrmPV_t[idx_3] = 0;
                                    Global.SetHrmPV[idx_3] = 0;
                                }
                            }
                        }
                        //手冊上 OFF 狀態下目前值溫度、濕度值都是 0，設定值濕度也是
                        if ((Global.TempPV[idx_3] <= 0) || (Global.SetTempPV_t[idx_3] <= 0) || (Global.TempPV[idx_3] >= 100) || (Global.SetTempPV_t[idx_3] >= 100))
                        {
                            // Here all three humidity values are zeroed whenever the temperature
                            // reading or its set value falls outside the open range 0 to 100.
                            Global.HrmPV[idx_3] = 0;    //濕度目前值
                            Global.SetHrmPV_t[idx_3] = 0;   //工程設定值
                            Global.SetHrmPV[idx_3] = 0;   //不工程設定值
                        }

                        dataGridView1.Rows[idx_3].Cells[0].Value = Global.IDNum[idx_3].ToString();
                        // The grid's column-1 text drives CommREC: "NG" marks the device as not
                        // receiving, and any other text marks it as receiving.
                        if (dataGridView1.Rows[idx_3].Cells[1].Value.ToString() == "NG")
                        {
                            Global.CommREC[idx_3] = false;
                        }
                        else
                        {
                            Global.CommREC[idx_3] = true;
                        }

                        // buttonOnOff_Click raises Popout_Display after a successful connect. The
                        // multi-device window therefore opens once, on the first polled device,
                        // and clearing the flag at once keeps later passes from opening another.
                        if (Global.Popout_Display == true)
                        {
                            Global.Popout_Display = false;
                            FormMultiple frm = new FormMultiple();
                            frm.Show();
                            debonscount = 0;
                            toolStripButton2.Enabled = false;
                            Global.MultiForm = false;

                            this.Cursor = Cursors.Default;
                        }
                    }
                    // The increment sits outside the ID check, so zero IDs are skipped without
                    // ending the loop.
                    idx_3++;
                }
            }
        }

        /// <summary>
        /// Toggles the link. ToolStripMenuItemCommStart.Checked records its state: unchecked means
        /// this click is a start attempt, checked means it is a stop.
        /// </summary>
        private void buttonOnOff_Click(object sender, EventArgs e)
        {
            if (Global.StartInput == true)
            {
                // The sign-in window is shown without waiting for it to close, so the rest of this
                // handler runs with the current PassOK value.
                ToolStripMenuItemSignIn_Click(sender, e);   //視窗切換強迫開啟通訊，所以要強迫登入
            }
            Setbtn = true;
            if (ToolStripMenuItemCommStart.Checked == false)
            {
                // Without a password, every toolbar button except the sign-in one is disabled and
                // the port stays closed.
                if (Global.PassOK == false)
                {
                    toolStripButton2.Enabled = false;
                    toolStripButton1.Enabled = false;
                    toolStripButton3.Enabled = false;   //單機機種
                    toolStripButton4.Enabled = true;    //登入密碼
                    toolStripButton5.Enabled = false;   //online
                    toolStripButton6.Enabled = false;   //delayon
                }
                else
                {
                    // Builds a fixed 8-byte probe: six header bytes go into TxdBuffer, then
                    // CRC16_Create(6) is called before the first eight TxdBuffer entries are
                    // copied to bytes and written.
                    byte[] TrnBuff = new byte[8];

                    //01 03 14 C9 00 01 CRC (03)
                    serialPort1.PortName = Global.comPort;
                    // If the port cannot open, the error is shown with the port name and the
                    // handler returns with nothing else changed.
                    try { serialPort1.Open(); }
                    catch (Exception ex)
                    {
                        MessageBox.Show(Global.comPort + ": " + ex.Message);
                        return;
                    }

                    TxdBuffer[0] = Global.IDNum[0];   //位置(狀態)
                    TxdBuffer[1] = 3;
                    TxdBuffer[2] = 0x14;
                    TxdBuffer[3] = 0xC9;
                    TxdBuffer[4] = 0;
                    TxdBuffer[5] = 1;

                    CRC16_Create(6);

                    for (sbyte i = 0; i < 8; i++)
                        TrnBuff[i] = (byte)TxdBuffer[i];

                    serialPort1.Write(TrnBuff, 0, 8);
                    // After 100 ms, the probe counts as answered only if exactly 7 bytes are
                    // waiting. Fewer, more or a late reply all give "ID Number Error!", and the
                    // port is closed again.
                    Thread.Sleep(100);
                    //Receive------------------------------------ 
                    for (byte i = 0; i < 10; i++)
                        ReceiveData[i] = 0;
                    int j = serialPort1.BytesToRead;   //讀資料
                    if (j == 7)
                    {
                        CommOK = true;
                        serialPort1.Read(ReceiveData, 0, 7);
                    }
                    else
                    {
                        MessageBox.Show("ID Number Error!");
                        CommOK = false;
                    }

                    if (CommOK == false)
                    {
                        serialPort1.Close();
                    }
                    else
                    {
                        ToolStripMenuItemComm.Enabled = false;
                        Global.Popout_Display = true;   //解決login 後，雙機的值才開新視窗

                        // SetLanguage 0, 1 and 2 select English, traditional or simplified script.
                        // The Chinese text is converted with StrConv using locale 0x404 or 0x804,
                        // and any other value leaves the button text unchanged.
                        switch (Global.SetLanguage)
                        {
                            case 0:
                                buttonOnOff.Text = "Communication Stop";
                                break;
                            case 1:
                                buttonOnOff.Text = Strings.StrConv("通訊端口關閉", VbStrConv.TraditionalChinese, 0x404);
                                break;
                            case 2:
                                buttonOnOff.Text = Strings.StrConv("通訊端口關閉", VbStrConv.SimplifiedChinese, 0x804);
                                break;
                        }
                        buttonOnOff.BackColor = Color.Pink;
                        this.Cursor = Cursors.WaitCursor;
                        ToolStripMenuItemCommStart.Checked = true;
                        textBoxOnOffStatus.Text = "Open";
                        toolStrip1.Enabled = true;
                        // DeviceStatus 0 runs timer1 and timer3 for a single device; any other
                        // value runs only timer2 and clears the first 16 MultiRecord entries.
                        if (Global.DeviceStatus == 0)
                        {
                            timer1.Enabled = true;
                            timer2.Enabled = false;
                            timer3.Enabled = true;
                        }
                        else
                        {
                            timer2.Enabled = true;
                            timer1.Enabled = false;
                            timer3.Enabled = false;
                            for (int i = 0; i < 16; i++)
                                Global.MultiRecord[i] = false;
                        }
                        Global.PlotStart = true;
                        ToolStripMenuItemLanguage.Enabled = false;
                        ToolStripMenuItemSign.Enabled = false;  //都開啟後才可以

                        // The worker starts only when it is not already running, so connecting
                        // again within one session does not make RunWorkerAsync throw.
                        if (backgroundWorker1.IsBusy != true)
                        {
                            // 開始執行非同步作業
                            backgroundWorker1.WorkerReportsProgress = true;     //啟用回報進度更新功能，更新進度使用
                                                                                //非同步作業-使用RunWorkerAsync去呼叫
                            backgroundWorker1.RunWorkerAsync();
                        }
                        // Rebuilds the grid with 15 rows. timer2 writes to row idx_3, so MaltiNum
                        // must not go past the rows that exist.
                        dataGridView1.Rows.Clear();
                        dataGridView1.Rows.Add(15);
                        idx = 0;
                        Global.CommREC[0] = true;
                    }
                }
            }
            else
            {
                // Stopping clears the first two data_5501 entries and CommOnOff, logs the stop
                // with a timestamp in the chosen language, closes the port and stops timer1 and
                // timer2. timer3 and the background worker are not changed here.
                data_5501[1] = (short)0;
                data_5501[0] = (short)0;
                Global.CommOnOff = false;

                datetime = DateTime.Now;

                ToolStripMenuItemComm.Enabled = true;
                switch (Global.SetLanguage)
                {
                    case 0:
                        buttonOnOff.Text = "Communication Start";
                        textBoxHistory.Text = textBoxHistory.Text + "\r\n " + datetime.ToString("yy/MM/dd HH:mm:ss") + " Connect NG";
                        break;
                    case 1:
                        buttonOnOff.Text = Strings.StrConv("通訊端口開啟", VbStrConv.TraditionalChinese, 0x404);
                        textBoxHistory.Text = textBoxHistory.Text + "\r\n " + datetime.ToString("yy/MM/dd HH:mm:ss") + " " + Strings.StrConv("通訊端口關閉", VbStrConv.TraditionalChinese, 0x404) + "";
                        break;
                    case 2:
                        buttonOnOff.Text = Strings.StrConv("通訊端口開啟", VbStrConv.SimplifiedChinese, 0x804);
                        textBoxHistory.Text = textBoxHistory.Text + "\r\n " + datetime.ToString("yy/MM/dd HH:mm:ss") + " " + Strings.StrConv("通訊端口關閉", VbStrConv.SimplifiedChinese, 0x804) + "";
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

                ToolStripMenuItemLanguage.Enabled = true;
                ToolStripMenuItemSign.Enabled = true;
                dataGridView1.Rows.Clear();
                dataGridView1.Rows.Add(15);
                // The NG mark goes on the rebuilt grid, so the stop shows.
                dataGridView1.Rows[idx].Cells[1].Value = "NG";
                // idx selects the row marked NG; both timer1 and the connect branch set it to 0.
                dataGridView1.Rows[idx].Cells[1].Style.BackColor = Color.Red;

                //将数据写入文件
                StreamWriter sw=new StreamWriter(@"C:\\US9256\\Errortext.txt");
                // Every stop writes the whole history text to the error file, replacing what the
                // file held before.
                sw.WriteLine(textBoxHistory.Text);
                sw.Close();
                // SaveAs is one-shot: StorageFileTxt is written to StorFNDir only on the first
                // stop after SaveAs is set.
                if(SaveAs == true)
                {
                    SaveAs= false;
                    StreamWriter sw1 = new StreamWriter(StorFNDir);
                    sw1.WriteLine(StorageFileTxt);
                    sw1.Close();
                }
                StreamWriter Color_Style = new StreamWriter(@"C:\\US9256\\Color_Style.txt");
                // Each of the eight Global.Rdbackcolor entries becomes an HTML colour string: a
                // name for named colours and #RRGGBB otherwise. The strings are written one per
                // line in index order.
                for(byte i = 0; i < 8; i ++)
                {
                    Tmp_Color[i] = System.Drawing.ColorTranslator.ToHtml(Global.Rdbackcolor[i]);
                }
                string Text_TempColor = Tmp_Color[0] + "\r\n" + Tmp_Color[1] + "\r\n" + Tmp_Color[2] + "\r\n" + Tmp_Color[3] + "\r\n" + Tmp_Color[4] + "\r\n" + Tmp_Color[5] + "\r\n" + Tmp_Color[6] + "\r\n" + Tmp_Color[7];
                Color_Style.WriteLine(Text_TempColor);
                //关闭文件
                Color_Style.Close();

                // CommREC[0] is set to false on stop and to true on connect, in step with the link
                // state.
                Global.CommREC[0] = false;
            }
        }

        /// <summary>
        /// Reads four register blocks: 2 at 2000, 5 at 2100, 8 at 2300 and 2 at 4650. Each block is
        /// copied into numbered Global fields right after its read. Check_con_OK is not tested, so
        /// after a failed read the copies take whatever PamaValue_ holds.
        /// </summary>
        public void SingleWatch()
        {
            SendCommand(2000, 2);
            Global.PamaValue_2000 = PamaValue_[0];
            Global.PamaValue_2001 = PamaValue_[1];
            SendCommand(2100, 5);
            Global.PamaValue_2100 = PamaValue_[0];
            Global.PamaValue_2101 = PamaValue_[1];
            Global.PamaValue_2102 = PamaValue_[2];
            Global.PamaValue_2103 = PamaValue_[3];
            Global.PamaValue_2104 = PamaValue_[4];
            SendCommand(2300, 8);
            Global.PamaValue_2300 = PamaValue_[0];
            Global.PamaValue_2301 = PamaValue_[1];
            Global.PamaValue_2302 = PamaValue_[2];
            Global.PamaValue_2303 = PamaValue_[3];
            Global.PamaValue_2304 = PamaValue_[4];
            Global.PamaValue_2305 = PamaValue_[5];
            Global.PamaValue_2306 = PamaValue_[6];
            Global.PamaValue_2307 = PamaValue_[7];
            SendCommand(4650, 2);
            Global.PamaValue_4650 = PamaValue_[0];
            Global.PamaValue_4651 = PamaValue_[1];
        }

        /// <summary>
        /// Reads four values at 5400 into Global.PamaValue_5400 to _5403, with the same
        /// copy-after-read pattern and no Check_con_OK test.
        /// </summary>
        public void READ_DIDO()
        {
            SendCommand(5400, 4);
            Global.PamaValue_5400 = PamaValue_[0];
            Global.PamaValue_5401 = PamaValue_[1];
            Global.PamaValue_5402 = PamaValue_[2];
            Global.PamaValue_5403 = PamaValue_[3];
        }

        /// <summary>
        /// Reads the device's current program one segment at a time. The segment count n comes from
        /// 2422. Before each 12-value read at 2620, the segment number is written to 2600, and it
        /// is written once more after the last segment.
        /// </summary>
        public void ProgramWatch()
        {
            ushort reg;
            ushort m = 0;
            short n;
            short seg = 0;
            SendCommand(2422, 1);
            Global.PamaValue_2422 = PamaValue_[0];
            n = Global.PamaValue_2422;
            SendToDevice_Input(Global.IDNum[idx], 2600, seg);  //寫設定定值(segnum)  這行可以下一組程式，在readprogram就不用+2629
            // If n is zero or negative, nothing is read, but 2600 has still received 0.
            while (n > 0)   //段數跑
            {
                reg = 2620;    //讀
                SendCommand(reg, 12);
                for (byte j = 0; j < 12; j++)
                {
                    // Items 6 and 7 of each 12-value block are dropped, so each segment fills 10
                    // slots. For segment 2 (m = 20), items 0–5 go to slots 20–25 and items 8–11 to
                    // slots 26–29.
                    if ((j == 6) || (j == 7))    //第 7、 8 項目拿掉
                    {

                    }
                    else if (j > 7)
                    {
                        Global.Program_Value[j - 2 + m] = PamaValue_[j];
                    }
                    else
                    {
                        Global.Program_Value[j + m] = PamaValue_[j];
                    }
                }
                seg++;
                // Steps m by 10 to match the 10 kept items per segment; Program_Value must hold 10
                // × n slots.
                m = (ushort)(m + 10);
                SendToDevice_Input(Global.IDNum[idx], 2600, seg);  //回報wattaction跑哪一段
                n--;
            }
        }

        //訊號設定
        public void TimeSignalWatch()
        {
            // Reads 40 values as four blocks of 10, at 2800, 2810, 2820 and 2830. The block at
            // offset m fills Timer_Signal_Value[m] through [m+9].
            ushort reg;
            byte m = 0;
            for (m = 0; m < 40; m = (byte)(m + 10))
            {
                reg = (ushort)(2800 + m);
                SendCommand(reg, 10);
                for (byte j = 0; j < 10; j++)
                {
                    Global.Timer_Signal_Value[j + m] = PamaValue_[j];
                }
            }
        }
        //循環設定
        public void PartCycleWatch()
        {
            // Reads 16 values as two blocks of 8, at 2500 and 2508, into Part_Cycle_Value[0..15].
            // These are the same 16 registers the cycle writes in timer1 send to.
            ushort reg;
            byte m = 0;
            for (m = 0; m < 16; m = (byte)(m + 8))
            {
                reg = (ushort)(2500 + m);
                SendCommand(reg, 8);
                for (byte j = 0; j < 8; j++)
                {
                    Global.Part_Cycle_Value[j + m] = PamaValue_[j];
                }
            }
        }
        //CurrentTime設定
        public void CurrentTimeWatch()
        {
            // Three reads in order: six values from 5100 into Time_Value, one value from 50, then
            // ten from 5010 into Version_Control.
            SendCommand(5100, 6);
            Global.Time_Value[0] = PamaValue_[0];
            Global.Time_Value[1] = PamaValue_[1];
            Global.Time_Value[2] = PamaValue_[2];
            Global.Time_Value[3] = PamaValue_[3];
            Global.Time_Value[4] = PamaValue_[4];
            Global.Time_Value[5] = PamaValue_[5];
            SendCommand(50, 1);
            Global.PamaValue_0050 = PamaValue_[0];
            SendCommand(5010, 10);
            for (byte j = 0; j < 10; j++)
            {
                Global.Version_Control[j] = PamaValue_[j];
            }
        }
        /// <summary>
        /// Disables the toolbar and shows the sign-in window without waiting for it; in this file,
        /// only the connect branch of buttonOnOff_Click turns the toolbar back on.
        /// </summary>
        private void ToolStripMenuItemSignIn_Click(object sender, EventArgs e)
        {
            toolStrip1.Enabled = false;
            FormSignIn frmSignIn = new FormSignIn();
            frmSignIn.Show();
        }

        /// <summary>
        /// Locks the toolbar the same way as sign-in, then shows the ID window without waiting.
        /// </summary>
        private void ToolStripMenuItemChangeID_Click(object sender, EventArgs e)
        {
            toolStrip1.Enabled = false;
            FormChangeID frmChangeID = new FormChangeID();
            frmChangeID.Show();
        }
        /// <summary>
        /// Each click creates and shows a new, non-blocking instance of the window; the next two
        /// handlers do the same.
        /// </summary>
        private void ToolStripMenuItemCommSet_Click(object sender, EventArgs e)
        {
            FormCommSet frmCommSet = new FormCommSet();
            frmCommSet.Show();
        }
        private void ToolStripMenuItemRemote_Click(object sender, EventArgs e)
        {
            FormRemoteMode frmRemoteMode = new FormRemoteMode();
            frmRemoteMode.Show();
        }
        private void toolStripButtonMultDevice_Click(object sender, EventArgs e)
        {
            FormChartPlot frmChartPlot = new FormChartPlot();
            frmChartPlot.Show();
        }

        /// <summary>
        /// Opens a new single-device window, resets debonscount, disables button 1 and enables
        /// button 3, clears SingForm and makes sure timer1 is running.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            FormSingleMech frmSingleMech = new FormSingleMech();
            frmSingleMech.Show();
            debonscount = 0;        //任一視窗打開就重啟
            toolStripButton1.Enabled = false;
            toolStripButton3.Enabled = true;
            Global.SingForm = false;  //某一視窗打開不開啟其他視窗
            timer1.Enabled = true;
        }

        /// <summary>
        /// Multi-device counterpart of button 1. It takes the same steps timer2 takes when it opens
        /// this window after connecting: it resets debonscount, disables its own button and clears
        /// MultiForm.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            FormMultiple frmMultiple = new FormMultiple();
            frmMultiple.Show();
            debonscount = 0;        //任一視窗打開就重啟
            toolStripButton2.Enabled = false;
            Global.MultiForm = false;  //某一視窗打開不開啟其他視窗
        }
    }
}
