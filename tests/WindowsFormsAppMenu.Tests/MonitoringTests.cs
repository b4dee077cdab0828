using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace WindowsFormsAppMenu.Tests
{
    public class MonitoringTests : ChamberTest
    {
        /// <summary>Stops Form1's timers and tick source, so that the test gives every tick by hand.</summary>
        private static Form1 Manual(Form1 form)
        {
            foreach (string t in new[] { "timer1", "timer2", "timer3" }) Field<Timer>(form, t).Enabled = false;
            var worker = Field<BackgroundWorker>(form, "backgroundWorker1");
            worker.WorkerReportsProgress = false;
            Until(() => !worker.IsBusy, 3000);
            return form;
        }

        /// <summary>One sample period of the tick source.</summary>
        private static void Tick(Form1 form, int times = 1)
        {
            for (int i = 0; i < times; i++)
                Call(form, "backgroundWorker1_ProgressChanged", form, new ProgressChangedEventArgs(0, null));
        }

        /// <summary>Single mode, connected, the Single view opened by timer3, one poll done.</summary>
        private Form1 Single()
        {
            Global.Record_Enable = false;   // Global outlives the Form1 of an earlier test
            var form = Manual(Connected());
            Click(form, "timer3_Tick");
            Click(form, "timer1_Tick");
            return form;
        }

        /// <summary>Start Record, the samples, Stop Record and the three ticks; returns the file.</summary>
        private static string Record(Form1 form, int samples)
        {
            Click(form, "buttonStop_Click");
            Tick(form, samples);
            string file = Field<TextBox>(form, "textBoxDir").Text;
            Click(form, "buttonStop_Click");
            Tick(form, 3);
            return file;
        }

        /// <summary>Runs an action that shows a modal dialog; drive gets the dialog's form, then OK is pressed.</summary>
        private static void Confirm(Action action, Action<Form> drive)
        {
            Exception error = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Stop();
                try
                {
                    drive(dialog);
                    All(dialog).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                }
                catch (Exception x) { error = x; dialog.Close(); }
            };
            timer.Start();
            action();
            timer.Dispose();
            if (error != null) throw error;
        }

        private static Control[] All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))).ToArray();
        }

        private static void MultiMode(params byte[] ids)
        {
            var status = new byte[17];
            ids.CopyTo(status, 0);
            status[16] = 1;
            File.WriteAllBytes(@"C:\\US9256\\makestatus.dat", status);
        }

        [Fact]
        public void SingleViewOpensAfterStartAndFollowsTheDevice()
        {
            var form = Single();
            var view = Open<FormSingleMech>();
            Assert.False(Field<ToolStripButton>(form, "toolStripButton1").Enabled);
            Click(view, "timer1_Tick");
            Func<string, string> text = name => Field<Label>(Open<FormSingleMech>(), name).Text;
            Assert.Equal("1", text("labelIDValue"));
            Assert.Equal("0", text("labelStateValue"));
            Assert.Equal("25.0 / 25.5", text("labelTempValue"));
            Assert.Equal("60.0 / 65.0", text("labelHrmValue"));
            Assert.Equal("45 / 30", text("labelOutputValue"));
            Assert.StartsWith(DateTime.Now.ToString("yy/MM/dd"), text("labelClockValue"));

            SetRegister(1, 5500, 1);
            SetRegister(1, 4553, 4);
            SetRegister(1, 4651, 2);
            Click(form, "timer3_Tick");
            Click(view, "timer1_Tick");
            Assert.Equal("1", text("labelStateValue"));
            Assert.Equal("4", text("labelAlarmValue"));
            Assert.Equal("2", text("labelPowerValue"));

            view.Close();
            Click(form, "Form1_Activated");
            Assert.True(Field<ToolStripButton>(form, "toolStripButton1").Enabled);
            Click(form, "toolStripButton1_Click");
            Assert.NotSame(view, Open<FormSingleMech>());
            Assert.Equal("1", text("labelStateValue"));
        }

        [Fact]
        public void LiveCurveFollowsSamplesAndSettings()
        {
            var form = Single();
            var chart = Field<Chart>(form, "chart1");
            var area = chart.ChartAreas[0];
            Click(form, "toolStripButton3_Click");
            Assert.True(Field<GroupBox>(form, "groupBox2").Visible);
            Field<NumericUpDown>(form, "numericUpDownHourRange").Value = 2;
            Field<NumericUpDown>(form, "numericUpDownRd_F").Value = 5;
            Assert.Equal(1440, area.AxisX.Maximum);
            Assert.Equal(5000, Global.Tmp_Scale);

            Click(form, "buttonStop_Click");
            Tick(form, 2);
            Assert.Equal(new[] { 25.0, 60.0, 25.5, 65.0 }, chart.Series.Select(s => s.Points[1].YValues[0]));
            Assert.Equal(AxisType.Secondary, chart.Series["Series2"].YAxisType);

            Field<ComboBox>(form, "comboBoxLine").SelectedIndex = 2;
            Assert.All(chart.Series, s => Assert.Equal(5, s.BorderWidth));
            Field<CheckBox>(form, "checkBoxTPV").Checked = false;
            Click(form, "checkBoxTPV_Click");
            Assert.False(chart.Series["Series1"].Enabled);
            Field<NumericUpDown>(form, "numericUpDownMax").Value = 50;
            Field<NumericUpDown>(form, "numericUpDownMin").Value = 60;
            Assert.Equal(new[] { 40.0, 50.0 }, new[] { area.AxisY.Minimum, area.AxisY.Maximum });
            Field<NumericUpDown>(form, "numericUpDown2").Value = 80;
            Assert.Equal(80, area.AxisY2.Maximum);

            Field<ColorDialog>(form, "colorDialog1").Color = Color.Orange;
            Confirm(() => Click(form, "labelPVColor_Click"), dialog => { });
            Assert.Equal(Color.Orange.ToArgb(), chart.Series["Series1"].Color.ToArgb());
            Assert.Equal(Color.Orange.ToArgb(), Global.Rdbackcolor[4].ToArgb());

            var zoom = Field<Button>(form, "buttonZoom");
            Click(form, "buttonZoom_Click");
            Assert.True(area.AxisX.ScaleView.Zoomable);
            Image zoomed = zoom.Image;
            Click(form, "buttonZoom_Click");
            Assert.False(area.AxisX.ScaleView.Zoomable);
            Assert.NotNull(zoomed);
            Assert.NotSame(zoomed, zoom.Image);

            Click(form, "toolStripButton3_Click");
            Assert.False(Field<GroupBox>(form, "groupBox2").Visible);
            // The live-curve menu item shows it again, and opens no other window.
            Click(form, "ToolStripMenuItemRealC_Click");
            Assert.True(Field<GroupBox>(form, "groupBox2").Visible);
            Assert.Null(Open<FormProgramSet>());
            using (var next = new Form1())
                Assert.Equal(5, Field<NumericUpDown>(next, "numericUpDownRd_F").Value);
        }

        [Fact]
        public void RecordingGoesToATimeNamedFileInTheChosenFolder()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Dir, "rec")).FullName;
            var form = Single();
            Confirm(() => Click(form, "buttonSaveAs_Click"), dialog =>
            {
                object tree = All(dialog).OfType<TreeView>().First();
                var browser = (FolderBrowserDialog)tree.GetType().GetField("parentDialog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tree);
                browser.SelectedPath = folder;
            });
            Assert.Equal(folder, File.ReadAllText(@"C:\\US9256\\dirtext.txt").Trim());

            string file = Record(form, 2);
            Assert.Matches(@"US9256_\d{4}-\d\d-\d\d_\d\d-\d\d-\d\d\.txt$", file);
            Assert.StartsWith(folder + "\\ US9256_", file);
            Assert.Equal(3, File.ReadAllLines(file).Length);
        }

        [Fact]
        public void RecordRowsHoldTheHeaderAndOneRowPerSampleWithThePolledValues()
        {
            var form = Single();
            Click(form, "buttonStop_Click");
            Tick(form);
            SetRegister(1, 5321, 3000);
            Click(form, "timer1_Tick");
            Tick(form);
            string file = Field<TextBox>(form, "textBoxDir").Text;
            Click(form, "buttonStop_Click");
            Tick(form, 3);

            string[] lines = File.ReadAllLines(file);
            Assert.Equal("Date\tTime\tT.PV\tT.SV\tH.PV\tH.SV\t", lines[0]);
            Assert.Equal(new[] { "25", "25.5", "60", "65" }, lines[1].Split('\t').Skip(2));
            Assert.Equal(new[] { "30", "25.5", "60", "65" }, lines[2].Split('\t').Skip(2));
            Func<string, DateTime> time = line => DateTime.Parse(line.Split('\t')[0] + " " + line.Split('\t')[1]);
            Assert.Equal(time(lines[1]).AddSeconds(1), time(lines[2]));
            Assert.Equal(3, lines.Length);
        }

        [Fact]
        public void RecordFileIsWrittenOnlyAtTheThirdTickAfterStop()
        {
            var form = Single();
            Click(form, "buttonStop_Click");
            Tick(form);
            string file = Field<TextBox>(form, "textBoxDir").Text;
            Click(form, "buttonStop_Click");
            Tick(form, 2);
            Assert.False(File.Exists(file));
            Tick(form);
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void MultiViewOpensAfterStartAndShowsEachDevice()
        {
            MultiMode(1, 2, 4);
            var form = Connected();
            Click(form, "timer2_Tick");
            var view = Open<FormMultiple>();
            Assert.False(Field<ToolStripButton>(form, "toolStripButton2").Enabled);
            Click(view, "timer1_Tick");
            var rows = Field<DataGridView>(view, "dataGridView1").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
            Assert.Equal("1 OK 25.0 25.5 60.0 65.0", rows[0]);
            Assert.Equal("2 OK 26.0 25.5 61.0 65.0", rows[1]);
            Assert.StartsWith("4 NG", rows[2]);
            Assert.Equal(3, rows.Length);

            view.Close();
            Click(form, "Form1_Activated");
            Click(form, "toolStripButton2_Click");
            Assert.NotSame(view, Open<FormMultiple>());
        }

        [Fact]
        public void MultiRecordWritesEachDeviceItsOwnFileOnceOnStop()
        {
            MultiMode(1, 2, 3);
            var form = Manual(Connected());
            Click(form, "timer2_Tick");
            var view = Open<FormMultiple>();
            var grid = Field<DataGridView>(view, "dataGridView1");
            Action<string> both = handler =>
            {
                for (int row = 0; row < 2; row++)
                {
                    grid.CurrentCell = grid.Rows[row].Cells[0];
                    Click(view, handler);
                }
            };
            both("buttonStart_Click");
            Tick(form, 2);
            string[] files = { Global.SetFileName[0], Global.SetFileName[1] };
            Assert.Contains("\\ US9256_ID1_", files[0]);
            Assert.False(File.Exists(files[0]));
            both("buttonStop_Click");
            Tick(form);
            Assert.Equal("25", File.ReadAllLines(files[0])[2].Split('\t')[2]);
            Assert.Equal("26", File.ReadAllLines(files[1])[2].Split('\t')[2]);
            Assert.Equal(3, File.ReadAllLines(files[1]).Length);

            File.Delete(files[0]);
            Tick(form);
            Assert.False(File.Exists(files[0]));
        }

        [Fact]
        public void GraphViewerDrawsARecordAndNothingForOtherFiles()
        {
            var form = Single();
            string file = Record(form, 2);
            Click(form, "toolStripButton4_Click");
            var viewer = Open<FormChartRecord>();
            Call(viewer, "LoadFile", file);
            var chart = Field<Chart>(viewer, "chart1");
            Assert.Equal(new[] { 25.0, 25.5, 60.0, 65.0 }, chart.Series.Select(s => s.Points[1].YValues[0]));
            Assert.All(chart.Series, s => Assert.Equal(2, s.Points.Count));
            Assert.Equal(AxisType.Secondary, chart.Series["Series3"].YAxisType);
            Assert.Equal(Global.Rdbackcolor[7], chart.Series["Series4"].Color);

            File.WriteAllText("empty.txt", "");
            Click(form, "歷史曲線ToolStripMenuItem_Click");
            var other = Open<FormChartRecord>();
            Assert.NotSame(viewer, other);
            Call(other, "LoadFile", Path.Combine(Dir, "empty.txt"));
            Assert.All(Field<Chart>(other, "chart1").Series, s => Assert.Equal(0, s.Points.Count));
        }
    }
}
