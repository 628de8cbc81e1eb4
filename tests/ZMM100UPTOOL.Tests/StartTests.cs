using System.Windows.Forms;
using Xunit;
using ZMM100UPTOOL.UI;

namespace ZMM100UPTOOL.Tests
{
    [Collection(Kit.Device)]
    public class StartTests
    {
        readonly DeviceFixture dev;
        public StartTests(DeviceFixture dev) { this.dev = dev; }

        // StartLogo and then the main window, their texts from the language file.
        [Fact]
        public void Start_ShowsStartLogoThenMainWindowWithLanguageTexts()
        {
            dev.Use(1);
            Kit.Ui(() =>
            {
                StartLogo logo = new StartLogo();
                logo.Show();
                // Lets the shown window handle its pending messages before its label is read.
                Application.DoEvents();
                Assert.Equal(Kit.Str("StartLogo"), Kit.Get<Label>(logo, "lb_start").Text);
                // Same order as Kit.OpenMain: the main window is made before the logo closes.
                MainForm main = new MainForm();
                logo.Close();
                main.Show();
                Application.DoEvents();

                Assert.Equal(Kit.Str("MainTitle"), main.Text);
                // Each pair is a button field of the main window and the language key of its text.
                string[][] buttons = {
                    new[] { "bt_connect", "Con" }, new[] { "bt_dataBak", "DataBackup" }, new[] { "bt_dataRestore", "DataRestore" },
                    new[] { "bt_function", "FunctionCFG" }, new[] { "bt_picture", "FirmDataPicture" }, new[] { "bt_voice", "FirmDataVoice" },
                    new[] { "bt_text", "FirmDataLanguage" }, new[] { "bt_paramCfg", "ParamCFG" }, new[] { "bt_firmfileSelect", "FileSelTitle" } };
                foreach (string[] b in buttons)
                    Assert.Equal(Kit.Str(b[1]), Kit.Get<Button>(main, b[0]).Text);
                // Each label field is "lbl_" plus the key with its first letter lowered, e.g.
                // DeviceName gives lbl_deviceName, and its text ends in one space.
                foreach (string l in new[] { "DeviceName", "DeviceFirmVer", "DeviceNumber", "DeviceMAC" })
                    Assert.Equal(Kit.Str(l) + " ", Kit.Get<Label>(main, "lbl_" + char.ToLower(l[0]) + l.Substring(1)).Text);
            });
        }
    }
}
