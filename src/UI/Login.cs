/*
 * Shows a borderless dialog that connects this tool to a device at a typed IPv4 address. connect()
 * sets a numeric comm password, opens an SDK link and then a scripted telnet login, while
 * sysLogin() does only the telnet login. Both first run the same checks: a non-empty, well-formed
 * address, a ping, and a TFTP server address that is one of this PC's own addresses and shares the
 * device's first three octets. Results are stored in Global.DeInfo (status flags, the TelNet
 * session, device identity fields), and the form closes itself only on success. Progress and
 * errors are shown as WaitFormService captions; exceptions are logged and reported as failures.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;    //导入线程处理类
using System.Net;          //导入Ping相关方法
using System.Net.NetworkInformation;
using ZMM100UPTOOL.classes;
namespace ZMM100UPTOOL.UI
{
    /**
     *
     * Telnet Login FORM
     */
    public class Login : Form
    {

        #region 初始化窗口
        /// <summary>
        /// Builds the controls, then fills each box from saved state. The IP comes from the
        /// CONFIG/deviceIP ini entry, which connect and sysLogin write once their network checks
        /// pass. The user name comes from Global.DeInfo, falling back to "root", and both passwords
        /// also come from Global.DeInfo. An empty value puts a localized prompt in the box instead.
        /// The button texts and window title are replaced by localized strings, overriding the
        /// designer defaults.
        /// </summary>
        public Login()
        {
            InitializeComponent();
            // ORs the Win32 CS_DROPSHADOW bit into the existing window class style, keeping the
            // other bits, so the borderless form is drawn with a shadow.
            Global.SetClassLong(Handle, Global.GCL_STYLE, Global.GetClassLong(Handle, Global.GCL_STYLE) | Global.CS_DROPSHADOW);
            string ip = Global.iniFiles.ReadString("CONFIG", "deviceIP", "");
            if (string.IsNullOrEmpty(ip))
            {
                this.mtb_ip.tbText = Language.LoadStrByName("IPAddr");
            }
            else
            {
                this.mtb_ip.tbText = ip;
            }
            if (string.IsNullOrEmpty(Global.DeInfo.TelnetName))
            {
                this.mtb_user.tbText = "root";
            }
            else
            {
                this.mtb_user.tbText = Global.DeInfo.TelnetName;
            }
            Global.DeInfo.TelnetPWD = "<TELNET_PASSWORD>";
            // An empty password shows the localized prompt with tbIsPassword set; a non-empty one
            // is masked with '*' and placed in the box as the text that is later sent.
            if (string.IsNullOrEmpty(Global.DeInfo.TelnetPWD))
            {
                this.mtb_PWD.tbIsPassword = true;
                this.mtb_PWD.tbText = Language.LoadStrByName("PWD");
            }
            else
            {
                this.mtb_PWD.tbPasswordChar = '*';
                this.mtb_PWD.tbText = Global.DeInfo.TelnetPWD;
            }
            Global.DeInfo.SDKPWD = "0";
            // Same rule for the device password box. Because mtb_devicePWD_UserControlTextChanged
            // truncates only while tbPasswordChar is '*', the unmasked prompt text is never cut to
            // six characters.
            if (string.IsNullOrEmpty(Global.DeInfo.SDKPWD))
            {
                this.mtb_devicePWD.tbIsPassword = true;
                this.mtb_devicePWD.tbText = Language.LoadStrByName("ConPWD");
            }
            else
            {
                this.mtb_devicePWD.tbPasswordChar = '*';
                this.mtb_devicePWD.tbText = Global.DeInfo.SDKPWD;
            }
            this.bt_connect.Text = Language.LoadStrByName("Con");
            this.bt_sysLogin.Text = Language.LoadStrByName("Login");
            this.Text = Language.LoadStrByName("Con");
        }
        /**
         * 窗口大小调整 调整过程圆角
         */
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Recomputes the window region from the current size with corner radius 6 on every
            // resize, so the rounded outline follows the new size.
            Global.SetFormRoundRectRgn(this, 6);
        }
        /**
         * IP地址判断
         */
        public bool IsValidIP(string ipAddress)
        {
            System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(@"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
            System.Text.RegularExpressions.Match m = rx.Match(ipAddress);
            if (!m.Success)
            {
                //IP非法
                return false;
            }
            return true;
        }
        /**
        * 密码判断
        */
        private bool isValidStr(string str)
        {
            // True only for one or more ASCII digits: "123456" passes, while "", "12a" and "-1"
            // fail. So connect only ever passes a non-negative digit string to int.Parse.
            System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(@"^[0-9]+$");
            if (rx.IsMatch(str))
            {
                return true;
            }
            else
                return false;
        }

        #endregion

        #region 功能函数
        /// <summary>
        /// 连接
        /// </summary>
        private void connect()
        {
            // Runs in order: empty check, address format, device password, ping, TFTP address
            // checks, SDK connect plus identity reads, then the telnet login. Each failure sets a
            // caption and returns. Success needs both DeviceSDKConStatus and DeviceLoginStatus
            // set, after which the form closes.
            try
            {
                // Opens the wait form over the main form's size and location. Every later exit
                // updates its caption, passing 1 on the failure paths and 2 on the success path.
                WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("Con"), Language.LoadStrByName("SDKConnect"));
                Global.TCParp();
                // Checked before IsValidIP, so an empty box gets the IPAddrNotNull message instead
                // of the illegal-address one.
                if (this.mtb_ip.tbText.Trim() == "")
                {
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("IPAddrNotNull"), 1);
                    return;
                }
                int iErrCode = 0;
                string strInfo = "";
                if (IsValidIP(this.mtb_ip.tbText.Trim()))
                {
                    if (this.mtb_devicePWD.tbText.Trim() != "")
                    {
                        // Rejects a non-digit device password and appends the offending text to
                        // the message.
                        if (!isValidStr(this.mtb_devicePWD.tbText.Trim()))
                        {
                            Thread.Sleep(Global.SleepSeconds);
                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("IllegalPassword") + this.mtb_devicePWD.tbText.Trim(), 1);
                            return;
                        }
                        // Keeps at most six characters, so "1234567" becomes "123456". The largest
                        // value int.Parse then sees is 999999, which fits an int. The same text is
                        // stored in SDKPWD.
                        if (this.mtb_devicePWD.tbText.Trim().Length > 6)
                        {
                            this.mtb_devicePWD.tbText = this.mtb_devicePWD.tbText.Substring(0, 6);
                        }
                        Global.SDK.SetCommPassword(int.Parse(this.mtb_devicePWD.tbText.Trim()));
                        Global.DeInfo.SDKPWD = this.mtb_devicePWD.tbText.Trim();
                    }
                    else
                    {
                        // An empty device password box means comm password 0, stored as the text
                        // "0".
                        Global.SDK.SetCommPassword(0);
                        Global.DeInfo.SDKPWD = "0";
                    }

                    // Sends one ping; a negative return is treated as unreachable and stops before
                    // any configuration or SDK work.
                    int iRet = pingHelper.ping(this.mtb_ip.tbText.Trim(), 1, out strInfo);

                    if (iRet < 0)
                    {
                        Thread.Sleep(Global.SleepSeconds);
                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("ConFailed"), 1);
                        return;
                    }
                    else
                    {
                        // Rereads the TFTP server list on every attempt, so changes saved from the
                        // TFTPSet dialog apply to the next click.
                        Global.DeInfo.TftpCFG = TFTPServerConfigurationList.Read(Program.GetConfigurationPath());
                        int addressCount = Dns.Resolve(Dns.GetHostName()).AddressList.Count();
                        string hostIP = string.Empty;
                        // The first configured TFTP address must equal, as a string, one of the
                        // addresses this PC's host name resolves to. If none match, hostIP stays
                        // empty and the user is sent to the TFTPSet dialog.
                        for (int i = 0; i < addressCount; i++)
                        {
                            if (Global.DeInfo.TftpCFG[0].EndPoint.Address.Equals(Dns.Resolve(Dns.GetHostName()).AddressList.GetValue(i).ToString()))
                            {
                                hostIP = Global.DeInfo.TftpCFG[0].EndPoint.Address;
                                break;
                            }
                        }
                        if (string.IsNullOrEmpty(hostIP))
                        {
                            Thread.Sleep(Global.SleepSeconds);
                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("ConIpError"), 1);
                            TFTPSet tftpSetFrm = new TFTPSet();
                            tftpSetFrm.ShowDialog(this);
                            return;
                        }

                        //主机IP前三位
                        string hostIPPrefix = Global.DeInfo.TftpCFG[0].EndPoint.Address;
                        hostIPPrefix = hostIPPrefix.Substring(0, hostIPPrefix.LastIndexOf("."));


                        string deviceIP = this.mtb_ip.tbText.Trim();
                        deviceIP = deviceIP.Substring(0, deviceIP.LastIndexOf("."));

                        if (!hostIPPrefix.Equals(deviceIP))
                        {
                            Thread.Sleep(Global.SleepSeconds);
                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("ConIpError"), 1);
                            TFTPSet tftpSetFrm = new TFTPSet();
                            tftpSetFrm.ShowDialog(this);
                            return;
                        }

                        // Cached device fields are reset, and any telnet session dropped, only
                        // when neither link is marked up. Otherwise the old values stay until the
                        // reads below overwrite them.
                        if (!Global.DeInfo.DeviceSDKConStatus && !Global.DeInfo.DeviceLoginStatus)
                        {
                            DevInfoInit();
                        }
                        Global.iniFiles.WriteString("CONFIG", "deviceIP", this.mtb_ip.tbText.Trim());

                        // The SDK port is read from CONFIG/SdkPort with a default of "4370". A
                        // non-numeric entry makes int.Parse throw, which ends in the catch block
                        // with the ConFailed message.
                        Global.DeInfo.DeviceSDKConStatus = Global.SDK.Connect_Net(this.mtb_ip.tbText.Trim(), int.Parse(Global.iniFiles.ReadString("CONFIG", "SdkPort", "4370")));

                        if (Global.DeInfo.DeviceSDKConStatus)
                        {
                            //固件连接成功,判断能否获取一组参数！
                            string strIsConn = "";
                            // A true result from Connect_Net is confirmed by reading the option
                            // named in Global.sdkIsConnectStr. If that read fails, the link is
                            // marked down and the method stops.
                            bool canReadOption = Global.SDK.GetSysOption(1, Global.sdkIsConnectStr, out strIsConn);
                            if (!canReadOption)
                            {
                                Global.DeInfo.DeviceSDKConStatus = false;
                                Thread.Sleep(Global.SleepSeconds);
                                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("DevFirmConFailed"), 1);
                                return;
                            }
                            string strTemp = "";
                            string deviceFirmVer = "";
                            // Each identity value is read on its own and set to an empty string on
                            // failure, so nothing from an earlier device survives a failed read.
                            // Only the serial number is trimmed.
                            if (Global.SDK.GetSysOption(1, "~Platform", out strTemp))
                            {
                                Global.DeInfo.DevicePlatform = strTemp;//获取考勤机平台信息
                            }
                            else
                            {
                                Global.DeInfo.DevicePlatform = String.Empty;
                            }
                            if (Global.SDK.GetSysOption(1, "~DeviceName", out strTemp))
                            {
                                Global.DeInfo.DeviceName = strTemp;
                            }
                            else
                            {
                                Global.DeInfo.DeviceName = String.Empty;
                            }
                            if (Global.SDK.GetFirmwareVersion(1, ref deviceFirmVer))
                            {
                                Global.DeInfo.DeviceFirmVer = deviceFirmVer;

                            }
                            else
                            {
                                Global.DeInfo.DeviceFirmVer = String.Empty;
                            }
                            if (Global.SDK.GetSysOption(1, "~SerialNumber", out strTemp))
                            {
                                Global.DeInfo.DeviceNumber = strTemp.Trim();
                            }
                            else
                            {
                                Global.DeInfo.DeviceNumber = String.Empty;
                            }


                        }
                        else
                        {
                            // Error codes -6 and -14 get the DeviceConFailedPWD message; every
                            // other code gets the generic DeviceConFailed one.
                            Global.SDK.GetLastError(ref iErrCode);
                            if (iErrCode.Equals(-6) || iErrCode.Equals(-14))
                            {
                                Thread.Sleep(Global.SleepSeconds);
                                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("DeviceConFailedPWD"), 1);
                            }
                            else
                            {
                                Thread.Sleep(Global.SleepSeconds);
                                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("DeviceConFailed"), 1);
                            }
                            return;
                        }

                        // The telnet login starts only after the SDK link has been confirmed and
                        // the identity values read.
                        WaitFormService.SetWaitFormCaption(Language.LoadStrByName("Con"), Language.LoadStrByName("Login"));

                        Global.iniFiles.WriteString("CONFIG", "deviceIP", this.mtb_ip.tbText.Trim());
                        // Closes any earlier session before replacing it, so Global.DeInfo.TelNet
                        // holds at most one connection from this form.
                        if (Global.DeInfo.TelNet != null)
                        {
                            if (Global.DeInfo.TelNet.isConnect()) Global.DeInfo.TelNet.Close();
                        }
                        // Opens telnet on port 23 with Global.TimeOut.
                        Global.DeInfo.TelNet = new Telnet(this.mtb_ip.tbText.Trim(), 23, Global.TimeOut);
                        if (Global.DeInfo.TelNet.Connect())
                        {
                            // Scripted login: wait for "login:", send the user name, wait for
                            // "Password:", send the password, then wait for a "#" prompt. A
                            // WaitFor result of 0 counts as the text having appeared. Any other
                            // result skips to the UserOrPWDFailed handling after these blocks.
                            if (Global.DeInfo.TelNet.WaitFor("login:", 0).Equals(0))//此函数用于判断是否在指定时间内是否出现指定情况！
                            {
                                Global.DeInfo.TelNet.Send(this.mtb_user.tbText.Trim());
                                if (Global.DeInfo.TelNet.WaitFor("Password:", 0).Equals(0))//此函数用于判断是否在指定时间内是否出现指定情况！
                                {
                                    Global.DeInfo.TelNet.Send(this.mtb_PWD.tbText.Trim());
                                    if (Global.DeInfo.TelNet.WaitFor("#", 0).Equals(0))//此函数用于判断是否在指定时间内是否出现指定情况！
                                    {
                                        WaitFormService.SetWaitFormCaption(Language.LoadStrByName("Con"), Language.LoadStrByName("ConInitDev"));//ConInitDev = 正在初始化设备…
                                        Global.DeInfo.TelnetName = this.mtb_user.tbText.Trim();
                                        Global.DeInfo.TelnetPWD = this.mtb_PWD.tbText.Trim();
                                        Global.DeInfo.DeviceLoginStatus = true;
                                        // Clears DevFirmPath and reinitializes TFTP for the new
                                        // session before the firmware-type and MAC queries run.
                                        Global.DevFirmPath.Clear();
                                        Global.DeInfo.TFTPInit(null);

                                        //判断考勤机固件类型

                                        if (LinuxCMD.TelnetGetFirmType().Equals("1"))
                                        {
                                            Global.DeInfo.DeviceFirmType = "1";
                                        }
                                        else
                                        {
                                            Global.DeInfo.DeviceFirmType = "2";
                                        }
                                        Global.DevFirmPath.Clear();

                                        //判断文件系统类型结束

                                        //获取设备MAC地址

                                        string macInfo = "";
                                        // Stores the trimmed MAC, or an empty string when the
                                        // query fails.
                                        if (LinuxCMD.TelnetGetSystemMac(ref macInfo))
                                        {
                                            Global.DeInfo.DeviceMAC = macInfo.Trim();
                                        }
                                        else
                                        {
                                            Global.DeInfo.DeviceMAC = "";
                                        }
                                        //获取设备MAC地址结束


                                        if (Global.DeInfo.DeviceSDKConStatus && Global.DeInfo.DeviceLoginStatus)
                                        {
                                            Thread.Sleep(Global.SleepSeconds);
                                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("LoginConSeccese"), 2);
                                            this.Close();
                                        }
                                        else
                                        {
                                            Thread.Sleep(Global.SleepSeconds);
                                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("TelnetLoginFailed"), 1);
                                            Global.DeInfo.DeviceSDKConStatus = false;
                                            if (Global.DeInfo.TelNet != null)
                                            {
                                                if (Global.DeInfo.TelNet.isConnect()) Global.DeInfo.TelNet.Close();
                                            }
                                            Global.DeInfo.TelNet = null;
                                            Global.DeInfo.DeviceLoginStatus = false;
                                        }
                                        return;
                                    }
                                }
                            }
                            // Reached when any of the three prompts is not seen. TelNet was
                            // assigned at the top of this branch, so it is not null here.
                            Thread.Sleep(Global.SleepSeconds);
                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("UserOrPWDFailed"), 1);
                            Global.DeInfo.DeviceSDKConStatus = false;
                            if (Global.DeInfo.TelNet.isConnect()) Global.DeInfo.TelNet.Close();
                            Global.DeInfo.TelNet = null;
                            Global.DeInfo.DeviceLoginStatus = false;
                        }
                        else
                        {
                            // Telnet Connect() failed. The SDK flag is cleared too, so connect
                            // counts as successful only when both steps succeed.
                            Thread.Sleep(Global.SleepSeconds);
                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("TelnetLoginFailed"), 1);
                            Global.DeInfo.DeviceSDKConStatus = false;
                            if (Global.DeInfo.TelNet != null)
                            {
                                if (Global.DeInfo.TelNet.isConnect()) Global.DeInfo.TelNet.Close();
                            }
                            Global.DeInfo.TelNet = null;
                            Global.DeInfo.DeviceLoginStatus = false;
                        }
                    }
                }
                else
                {
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("IllegalIPAddr") + this.mtb_ip.tbText.Trim(), 1);
                }
            }
            catch (Exception ex)
            {
                // Logs the full exception under the label bt_connect_Click() and shows the
                // ConFailed caption.
                SaveLog.WriteLog2File(Program.GetLogPath(), "bt_connect_Click()>>>" + ex.ToString());
                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("ConFailed"), 1);
            }
        }

        #endregion

        #region 事件函数
        /// <summary>
        /// 连接设备 点击事件
        /// </summary>
        private void bt_connect_Click(object sender, EventArgs e)
        {
            connect();
        }

        /// <summary>
        /// 连接设备 窗口加载
        /// </summary>
        private void Login_Load(object sender, EventArgs e)
        {
            // Sets the header title when the form loads.
            myHead1.titleName = Language.LoadStrByName("TelnetLogin");
        }

        /// <summary>
        /// 密码框按键
        /// </summary>
        private void mtb_devicePWD_UserControlKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter starts connect. The handler then continues, and because '\r' is neither a
            // digit nor backspace, the key is marked handled and never reaches the box.
            if (e.KeyChar == '\r')
            {
                connect();
            }
            TextBox teb = sender as TextBox;
            if (teb != null)
            {
                // With text selected, the typed key replaces the selection, so the six-character
                // cap is skipped; only digits and backspace (8) are still let through.
                if (teb.SelectedText != "")
                {
                    e.Handled = true;
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }
                    return;
                }
            }
            // At six or more characters only backspace is accepted. With "123456" in the box, '7'
            // is dropped and backspace works.
            if (this.mtb_devicePWD.tbText.Length >= 6)//当密码长度大于等于6，仅仅可以输入退格键，否则禁止输入
            {
                e.Handled = true;
                if ((e.KeyChar == 8))
                {
                    e.Handled = false;
                }
            }
            else
            {
                e.Handled = true;
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
            }
        }

        /**
        * IP地址文本框 键盘各键功能
        */
        private void mtb_ip_UserControlKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter starts connect from the IP box as well.
            if (e.KeyChar == '\r')
            {
                connect();
            }
            TextBox teb = sender as TextBox;
            if (teb != null)
            {
                // With text selected, every key is accepted, letters included; IsValidIP rejects a
                // malformed address when the user submits.
                if (teb.SelectedText != "")
                {
                    e.Handled = false;
                    return;
                }
            }
            // Otherwise only digits, '.' and backspace pass. Length and dot placement are not
            // limited here; the format is checked by IsValidIP.
            e.Handled = true;
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == 8)
            {
                e.Handled = false;
            }
        }

        /**
         * 系统登陆密码文本框 键盘各键功能
         */
        private void mtb_PWD_UserControlKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the telnet password box runs sysLogin, not connect.
            if (e.KeyChar == '\r')
            {
                sysLogin();
            }
            TextBox teb = sender as TextBox;
            if (teb != null)
            {
                if (teb.SelectedText != "")
                {
                    return;
                }
            }
            // No character filter applies here, only a 16-character cap at which backspace is
            // still allowed. A selection skips the cap because the typed key replaces the selected
            // text.
            if (this.mtb_PWD.tbText.Length >= 16)//当密码长度大于等于16，仅仅可以输入退格键
            {
                e.Handled = true;
                if ((e.KeyChar == 8))
                {
                    e.Handled = false;
                }
            }
        }


        /**
         * 设备信息初始化
         */
        private void DevInfoInit()
        {
            // Returns the cached device state to defaults: firmware type "1", identity strings
            // empty, any telnet session closed and dropped, and both status flags false.
            Global.DeInfo.DeviceMAC = "";
            Global.DeInfo.DeviceFirmType = "1";
            Global.DeInfo.DeviceFirmVer = "";
            Global.DeInfo.DeviceName = "";
            Global.DeInfo.DevicePlatform = "";
            Global.DeInfo.DeviceNumber = "";
            if (Global.DeInfo.TelNet != null)
            {
                if (Global.DeInfo.TelNet.isConnect()) Global.DeInfo.TelNet.Close();
            }
            Global.DeInfo.TelNet = null;
            Global.DeInfo.DeviceLoginStatus = false;
            Global.DeInfo.DeviceSDKConStatus = false;
        }

        /**
         * 登陆系统
         */
        private void sysLogin()
        {
            // Follows the same checks as connect up to the TFTP prefix test, but skips the device
            // password and the SDK link. Success needs the scripted telnet login to reach "#" with
            // the session still connected afterwards. Only DeviceLoginStatus is set or cleared
            // here; DeviceSDKConStatus is left as it is.
            try
            {
                WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("Con"), Language.LoadStrByName("Con"));
                Global.TCParp();
                if (this.mtb_ip.tbText.Trim() == "")
                {
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("IPAddrNotNull"), 1);
                    return;
                }
                string strInfo = "";
                if (IsValidIP(this.mtb_ip.tbText.Trim()))
                {
                    int iRet = pingHelper.ping(this.mtb_ip.tbText.Trim(), 1, out strInfo);

                    if (iRet < 0)
                    {
                        Thread.Sleep(Global.SleepSeconds);
                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("ConFailed"), 1);
                        // A failed ping also clears the login flag.
                        Global.DeInfo.DeviceLoginStatus = false;
                        return;
                    }
                    else
                    {
                        Global.DeInfo.TftpCFG = TFTPServerConfigurationList.Read(Program.GetConfigurationPath());
                        int addressCount = Dns.Resolve(Dns.GetHostName()).AddressList.Count();
                        string hostIP = string.Empty;
                        for (int i = 0; i < addressCount; i++)
                        {
                            if (Global.DeInfo.TftpCFG[0].EndPoint.Address.Equals(Dns.Resolve(Dns.GetHostName()).AddressList.GetValue(i).ToString()))
                            {
                                hostIP = Global.DeInfo.TftpCFG[0].EndPoint.Address;
                                break;
                            }
                        }
                        if (string.IsNullOrEmpty(hostIP))
                        {
                            Thread.Sleep(Global.SleepSeconds);
                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("ConIpError"), 1);
                            TFTPSet tftpSetFrm = new TFTPSet();
                            tftpSetFrm.ShowDialog(this);
                            return;
                        }

                        //主机IP前三位
                        string hostIPPrefix = Global.DeInfo.TftpCFG[0].EndPoint.Address;
                        hostIPPrefix = hostIPPrefix.Substring(0, hostIPPrefix.LastIndexOf("."));


                        string deviceIP = this.mtb_ip.tbText.Trim();
                        deviceIP = deviceIP.Substring(0, deviceIP.LastIndexOf("."));

                        if (!hostIPPrefix.Equals(deviceIP))
                        {
                            Thread.Sleep(Global.SleepSeconds);
                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("ConIpError"), 1);
                            TFTPSet tftpSetFrm = new TFTPSet();
                            tftpSetFrm.ShowDialog(this);
                            return;
                        }

                        // Saves the address as soon as the network checks pass, before the telnet
                        // attempt.
                        Global.iniFiles.WriteString("CONFIG", "deviceIP", this.mtb_ip.tbText.Trim());
                        if (Global.DeInfo.TelNet != null)
                        {
                            if (Global.DeInfo.TelNet.isConnect()) Global.DeInfo.TelNet.Close();
                        }
                        Global.DeInfo.TelNet = new Telnet(this.mtb_ip.tbText.Trim(), 23, Global.TimeOut);
                        if (Global.DeInfo.TelNet.Connect())
                        {
                            if (Global.DeInfo.TelNet.WaitFor("login:", 0).Equals(0))//此函数用于判断是否在指定时间内是否出现指定情况！
                            {
                                Global.DeInfo.TelNet.Send(this.mtb_user.tbText.Trim());
                                if (Global.DeInfo.TelNet.WaitFor("Password:", 0).Equals(0))//此函数用于判断是否在指定时间内是否出现指定情况！
                                {
                                    Global.DeInfo.TelNet.Send(this.mtb_PWD.tbText.Trim());
                                    if (Global.DeInfo.TelNet.WaitFor("#", 0).Equals(0))//此函数用于判断是否在指定时间内是否出现指定情况！
                                    {
                                        WaitFormService.SetWaitFormCaption(Language.LoadStrByName("Con"), Language.LoadStrByName("ConInitDev"));//ConInitDev = 正在初始化设备…
                                        Global.DeInfo.TelnetName = this.mtb_user.tbText.Trim();
                                        Global.DeInfo.TelnetPWD = this.mtb_PWD.tbText.Trim();
                                        Global.DevFirmPath.Clear();
                                        Global.DeInfo.TFTPInit(null);
                                        // Login counts only if the session is still connected
                                        // after TFTPInit. Only then is the flag set and are the
                                        // firmware type and MAC queried.
                                        if (Global.DeInfo.TelNet.isConnect())
                                        {
                                            Global.DeInfo.DeviceLoginStatus = true;

                                            //判断考勤机固件类型
                                            string firmType = LinuxCMD.TelnetGetFirmType();
                                            if (firmType.Equals("1"))
                                            {
                                                Global.DeInfo.DeviceFirmType = "1";
                                            }
                                            else
                                            {
                                                Global.DeInfo.DeviceFirmType = "2";
                                            }
                                            Global.DevFirmPath.Clear();
                                            //判断文件系统类型结束
                                            string macInfo = "";
                                            if (LinuxCMD.TelnetGetSystemMac(ref macInfo))
                                            {
                                                Global.DeInfo.DeviceMAC = macInfo.Trim();
                                            }
                                            else
                                            {
                                                Global.DeInfo.DeviceMAC = "";
                                            }
                                            Thread.Sleep(Global.SleepSeconds);
                                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("LoginConSeccese"), 2);
                                            this.Close();
                                        }
                                    }
                                    else
                                    {
                                        // The "#" prompt was not seen after sending the password:
                                        // the session is closed and dropped, and the login flag is
                                        // cleared.
                                        Thread.Sleep(Global.SleepSeconds);
                                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("UserOrPWDFailed"), 1);
                                        if (Global.DeInfo.TelNet != null)
                                        {
                                            if (Global.DeInfo.TelNet.isConnect()) Global.DeInfo.TelNet.Close();
                                        }
                                        Global.DeInfo.TelNet = null;
                                        Global.DeInfo.DeviceLoginStatus = false;
                                    }
                                }
                                else
                                {
                                    // The "Password:" prompt was not seen after sending the user
                                    // name.
                                    Thread.Sleep(Global.SleepSeconds);
                                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("UserOrPWDFailed"), 1);
                                    if (Global.DeInfo.TelNet != null)
                                    {
                                        if (Global.DeInfo.TelNet.isConnect()) Global.DeInfo.TelNet.Close();
                                    }
                                    Global.DeInfo.TelNet = null;
                                    Global.DeInfo.DeviceLoginStatus = false;
                                }
                            }
                            else
                            {
                                // The "login:" prompt never appeared.
                                Thread.Sleep(Global.SleepSeconds);
                                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("UserOrPWDFailed"), 1);
                                if (Global.DeInfo.TelNet != null)
                                {
                                    if (Global.DeInfo.TelNet.isConnect()) Global.DeInfo.TelNet.Close();
                                }
                                Global.DeInfo.TelNet = null;
                                Global.DeInfo.DeviceLoginStatus = false;
                            }
                        }
                        else
                        {
                            // Telnet Connect() failed, so the result is TelnetLoginFailed instead
                            // of UserOrPWDFailed.
                            Thread.Sleep(Global.SleepSeconds);
                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("TelnetLoginFailed"), 1);
                            if (Global.DeInfo.TelNet != null)
                            {
                                if (Global.DeInfo.TelNet.isConnect()) Global.DeInfo.TelNet.Close();
                            }
                            Global.DeInfo.TelNet = null;
                            Global.DeInfo.DeviceLoginStatus = false;
                        }
                    }
                }
                else
                {
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("IllegalIPAddr") + this.mtb_ip.tbText.Trim(), 1);
                }
            }
            catch (Exception ex)
            {
                // Logs the exception under the label bt_sysLogin_Click() and shows the
                // TelnetLoginFailed caption.
                SaveLog.WriteLog2File(Program.GetLogPath(), "bt_sysLogin_Click() >>>" + ex);
                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Con"), Language.LoadStrByName("TelnetLoginFailed"), 1);
            }
        }

        /**
         * 系统登陆 点击事件
         */
        private void bt_sysLogin_Click(object sender, EventArgs e)
        {
            sysLogin();
        }
        /**
         * 系统登陆密码文本框  文本及改变
         */
        private void mtb_PWD_UserControlTextChanged(object sender, EventArgs e)
        {
            // Cuts pasted or assigned text to 16 characters to match the key-press cap; a
            // 20-character paste keeps its first 16.
            if (this.mtb_PWD.tbText.Length >= 16)
            {
                this.mtb_PWD.tbText = this.mtb_PWD.tbText.Substring(0, 16);
            }
        }

        /**
         * 固件连接文本框 文本及改变
         */
        private void mtb_devicePWD_UserControlTextChanged(object sender, EventArgs e)
        {
            // Truncates to six characters only while the box is masked, so the unmasked prompt is
            // left whole. A seven-digit paste keeps its first six digits.
            if (this.mtb_devicePWD.tbPasswordChar == '*')
            {
                if (this.mtb_devicePWD.tbText.Length >= 6)
                {
                    this.mtb_devicePWD.tbText = this.mtb_devicePWD.tbText.Substring(0, 6);
                }
            }
        }

        /**
         * 系统登陆用户名文本框 键盘各键功能
         */
        private void mtb_user_UserControlKeyPress(object sender, KeyPressEventArgs e)
        {
            // A keystroke is let through when text is selected, and no other filtering is done.
            // Unlike the other boxes, Enter here starts no connection.
            TextBox teb = sender as TextBox;
            if (teb != null)
            {
                if (teb.SelectedText != "")
                {
                    e.Handled = false;
                    return;
                }
            }

        }

        #endregion

        #region 控件
        /// <summary>
        /// mtb_ip, mtb_user and mtb_PWD feed both connect and sysLogin; mtb_devicePWD feeds only
        /// connect.
        /// </summary>
        private Button bt_connect;
        private myHead myHead1;
        private myTextBox mtb_ip;
        private myTextBox mtb_user;
        private myTextBox mtb_PWD;
        private myTextBox mtb_devicePWD;
        private Button bt_sysLogin;
        #endregion

        #region 其他
        /// <summary>
        /// Disposes the designer component container when called with disposing, then the form
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out, from top to bottom: the IP box, user name, telnet password, system login
        /// button, device password and connect button. The texts set here are replaced in the
        /// constructor. It also wires the key, text-changed, click and load handlers and makes the
        /// form borderless, centered on its parent and hidden from the taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_connect = new System.Windows.Forms.Button();
            this.bt_sysLogin = new System.Windows.Forms.Button();
            this.mtb_devicePWD = new ZMM100UPTOOL.myTextBox();
            this.mtb_PWD = new ZMM100UPTOOL.myTextBox();
            this.mtb_user = new ZMM100UPTOOL.myTextBox();
            this.mtb_ip = new ZMM100UPTOOL.myTextBox();
            this.myHead1 = new ZMM100UPTOOL.UI.myHead();
            this.SuspendLayout();
            //
            // bt_connect
            //
            this.bt_connect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_connect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_connect.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_connect.ForeColor = System.Drawing.Color.White;
            this.bt_connect.Location = new System.Drawing.Point(16, 248);
            this.bt_connect.Name = "bt_connect";
            this.bt_connect.Size = new System.Drawing.Size(218, 31);
            this.bt_connect.TabIndex = 45;
            this.bt_connect.Text = "固件连接";
            this.bt_connect.UseVisualStyleBackColor = false;
            this.bt_connect.Click += new System.EventHandler(this.bt_connect_Click);
            //
            // bt_sysLogin
            //
            this.bt_sysLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_sysLogin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_sysLogin.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_sysLogin.ForeColor = System.Drawing.Color.White;
            this.bt_sysLogin.Location = new System.Drawing.Point(16, 164);
            this.bt_sysLogin.Name = "bt_sysLogin";
            this.bt_sysLogin.Size = new System.Drawing.Size(218, 31);
            this.bt_sysLogin.TabIndex = 45;
            this.bt_sysLogin.Text = "系统登录";
            this.bt_sysLogin.UseVisualStyleBackColor = false;
            this.bt_sysLogin.Click += new System.EventHandler(this.bt_sysLogin_Click);
            //
            // mtb_devicePWD
            //
            this.mtb_devicePWD.Location = new System.Drawing.Point(16, 207);
            this.mtb_devicePWD.Name = "mtb_devicePWD";
            this.mtb_devicePWD.Size = new System.Drawing.Size(218, 29);
            this.mtb_devicePWD.TabIndex = 55;
            this.mtb_devicePWD.tbIsPassword = false;
            this.mtb_devicePWD.tbSelectedText = "";
            this.mtb_devicePWD.tbText = "固件连接密码";
            this.mtb_devicePWD.UserControlKeyPress += new ZMM100UPTOOL.myTextBox.myTextBoxAfterSelectedHandle(this.mtb_devicePWD_UserControlKeyPress);
            this.mtb_devicePWD.UserControlTextChanged += mtb_devicePWD_UserControlTextChanged;
            //
            // mtb_PWD
            //
            this.mtb_PWD.Location = new System.Drawing.Point(16, 123);
            this.mtb_PWD.Name = "mtb_PWD";
            this.mtb_PWD.Size = new System.Drawing.Size(218, 29);
            this.mtb_PWD.TabIndex = 54;
            this.mtb_PWD.tbIsPassword = false;
            this.mtb_PWD.tbSelectedText = "";
            this.mtb_PWD.tbText = "系统登陆密码";
            this.mtb_PWD.UserControlKeyPress += new ZMM100UPTOOL.myTextBox.myTextBoxAfterSelectedHandle(this.mtb_PWD_UserControlKeyPress);
            this.mtb_PWD.UserControlTextChanged += mtb_PWD_UserControlTextChanged;

            //
            // mtb_user
            //
            this.mtb_user.Location = new System.Drawing.Point(16, 82);
            this.mtb_user.Name = "mtb_user";
            this.mtb_user.Size = new System.Drawing.Size(218, 29);
            this.mtb_user.TabIndex = 53;
            this.mtb_user.tbIsPassword = false;
            this.mtb_user.tbSelectedText = "";
            this.mtb_user.tbText = "系统登陆用户名";
            this.mtb_user.UserControlKeyPress += new ZMM100UPTOOL.myTextBox.myTextBoxAfterSelectedHandle(this.mtb_user_UserControlKeyPress);
            //
            // mtb_ip
            //
            this.mtb_ip.Location = new System.Drawing.Point(16, 41);
            this.mtb_ip.Name = "mtb_ip";
            this.mtb_ip.Size = new System.Drawing.Size(218, 29);
            this.mtb_ip.TabIndex = 52;
            this.mtb_ip.tbIsPassword = false;
            this.mtb_ip.tbSelectedText = "";
            this.mtb_ip.tbText = "考勤机IP地址";
            this.mtb_ip.UserControlKeyPress += new ZMM100UPTOOL.myTextBox.myTextBoxAfterSelectedHandle(this.mtb_ip_UserControlKeyPress);
            //
            // myHead1
            //
            this.myHead1.AutoSize = true;
            this.myHead1.Location = new System.Drawing.Point(0, 0);
            this.myHead1.Name = "myHead1";
            this.myHead1.Size = new System.Drawing.Size(250, 35);
            this.myHead1.TabIndex = 51;
            this.myHead1.titleName = "标题标                ";

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(250, 292);
            this.Controls.Add(this.bt_sysLogin);
            this.Controls.Add(this.bt_connect);

            this.Controls.Add(this.mtb_devicePWD);
            this.Controls.Add(this.mtb_PWD);
            this.Controls.Add(this.mtb_user);
            this.Controls.Add(this.mtb_ip);
            this.Controls.Add(this.myHead1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Login";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Login";
            this.Load += new System.EventHandler(this.Login_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }

}
