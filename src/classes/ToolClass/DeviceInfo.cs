/*
 * Holds the connected device's state as public fields: credentials, identity strings, connection
 * flags, the TFTP configuration and the telnet session. TFTPInit starts the TFTP server from that
 * configuration.
 */
namespace ZMM100UPTOOL
{
    /// <summary>
    /// 设备信息
    /// </summary>
    public class DeviceInfo
    {
        public string DeviceFirmType = "1";     //1:B_DDD固件 2:AA-tea/ZC30H固件
        public string TelnetName = "";
        public string TelnetPWD = "";
        public string SDKPWD = "";
        public string DevicePlatform = "";
        public string DeviceName = "";
        public string DeviceFirmVer = "";
        public string DeviceNumber = "";
        public string DeviceMAC = "";
        public bool DeviceSDKConStatus = false;
        public bool DeviceLoginStatus = false;
        public TFTPServerConfigurationList TftpCFG = null;
        public Telnet TelNet = null;

        /// <summary>
        /// 启动(或重启)TFTP服务
        /// </summary>
        public void TFTPInit(object o)
        {
            // Loads the configuration file only when none is held yet, so a list already set
            // elsewhere is reused as is.
            if (TftpCFG == null)
            {
                TftpCFG = TFTPServerConfigurationList.Read(Program.GetConfigurationPath());
            }
            TFTPServer.Start(TftpCFG);
        }
    }
}
