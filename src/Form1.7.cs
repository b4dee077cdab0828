/*
 * Holds the program's shared state in static fields, together with password hashing and checking.
 * The `Form1` part adds range labels, fixed-size buffers and arrays for two or sixteen entries.
 * `Global` exposes static fields for the serial port, values, setpoints, open-form flags,
 * parameter request flags and mirrored parameter values, so any form can read or write them
 * without an instance. Because every field is static, a value written by one form is seen by every
 * other form until it is overwritten. `HashPassword` builds the stored password text, and
 * `CheckPassword` compares an entered password against `PassWordID`.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace WindowsFormsAppMenu
{
    public partial class Form1 : Form
    {
        #region Multi temp / RH indicator
        /// <summary>
        /// Eight fixed range labels, so valid indexes are 0 through 7; any index outside that range
        /// throws `IndexOutOfRangeException`.
        /// </summary>
        public static string[] Tmp_Color = new string[8] {
             "Course Temp -10 ~ 80C", "Course Temp 0 ~ 50C", "Course Temp -20 ~ 90C","Course Temp -20 ~ 100C","Course Temp 0 ~ 150C","FINE Temp -70 ~ 180C", "FINE Temp -50 ~ 200C","FINE Temp -80 ~ 200C" };

        /// <summary>
        /// These buffers are static, so all `Form1` instances share one 50-element send buffer and
        /// one 50-byte receive buffer.
        /// </summary>
        private static ushort[] TxdBuffer = new ushort[50];
        private static byte[] ReceiveData = new byte[50];
        /// <summary>
        /// Sixteen `short` slots start at zero and are shared statically like the buffers above.
        /// </summary>
        private static short[] PamaValue_ = new short[16];
        #endregion
        #region Multi chamber variable
        /// <summary>
        /// Sixteen entries, the same count as the 16-element arrays in `Global` such as
        /// `SetFileName` and `MultiRecord`.
        /// </summary>
        public static string[] StorageFileTxt_M = new string[16];
        /// <summary>
        /// Each `DateTime` entry starts as `DateTime.MinValue` until it is assigned.
        /// </summary>
        public static DateTime[] datetime_1 = new DateTime[16];
        /// <summary>
        /// The arrays from here to `setaHermPV` have only two elements, so indexes 0 and 1 are the
        /// only valid ones.
        /// </summary>
        public static Int16[] data_5500 = new Int16[2];
        public static Int16[] data_5501 = new Int16[2];
        public static float[] TempPV = new float[2];
        public static float[] HermPV = new float[2];
        public static int[] setTempPV = new int[2];
        public static int[] setHermPV = new int[2];
        public static float[] setaTempPV = new float[2];
        public static float[] setaHermPV = new float[2];
        /// <summary>
        /// Sixteen integer flags, all zero at start.
        /// </summary>
        public static int[] TempFG_M = new int[16];
        public static int[] HumiFG_M = new int[16];
        #endregion
    }

    public class Global
    {
        /// <summary>
        /// Starts as a plain password, so `CheckPassword` compares it directly until it is replaced
        /// by text produced by `HashPassword`.
        /// </summary>
        public static string PassWordID = "12345";

        /// <summary>
        /// IDSet.txt keeps the password as "pbkdf2:" + salt + ":" + PBKDF2-SHA256 hash, in hex, so
        /// the file does not show it. A line without that prefix (the default, or a file written
        /// before) is a plain password and is compared as it is.
        /// </summary>
        public static string HashPassword(string password)
        {
            // A new random 16-byte salt is made on each call, so hashing the same password twice
            // gives different strings; `CheckPassword` must reuse the salt stored in the text.
            byte[] salt = new byte[16];
            using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider()) rng.GetBytes(salt);
            // `BitConverter.ToString` gives uppercase pairs joined by dashes, such as "0A-FF", and
            // removing the dashes leaves 32 hex characters of salt; the result is "pbkdf2:" + 32
            // hex + ":" + 64 hex.
            return "pbkdf2:" + BitConverter.ToString(salt).Replace("-", "") + ":" + PasswordHash(password, salt);
        }

        public static bool CheckPassword(string password)
        {
            // A null `PassWordID` becomes an empty string, so `Split` cannot throw; it then yields
            // a single part and falls to the plain comparison below.
            string[] parts = (PassWordID ?? "").Split(':');
            // Anything other than exactly three colon-separated parts beginning with "pbkdf2" is
            // treated as plain text; for example "12345" splits into one part and is compared as
            // it is.
            if (parts.Length != 3 || parts[0] != "pbkdf2") return password == PassWordID;
            // Each pair of hex characters becomes one byte, so 32 characters give 16 bytes; with
            // an odd length the last character is dropped, and a non-hex pair makes
            // `Convert.ToByte` throw `FormatException`.
            byte[] salt = new byte[parts[1].Length / 2];
            for (int i = 0; i < salt.Length; i++) salt[i] = Convert.ToByte(parts[1].Substring(2 * i, 2), 16);
            // This is an ordinal string comparison, so the stored hash must be uppercase hex,
            // which is what `PasswordHash` produces.
            return PasswordHash(password, salt) == parts[2];
        }

        private static string PasswordHash(string password, byte[] salt)
        {
            // PBKDF2 with HMAC-SHA256 and 10000 iterations returns 32 bytes, which become 64 hex
            // characters; changing the iteration count or output length here would make every
            // stored hash fail `CheckPassword`.
            using (var kdf = new System.Security.Cryptography.Rfc2898DeriveBytes(password, salt, 10000, System.Security.Cryptography.HashAlgorithmName.SHA256))
                return BitConverter.ToString(kdf.GetBytes(32)).Replace("-", "");
        }
        /// <summary>
        /// The serial settings are kept as text (port, parity, stop bits) plus a numeric baud rate.
        /// </summary>
        public static string comPort;
        public static string Date_;
        public static string Time_;
        public static string Date_Time;
        public static string str_History;
        public static uint baudrate;
        public static string parity;
        public static string stopbit;
        public static byte StartPlot;
        public static string[] SetFileName = new string[16];
        public static string[] SetEmailAddr = new string[5];
        /// <summary>
        /// Per-entry arrays of 16 floats or `Int16` values, all zero until assigned.
        /// </summary>
        public static float[] TempPV = new float[16]; //PV
        public static Int16[] TempPVPercent = new Int16[16]; //PV
        public static float[] HrmPV = new float[16]; //PV
        public static Int16[] HrmPVPercent = new Int16[16]; //PV
        public static float[] SetTempPV = new float[16];
        public static float[] SetTempPV_t = new float[16];
        public static float[] SetHrmPV = new float[16];
        public static float[] SetHrmPV_t = new float[16];
        /// <summary>
        /// These two arrays have 20 elements, not the 16 used by most per-entry arrays here.
        /// </summary>
        public static byte[] IDNum = new byte[20];
        public static bool[] CommREC = new bool[20];
        public static Color[] Rdbackcolor = new Color[8];
        public static bool PlotStart;
        public static bool CommOnOff;
        public static bool emailEN;
        public static bool didoForm;
        public static bool historyForm;
        public static int DeviceStatus;
        public static Int32 Tmp_Scale;
        public static byte IDn;
        public static string FileName_dir;
        public static string FileName_dir_Multi;
        public static int MaltiNum;
        public static int RECNum;
        public static int OPStatus;
        #region SetData Parameter
        public static Int16 setpointTV;
        public static Int16 SetSinglePage;
        public static Int16 setpointHV;
        public static Int16 setProgram;
        public static Int16 setTimeSignal;
        public static Int16 setPartCycle;
        public static Int16 setReadSetup;

        public static Int16 SetLanguage;
        /// <summary>
        /// Fixed capacities: 1000 program values, 80 timer signal values, 20 part-cycle values and
        /// 10 time and version values; writing past them throws.
        /// </summary>
        public static Int16[] Program_Value = new Int16[1000];
        public static Int16[] Timer_Signal_Value = new Int16[80];
        public static Int16[] Part_Cycle_Value = new Int16[20];
        public static Int16[] Time_Value = new Int16[10];
        public static Int16[] Version_Control = new Int16[10];
        public static bool updateDir;

        public static bool[] MultiRecord = new bool[16];
        public static bool[] SaveAsF = new bool[16];
        public static UInt64[] RecdIdx = new UInt64[16];

        /// <summary>
        /// A 100 × 100 × 12 grid holds 120,000 string references, all null until filled.
        /// </summary>
        public static string[,,] Program_Data = new string[100, 100, 12];

        /// <summary>
        /// One byte per index for 100 indexes, matching the first dimension of `Program_Data`.
        /// </summary>
        public static byte[] SegmNum = new byte[100];

        public static Int16[] cycle_value = new Int16[16];
        public static bool UpdateData;
        /// <summary>
        /// Each of these string arrays has 100 elements, all null at start.
        /// </summary>
        public static string[] allcycle = new string[100];
        public static string[] cycle11 = new string[100];
        public static string[] cycle12 = new string[100];
        public static string[] cycle13 = new string[100];

        public static string[] cycle21 = new string[100];
        public static string[] cycle22 = new string[100];
        public static string[] cycle23 = new string[100];

        public static string[] cycle31 = new string[100];
        public static string[] cycle32 = new string[100];
        public static string[] cycle33 = new string[100];

        public static string[] cycle41 = new string[100];
        public static string[] cycle42 = new string[100];
        public static string[] cycle43 = new string[100];

        public static string[] cycle51 = new string[100];
        public static string[] cycle52 = new string[100];
        public static string[] cycle53 = new string[100];

        public static bool ResetEnter;
        public static bool EsceptEnter;


        public static bool CommSetProgramCopyTo;
        #endregion

        #region Bool : 界面確認進去
        //Form有效判定
        public static bool SingForm;
        public static bool MultiForm;
        public static bool TestCForm;
        public static bool RecordCForm;
        public static bool ProgramsetForm;
        public static bool AuxForm;

        public static bool Record_Enable;
        //Bool
        public static bool enter;
        public static bool FormPlotDisp;
        public static bool ChangeD;

        public static bool StartInput;
        public static bool EEPWr;
        public static bool ResetF;
        #endregion

        #region History
        public static bool history_clear;
        #endregion
        #region High/Low Temp
        public static Int16 TempSet;
        public static Int16 HermSet;
        public static Int16 TestTimeHourSet;
        public static Int16 TestTimeMinuSet;
        public static Int16 TempStandBySet;
        public static Int16 HermStandBySet;
        public static Int16 TimeSignal_1Set;
        public static Int16 TimeSignal_2Set;
        public static Int16 TimeSignal_3Set;
        public static Int16 TimeSignal_4Set;
        public static Int16 TimeYear;
        public static Int16 TimeMonth;
        public static Int16 TimeDay;
        public static Int16 TimeHour;
        public static Int16 TimeMinu;
        public static Int16 TimeSec;
        public static bool turnaround;
        #endregion
        #region COMM data

        /// <summary>
        /// A parameter request is held as an address, a value and an enable flag; a second address,
        /// value and flag set (`...Second`) can be held alongside the first.
        /// </summary>
        public static UInt16 CommSetParamAddr;
        public static Int16 CommSetParamValue;
        public static bool CommSetParamEnable;
        public static bool CommSetSingleEnable;
        public static bool CommSetProgramEnable;
        public static bool CommSetProgramEnable_1;
        public static bool CommSetProgramEnable_2;
        public static bool CommReadProgramEnable;
        public static bool CommSetParamEnableSecond;
        public static UInt16 CommSetParamAddrSecond;
        public static Int16 CommSetParamValueSecond;
        public static bool CommSetTimeEnable;
        public static bool DeleteSeg;
        #endregion
        #region PLC Monitor
        /// <summary>
        /// These `Int16` fields start at zero until something assigns them.
        /// </summary>
        public static Int16 PamaValue_2000;
        public static Int16 PamaValue_2001;
        public static Int16 PamaValue_2100;
        public static Int16 PamaValue_2101;
        public static Int16 PamaValue_2102;
        public static Int16 PamaValue_2103;
        public static Int16 PamaValue_2104;
        public static Int16 PamaValue_2300;
        public static Int16 PamaValue_2301;
        public static Int16 PamaValue_2302;
        public static Int16 PamaValue_2303;
        public static Int16 PamaValue_2304;
        public static Int16 PamaValue_2305;
        public static Int16 PamaValue_2306;
        public static Int16 PamaValue_2307;
        public static Int16 PamaValue_2400;
        public static Int16 PamaValue_2422;
        public static Int16 PamaValue_4550;
        public static Int16 PamaValue_4554;
        public static Int16 PamaValue_4650;
        public static Int16 PamaValue_4651;
        public static Int16 PamaValue_5400;
        public static Int16 PamaValue_5401;
        public static Int16 PamaValue_5402;
        public static Int16 PamaValue_5403;

        public static Int16 PamaValue_5500;
        public static Int16 PamaValue_5501;
        public static Int16 PamaValue_5503;
        public static Int16 PamaValue_5504;
        public static Int16 PamaValue_5510;
        public static Int16 PamaValue_5511;
        public static Int16 PamaValue_5512;
        public static Int16 PamaValue_5513;
        public static Int16 PamaValue_5514;
        public static Int16 PamaValue_5515;
        public static Int16 PamaValue_5531;
        public static Int16 PamaValue_5535;
        public static Int16 PamaValue_5536;

        public static Int16 PamaValue_7000;
        public static Int16 PamaValue_7001;
        public static Int16 PamaValue_7002;
        public static Int16 PamaValue_7003;

        public static Int16 PamaValue_0050;
        public static Int16 PartCycle_a;
        public static Int16 Cycle_Value;
        public static bool PassOK;
        #endregion
        public static bool OnOffKey;
        public static bool Popout_Display;

        /// <summary>
        /// Both doubles start at 0.0.
        /// </summary>
        public static double V_Lo;
        public static double V_Up;
    }
}
