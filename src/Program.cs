/*
 * Starts the Windows Forms application and allows only one running copy. `Main` counts the
 * processes that share this process's name. If there is more than one, it shows a message chosen
 * by UI culture and returns without opening a window; otherwise it runs `Form1`.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WindowsFormsAppMenu
{
    internal static class Program
    {
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        //  声明API
        [DllImport("user32.dll ", EntryPoint = "SwitchToThisWindow", SetLastError = true)]
        private static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        [DllImport("user32.dll", EntryPoint = "ShowWindow", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int ShowWindow(IntPtr hwnd, int nCmdShow);

        /// <summary>
        /// In the Win32 API, `ShowWindow` takes 9 as the command that restores a minimized window.
        /// </summary>
        public const int SW_RESTORE = 9;





        //句柄
        public static IntPtr formhwnd;

        private static Form1 form = null;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // `GetProcessesByName` includes this process, so a count above one means another
            // process with the same name is running, even if it is a different program.
            string BzProcessName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
            // 获取所有正运行的程序进程
            System.Diagnostics.Process[] AllProcesses = System.Diagnostics.Process.GetProcessesByName(BzProcessName);
            //单进程处理
            if (AllProcesses.Length > 1)
            {
                var CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                // Only the neutral culture name "en" matches here; a name such as "en-US" goes to
                // the switch, matches no case, shows nothing, and the program still exits.
                if (CurrentCulture == "en")
                {
                    MessageBox.Show("Program has been running！");
                }
                else
                {
                    switch (CurrentCulture)
                    {
                        case "zh-TW":
                            MessageBox.Show("程式已经運行！");
                            break;
                        case "zh-CN":
                            MessageBox.Show("程序已经运行！");
                            break;
                    }
                }
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // `Application.Run` blocks until `Form1` closes, and the process ends when `Main`
                // returns.
                Application.Run(new Form1());
            }
        }
    }
}
