/*
 * Holds state and helpers shared across the tool. The device info object, the SDK object and the
 * config.ini reader are created once with the class. The connection helpers read the device IP
 * from that file on each call. TelnetLogin and SDKConnect each test their existing link first and
 * rebuild it only when that test fails, recording the outcome in DeInfo's status flags. ClearDir
 * and TCParp prepare the local side, and the user32/gdi32 imports support window styling such as
 * rounded forms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ZMM100UPTOOL.classes;

namespace ZMM100UPTOOL
{
    /// <summary>
    /// 全局变量及公共方法
    /// </summary>
    public static class Global
    {
        public const int GCL_STYLE = -26;
        public const int CS_DROPSHADOW = 0x20000;

        public static DeviceInfo DeInfo = new DeviceInfo();
        public static zkemkeeper.CZKEMClass SDK = new zkemkeeper.CZKEMClass();
        /// <summary>
        /// Resolves to the Files folder next to the executable, whatever the current working
        /// directory is.
        /// </summary>
        public static IniFiles iniFiles = new IniFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files", "config.ini"));
        public static IniFiles LanguageFiles;
        //设备目录(相对/mnt/,以/结尾) -> 目录下的文件(逗号分隔,子目录以/结尾)
        public static Dictionary<string, string> DevFirmPath = new Dictionary<string, string>();

        public static int SleepSeconds = 500;
        /// <summary>
        /// Passed to each new Telnet as its default wait in seconds.
        /// </summary>
        public static int TimeOut = 10;
        public static ToolTip ToolTipMessage = new ToolTip();
        public static int ToolTipMessageSec = 2000;
        public static int ToolTipMessageSec2 = 3000;
        public static int ToolTipMessageSec3 = 5000;
        public static Size MainFormSize;
        public static Point MainFormLocation;
        public static string WaitSecond5 = "5";
        public static string WaitSecond20 = "20";
        public static string WaitSecond300 = "300";
        public static bool devConRefresh = true;
        /// <summary>
        /// Static initializers run in text order, so this must stay below iniFiles or it would read
        /// through a null reader.
        /// </summary>
        public static string toolPre = iniFiles.ReadString("CONFIG", "toolPre", "");
        public static string sdkIsConnectStr = "~SerialNumber";

        /// <summary>
        /// 清空目录(保留目录本身)
        /// </summary>
        public static void ClearDir(string path)
        {
            // A missing directory is created and nothing is deleted. An existing one loses all
            // subfolders (recursively) and files, and exceptions from locked entries reach the
            // caller.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
                return;
            }
            foreach (string d in Directory.GetDirectories(path)) Directory.Delete(d, true);
            foreach (string f in Directory.GetFiles(path)) File.Delete(f);
        }

        /// <summary>
        /// Telnet是否在线,不在线则用保存的用户名密码重新登录
        /// </summary>
        public static bool TelnetLogin()
        {
            // A live session is reused as is, without logging in again.
            if (DeInfo.TelNet != null && DeInfo.TelNet.isConnect()) return true;
            try
            {
                if (DeInfo.TelNet != null) DeInfo.TelNet.Close();
                DeInfo.TelNet = new Telnet(iniFiles.ReadString("CONFIG", "deviceIP", ""), 23, TimeOut);
                // Each prompt wait uses the Telnet default timeout (TimeOut, 10 s), because 0
                // seconds selects the default. The login only counts as done once a "#" prompt
                // appears.
                if (DeInfo.TelNet.Connect() && DeInfo.TelNet.WaitFor("login:", 0) == 0)
                {
                    DeInfo.TelNet.Send(DeInfo.TelnetName);
                    if (DeInfo.TelNet.WaitFor("Password:", 0) == 0)
                    {
                        DeInfo.TelNet.Send(DeInfo.TelnetPWD);
                        if (DeInfo.TelNet.WaitFor("#", 0) == 0)
                        {
                            DeInfo.DeviceLoginStatus = true;
                            // TFTP setup runs only after a successful login.
                            DeInfo.TFTPInit(null);
                            return true;
                        }
                    }
                }
                // Every failed step lands here. The session is closed, then dropped below so the
                // next call starts fresh.
                DeInfo.TelNet.Close();
            }
            catch (Exception ex)
            {
                SaveLog.WriteLog2File(Program.GetLogPath(), "TelnetLogin()>>>" + ex);
                if (DeInfo.TelNet != null) DeInfo.TelNet.Close();
            }
            DeInfo.TelNet = null;
            DeInfo.DeviceLoginStatus = false;
            return false;
        }

        /// <summary>
        /// SDK连接是否可用,不可用则重新连接
        /// </summary>
        public static bool SDKConnect()
        {
            string value = "";
            try
            {
                // Reading this option serves as the liveness test. On success it returns without
                // touching DeviceSDKConStatus.
                if (SDK.GetSysOption(1, sdkIsConnectStr, out value)) return true;
                int pwd = 0;
                // A non-numeric password leaves pwd at 0.
                int.TryParse(DeInfo.SDKPWD, out pwd);
                SDK.SetCommPassword(pwd);
                // The port defaults to 4370. A non-numeric SdkPort makes int.Parse throw, which
                // the catch turns into a false status.
                DeInfo.DeviceSDKConStatus = SDK.Connect_Net(iniFiles.ReadString("CONFIG", "deviceIP", ""), int.Parse(iniFiles.ReadString("CONFIG", "SdkPort", "4370")))
                    && SDK.GetSysOption(1, sdkIsConnectStr, out value);
            }
            catch (Exception ex)
            {
                SaveLog.WriteLog2File(Program.GetLogPath(), "SDKConnect()>>>" + ex);
                DeInfo.DeviceSDKConStatus = false;
            }
            return DeInfo.DeviceSDKConStatus;
        }

        /// <summary>
        /// 清除本机ARP缓存
        /// </summary>
        public static void TCParp()
        {
            try
            {
                // Deletes the ARP entry for the configured device IP so the next connection
                // resolves its address again.
                ProcessStartInfo psi = new ProcessStartInfo("arp", "-d " + iniFiles.ReadString("CONFIG", "deviceIP", ""));
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                psi.RedirectStandardOutput = true;
                psi.RedirectStandardError = true;
                using (Process p = Process.Start(psi))
                {
                    // Waits at most 3 seconds. Any failure to start arp is swallowed, so this
                    // never throws.
                    p.WaitForExit(3000);
                }
            }
            catch
            {
            }
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(int x1, int y1, int x2, int y2, int w, int h);

        [DllImport("user32.dll")]
        private static extern int SetWindowRgn(IntPtr hwnd, IntPtr hRgn, bool bRedraw);

        /// <summary>
        /// 窗体圆角
        /// </summary>
        public static void SetFormRoundRectRgn(Form form, int rgnRadius)
        {
            // The region's right and bottom edges are exclusive, hence the +1. For example, a
            // 300x194 form gets the region (0,0)-(301,195) with 10x10 corner ellipses when
            // rgnRadius is 10.
            SetWindowRgn(form.Handle, CreateRoundRectRgn(0, 0, form.Width + 1, form.Height + 1, rgnRadius, rgnRadius), true);
        }
    }
}
