/*
 * Checks the TFTP settings window: a port of 0 brings a message box and is not saved, while a
 * valid port is written with the address and root folder to TFTPServer.cfg. The next login then
 * transfers the device's listing through that port into that folder.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZMM100UPTOOL.UI;

namespace ZMM100UPTOOL.Tests
{
    [Collection(Kit.Device)]
    public class TftpSetTests
    {
        readonly DeviceFixture dev;
        public TftpSetTests(DeviceFixture dev) { this.dev = dev; }

        // TFTPSet saves address, port and root folder; the next login's transfers use them. A bad port is refused.
        [Fact]
        public void TftpSet_SavesConfigUsedByNextLogin()
        {
            dev.Use(1);
            string cfg = Kit.AppFile("TFTPServer.cfg");
            // The original config text is kept so the finally block can put it back for later
            // tests.
            string cfgText = File.ReadAllText(cfg);
            string root = Kit.TempDir("tftproot");
            try
            {
                Kit.Ui(() =>
                {
                    TFTPSet set = new TFTPSet();
                    set.Show();
                    Kit.Get<ComboBox>(set, "cb_address").SelectedItem = "10.77.0.1";
                    Kit.Get<TextBox>(set, "tb_root").Text = root;
                    Kit.Get<TextBox>(set, "tb_port").Text = "0";
                    // Set up before the click: the message box is modal, and Answer's timer
                    // answers it with OK and collects its text.
                    var texts = Kit.Answer(DialogResult.OK);
                    Kit.Click(set, "bt_save");
                    Assert.Equal(new[] { Kit.Str("TFTPSetPortError") }, texts);
                    Kit.Get<TextBox>(set, "tb_port").Text = "6969";
                    Kit.Click(set, "bt_save");
                    Assert.True(set.IsDisposed || !set.Visible);
                    // The file holds exactly these three lines, in this order.
                    Assert.Equal(new[] { "Address=10.77.0.1", "Port=6969", "RootPath=" + root }, File.ReadAllLines(cfg));

                    Assert.Equal(Kit.Str("LoginConSeccese"), Kit.Login(Kit.OpenMain()));
                    Assert.Equal(6969, Global.DeInfo.TftpCFG[0].EndPoint.Port);
                    // the device's directory listing came in through the new port into the new root folder
                    Assert.True(File.Exists(Path.Combine(root, "mtdblockDir.txt")));
                    Assert.Contains("mtdblock/data/", Global.DevFirmPath.Keys);
                });
            }
            finally
            {
                // Runs even when an assertion fails, restoring the config and dropping the login.
                File.WriteAllText(cfg, cfgText);
                Kit.Logout();
            }
        }
    }
}
