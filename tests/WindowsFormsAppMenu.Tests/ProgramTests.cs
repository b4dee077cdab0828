using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsAppMenu.Tests
{
    public class ProgramTests : ChamberTest
    {
        // The cycle boxes of Programming in register order 2500..2515.
        static readonly string[] CycleBoxes = { "AllCycle", "Cycle13", "Cycle11", "Cycle12", "Cycle23", "Cycle21", "Cycle22",
            "Cycle33", "Cycle31", "Cycle32", "Cycle43", "Cycle41", "Cycle42", "Cycle53", "Cycle51", "Cycle52" };

        public ProgramTests()
        {
            // Programs entered by an earlier test would be sent again by Send all.
            Array.Clear(Global.SegmNum, 0, Global.SegmNum.Length);
            Array.Clear(Global.Program_Data, 0, Global.Program_Data.Length);
        }

        public override void Dispose()
        {
            // A send left for timer1 would reach the next test's device.
            Global.turnaround = Global.CommSetProgramEnable_2 = false;
            base.Dispose();
        }

        FormProgramSet Programming(out Form1 main)
        {
            main = Connected();
            Click(main, "timer1_Tick");
            Click(main, "toolStripButton5_Click");
            return Open<FormProgramSet>();
        }

        static void Enter(FormProgramSet f, int program, params string[] rows)
        {
            Field<NumericUpDown>(f, "numericUpDownProgram").Value = program;
            Field<NumericUpDown>(f, "numericUpDownSegment").Value = rows.Length;
            var grid = Field<DataGridView>(f, "dataGridViewProgram");
            for (int s = 0; s < rows.Length; s++)
                for (int c = 0; c < 9; c++) grid.Rows[s].Cells[c].Value = rows[s].Split(',')[c];
        }

        static string Row(DataGridView grid, int s)
        {
            return string.Join(",", Enumerable.Range(0, 9).Select(c => grid.Rows[s].Cells[c].Value));
        }

        static string Cycles(FormProgramSet f)
        {
            return string.Join(",", CycleBoxes.Select(b => Field<TextBox>(f, "textBox" + b).Text));
        }

        // The writes logged after the first timer1 tick's 2600 write, once the last one expected is in.
        List<string> Writes(string last)
        {
            Assert.True(Until(() => Log.Contains(last), 3000));
            return Log.Where(l => l.StartsWith("W ")).Skip(1).ToList();
        }

        static void Read(Form1 main, Form f)
        {
            Click(f, "buttonRead_Click");
            Click(main, "timer1_Tick");
            Assert.True(Until(() => !Field<bool>(f, "reading"), 3000));
        }

        [Fact]
        public void ProgrammingSendsAProgramThatReadsBackTheSame()
        {
            Form1 main;
            var f = Programming(out main);
            string[] rows = { "25.5,60,1,30,20,50,1,0,1", "-10.5,0,0,45,-5,0,0,1,0", "80,95.5,2,0,30,60,1,1,1" };
            Enter(f, 1, rows);
            // Box k of CycleBoxes gets k + 1, so the 2500 write shows the register order.
            for (int k = 0; k < 16; k++) Field<TextBox>(f, "textBox" + CycleBoxes[k]).Text = (k + 1).ToString();
            Click(f, "buttonSend_Click");
            Click(main, "timer1_Tick");
            Assert.Equal(new[] {
                "W id=1 fc=16 addr=2500 n=16 values=1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16",
                "W id=1 fc=6 addr=2403 value=1",
                "W id=1 fc=16 addr=2620 n=12 values=255,600,1,30,20,50,0,0,1,0,1,0",
                "W id=1 fc=16 addr=2740 n=2 values=1,0",
                "W id=1 fc=16 addr=2620 n=12 values=-105,0,0,45,-5,0,0,0,0,1,0,0",
                "W id=1 fc=16 addr=2740 n=2 values=1,1",
                "W id=1 fc=16 addr=2620 n=12 values=800,955,2,0,30,60,0,0,1,1,1,0",
                "W id=1 fc=16 addr=2740 n=2 values=1,2" }, Writes("W id=1 fc=16 addr=2740 n=2 values=1,2"));

            Click(f, "buttonUse_Click");
            Click(main, "timer1_Tick");
            Assert.Equal("W id=1 fc=6 addr=2400 value=1", Writes("W id=1 fc=6 addr=2400 value=1").Last());
            Field<NumericUpDown>(f, "numericUpDownSegment").Value = 0;
            foreach (string b in CycleBoxes) Field<TextBox>(f, "textBox" + b).Text = "";
            Read(main, f);
            var grid = Field<DataGridView>(f, "dataGridViewProgram");
            Assert.Equal(rows, Enumerable.Range(0, grid.RowCount).Select(s => Row(grid, s)));
            Assert.Equal("1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16", Cycles(f));

            Assert.False(Field<ToolStripButton>(main, "toolStripButton5").Enabled);
            f.Close();
            Click(main, "Form1_Activated");
            Assert.True(Field<ToolStripButton>(main, "toolStripButton5").Enabled);
        }

        [Fact]
        public void SendAllSendsEveryProgramUpToTheLastWithSegments()
        {
            Form1 main;
            var f = Programming(out main);
            Enter(f, 1, "30,70,1,0,0,0,0,0,0");
            Enter(f, 3, "40,80,0,30,0,0,0,0,0", "50,90,0,15,0,0,0,0,0");
            Click(f, "buttonSendAll_Click");
            Click(main, "timer1_Tick");
            Assert.Equal(new[] {
                "W id=1 fc=6 addr=2403 value=0",
                "W id=1 fc=6 addr=2403 value=1",
                "W id=1 fc=16 addr=2620 n=12 values=300,700,1,0,0,0,0,0,0,0,0,0",
                "W id=1 fc=6 addr=2403 value=2",
                "W id=1 fc=6 addr=2403 value=3",
                "W id=1 fc=16 addr=2620 n=12 values=400,800,0,30,0,0,0,0,0,0,0,0",
                "W id=1 fc=16 addr=2620 n=12 values=500,900,0,15,0,0,0,0,0,0,0,0" },
                Writes("W id=1 fc=16 addr=2740 n=2 values=1,1").Where(l => l.Contains("addr=2403") || l.Contains("addr=2620")));
        }

        [Fact]
        public void SegmentButtonsReachTheSimulator()
        {
            Form1 main;
            var f = Programming(out main);
            Enter(f, 2, "30,70,1,0,0,0,0,0,0", "40,80,0,30,0,0,0,0,0");
            var grid = Field<DataGridView>(f, "dataGridViewProgram");
            grid.CurrentCell = grid.Rows[1].Cells[0];
            Click(f, "buttonWriteSeg_Click");
            Click(main, "timer1_Tick");
            Field<NumericUpDown>(f, "numericUpDownCopyTo").Value = 5;
            Click(f, "buttonCopyTo_Click");
            Click(main, "timer1_Tick");
            Click(f, "buttonDeleteSeg_Click");
            Click(main, "timer1_Tick");
            Assert.Equal(new[] {
                "W id=1 fc=6 addr=2400 value=2",
                "W id=1 fc=16 addr=2620 n=12 values=400,800,0,30,0,0,0,0,0,0,0,0",
                "W id=1 fc=16 addr=2740 n=2 values=1,1",
                "W id=1 fc=16 addr=2401 n=2 values=2,5",
                "W id=1 fc=16 addr=2605 n=2 values=2,1",
                "W id=1 fc=6 addr=2607 value=1" }, Writes("W id=1 fc=6 addr=2607 value=1"));
        }

        [Fact]
        public void Button3SendsTheProgramThatProgrammingChose()
        {
            Form1 main;
            var f = Programming(out main);
            Enter(f, 4, "22.5,55,0,10,0,0,0,0,0");
            Click(f, "buttonSend_Click");
            main.button3_Click(main.button3, EventArgs.Empty);
            // Waits without running timer1, which would send the program too.
            SpinWait.SpinUntil(() => Log.Any(l => l.Contains("addr=2740")), 3000);
            Assert.Equal(new[] {
                "W id=1 fc=6 addr=2403 value=4",
                "W id=1 fc=16 addr=2620 n=12 values=225,550,0,10,0,0,0,0,0,0,0,0",
                "W id=1 fc=16 addr=2740 n=2 values=1,0" }, Log.Where(l => l.StartsWith("W ")).Skip(1));
        }

        [Fact]
        public void AuxiliarySettingReadsTheDeviceAndSetsItsClock()
        {
            var main = Connected();
            Click(main, "timer1_Tick");
            SetRegister(1, 2400, 7);
            SetRegister(1, 2805, 12);
            SetRegister(1, 2839, -3);
            SetRegister(1, 5106, 12);       // the device clock runs in 2012
            Click(main, "toolStripButton6_Click");
            var f = Open<FormProgramTimeSignal>();
            Read(main, f);
            var signals = Field<DataGridView>(f, "dataGridViewSignal");
            Assert.Equal("7", Field<TextBox>(f, "textBoxProgram").Text);
            Assert.Equal("12", signals.Rows[0].Cells[5].Value);
            Assert.Equal("-3", signals.Rows[3].Cells[9].Value);
            Assert.Equal("1 2 3 4 5 6 7 8 9 10", Field<TextBox>(f, "textBoxVersion").Text);
            Assert.StartsWith("12/", Field<TextBox>(f, "textBoxClock").Text);

            Click(f, "buttonSetClock_Click");
            Click(main, "timer1_Tick");
            DateTime now = DateTime.Now;
            Assert.True(Until(() => Log.Any(l => l.Contains("addr=5106")), 3000));
            Assert.StartsWith("W id=1 fc=16 addr=5106 n=7 values=" + now.Year % 100 + "," + now.Month + "," + now.Day + ",",
                Log.Last(l => l.StartsWith("W ")));
            Read(main, f);
            Assert.StartsWith(now.ToString("yy/MM/dd", CultureInfo.InvariantCulture), Field<TextBox>(f, "textBoxClock").Text);

            // With the device switched off the write gets no reply and the program goes on; the
            // timeout turns a wait for ever into a failure here.
            using (PowerOff())
            {
                Field<System.IO.Ports.SerialPort>(main, "serialPort1").ReadTimeout = 2000;
                Click(f, "buttonSetClock_Click");
                Click(main, "timer1_Tick");
            }

            Assert.False(Field<ToolStripButton>(main, "toolStripButton6").Enabled);
            f.Close();
            Click(main, "Form1_Activated");
            Assert.True(Field<ToolStripButton>(main, "toolStripButton6").Enabled);
        }

        [Fact]
        public void TenthsFromTheDeviceShowAsDegrees()
        {
            Form1 main;
            var f = Programming(out main);
            SetRegister(1, 2620, -125);
            SetRegister(1, 2621, 855);
            SetRegister(1, 2741, 0);        // stores them as segment 0 of program 0
            Read(main, f);
            Assert.Equal("-12.5,85.5,0,0,0,0,0,0,0", Row(Field<DataGridView>(f, "dataGridViewProgram"), 0));
        }

        [Fact]
        public void CycleRegistersShowInTheirBoxes()
        {
            Form1 main;
            var f = Programming(out main);
            for (int k = 0; k < 16; k++) SetRegister(1, 2500 + k, 100 + k);
            Read(main, f);
            Assert.Equal(string.Join(",", Enumerable.Range(100, 16)), Cycles(f));
        }

        [Fact]
        public void SegmentCountDrivesTheRowsRead()
        {
            Form1 main;
            var f = Programming(out main);
            SetRegister(1, 2422, 4);
            Read(main, f);
            Assert.Equal(4, Field<DataGridView>(f, "dataGridViewProgram").RowCount);
            Assert.Equal(4, Field<NumericUpDown>(f, "numericUpDownSegment").Value);
        }
    }
}
