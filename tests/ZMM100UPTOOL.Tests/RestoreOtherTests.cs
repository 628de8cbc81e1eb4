/*
 * Checks that the "other" backups restore correctly on a type 1 device. Kinds 1 and 2 are backed
 * up into a temp folder, then the device's language and wav files are damaged. A non-.tgz choice
 * is refused, and language.tgz and wav.tgz are restored. The touched files are compared with
 * copies taken before the backup.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZMM100UPTOOL.UI;

namespace ZMM100UPTOOL.Tests
{
    [Collection(Kit.Device)]
    public class RestoreOtherTests
    {
        readonly DeviceFixture dev;
        public RestoreOtherTests(DeviceFixture dev) { this.dev = dev; }

        // The other backups' language.tgz (type 1) and wav.tgz (entries mtdblock/...) land back on the device; a file
        // that is not a .tgz is refused.
        [Fact]
        public void RestoreOther_PutsLanguageAndVoiceTgzBack()
        {
            dev.Use(1, true);
            // dir receives the backups and the refused notes.txt; orig keeps untouched copies of
            // the four files for the final comparison.
            string dir = Kit.TempDir("restoreother"), orig = Kit.TempDir("restoreother-orig");
            // Two of these files are later deleted and two are overwritten, so the restore must
            // both recreate and replace.
            string[] changed = { "language/main/LANGUAGE.E", "language/menu/LANGUAGE.S", "wav/1.wav", "wav/E_0.wav" };
            // cp --parents keeps the relative folders, so orig/wav/1.wav lines up with
            // Mtd/wav/1.wav for SameFiles.
            Kit.Sh("cd " + Kit.Mtd + " && cp --parents " + string.Join(" ", changed) + " " + orig);
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "x");
            Kit.Ui(() =>
            {
                MainForm main = Kit.OpenMain();
                Assert.Equal(Kit.Str("LoginConSeccese"), Kit.Login(main));
                DataBak bak = Kit.Page<DataBak>(main, "bt_dataBak");
                Kit.ChooseDir(bak, "myds_savePathOther", dir);
                // Each kind of mycomb_otherData is backed up into dir in turn; the restores below
                // expect language.tgz and wav.tgz to be found there.
                foreach (int kind in new[] { 1, 2 })
                {
                    Kit.Pick(bak, "mycomb_otherData", kind);
                    Kit.Click(bak, "bt_dataBakOther");
                    Assert.Equal(Kit.Str("Success"), Kit.Message());
                }
                // Damage after the backup: LANGUAGE.E and 1.wav are removed, LANGUAGE.S and
                // E_0.wav are replaced by "x".
                Kit.Sh("cd " + Kit.Mtd + " && rm language/main/LANGUAGE.E wav/1.wav && echo x > language/menu/LANGUAGE.S && echo x > wav/E_0.wav");

                DataRestore page = Kit.Page<DataRestore>(main, "bt_dataRestore");
                Kit.ChooseFile(page, "myfs_restoreOther", Path.Combine(dir, "notes.txt"));
                Assert.Equal(string.Format(Kit.Str("SelectedFileNotConformityEX"), ".tgz"), Kit.Tip());
                // A refused choice resets the selector to its placeholder text instead of keeping
                // notes.txt.
                Assert.Equal(Kit.Str("FilePath"), Kit.Get<ZMM100UPTOOL.UI.MyTool.myFileSelect>(page, "myfs_restoreOther").filePath);

                Kit.ChooseFile(page, "myfs_restoreOther", Path.Combine(dir, "language.tgz"));
                // One Yes is queued, for the restore warning; asked collects the prompt texts for
                // the check below.
                var asked = Kit.Answer(DialogResult.Yes);
                Kit.Click(page, "bt_restoreOther");
                Assert.Equal(new[] { Kit.Str("RestoreDataAttention") }, asked);
                Assert.Equal(Kit.Str("Success") + "," + Kit.Str("ParamSetSuccess"), Kit.Message());

                Kit.ChooseFile(page, "myfs_restoreOther", Path.Combine(dir, "wav.tgz"));
                // The wav restore asks a second question about rebooting; answering No leaves
                // ParamSetSuccess out of the message, unlike the language restore.
                asked = Kit.Answer(DialogResult.Yes, DialogResult.No);
                Kit.Click(page, "bt_restoreOther");
                Assert.Equal(new[] { Kit.Str("RestoreDataAttention"), Kit.Str("RestoreDataCompleteRebootAttention") }, asked);
                Assert.Equal(Kit.Str("Success"), Kit.Message());
            });
            // Runs after the UI block, so the comparison sees the device files as the restores
            // left them.
            Kit.SameFiles(orig, Kit.Mtd, changed);
        }
    }
}
