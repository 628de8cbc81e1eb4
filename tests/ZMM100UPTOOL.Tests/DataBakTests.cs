using System.IO;
using Xunit;
using ZMM100UPTOOL.UI;

namespace ZMM100UPTOOL.Tests
{
    [Collection(Kit.Device)]
    public class DataBakTests
    {
        readonly DeviceFixture dev;
        public DataBakTests(DeviceFixture dev) { this.dev = dev; }

        /// <summary>Presses "backup" while a folder stands where the device writes listFile (in its /tmp), so the
        /// device's command that writes and sends that list fails.</summary>
        static void Blocked(DataBak page, string listFile)
        {
            // A folder at the file's path in the device's /tmp makes writing that file fail. The
            // folder is removed in finally.
            string blocker = Path.GetDirectoryName(Path.GetDirectoryName(Kit.Mtd)) + "/tmp/" + listFile;
            Directory.CreateDirectory(blocker);
            try { Kit.Click(page, "bt_dataBak"); }
            finally { Directory.Delete(blocker); }
        }

        // Type 1: "select all" backs up business, config, user and attendance photos; nothing chosen and
        // no folder chosen are refused first.
        [Fact]
        public void DataBak_Type1_BacksUpAllKinds()
        {
            dev.Use(1);
            string dir = Kit.TempDir("bak1");
            Kit.Ui(() =>
            {
                MainForm main = Kit.OpenMain();
                Assert.Equal(Kit.Str("LoginConSeccese"), Kit.Login(main));
                DataBak page = Kit.Page<DataBak>(main, "bt_dataBak");
                Kit.Click(page, "bt_dataBak");
                // The options are checked before the save path: with neither set, only
                // SelectBackupOptions is shown.
                Assert.Equal(Kit.Str("SelectBackupOptions"), Kit.Tip());
                Kit.Tick(page, "mycb_selectAll");
                Kit.Click(page, "bt_dataBak");
                Assert.Equal(Kit.Str("SelectSavePath"), Kit.Tip());
                Kit.ChooseDir(page, "myds_savePath", dir);
                Kit.Click(page, "bt_dataBak");
                Assert.Equal(Kit.Str("BakupComplete"), Kit.Message());

                // a photo list that the device cannot write fails that part of the backup
                foreach (string[] part in new[] { new[] { "mycb_userPhotoData", "userPhotoFileList.txt", "UserPhoto" },
                    new[] { "mycb_attphotoData", "AttendancePhtoFileList.txt", "AttPhoto" } })
                {
                    page = Kit.Page<DataBak>(main, "bt_dataBak");
                    Kit.Tick(page, part[0]);
                    Kit.ChooseDir(page, "myds_savePath", Kit.TempDir("bak1-" + part[2]));
                    Blocked(page, part[1]);
                    // The failure message is the part's name followed by Failed.
                    Assert.Equal(Kit.Str(part[2]) + Kit.Str("Failed"), Kit.Message());
                }
            });
            foreach (string kind in new[] { "_business", "_config" })
            {
                // In type 1 the business and config files have no extension. Their first line
                // names "ZK format", the MAC and the kind.
                string file = Path.Combine(dir, Kit.Sn1 + kind);
                string first = File.ReadAllLines(file)[0];
                Assert.True(first.Contains("ZK format") && first.Contains(Kit.Mac) && first.Contains(kind), first);
            }
            // In type 1 the data files sit under data/ of Mtd, unlike type 2, where they sit at
            // its top.
            Kit.SameFiles(Kit.Unpack(Path.Combine(dir, Kit.Sn1 + "_business"), 1), Kit.Mtd, "data/user.dat", "data/attlog.dat");
            Kit.SameFiles(Kit.Unpack(Path.Combine(dir, Kit.Sn1 + "_config"), 1), Kit.Mtd, "options.cfg");
            Kit.SameFiles(Kit.Unpack(Path.Combine(dir, Kit.Sn1 + "_userPhoto.tgz")), Kit.Mtd + "/data/photo", "1.jpg", "2.jpg");
            Kit.SameFiles(Kit.Unpack(Path.Combine(dir, Kit.Sn1 + "_AttendancePhoto.tgz")), Kit.Mtd + "/data/capture", "pass/1_20240102080000.jpg");
        }

        // Type 2: business tgz (.dat files and zkface.db), options.cfg and user photos.
        [Fact]
        public void DataBak_Type2_BacksUpBusinessConfigAndPhotos()
        {
            dev.Use(2);
            string dir = Kit.TempDir("bak2");
            Kit.Ui(() =>
            {
                MainForm main = Kit.OpenMain();
                Assert.Equal(Kit.Str("LoginConSeccese"), Kit.Login(main));
                DataBak page = Kit.Page<DataBak>(main, "bt_dataBak");
                Kit.Tick(page, "mycb_userData");
                Kit.Tick(page, "mycb_cfgData");
                Kit.Tick(page, "mycb_userPhotoData");
                Kit.ChooseDir(page, "myds_savePath", dir);
                Kit.Click(page, "bt_dataBak");
                Assert.Equal(Kit.Str("BakupComplete"), Kit.Message());

                // a device directory listing that fails stops the user data backup with its failure
                page = Kit.Page<DataBak>(main, "bt_dataBak");
                Kit.Tick(page, "mycb_userData");
                Kit.ChooseDir(page, "myds_savePath", Kit.TempDir("bak2-nolisting"));
                // Blocking the directory listing stops the user data backup with
                // LoadingDirectoryFailed.
                Blocked(page, "mtdblockDir.txt");
                Assert.Equal(Kit.Str("LoadingDirectoryFailed"), Kit.Message());
            });
            Kit.SameFiles(Kit.Unpack(Path.Combine(dir, Kit.Sn2 + "_business.tgz")), Kit.Mtd, "user.dat", "attlog.dat", "zkface.db");
            // In type 2 the config is a plain copy of options.cfg, not a packed file.
            Assert.Equal(File.ReadAllText(Kit.Mtd + "/options.cfg"), File.ReadAllText(Path.Combine(dir, Kit.Sn2 + "_options.cfg")));
            // In type 2 the photos come from Mtd/photo, while in type 1 they come from
            // Mtd/data/photo.
            Kit.SameFiles(Kit.Unpack(Path.Combine(dir, Kit.Sn2 + "_userPhoto.tgz")), Kit.Mtd + "/photo", "1.jpg", "2.jpg");
        }
    }
}
