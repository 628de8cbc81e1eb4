using Xunit;
using ZMM100UPTOOL.UI;

namespace ZMM100UPTOOL.Tests
{
    [Collection(Kit.Device)]
    public class SysLoginTests
    {
        readonly DeviceFixture dev;
        public SysLoginTests(DeviceFixture dev) { this.dev = dev; }

        // System login (telnet only): firmware type and MAC read; a wrong password is refused.
        [Fact]
        public void SysLogin_ReadsFirmTypeAndMac()
        {
            dev.Use(2);
            Kit.Ui(() =>
            {
                MainForm main = Kit.OpenMain();
                Assert.Equal(Kit.Str("UserOrPWDFailed"), Kit.Login(main, "bt_sysLogin", pwd: "wrong"));
                Assert.False(Global.DeInfo.DeviceLoginStatus);
                Assert.Equal(Kit.Str("LoginConSeccese"), Kit.Login(main, "bt_sysLogin"));
                Assert.True(Global.DeInfo.DeviceLoginStatus);
                Assert.False(Global.DeInfo.DeviceSDKConStatus);
                Assert.Equal("2", Global.DeInfo.DeviceFirmType);
                Assert.Equal(Kit.Mac, Global.DeInfo.DeviceMAC);
            });
            // Use logs out first, so this login starts from fresh device info on a device
            // restarted as type 1, in a new main window.
            dev.Use(1);
            Kit.Ui(() =>
            {
                Assert.Equal(Kit.Str("LoginConSeccese"), Kit.Login(Kit.OpenMain(), "bt_sysLogin"));
                Assert.Equal("1", Global.DeInfo.DeviceFirmType);
            });
        }
    }
}
