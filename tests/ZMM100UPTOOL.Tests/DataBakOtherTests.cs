using System.IO;
using System.Linq;
using Xunit;
using ZMM100UPTOOL.UI;

namespace ZMM100UPTOOL.Tests
{
    [Collection(Kit.Device)]
    public class DataBakOtherTests
    {
        readonly DeviceFixture dev;
        public DataBakOtherTests(DeviceFixture dev) { this.dev = dev; }

        // Firmware data, voice, language, pictures: each a tgz (entries mtdblock/...) of the device's files of that kind.
        [Fact]
        public void DataBakOther_PacksEachKindOfDeviceFiles()
        {
            dev.Use(1, true);
            string dir = Kit.TempDir("bakother");
            string[] names = { "mtdblock.tgz", "wav.tgz", "language.tgz", "Picture.tgz" };
            Kit.Ui(() =>
            {
                MainForm main = Kit.OpenMain();
                Assert.Equal(Kit.Str("LoginConSeccese"), Kit.Login(main));
                DataBak page = Kit.Page<DataBak>(main, "bt_dataBak");
                Kit.ChooseDir(page, "myds_savePathOther", dir);
                for (int i = 0; i < names.Length; i++)
                {
                    Kit.Pick(page, "mycomb_otherData", i);
                    Kit.Click(page, "bt_dataBakOther");
                    Assert.True(Kit.Str("Success") == Kit.Message(), names[i]);
                }
            });
            // Entries in each tgz start with mtdblock/, so device paths get the same prefix.
            string[] device = Kit.Files(Kit.Mtd).Select(f => "mtdblock/" + f).ToArray();
            string[][] expected = {
                device,
                device.Where(f => f.StartsWith("mtdblock/wav/")).ToArray(),
                device.Where(f => f.StartsWith("mtdblock/language/")).ToArray(),
                device.Where(f => f.StartsWith("mtdblock/bmp/") || f.StartsWith("mtdblock/commonres/")).ToArray() };
            for (int i = 0; i < names.Length; i++)
            {
                string unpacked = Kit.Unpack(Path.Combine(dir, names[i]));
                string[] got = Kit.Files(unpacked);
                // The check runs both ways: every expected file is present and nothing extra is
                // present except mtdblock/language.tgz. The length check stops an empty kind from
                // passing.
                Assert.True(expected[i].Length > 0 && expected[i].All(got.Contains) && got.All(f => expected[i].Contains(f) || f == "mtdblock/language.tgz"),
                    names[i] + ": " + string.Join(" ", got));
                // Compared against the parent of Mtd because the entries carry the mtdblock/
                // prefix.
                Kit.SameFiles(unpacked, Path.GetDirectoryName(Kit.Mtd), expected[i]);
            }
        }
    }
}
