using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsAppMenu.Tests
{
    /// <summary>
    /// Per-test fixture: a fresh working folder holding socat's pty pair (COM1, the program's port,
    /// and DEV, the device end) and the chamber simulator serving IDs 1, 2 and 3. Handlers are
    /// private, so tests call them through reflection, as a click would.
    /// </summary>
    public abstract class ChamberTest : IDisposable
    {
        protected readonly string Dir;
        private readonly Process socat, sim;
        private readonly List<string> log = new List<string>();

        protected ChamberTest()
        {
            Dir = Path.Combine(Path.GetTempPath(), "us9256-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Directory.SetCurrentDirectory(Dir);
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=COM1 pty,raw,echo=0,link=DEV")
                { UseShellExecute = false, WorkingDirectory = Dir });
            Until(() => File.Exists("COM1") && File.Exists("DEV"), 5000);
            foreach (string image in new[] { "Zoom_1.jpg", "Zoom_2.jpg" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, image), @"C:\US9256\圖檔\" + image);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ChamberSim.exe");
            sim = new Process
            {
                StartInfo = new ProcessStartInfo("mono", "\"" + exe + "\" ./DEV 1 2 3")
                { UseShellExecute = false, WorkingDirectory = Dir, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true }
            };
            sim.OutputDataReceived += (s, e) => { if (e.Data != null) lock (log) log.Add(e.Data); };
            sim.Start();
            sim.BeginOutputReadLine();
            sim.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (log) log.Add(e.Data); };
            sim.BeginErrorReadLine();
            if (!Until(() => Log.Contains("READY"), 10000))
            {
                Dispose();
                throw new InvalidOperationException("simulator did not start: " + string.Join("\n", Log));
            }
        }

        /// <summary>What the simulator printed so far: READY, then one line per write it received.</summary>
        protected List<string> Log { get { lock (log) return log.ToList(); } }

        /// <summary>Sets a register on the simulator, as a line on its standard input.</summary>
        protected void SetRegister(int id, int register, int value)
        {
            sim.StandardInput.WriteLine(id + " " + register + " " + value);
            sim.StandardInput.Flush();
            Assert.True(Until(() => Log.Contains("S id=" + id + " addr=" + register + " value=" + value), 5000));
        }

        /// <summary>
        /// Switches the device off: the simulator stops while the returned stream keeps the line
        /// open, so requests still go out and nothing answers.
        /// </summary>
        protected Stream PowerOff()
        {
            var line = new FileStream("DEV", FileMode.Open, FileAccess.ReadWrite);
            sim.Kill();
            sim.WaitForExit(2000);
            return line;
        }

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        protected static bool Until(Func<bool> done, int ms)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        protected static void Pump(int ms)
        {
            Until(() => false, ms);
        }

        /// <summary>Calls a handler of a form with an empty EventArgs, as its control would.</summary>
        protected static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>Calls a method of a form, private or public.</summary>
        protected static object Call(object form, string method, params object[] args)
        {
            try
            {
                return form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                    .Invoke(form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        protected static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        protected static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>Runs an action that shows a message box; returns the box's text after closing it.</summary>
        protected static string MessageOf(Action action)
        {
            string text = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        text = string.Join("|", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                            .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f)));
                        f.Close();
                    }
            };
            timer.Start();
            action();
            timer.Dispose();
            return text;
        }

        /// <summary>
        /// Signs in with the password and starts communication, as a user does with the sign-in form
        /// and the big Communication Start button.
        /// </summary>
        protected Form1 Connected(string password = "12345")
        {
            var form = new Form1();
            form.Show();
            Click(form, "ToolStripMenuItemSignIn_Click");
            var signIn = Open<FormSignIn>();
            Field<TextBox>(signIn, "textBoxCode").Text = password;
            Click(signIn, "buttonSignIn_Click");
            Click(form, "Form1_Activated");
            return form;
        }

        public virtual void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                var main = f as Form1;
                if (main != null)
                {
                    Field<System.ComponentModel.BackgroundWorker>(main, "backgroundWorker1").WorkerReportsProgress = false;
                    Field<System.IO.Ports.SerialPort>(main, "serialPort1").Close();
                    Field<System.Windows.Forms.Timer>(main, "timer1").Enabled = false;
                    Field<System.Windows.Forms.Timer>(main, "timer2").Enabled = false;
                    Field<System.Windows.Forms.Timer>(main, "timer3").Enabled = false;
                }
                f.Dispose();
            }
            Pump(100);
            try { sim.Kill(); } catch (InvalidOperationException) { }
            try { socat.Kill(); } catch (InvalidOperationException) { }
            sim.WaitForExit(2000);
            socat.WaitForExit(2000);
            Directory.SetCurrentDirectory(Path.GetTempPath());
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
