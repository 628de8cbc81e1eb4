// The rules, branches and error paths that the pages (and the file moves of all tests) rest on, related cases grouped.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;
using ZMM100UPTOOL.classes;
using ZMM100UPTOOL.UI;
using ZMM100UPTOOL.UI.MyTool;

namespace ZMM100UPTOOL.Tests
{
    [Collection(Kit.Device)]
    public class RuleTests : DeviceTests
    {
        public RuleTests(DeviceFixture dev) : base(dev) { }

        #region Telnet and command tables
        // WaitForEx: 0 when the ok text comes, 1 when the fail text comes, 2 on time-out and on a closed session.
        [Fact]
        public void Telnet_WaitForEx_OkFailTimeOutOrClosed()
        {
            dev.Use(1);
            // The test closes this session itself at the end, to check WaitForEx on a closed
            // session.
            Telnet t = Kit.OwnSession();
            // The empty quotes split the word only in the typed command; the shell joins them, so
            // GOOD appears only in the output and not in the echoed command line.
            t.Send("echo GO\"\"OD");
            Assert.Equal(0, t.WaitForEx("GOOD", "BAD", 5));
            // BAD is printed before GOOD in the same output, and 1 is expected even though the ok
            // text follows.
            t.Send("echo BA\"\"D; echo GO\"\"OD");
            Assert.Equal(1, t.WaitForEx("GOOD", "BAD", 5));
            Stopwatch sw = Stopwatch.StartNew();
            t.Send("sleep 3; echo LA\"\"TE");
            // There is no fail text, and the 1 s time-out ends before the 3 s sleep does. An
            // elapsed time of 0.9–2.5 s shows it waited about the time-out and not for LATE.
            Assert.Equal(2, t.WaitForEx("LATE", null, 1));
            Assert.InRange(sw.Elapsed.TotalSeconds, 0.9, 2.5);
            t.Close();
            sw.Restart();
            // On a closed session the 5 s wait is not spent: result 2 comes in under a second.
            Assert.Equal(2, t.WaitForEx("LATE", null, 5));
            Assert.True(sw.Elapsed.TotalSeconds < 1);
        }

        // TelnetSendCmdEx runs its rows in turn: "0" when all succeed; else the failing row's message (fail text or
        // time-out) and no later row runs. LinuxCMD's tables report a failed transfer with their fail text.
        [Fact]
        public void Telnet_CommandTables_StopAtFailingRowWithItsMessage()
        {
            dev.Use(1);
            // The device's /tmp appears two folders above Mtd: if Mtd is R/mnt/mtdblock, tmp is
            // R/tmp/.
            string tmp = Path.GetDirectoryName(Path.GetDirectoryName(Kit.Mtd)) + "/tmp/";
            Telnet t = Kit.OwnSession();
            // Row fields as used here: command, ok text, fail text, message returned on failure,
            // time-out in seconds, and a last field that is either empty or "progress".
            Assert.Equal("0", t.TelnetSendCmdEx(new[] {
                new[] { "cd /tmp", "#", "can't", "m1", "5", "" }, new[] { "touch u_a", "#", "can't", "m2", "5", "progress" } }));
            Assert.True(File.Exists(tmp + "u_a"));
            // cd to a missing folder makes the shell print an error containing "can't", so the
            // first row fails and its message is returned.
            Assert.Equal("no folder", t.TelnetSendCmdEx(new[] {
                new[] { "cd /nonexistent", "#", "can't", "no folder", "5", "" }, new[] { "touch u_b", "#", "can't", "m2", "5", "" } }));
            // "NEVER" is never printed and the 1 s time-out ends before the 3 s sleep, so the
            // row's own message comes back.
            Assert.Equal("too slow", t.TelnetSendCmdEx(new[] {
                new[] { "sleep 3", "NEVER", "can't", "too slow", "1", "" }, new[] { "touch u_b", "#", "can't", "m2", "5", "" } }));
            // Neither failing table created u_b, so the touch rows after the failing rows never
            // ran.
            Assert.False(File.Exists(tmp + "u_b"));
            t.Close();

            // The LinuxCMD calls below are made only after a login through bt_sysLogin.
            Kit.Ui(() => Kit.Login(Kit.OpenMain(), "bt_sysLogin"));
            // missing.bin does not exist locally, so the transfer fails with the fail text; this
            // is checked with third argument 1 and with 0.
            Assert.Equal(Kit.Str("TFTPFileFailed"), LinuxCMD.TelnetUploadFile("missing.bin", "/mnt/mtdblock", 1));
            Assert.False(File.Exists(Kit.Mtd + "/missing.bin"));
            Assert.Equal(Kit.Str("TFTPFileFailed"), LinuxCMD.TelnetUploadFile("missing.bin", "/mnt/mtdblock", 0));
        }
        #endregion

        #region TFTP server, listings, tgz
        // The TFTP server sends and receives (several blocks, a last empty block, a sub-folder name) and answers a
        // read of a missing file with "File not found".
        [Fact]
        public void TftpServer_TransfersBothWays_ErrorForMissingFile()
        {
            string root = Kit.TempDir("tftp-root"), local = Kit.TempDir("tftp-local");
            int port;
            // Binding port 0 lets the OS pick a free loopback port; disposing the probe frees it
            // again for the server.
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0))) port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            TFTPServerConfigurationList cfg = new TFTPServerConfigurationList();
            cfg.Add(new TFTPServerConfiguration());
            cfg[0].RootPath = root;
            cfg[0].EndPoint.Address = "127.0.0.1";
            cfg[0].EndPoint.Port = port;
            // TFTP moves 512-byte blocks. 1024 bytes fills exactly two blocks, so a last empty
            // block must follow. 1300 is 512+512+276, three blocks.
            byte[] down = new byte[1024], up = new byte[1300];
            // Fixed seeds make the byte contents the same on every run.
            new Random(1).NextBytes(down);
            new Random(2).NextBytes(up);
            File.WriteAllBytes(root + "/down.bin", down);
            File.WriteAllBytes(local + "/up.bin", up);
            // Appended to each busybox tftp command as host then port.
            string host = " 127.0.0.1 " + port;
            TFTPServer.Start(cfg);
            try
            {
                Kit.Sh("busybox tftp -g -r down.bin -l " + local + "/down.bin" + host);
                Assert.Equal(down, File.ReadAllBytes(local + "/down.bin"));
                // The remote name holds a sub-folder; the server is expected to create root/sub
                // for it.
                Kit.Sh("busybox tftp -p -l " + local + "/up.bin -r sub/up.bin" + host);
                Assert.Equal(up, File.ReadAllBytes(root + "/sub/up.bin"));
                // The failing busybox tftp makes Kit.Sh throw, and the server's error text reaches
                // the exception message.
                Exception e = Assert.ThrowsAny<Exception>(() => Kit.Sh("busybox tftp -g -r missing.bin -l " + local + "/missing.bin" + host));
                Assert.Contains("File not found", e.Message);
            }
            finally { TFTPServer.Stop(); }
        }

        // FileParsing of an `ls -Rp` listing (CRLF lines, an empty folder): folders relative to /mnt/ with their entries;
        // files by extension or name, or all files; a missing listing gives nothing.
        [Fact]
        public void FileParsing_DeviceListing()
        {
            string list = Kit.TempDir("listing") + "/list.txt";
            // Each folder is a "path:" line followed by its entries, with folders ending in '/'
            // and a blank line between groups; the photo folder has no entries.
            File.WriteAllText(list, "/mnt/mtdblock:\r\ndata/\r\noptions.cfg\r\nzkface.db\r\n\r\n/mnt/mtdblock/data:\r\nattlog.dat\r\nphoto/\r\nuser.dat\r\n\r\n/mnt/mtdblock/data/photo:\r\n");
            // The prefilled stale/ key must be gone afterwards: the dictionary passed by ref is
            // expected to hold only the parsed folders.
            Dictionary<string, string> dirs = new Dictionary<string, string> { { "stale/", "x" } };
            FileParsing.DirParsEX(list, ref dirs);
            // Keys are relative to /mnt/ with a trailing slash, values are the entries joined by
            // commas in listing order, and an empty folder maps to "".
            Assert.Equal(new Dictionary<string, string> { { "mtdblock/", "data/,options.cfg,zkface.db" },
                { "mtdblock/data/", "attlog.dat,photo/,user.dat" }, { "mtdblock/data/photo/", "" } }, dirs);
            List<string> files;
            // Files are selected by the ".dat" extension or the exact name zkface.db, so
            // options.cfg is left out; full paths come in listing order.
            FileParsing.FilePars(list, out files, ".dat", "zkface.db");
            Assert.Equal(new[] { "/mnt/mtdblock/zkface.db", "/mnt/mtdblock/data/attlog.dat", "/mnt/mtdblock/data/user.dat" }, files);
            // Without filters every file is returned; entries ending in '/' are folders and are
            // skipped.
            FileParsing.FileParsEX(list, out files);
            Assert.Equal(new[] { "/mnt/mtdblock/options.cfg", "/mnt/mtdblock/zkface.db", "/mnt/mtdblock/data/attlog.dat", "/mnt/mtdblock/data/user.dat" }, files);
            // A listing file that does not exist yields an empty list rather than an exception.
            FileParsing.FileParsEX(list + ".missing", out files);
            Assert.Empty(files);
        }

        // ICSharp: a tgz of a folder's content that the device's busybox tar reads, extracted back unchanged;
        // a broken archive is reported, not thrown.
        [Fact]
        public void ICSharp_TgzRoundTrip_BrokenArchiveFails()
        {
            string d = Kit.TempDir("tgz");
            Helpers.Wav(d + "/src/wav/0.wav", 0x30);
            File.WriteAllText(d + "/src/LANGUAGE.E", "Welcome=Welcome\n");
            // Mixed '\\' and '/' separators in both paths; entry names are relative to src, so the
            // folder itself is not an entry.
            ICSharp.CreateTarGZ(d + "\\all.tgz", d + "/src");
            // busybox tar -t lists the entry names; sorting by ordinal makes the check independent
            // of archive order, and the wav/ folder entry must be present.
            Assert.Equal(new[] { "LANGUAGE.E", "wav/", "wav/0.wav" },
                Kit.Sh("busybox tar -tzf " + d + "/all.tgz").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).OrderBy(s => s, StringComparer.Ordinal));
            // The output folder does not exist yet and is given with a backslash; extraction must
            // create it.
            Assert.True(ICSharp.ExtractTGZ(d + "/all.tgz", d + "\\out"));
            Assert.Equal(File.ReadAllBytes(d + "/src/wav/0.wav"), File.ReadAllBytes(d + "/out/wav/0.wav"));
            Assert.Equal("Welcome=Welcome\n", File.ReadAllText(d + "/out/LANGUAGE.E"));

            byte[] all = File.ReadAllBytes(d + "/all.tgz");
            // Keeping only the first half of the bytes truncates the gzip stream; ExtractTGZ must
            // return false instead of throwing.
            File.WriteAllBytes(d + "/broken.tgz", all.Take(all.Length / 2).ToArray());
            Assert.False(ICSharp.ExtractTGZ(d + "/broken.tgz", d + "/broken"));
        }
        #endregion

        #region Page rules
        // Ticking a function unticks those it conflicts with; OK without an SDK link or with nothing ticked is refused.
        [Fact]
        public void FunctionList_ConflictUnticks_NoLinkOrNothingTickedRefused()
        {
            dev.Use(1);
            Kit.Ui(() =>
            {
                MainForm main = Kit.OpenMain();
                // The second list on the function page holds the verification switches CardOnly
                // and FaceVerify.
                FunctionOnOffList verify = Helpers.Lists(Kit.Page<Panel>(main, "bt_function"))[1];
                myRadioButtonSwitch card = Helpers.Switch(verify, "CardOnly"), face = Helpers.Switch(verify, "FaceVerify");
                Kit.Tick(card, "mycb_fun");
                // Ticking FaceVerify after CardOnly unticks CardOnly, as the two conflict.
                Kit.Tick(face, "mycb_fun");
                Assert.True(face.Checked);
                Assert.False(card.Checked);
                // Before any login, OK is refused with DevFirmNoConnect.
                Helpers.Ok(verify);
                Assert.Equal(Kit.Str("DevFirmNoConnect"), Kit.Tip());

                Kit.Login(main);
                // After the login the list is fetched again from the page with nothing ticked, so
                // OK gives NoSelect.
                Helpers.Ok(Helpers.Lists(Kit.Page<Panel>(main, "bt_function"))[1]);
                Assert.Equal(Kit.Str("NoSelect"), Kit.Tip());
                // Afterwards the device option ~FaceFunOn reads "1".
                Assert.Equal("1", Kit.Option("~FaceFunOn"));
            });
        }

        // ParamCFG refuses a FunSign or a FunName that the table already holds.
        [Fact]
        public void ParamCfg_RefusesExistingSignOrName()
        {
            Kit.Ui(() =>
            {
                Helpers.InDialog<ParamCFG>(() => Kit.Click(Kit.OpenMain(), "bt_paramCfg"), f =>
                {
                    // Two OK answers are queued, one for each refusal box; texts collects their
                    // messages.
                    List<string> texts = Kit.Answer(DialogResult.OK, DialogResult.OK);
                    // The first attempt reuses the existing sign KeyBeep with a new name; the
                    // second uses a new sign with the existing name "Key beep".
                    Helpers.Fill(f, "KeyBeep", "Another name", "KeyBeep=1", "KeyBeep=0");
                    Kit.Click(f, "bt_setParam");
                    Helpers.Fill(f, "OtherSign", "Key beep", "KeyBeep=1", "KeyBeep=0");
                    Kit.Click(f, "bt_setParam");
                    Assert.Equal(new[] { "FunSign功能标识已经存在！", "FunName功能名已经存在！" }, texts);
                    // Only the existing KeyBeep row matches, so neither refused attempt added a
                    // row.
                    Assert.Equal(1, DataAccess.dataTable("select * from FunctionCFG where FunSign in ('KeyBeep','OtherSign')").Rows.Count);
                });
            });
        }

        // A picture replacement must have the picture's extension and its dimensions, else it is refused and unticked.
        [Fact]
        public void PictureReplacement_OtherExtensionOrSizeRefused()
        {
            dev.Use(1);
            string dir = Kit.TempDir("pictures");
            // An 8x8 bitmap, to fit neither the .jpg item nor the 16x8 item.
            string small = Helpers.Bmp(dir + "/small.bmp", 8, 8);
            Kit.Ui(() =>
            {
                MainForm main = Kit.OpenMain();
                Kit.Login(main);
                ResourceUpPicture page = Kit.Page<ResourceUpPicture>(main, "bt_picture");
                Helpers.ClickNode(Kit.Get<TreeView>(page, "treeView1"), "mtdblock/bmp/");
                ListView lv = Kit.Get<ListView>(page, "lsv_preparam");
                string refused = Kit.Str("SelectedFileNotConformityEX");
                // Queues small.bmp for the file dialog that ticking an item opens.
                Helpers.ChooseNext(small);
                lv.Items[1].Checked = true;
                // Item 1 is a .jpg, so the .bmp is refused for its extension.
                Assert.Equal(string.Format(refused, ".jpg"), Kit.Tip());
                Helpers.ChooseNext(small);
                lv.Items[0].Checked = true;
                // Item 0 is 16x8, so the 8x8 file is refused and the message shows the Size
                // expected.
                Assert.Equal(string.Format(refused, new System.Drawing.Size(16, 8)), Kit.Tip());
                // a .bmp that is no picture is refused, and the file is not left open
                File.WriteAllText(dir + "/broken.bmp", "not a picture");
                Helpers.ChooseNext(dir + "/broken.bmp");
                lv.Items[0].Checked = true;
                Assert.Equal(Kit.Str("SelectedFileNotConformity"), Kit.Tip());
                // Opening with FileShare.None throws if the page still holds the file, so success
                // shows it was released.
                new FileStream(dir + "/broken.bmp", FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
                // Every refused tick was undone, leaving no item checked.
                Assert.Equal(0, lv.CheckedItems.Count);
            });
        }

        // Type 2 voices: listed from the device's wavres.tgz and played from it; a replacement goes back in a rebuilt
        // wavres.tgz.
        [Fact]
        public void Voices_Type2_PlayedAndReplacedThroughWavresTgz()
        {
            Change(2);
            string wav = Helpers.Wav(Kit.TempDir("voices2") + "/new.wav", 0x77);
            Kit.Ui(() =>
            {
                MainForm main = Kit.OpenMain();
                Kit.Login(main);
                ResourceUpVoice page = Kit.Page<ResourceUpVoice>(main, "bt_voice");
                ListView lv = Kit.Get<ListView>(page, "lsv_preparam");
                // Ten names come from wavres.tgz; ordinal sorting puts upper-case names before
                // key.wav.
                Assert.Equal(new[] { "0.wav", "1.wav", "2.wav", "E_0.wav", "E_1.wav", "E_2.wav", "S_0.wav", "S_1.wav", "S_2.wav", "key.wav" },
                    lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).OrderBy(n => n, StringComparer.Ordinal));
                ListViewItem e1 = lv.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "E_1.wav");
                Helpers.Select(e1);
                // Playing is seen through the "PlaySound " text written to stderr.
                Assert.Contains("PlaySound ", Helpers.Stderr(() => Kit.Click(page, "bt_voicePlay")));

                Helpers.ChooseNext(wav);
                e1.Checked = true;
                Kit.Click(page, "bt_voiceUp");
                Assert.Equal(Kit.Str("UpComplete") + "," + Kit.Str("ParamSetSuccess"), Kit.Message());
            });
            string got = Kit.TempDir("voices2-got");
            // After the UI closes, the device's wavres.tgz is unpacked to check its content.
            Kit.Sh("tar -xzf " + Kit.Mtd + "/wavres.tgz -C " + got);
            Assert.Equal(File.ReadAllBytes(wav), File.ReadAllBytes(got + "/wav/E_1.wav"));
            // E_1.wav carries the new bytes and all ten voices are still in the archive.
            Assert.Equal(10, Directory.GetFiles(got + "/wav").Length);
        }

        // File-select checks: DataRestore (type 1: header "ZK format" + kind, the config's MAC; photos .tgz;
        // type 2: user data .tgz, configuration .cfg) and the voice pack (.tgz); a refused file is not kept.
        [Fact]
        public void FileSelectChecks_WrongKindsRefused()
        {
            string d = Kit.TempDir("kinds");
            File.WriteAllText(d + "/plain.dat", "not a backup\n");
            // The header is "ZK format", the device's MAC and serial, then the kind suffix
            // _business, so it fits the type 1 user-data check.
            File.WriteAllText(d + "/business", "ZK format " + Kit.Mac + " " + Kit.Sn1 + "_business\n");
            // Uses a MAC other than the device's, so type 1 refuses it with
            // DeviceCFGRestoreFailedNo.
            File.WriteAllText(d + "/config", "ZK format 00:17:61:AA:BB:CC " + Kit.Sn1 + "_config\n");
            string tgzOnly = string.Format(Kit.Str("SelectedFileNotConformityEX"), ".tgz"), placeholder = Kit.Str("FilePath");
            foreach (int type in new[] { 1, 2 })
            {
                // Each type gets its own device setup and a freshly opened main form.
                dev.Use(type);
                Kit.Ui(() =>
                {
                    MainForm main = Kit.OpenMain();
                    Kit.Login(main, "bt_sysLogin");
                    DataRestore p = Kit.Page<DataRestore>(main, "bt_dataRestore");
                    Kit.Tick(p, "mycb_userData");
                    Kit.Tick(p, "mycb_cfgData");
                    Kit.Tick(p, "mycb_userPhotoData");
                    Kit.ChooseFile(p, "myfs_userData", d + "/plain.dat");
                    // Type 1 refuses plain.dat for lacking the header; type 2 asks for a .tgz.
                    Assert.Equal(type == 1 ? Kit.Str("SelectedFileNotConformity") : tgzOnly, Kit.Tip());
                    Assert.Equal(placeholder, Kit.Get<myFileSelect>(p, "myfs_userData").filePath);
                    Kit.ChooseFile(p, "myfs_cfgData", d + "/config");
                    Assert.Equal(type == 1 ? Kit.Str("DeviceCFGRestoreFailedNo") : string.Format(Kit.Str("SelectedFileNotConformityEX"), ".cfg"), Kit.Tip());
                    Assert.Equal(placeholder, Kit.Get<myFileSelect>(p, "myfs_cfgData").filePath);
                    // Returning from the lambda ends type 2's checks; the rest runs only for type
                    // 1.
                    if (type == 2) return;
                    Kit.ChooseFile(p, "myfs_userData", d + "/business");
                    // An accepted file stays in filePath.
                    Assert.Equal(d + "/business", Kit.Get<myFileSelect>(p, "myfs_userData").filePath);
                    Kit.ChooseFile(p, "myfs_userPhotoData", d + "/plain.dat");
                    Assert.Equal(tgzOnly, Kit.Tip());

                    ResourceUpVoice v = Kit.Page<ResourceUpVoice>(main, "bt_voice");
                    Kit.ChooseFile(v, "myfs_voicePack", d + "/plain.dat");
                    Assert.Equal(tgzOnly, Kit.Tip());
                    // The refused voice pack leaves filePath empty rather than showing the
                    // placeholder.
                    Assert.Equal("", Kit.Get<myFileSelect>(v, "myfs_voicePack").filePath);
                });
            }
        }

        // FirmfileSelect: a local folder not ending in mtdblock is refused; the filters list the matching folders of
        // the device (pictures, voices, languages) and of a local firmware folder (pictures).
        [Fact]
        public void FirmfileSelect_FolderRuleAndFilters()
        {
            dev.Use(1);
            // The firmware folder is named mtdblock inside the temp folder, as the folder rule
            // requires.
            string firm = Kit.TempDir("firm") + "/mtdblock";
            // CreateDirectory makes bmp first and returns its info, so the picture can be written
            // into it.
            Helpers.Bmp(Directory.CreateDirectory(firm + "/bmp").FullName + "/logo.bmp", 16, 8);
            Helpers.Wav(firm + "/wav/0.wav", 0x40);
            // A second wav one level deeper, for the two-level listing check.
            Helpers.Wav(firm + "/wav/sub/1.wav", 0x41);
            Kit.Ui(() =>
            {
                MainForm main = Kit.OpenMain();
                Kit.Login(main, "bt_sysLogin");
                Helpers.InDialog<FirmfileSelect>(() => Kit.Click(main, "bt_firmfileSelect"), f =>
                {
                    TreeView tree = Kit.Get<TreeView>(f, "treeView1");
                    Func<string[]> nodes = () => tree.Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray();
                    // The parent of firm does not end in mtdblock, so it is refused and the tree
                    // stays empty.
                    Kit.ChooseDir(f, "myds_firmPath", Path.GetDirectoryName(firm));
                    Assert.Equal(Kit.Str("FirmDirectoryPath"), Kit.Tip());
                    Assert.Empty(nodes());

                    // a local firmware folder is listed two levels deep
                    Kit.ChooseDir(f, "myds_firmPath", firm);
                    // Node names are full paths, which the nested lookups use as keys down to the
                    // file two levels in.
                    Assert.Equal(new[] { firm + "/wav/sub/1.wav" },
                        tree.Nodes[firm + "/wav"].Nodes[firm + "/wav/sub"].Nodes.Cast<TreeNode>().Select(n => n.Name));

                    // device files with no listing cached: the listing is fetched, the local folder chosen before stays
                    Global.DevFirmPath.Clear();
                    // With the cached device listing cleared, choosing device files fetches the
                    // listing again.
                    Helpers.Press(Kit.Get<myRadioButton>(f, "myrb_deviceSel"));
                    Assert.Contains("mtdblock/options.cfg", nodes());
                    // Switching to the device leaves the local folder's files in place.
                    Assert.True(File.Exists(firm + "/wav/0.wav"));
                    Helpers.Press(Kit.Get<myRadioButton>(f, "myrb_pictureSel"));
                    // The picture filter keeps the device's bmp and commonres folders only.
                    Assert.Equal(new[] { "mtdblock/bmp/", "mtdblock/commonres/" }, nodes());
                    Helpers.Press(Kit.Get<myRadioButton>(f, "myrb_wavSel"));
                    Assert.Equal(new[] { "mtdblock/wav/" }, nodes());
                    Helpers.Press(Kit.Get<myRadioButton>(f, "myrb_languageSel"));
                    Assert.Equal(new[] { "mtdblock/language/" }, nodes());

                    Helpers.Press(Kit.Get<myRadioButton>(f, "myrb_localSel"));
                    Kit.ChooseDir(f, "myds_firmPath", firm);
                    Helpers.Press(Kit.Get<myRadioButton>(f, "myrb_pictureSel"));
                    // In the local folder only bmp holds pictures; wav is left out.
                    Assert.Equal(new[] { firm + "/bmp" }, nodes());

                    // the local folder gone: "all files" reports it and leaves the tree working
                    Directory.Delete(firm, true);
                    // "All files" is chosen after the local folder was deleted.
                    Helpers.Press(Kit.Get<myRadioButton>(f, "myrb_freeSel"));
                    Assert.Equal(Kit.Str("FileLoadFailed"), Kit.Tip());
                    // update_stack back at 0 shows the tree was not left inside an update that
                    // never ended.
                    Assert.Equal(0, Kit.Get<int>(tree, "update_stack"));
                });
            });
        }
        #endregion
    }
}
