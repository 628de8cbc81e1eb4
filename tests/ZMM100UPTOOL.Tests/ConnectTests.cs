using System.IO;
using System.Windows.Forms;
using Xunit;
using ZMM100UPTOOL.UI;

namespace ZMM100UPTOOL.Tests
{
    /// <summary>
    /// The collection shares one DeviceFixture, and xUnit does not run tests of one collection in
    /// parallel.
    /// </summary>
    [Collection(Kit.Device)]
    public class ConnectTests
    {
        readonly DeviceFixture dev;
        public ConnectTests(DeviceFixture dev) { this.dev = dev; }

        // Firmware connect: SDK link and telnet login, TFTP server up, device info shown in the main window.
        [Fact]
        public void Connect_ReadsDeviceInfoIntoMainWindow()
        {
            dev.Use(1);
            Kit.Ui(() =>
            {
                MainForm main = Kit.OpenMain();
                Assert.Equal(Kit.Str("LoginConSeccese"), Kit.Login(main));
                Assert.True(Global.DeInfo.DeviceSDKConStatus && Global.DeInfo.DeviceLoginStatus);
                Assert.Equal(Kit.Str("DeviceName") + " iFace702", Kit.Get<Label>(main, "lbl_deviceName").Text);
                Assert.Equal(Kit.Str("DeviceFirmVer") + " Ver 6.60 Sep 27 2019", Kit.Get<Label>(main, "lbl_deviceFirmVer").Text);
                Assert.Equal(Kit.Str("DeviceNumber") + " " + Kit.Sn1, Kit.Get<Label>(main, "lbl_deviceNumber").Text);
                Assert.Equal(Kit.Str("DeviceMAC") + " " + Kit.Mac, Kit.Get<Label>(main, "lbl_deviceMAC").Text);
                // the main window then fetched the device's directory through the TFTP server
                Assert.True(File.Exists(Path.Combine(Global.DeInfo.TftpCFG[0].RootPath, "mtdblockDir.txt")));
                // DevFirmPath keys are relative to /mnt/ and end with "/".
                Assert.Contains("mtdblock/data/", Global.DevFirmPath.Keys);

                // connecting again with a wrong telnet password drops the session and the link; the login window is freed
                Login login = null;
                // The login window is captured when it opens so its disposal can be checked after
                // the failed login.
                Kit.WhenOpen<Login>(l => login = l);
                Assert.Equal(Kit.Str("UserOrPWDFailed"), Kit.Login(main, pwd: "wrong"));
                // A failed telnet login also clears the SDK status, not only the login status.
                Assert.False(Global.DeInfo.DeviceLoginStatus || Global.DeInfo.DeviceSDKConStatus);
                Assert.Null(Global.DeInfo.TelNet);
                Assert.True(login.IsDisposed);
            });
        }

        // Refusals: empty IP, illegal IP, comm password with letters, wrong comm password (-6),
        // wrong telnet password, TFTP address that is not this machine's (opens TFTPSet), a setting that fails.
        [Fact]
        public void Connect_RefusesBadInput()
        {
            dev.Use(1);
            string cfg = Kit.AppFile("TFTPServer.cfg");
            string cfgText = File.ReadAllText(cfg);
            Kit.Ui(() =>
            {
                Login l = new Login();
                l.Show();
                Assert.Equal(Kit.Str("IPAddrNotNull"), Kit.LoginWith(l, "bt_connect", ip: ""));
                // 256 is outside the 0 to 255 octet range.
                Assert.Equal(Kit.Str("IllegalIPAddr") + "10.77.0.256", Kit.LoginWith(l, "bt_connect", ip: "10.77.0.256"));
                Assert.Equal(Kit.Str("IllegalPassword") + "12a", Kit.LoginWith(l, "bt_connect", comm: "12a"));
                // The device's comm key is changed so that password 0 is wrong. finally restores
                // it even if the assertion fails, so later tests see 0.
                Kit.Sh("sed -i 's/^COMKey=.*/COMKey=123/' " + Kit.Mtd + "/options.cfg");
                try { Assert.Equal(Kit.Str("DeviceConFailedPWD"), Kit.LoginWith(l, "bt_connect", comm: "0")); }
                finally { Kit.Sh("sed -i 's/^COMKey=.*/COMKey=0/' " + Kit.Mtd + "/options.cfg"); }
                Assert.Equal(Kit.Str("UserOrPWDFailed"), Kit.LoginWith(l, "bt_connect", pwd: "wrong"));
                Assert.False(Global.DeInfo.DeviceLoginStatus);

                // A TFTP address that is not this machine's. The original file text is restored in
                // finally.
                File.WriteAllText(cfg, "Address=10.99.0.1\nPort=69\nRootPath=\n");
                bool tftpSetOpened = false;
                // The handler closes the window at once so the test is not left with it open.
                Kit.WhenOpen<TFTPSet>(f => { tftpSetOpened = true; f.Close(); });
                try { Assert.Equal(Kit.Str("ConIpError"), Kit.LoginWith(l, "bt_connect")); }
                finally { File.WriteAllText(cfg, cfgText); }
                Assert.True(tftpSetOpened);

                // a setting that fails the connect part way (an SDK port that is no number) is a failure, not a success
                Global.iniFiles.WriteString("CONFIG", "SdkPort", "43 70");
                try { Assert.Equal(Kit.Str("ConFailed"), Kit.LoginWith(l, "bt_connect")); }
                finally { Global.iniFiles.WriteString("CONFIG", "SdkPort", "4370"); }
            });
        }
    }
}
