/*
 * Polls a controller on each timer tick while plotting is active. It reads inputs, fetches blocks
 * of registers through SendCommand and copies them from PamaValue_ into Global fields, then turns
 * changes in those values into timestamped lines appended to textBoxHistory. Flags such as
 * ErrorStatus, ErrorInt, ResetEnter and EsceptEnter decide when alarms, power failures, resets and
 * step skips are logged. Status and link changes are found by comparing against the previous
 * tick's values kept in data_5500 and data_5501. Each log text is built in Chinese, then replaced
 * with English or converted to traditional or simplified script according to Global.SetLanguage,
 * and the whole history text is copied to Global.str_History on every tick.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Mail;
using System.Windows.Forms.DataVisualization.Charting;


namespace WindowsFormsAppMenu
{
    public partial class Form1 : Form
    {
        private void timer3_Tick(object sender, EventArgs e)
        {
            // Everything except the final copy of the history text is skipped until
            // Global.PlotStart is set.
            if (Global.PlotStart)
            {
                //----------------------APP-------------
                READ_DIDO();
                //--------------程式動作-------------
                SendCommand(5500, 5);
                // After each SendCommand, results are taken from PamaValue_ starting at index 0,
                // so each group of copies must stay right after its own SendCommand, before the
                // next call reuses the array; index 2 of this block is not copied.
                Global.PamaValue_5500 = PamaValue_[0];
                Global.PamaValue_5501 = PamaValue_[1];
                Global.PamaValue_5503 = PamaValue_[3];
                Global.PamaValue_5504 = PamaValue_[4];
                // The 5535 pair is refreshed only while PamaValue_5501 equals 1; otherwise the
                // Global copies keep their last values.
                if (Global.PamaValue_5501 == 1)
                {
                    SendCommand(5535, 2);
                    Global.PamaValue_5535 = PamaValue_[0];
                    Global.PamaValue_5536 = PamaValue_[1];
                }
                // A positive 5500 clears StartSoftWare and raises Global.enter only once, but the
                // else branch does both without checking the flag, so enter is raised on every
                // tick where 5500 is zero or negative.
                if (Global.PamaValue_5500 > 0)
                {
                    if (StartSoftWare == true)
                    {
                        StartSoftWare = false;
                        Global.enter = true;
                    }
                    // The six-word 5510 block and the 5531 selector are read only while 5500 is
                    // positive.
                    SendCommand(5510, 6);
                    Global.PamaValue_5510 = PamaValue_[0];
                    Global.PamaValue_5511 = PamaValue_[1];
                    Global.PamaValue_5512 = PamaValue_[2];
                    Global.PamaValue_5513 = PamaValue_[3];
                    Global.PamaValue_5514 = PamaValue_[4];
                    Global.PamaValue_5515 = PamaValue_[5];
                    SendCommand(5531, 1);
                    Global.PamaValue_5531 = PamaValue_[0];
                    // The selector picks a slot whose register is 5516 plus three per step: 0
                    // reads 5516, 2 reads 5522, 4 reads 5528; any other value leaves PartCycle_a
                    // unchanged.
                    switch (Global.PamaValue_5531)
                    {
                        case 0:
                            SendCommand(5516, 1);
                            Global.PartCycle_a = PamaValue_[0];
                            break;
                        case 1:
                            SendCommand(5519, 1);
                            Global.PartCycle_a = PamaValue_[0];
                            break;
                        case 2:
                            SendCommand(5522, 1);
                            Global.PartCycle_a = PamaValue_[0];
                            break;
                        case 3:
                            SendCommand(5525, 1);
                            Global.PartCycle_a = PamaValue_[0];
                            break;
                        case 4:
                            SendCommand(5528, 1);
                            Global.PartCycle_a = PamaValue_[0];
                            break;
                    }
                }
                else
                {
                    StartSoftWare = false;
                    Global.enter = true;
                }
                //-----------------------------
                SendCommand(7000, 4);
                // The 7000 block is read on every active tick, whatever 5500 holds.
                Global.PamaValue_7000 = PamaValue_[0];
                Global.PamaValue_7001 = PamaValue_[1];
                Global.PamaValue_7002 = PamaValue_[2];
                Global.PamaValue_7003 = PamaValue_[3];
                //--------------------------
                CurrentTimeWatch();
                // CurrentTimeWatch runs first so Time_Value holds fresh clock fields; each of the
                // six is padded to two digits (7 becomes "07") in an "xx/xx/xx xx:xx:xx" stamp
                // that every entry logged in this tick shares.
                Time_TRecord= Global.Time_Value[0].ToString("D2") + "/" + Global.Time_Value[1].ToString("D2") + "/" + Global.Time_Value[2].ToString("D2") + " " +
                                                    Global.Time_Value[3].ToString("D2") + ":" + Global.Time_Value[4].ToString("D2") + ":" + Global.Time_Value[5].ToString("D2");
                //------------------------
                if (Global.ResetEnter == true)
                {
                    // ResetEnter is a one-shot request, cleared before logging so the reset line
                    // is written once; unlike the later blocks, this one appends without checking
                    // the time fields.
                    Global.ResetEnter = false;
                    StatusRecord = "W0 00--復歸";
                    // Language rule used throughout: 0 swaps in the English text, 1 and 2 pass the
                    // Chinese text through StrConv with locale IDs 1028 and 2052 for traditional
                    // and simplified script, and any other value keeps the text as first assigned.
                    switch(Global.SetLanguage)
                    {
                        case 0:
                            StatusRecord = "W0 00--RESET";
                            break;
                        case 1:
                            StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
                            break;
                        case 2:
                            StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
                            break;
                    }
                    // The first entry after StartDevice is set continues the existing text without
                    // a leading CRLF; every later entry starts a new line, and statusIdx counts
                    // the appended entries.
                    if (StartDevice == true)
                    {
                        StartDevice = false;
                        textBoxHistory.Text += " " + Time_TRecord + " " + StatusRecord;
                    }
                    else
                        textBoxHistory.Text += "\r\n " + Time_TRecord + " " + StatusRecord;
                    statusIdx++;
                }
                SendCommand(4550, 5);
                // Words 2 and 3 of the 4550 block form one value with word 2 shifted up eight
                // bits: 0x01 and 0x04 give 0x0104, which is 260, and the sum is cast to short.
                Global.PamaValue_4550 = (short)((PamaValue_[2] << 8) + PamaValue_[3]);
                Global.PamaValue_4554 = PamaValue_[4];
                SendCommand(4650, 2);
                Global.PamaValue_4650 = PamaValue_[0];
                Global.PamaValue_4651 = PamaValue_[1];
                //-----
                if (ErrorStatus == true && Global.PamaValue_4550 > 0)
                {
                    // ErrorStatus arms alarm logging and is cleared here so one alarm line is
                    // written per arming; it is set again only when the status becomes 0 or the
                    // link drops, and because this block runs before those checks, a stop found in
                    // this tick is examined for alarms on the next tick.
                    ErrorStatus = false;
                    // Keeps the low 22 bits and halves until one bit is left, giving the 1-based
                    // position of the highest set bit: 260 (binary 100000100) halves eight times
                    // to 1, so counter ends at 9, while a value of 1 gives 1; lower set bits are
                    // ignored.
                    ulong value = (ulong)(Global.PamaValue_4550 & 0x3FFFFF);
                    ushort counter = 1;
                    while (value > 1)
                    {
                        value >>= 1; // 往右移動bit直到value只剩最後一位
                        counter++;
                    }
                    // The number is joined without spaces, so in English an alarm at bit 9 reads
                    // "Warning9Occur".
                    StatusRecord = "警報" + counter.ToString() + "發生";
                    switch (Global.SetLanguage)
                    {
                        case 0:
                            StatusRecord = "Warning" + counter.ToString() + "Occur";
                            break;
                        case 1:
                            StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
                            break;
                        case 2:
                            StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
                            break;
                    }
                    // When the second time field is 0 or above 12, the entry, its statusIdx
                    // increment and the emails are all skipped, yet ErrorStatus stays cleared, so
                    // that alarm is not logged later.
                    if (Global.Time_Value[1]>12 ||  Global.Time_Value[1]==0)
                    {

                    }//code bug 時間出現13月程式崩潰
                    else
                    {
                        if (StartDevice == true)
                        {
                            StartDevice = false;
                            textBoxHistory.Text += " " + Time_TRecord + " " + StatusRecord;
                        }
                        else
                            textBoxHistory.Text += "\r\n " + Time_TRecord + " " + StatusRecord;
                        statusIdx++;
                        if (Global.emailEN == true)
                        {
                            // Email_Click runs once for each of the first five SetEmailAddr slots
                            // that is not equal to the empty string; the array must hold at least
                            // five entries.
                            for (byte i = 0; i < 5; i++)
                            {
                                if (Global.SetEmailAddr[i] != "")
                                    Email_Click(Global.SetEmailAddr[i]);
                            }
                        }
                    }
                }
                if (ErrorInt == true && Global.PamaValue_4651 > 0)
                {
                    // Works like the alarm block but embeds the 4651 value itself, for example
                    // "Power failure3Occur" when it is 3, and sends no email.
                    ErrorInt = false;
                    StatusRecord = "停電" + Global.PamaValue_4651.ToString() + "發生";
                    switch (Global.SetLanguage)
                    {
                        case 0:
                            StatusRecord = "Power failure" + Global.PamaValue_4651.ToString() + "Occur";
                            break;
                        case 1:
                            StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
                            break;
                        case 2:
                            StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
                            break;
                    }
                    // Same time-field guard as the alarm block: a failing check drops the entry
                    // while ErrorInt stays cleared.
                    if (Global.Time_Value[1] > 12 || Global.Time_Value[1] == 0)
                    {

                    }//code bug 時間出現13月程式崩潰
                    else
                    {
                        if (StartDevice == true)
                        {
                            StartDevice = false;
                            textBoxHistory.Text += " " + Time_TRecord + " " + StatusRecord;
                        }
                        else
                            textBoxHistory.Text += "\r\n " + Time_TRecord + " " + StatusRecord;
                        statusIdx++;
                    }
                }
                //狀態
                data_5500[1] = data_5500[0];
                // data_5500 keeps the previous status in [1] and the current one in [0], so a
                // steady status writes nothing; when they match, the else branch copies the status
                // into RecordOnOff, and on a change RecordOnOff keeps its old value for this tick.
                data_5500[0] = Global.PamaValue_5500;
                if (data_5500[1] != data_5500[0])
                {
                    switch (data_5500[0])
                    {
                        case 0:
                            StatusRecord = "A000--停止";
                            switch (Global.SetLanguage)
                            {
                                case 0:
                                    StatusRecord = "A000--Stop";
                                    break;
                                case 1:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
                                    break;
                                case 2:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
                                    break;
                            }
                            // Entering status 0 re-arms both ErrorInt and ErrorStatus, so the next
                            // nonzero alarm or power-failure value after a stop gets logged.
                            ErrorInt = true;
                            ErrorStatus = true;
                            break;
                        case 1:
                            StatusRecord = "A001--運轉";
                            switch (Global.SetLanguage)
                            {
                                case 0:
                                    StatusRecord = "A001--Running";
                                    break;
                                case 1:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
                                    break;
                                case 2:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
                                    break;
                            }
                            break;
                        case 2:
                            StatusRecord = "A002--保持";
                            switch (Global.SetLanguage)
                            {
                                case 0:
                                    StatusRecord = "A002--Hold";
                                    break;
                                case 1:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
                                    break;
                                case 2:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
                                    break;
                            }
                            break;
                        case 3:
                            StatusRecord = "A003--預約";
                            switch (Global.SetLanguage)
                            {
                                case 0:
                                    StatusRecord = "A003--Reservation";
                                    break;
                                case 1:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
                                    break;
                                case 2:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
                                    break;
                            }
                            break;
                        case 4:
                            StatusRecord = "A004--待機";
                            switch (Global.SetLanguage)
                            {
                                case 0:
                                    StatusRecord = "A004--Standby";
                                    break;
                                case 1:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
                                    break;
                                case 2:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
                                    break;
                            }
                            break;
                        case 5:
                            // TUNING has no language cases and is logged with the same text in
                            // every language.
                            StatusRecord = "A005--TUNING";
                            break;
                        case 6:
                            StatusRecord = "A006--中斷";
                            switch (Global.SetLanguage)
                            {
                                case 0:
                                    StatusRecord = "A006--Interrupt";
                                    break;
                                case 1:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
                                    break;
                                case 2:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
                                    break;
                            }
                            break;
                        case 7:
                            StatusRecord = "A007--終了";
                            switch (Global.SetLanguage)
                            {
                                case 0:
                                    StatusRecord = "A007--End";
                                    break;
                                case 1:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
                                    break;
                                case 2:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
                                    break;
                            }
                            break;
                        case 10:
                            StatusRecord = "A010--完成";
                            switch (Global.SetLanguage)
                            {
                                case 0:
                                    StatusRecord = "A010--Complete";
                                    break;
                                case 1:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
                                    break;
                                case 2:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
                                    break;
                            }
                            break;
                    }
                    // Also reached for codes 8, 9 and anything above 10, which match no case and
                    // leave StatusRecord holding the previous entry's text, which is then logged
                    // again.
                    if (Global.Time_Value[1] > 12 || Global.Time_Value[1] == 0)
                    {

                    }//code bug 時間出現13月程式崩潰
                    else
                    {
                        if (StartDevice == true)
                        {
                            StartDevice = false;
                            textBoxHistory.Text += " " + Time_TRecord + " " + StatusRecord;
                        }
                        else
                            textBoxHistory.Text += "\r\n " + Time_TRecord + " " + StatusRecord;
                        statusIdx++;
                    }
                }
                else
                    RecordOnOff = data_5500[0];

                // data_5501 follows Global.CommOnOff as 1 or 0 rather than the 5501 register,
                // using the same previous/current layout as data_5500.
                data_5501[1] = data_5501[0];
                if (Global.CommOnOff == true)
                    data_5501[0] = 1;
                else
                    data_5501[0] = 0;
                if (data_5501[1] != data_5501[0])
                {
                    switch (data_5501[0])
                    {
                        case 0:
                            StatusRecord = "通訊連線失敗";
                            switch (Global.SetLanguage)
                            {
                                case 0:
                                    StatusRecord = "Connect NG";
                                    break;
                                case 1:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
                                    break;
                                case 2:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
                                    break;
                            }
                            // Losing the link re-arms the alarm and power-failure flags as well,
                            // like status 0.
                            ErrorInt = true;
                            ErrorStatus = true;
                            break;
                        case 1:
                            StatusRecord = "通訊連線成功";
                            switch (Global.SetLanguage)
                            {
                                case 0:
                                    StatusRecord = "Connect OK";
                                    break;
                                case 1:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
                                    break;
                                case 2:
                                    StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
                                    break;
                            }
                            break;
                    }
                    if (Global.Time_Value[1] > 12 || Global.Time_Value[1] == 0)
                    {

                    }//code bug 時間出現13月程式崩潰
                    else
                    {
                        if (StartDevice == true)
                        {
                            StartDevice = false;
                            textBoxHistory.Text += " " + Time_TRecord + " " + StatusRecord;
                        }
                        else
                            textBoxHistory.Text += "\r\n " + Time_TRecord + " " + StatusRecord;
                        statusIdx++;
                    }
                }
                //跳段
                if (Global.EsceptEnter == true)
                {
                    // EsceptEnter is another one-shot flag; it is cleared before the guard, so if
                    // the time fields fail the check, the request is used up without a log line.
                    Global.EsceptEnter = false;
                    StatusRecord = "A008--跳段";
                    switch (Global.SetLanguage)
                    {
                        case 0:
                            StatusRecord = "A008--Escapt";
                            break;
                        case 1:
                            StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 1028);
                            break;
                        case 2:
                            StatusRecord = Microsoft.VisualBasic.Strings.StrConv(StatusRecord, Microsoft.VisualBasic.VbStrConv.SimplifiedChinese, 2052);
                            break;
                    }
                    if (Global.Time_Value[1] > 12 || Global.Time_Value[1] == 0)
                    {

                    }//code bug 時間出現13月程式崩潰
                    else
                    {
                        if (StartDevice == true)
                        {
                            StartDevice = false;
                            textBoxHistory.Text += " " + Time_TRecord + " " + StatusRecord;
                        }
                        else
                            textBoxHistory.Text += "\r\n " + Time_TRecord + " " + StatusRecord;
                        statusIdx++;
                    }
                }

                //---------------------------
                if (Global.Popout_Display == true)
                {
                    // Cleared first so only one FormSingleMech opens per request; Show returns at
                    // once, so the tick goes on while that form is open, and timer1 is enabled
                    // only after the toolbar buttons are switched.
                    Global.Popout_Display = false;
                    FormSingleMech form = new FormSingleMech();
                    form.Show();
                    debonscount = 0;
                    this.toolStripButton1.Enabled = false;
                    this.toolStripButton3.Enabled = true;
                    Global.SingForm = false;
                    timer1.Enabled = true;
                }
                // timfg is set at the end of every tick that passed the PlotStart check.
                timfg = true;

            }
            // Runs on every tick, even when PlotStart is false, so Global.str_History always
            // matches the history box's text.
            Global.str_History = textBoxHistory.Text;
        }
    }

}
