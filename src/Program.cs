/*
 * Entry point of the Windows Forms tool, plus two path helpers: the log file and the TFTP server
 * configuration, both resolved against the application base directory rather than the working
 * directory.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ZMM100UPTOOL.UI;

namespace ZMM100UPTOOL
{
    public static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            StartLogo startLogo = new StartLogo();
            startLogo.Show();
            // Pumps pending messages so the splash paints before the MainForm constructor runs on
            // the UI thread.
            Application.DoEvents();
            MainForm mainForm = new MainForm();
            startLogo.Close();
            Application.Run(mainForm);
        }

        public static string GetLogPath()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZMM100UPTOOL.log");
        }

        public static string GetConfigurationPath()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files", "TFTPServer.cfg");
        }
    }
}
