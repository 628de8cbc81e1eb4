using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZMM100UPTOOL.UI;

namespace ZMM100UPTOOL.Tests
{
    [Collection(Kit.Device)]
    public class DataRestoreTests
    {
        readonly DeviceFixture dev;
        public DataRestoreTests(DeviceFixture dev) { this.dev = dev; }

        // The data backups (user data, configuration, user photos) go back to the device; "yes" to the reboot
        // question restarts it (telnet sessions end). A file of the wrong kind is refused by the file-select check; a
        // part that fails is shown as failed.
        [Fact]
        public void DataRestore_PutsBackupBackAndReboots()
        {
            dev.Use(1, true);
            string dir = Kit.TempDir("restore"), orig = Kit.TempDir("restore-orig");
            string[] changed = { "data/user.dat", "data/attlog.dat", "options.cfg", "data/photo/2.jpg" };
            Kit.Sh("cd " + Kit.Mtd + " && cp --parents " + string.Join(" ", changed) + " " + orig);
            Kit.Ui(() =>
            {
                MainForm main = Kit.OpenMain();
                Assert.Equal(Kit.Str("LoginConSeccese"), Kit.Login(main));
                DataBak bak = Kit.Page<DataBak>(main, "bt_dataBak");
                foreach (string c in new[] { "mycb_userData", "mycb_cfgData", "mycb_userPhotoData" }) Kit.Tick(bak, c);
                Kit.ChooseDir(bak, "myds_savePath", dir);
                Kit.Click(bak, "bt_dataBak");
                Assert.Equal(Kit.Str("BakupComplete"), Kit.Message());
                Kit.Sh("cd " + Kit.Mtd + " && rm data/user.dat data/photo/2.jpg && echo x > data/attlog.dat && sed -i 's/^VoiceOn=1/VoiceOn=0/' options.cfg");

                DataRestore page = Kit.Page<DataRestore>(main, "bt_dataRestore");
                Kit.Tick(page, "mycb_userData");
                Kit.ChooseFile(page, "myfs_userData", Path.Combine(dir, Kit.Sn1 + "_config"));
                Assert.Equal(Kit.Str("SelectedFileNotConformity"), Kit.Tip());
                Assert.Equal(Kit.Str("FilePath"), Kit.Get<ZMM100UPTOOL.UI.MyTool.myFileSelect>(page, "myfs_userData").filePath);
                Kit.ChooseFile(page, "myfs_userData", Path.Combine(dir, Kit.Sn1 + "_business"));
                Kit.Tick(page, "mycb_cfgData");
                Kit.ChooseFile(page, "myfs_cfgData", Path.Combine(dir, Kit.Sn1 + "_config"));
                Kit.Tick(page, "mycb_userPhotoData");
                Kit.ChooseFile(page, "myfs_userPhotoData", Path.Combine(dir, Kit.Sn1 + "_userPhoto.tgz"));
                Assert.Equal("", Kit.Tip());

                Telnet own = Kit.OwnSession();
                var asked = Kit.Answer(DialogResult.Yes, DialogResult.Yes);
                Kit.Click(page, "bt_restore");
                Assert.Equal(new[] { Kit.Str("RestoreDataAttention"), Kit.Str("RestoreDataCompleteRebootAttention") }, asked);
                Assert.Equal(Kit.Str("RestoreDataCompleteReboot"), Kit.Message());
                Assert.False(Global.DeInfo.DeviceLoginStatus);
                own.Send("echo al\"\"ive");
                Assert.NotEqual(0, own.WaitFor("alive", 3));

                // a damaged configuration backup (right header, no archive) beside good user data: its failure is
                // shown, and no reboot is offered
                string damaged = Path.Combine(dir, "damaged_config");
                File.WriteAllText(damaged, File.ReadLines(Path.Combine(dir, Kit.Sn1 + "_config")).First() + "\nno archive\n");
                Kit.Login(main);
                page = Kit.Page<DataRestore>(main, "bt_dataRestore");
                Kit.Tick(page, "mycb_userData");
                Kit.ChooseFile(page, "myfs_userData", Path.Combine(dir, Kit.Sn1 + "_business"));
                Kit.Tick(page, "mycb_cfgData");
                Kit.ChooseFile(page, "myfs_cfgData", damaged);
                asked = Kit.Answer(DialogResult.Yes);
                Kit.Click(page, "bt_restore");
                Assert.Equal(new[] { Kit.Str("RestoreDataAttention") }, asked);
                Assert.Equal(Kit.Str("UnpackFailure"), Kit.Message());
            });
            Kit.SameFiles(orig, Kit.Mtd, changed);
        }
    }
}
