/*
 * Lets the user browse, play and replace the voice (.wav) files of a connected device, with two
 * paths chosen by Global.DeInfo.DeviceFirmType. For type "1" firmware the control reads the
 * device's directory listing into Global.DevFirmPath, lists the files of the first directory
 * ending in "/wav/", keeps that key in wavPath, and moves single files by TFTP through telnet
 * shell commands. For any other type it pulls wavres.tgz from the device, extracts it under the
 * TFTP root, lists the extracted files, and on upgrade repacks and sends the whole archive. The
 * language selector then rebuilds the same list, filtered by file-name prefix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZMM100UPTOOL.classes;

namespace ZMM100UPTOOL.UI
{
    public partial class ResourceUpVoice : UserControl
    {
        /// <summary>
        /// Directory key in Global.DevFirmPath of the device's wav folder, set whenever a listing
        /// is loaded for type "1" firmware; while it stays empty the language selector leaves the
        /// list untouched for that firmware type.
        /// </summary>
        string wavPath = string.Empty;
        public ResourceUpVoice()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds the three visible list columns and localizes the captions. Items carry two more
        /// subitems (a full path and the bare file name) that have no column and so stay hidden.
        /// Each call appends three more columns; the shown code calls it only from the Load
        /// handler.
        /// </summary>
        private void TextRefresh()
        {
            lsv_preparam.Columns.Add(Language.LoadStrByName("Number"), 50, HorizontalAlignment.Left);
            lsv_preparam.Columns.Add(Language.LoadStrByName("ReName"), 200, HorizontalAlignment.Left);
            // This column shows subitem 2, which stays empty until the user checks a row and picks
            // a replacement .wav file.
            lsv_preparam.Columns.Add(Language.LoadStrByName("ReFilePath"), 300, HorizontalAlignment.Left);
            gb_dirSel.Text = Language.LoadStrByName("ReDirSel");
            gb_voiceList.Text = Language.LoadStrByName("ReList");
            bt_voiceUp.Text =Language.LoadStrByName("Upgrade");
            bt_voicePlay.Text = Language.LoadStrByName("VoicePlay");
            mycb_languageStypeSel.myText = Language.LoadStrByName("ReLangTypeSel");
        }
        int w = 1;
        /// <summary>
        /// Fills the language selector from the LangType table and then the voice list. For type
        /// "1" firmware it reuses Global.DevFirmPath when it already holds entries and otherwise
        /// fetches and parses a fresh listing over telnet; for other firmware it always downloads
        /// and extracts the archive. Every early return balances treeView1.BeginUpdate with
        /// EndUpdate, and every path that opened the wait form ends with SetWaitFormCaptionEX after
        /// a Global.SleepSeconds pause.
        /// </summary>
        private void VoiceResourceUp_Load(object sender, EventArgs e)
        {
            try
            {
                TextRefresh();
                //将标签设置为picture控件的子控件（只有位置在上层），解决背景透明问题   
                lbl_voicePack.Parent = this.pictureBox1;
                ////////////////////////语种选择
                string sqlstr = "select * from LangType ";
                // One selector entry per LangType row; its CountryType value becomes the entry's
                // sign, which mycb_languageStypeSel_ValueChanged uses as a file-name prefix.
                DataTable dt = DataAccess.dataTable(sqlstr);
                // The "public" entry is added ahead of every table row and stands for the files
                // without a language prefix.
                mycb_languageStypeSel.AddItem(Language.LoadStrByName("CountryType_public"),"public");
                foreach (DataRow dr in dt.Rows)
                {
                    // The display text comes from a composed resource key, e.g. CountryType "xx"
                    // gives "CountryType_xx", while the raw value is kept as the sign.
                    string countryTypeStr = "CountryType_" + dr["CountryType"].ToString();
                    mycb_languageStypeSel.AddItem(Language.LoadStrByName(countryTypeStr), dr["CountryType"].ToString());
                }
                //获取wav文件路径
                try
                {

                    // Paired with an EndUpdate on every exit of this block, including the catch
                    // below.
                    treeView1.BeginUpdate();
                    if (Global.DeInfo.DeviceFirmType.Equals("1"))//B_DDD固件
                    {
                        // A non-empty Global.DevFirmPath means a listing was already parsed, so no
                        // telnet round trip is made and no wait form is shown.
                        if (Global.DevFirmPath.Count > 0)
                        {
                            String strPath = "/wav/";
                            foreach (string keyStr in Global.DevFirmPath.Keys)
                            {
                                string wavFileKey = keyStr;
                                // Only the first key in the dictionary's enumeration order that
                                // ends with "/wav/" is used; the break below stops the search even
                                // if that key's value holds no usable names.
                                if (wavFileKey.EndsWith(strPath))
                                {
                                    wavPath = wavFileKey;
                                    if (Global.DevFirmPath.ContainsKey(wavFileKey))
                                    {
                                        lsv_preparam.Items.Clear();


                                        string wavFileNames = Global.DevFirmPath[wavFileKey];
                                        // The dictionary value is a comma-separated list of file
                                        // names; empty entries, such as one after a trailing
                                        // comma, are dropped by the test below.
                                        string[] wavFileList = wavFileNames.Split(',');
                                        foreach (string wavFileName in wavFileList)
                                        {
                                            // Only names ending in ".wav" with no underscore and
                                            // not containing "key.wav" are listed, so
                                            // language-prefixed files such as "xx_name.wav" are
                                            // left for the language selector to show.
                                            if (!string.IsNullOrEmpty(wavFileName) && wavFileName.EndsWith(".wav")
                                                && wavFileName.IndexOf("_") == -1 && wavFileName.IndexOf("key.wav") == -1)
                                            {
                                                int startIndex = 0; int endIndex = 0;
                                                string wavFileTypeName = "";
                                                if (wavFileName.IndexOf("_") > 0)
                                                {
                                                    startIndex = wavFileName.IndexOf("_");
                                                    endIndex = wavFileName.IndexOf(".");//取得.wav前边内容

                                                    wavFileTypeName = wavFileName.Substring(startIndex, endIndex - startIndex);
                                                    wavFileTypeName = "Voice" + wavFileTypeName;
                                                }
                                                else
                                                {
                                                    endIndex = wavFileName.IndexOf(".");//取得.wav前边内容

                                                    // Example: "start.wav" has its first dot at index 5,
                                                    // Substring(0, 5) gives "start" and the resource key
                                                    // becomes "Voice_start"; a name like "a.b.wav"
                                                    // yields "a" because only the first dot counts.
                                                    wavFileTypeName = wavFileName.Substring(0, endIndex);
                                                    wavFileTypeName = "Voice_" + wavFileTypeName;

                                                }
                                                // Subitems: 0 is the running number (Count + 1 taken
                                                // before the add, so rows number 1, 2, 3 after the
                                                // Clear), 1 the localized label, 2 the replacement
                                                // path chosen later, 3 the directory key joined with
                                                // the file name, used for playback, and 4 the bare
                                                // file name, used as the TFTP name on upgrade.
                                                lsv_preparam.Items.Add(new ListViewItem(new string[] { (lsv_preparam.Items.Count + 1).ToString(), Language.LoadStrByName(wavFileTypeName), "", wavFileKey + wavFileName,wavFileName }));
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        else
                        {

                            // Without a login no listing can be fetched, so the list stays empty
                            // and wavPath stays unset.
                            if (!Global.DeInfo.DeviceLoginStatus)
                            {
                                string strS = Language.LoadStrByName("DevNoConnect");
                                Global.ToolTipMessage.Show(strS, this, this.Width / 2 - strS.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                                treeView1.EndUpdate();
                                return;
                            }
                            WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("DataLoading"), Language.LoadStrByName("LoadingDirectory"));
                            // The TFTP root is cleared before the listing is fetched into it, and
                            // any earlier mtdblockDir.txt is also deleted by name, so DirParsEX
                            // below reads only what this fetch writes.
                            Global.ClearDir(Global.DeInfo.TftpCFG[0].RootPath);
                            string NandFilesName = "mtdblockDir.txt";//nand文件名
                            string NandFilesPath = Global.DeInfo.TftpCFG[0].RootPath + "\\" + NandFilesName;//nand文件路径
                            if (System.IO.File.Exists(NandFilesPath))
                            {
                                System.IO.File.Delete(NandFilesPath);
                            }
                            // A result of "0" means the device delivered its directory listing to
                            // NandFilesPath; any other result ends loading with a failure caption
                            // and leaves the list empty.
                            if (LinuxCMD.TelnetGetDevDirectory(NandFilesName).Equals("0"))
                            {
                                WaitFormService.SetWaitFormCaption(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("DirctPars"));
                                // Global.DevFirmPath is passed by ref and refilled from the
                                // listing; later loads and the language selector reuse it.
                                FileParsing.DirParsEX(NandFilesPath, ref Global.DevFirmPath);
                            }
                            else
                            {
                                Thread.Sleep(Global.SleepSeconds);
                                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("LoadingDirectoryFailed"), 1);
                                treeView1.EndUpdate();
                                return;
                            }


                            // Same selection and naming rules as the cached branch above, now
                            // applied to the freshly parsed listing.
                            String strPath = "/wav/";
                            foreach (string keyStr in Global.DevFirmPath.Keys)
                            {
                                string wavFileKey = keyStr;
                                if (wavFileKey.EndsWith(strPath))
                                {
                                    wavPath = wavFileKey;
                                    if (Global.DevFirmPath.ContainsKey(wavFileKey))
                                    {
                                        lsv_preparam.Items.Clear();


                                        string wavFileNames = Global.DevFirmPath[wavFileKey];
                                        string[] wavFileList = wavFileNames.Split(',');
                                        foreach (string wavFileName in wavFileList)
                                        {
                                            if (!string.IsNullOrEmpty(wavFileName) && wavFileName.EndsWith(".wav")
                                                && wavFileName.IndexOf("_") == -1 && wavFileName.IndexOf("key.wav") == -1)
                                            {
                                                int startIndex = 0; int endIndex = 0;
                                                string wavFileTypeName = "";
                                                if (wavFileName.IndexOf("_") > 0)
                                                {
                                                    startIndex = wavFileName.IndexOf("_");
                                                    endIndex = wavFileName.IndexOf(".");//取得.wav前边内容

                                                    wavFileTypeName = wavFileName.Substring(startIndex, endIndex - startIndex);
                                                    wavFileTypeName = "Voice" + wavFileTypeName;
                                                }
                                                else
                                                {
                                                    endIndex = wavFileName.IndexOf(".");//取得.wav前边内容

                                                    wavFileTypeName = wavFileName.Substring(0, endIndex);
                                                    wavFileTypeName = "Voice_" + wavFileTypeName;

                                                }
                                                lsv_preparam.Items.Add(new ListViewItem(new string[] { (lsv_preparam.Items.Count + 1).ToString(), Language.LoadStrByName(wavFileTypeName), "", wavFileKey + wavFileName, wavFileName }));
                                            }
                                        }
                                    }
                                    break;
                                }
                            }

                            // Final caption call for the wait form opened above, after the same
                            // pause used on every exit.
                            Thread.Sleep(Global.SleepSeconds);
                            WaitFormService.SetWaitFormCaptionEX("", "", 2);

                        }
                    }
                    else//AA-tea固件
                    {
                        // Other firmware keeps its voice files in an archive on the device, so a
                        // login is needed every time the control loads.
                        if (!Global.DeInfo.DeviceLoginStatus)
                        {
                            string strS = Language.LoadStrByName("DevNoConnect");
                            Global.ToolTipMessage.Show(strS, this, this.Width / 2 - strS.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                            treeView1.EndUpdate();
                            return;
                        }
                        WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("DataLoading"), Language.LoadStrByName("LoadingDirectory"));
                        Global.ClearDir(Global.DeInfo.TftpCFG[0].RootPath);
                        string wav_TarFile = "wavres.tgz";//nand文件名

                        // "0" means wavres.tgz from /mnt/mtdblock now sits in the TFTP root; on
                        // any other result nothing is listed but the wait form still gets its
                        // closing caption below. The last argument is 0 here, while
                        // bt_voiceUp_Click passes 1 after building a new wavres.tgz locally.
                        string uploadState = LinuxCMD.TelnetUploadFile(wav_TarFile, "/mnt/mtdblock",0);
                        if (uploadState.Equals("0"))
                        {
                            // Extracts beside the archive into a folder named after it, e.g.
                            // RootPath\wavres for wavres.tgz; bt_voiceUp_Click and the language
                            // selector later read RootPath\wavres\wav, so these names must stay in
                            // step.
                            string tar_extractPath = Global.DeInfo.TftpCFG[0].RootPath + "\\" + wav_TarFile.Replace(".tgz","");
                            // If extraction fails the load stops with a failure caption and the
                            // list stays empty.
                            if (!ICSharp.ExtractTGZ(Global.DeInfo.TftpCFG[0].RootPath + "\\" + wav_TarFile, tar_extractPath))
                            {
                                Thread.Sleep(Global.SleepSeconds);
                                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("RestoreIng"), Language.LoadStrByName("CompressedPackageError"), 1);
                                treeView1.EndUpdate();
                                return;
                            }



                            // The archive must hold a top-level wav folder; only the files
                            // directly inside it are listed, with no name filter. If the folder is
                            // missing, GetFiles throws and the catch below logs it.
                            tar_extractPath += "\\wav";
                            DirectoryInfo di = new DirectoryInfo(tar_extractPath);
                            FileInfo[] files = di.GetFiles();
                            if (files.Length > 0)
                            {
                                foreach (FileInfo fi in files)
                                {
                                    // Here column 1 is the real file name, not a localized label,
                                    // and there is no subitem 4; bt_voiceUp_Click uses column 1 as
                                    // the file to replace, and column 3 is a local path that is
                                    // played directly.
                                    lsv_preparam.Items.Add(new ListViewItem(new string[] { (lsv_preparam.Items.Count + 1).ToString(), fi.Name, "", fi.FullName }));
                                }

                            }
                        }
                        Thread.Sleep(Global.SleepSeconds);
                        WaitFormService.SetWaitFormCaptionEX("", "", 2);

                    }
                    treeView1.EndUpdate();
                }
                catch (Exception ex)
                {
                    // Failures anywhere in the loading block are only logged; the wait form gets
                    // its closing caption, the tree update is released, and the list keeps
                    // whatever rows were added before the error.
                    SaveLog.WriteLog2File(Program.GetLogPath(), "VoiceResourceUp_Load()>>>" + ex.ToString());
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX("", "", 2);
                    treeView1.EndUpdate();
                }
            }
            catch (Exception ee)
            {
                // Reached for errors outside the inner block, mainly the LangType query and
                // TextRefresh, which are shown to the user as well as logged.
                MessageBox.Show(this, "VoiceResourceUp_Load()" + ee.Message);
                SaveLog.WriteLog2File(Program.GetLogPath(), "VoiceResourceUp_Load()>>>" + ee.ToString());
            }
        }
        private void DeviceAllNodesWav(string path)
        {
            string wav_path = "/mnt/mtdblock/wav";
            treeView1.Nodes.Add(wav_path, wav_path);
        }
        private void AllNodesWav(string path)
        {
         string[] dirs=   Directory.GetDirectories(path);
         foreach (string dir in dirs)
         {
             if (dir.IndexOf("wav") != -1)
             {
                 int n = dir.IndexOf("mtdblock");
                 treeView1.Nodes.Add(dir, dir.Remove(0, n));
             }
             AllNodesWav(dir);
         }
        }

        private void lsv_preparam_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void 选择替换文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResourseAdd resourseAdd = new ResourseAdd();
            resourseAdd.ShowDialog(this);
        }
        /// <summary>
        /// Checking a row asks for its replacement file at once and stores the path in subitem 2;
        /// unchecking clears it. Through this handler a checked row ends up either holding a path
        /// ending in ".wav" or unchecked again, which bt_voiceUp_Click relies on.
        /// </summary>
        private void lsv_preparam_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            //选中项时，选中行也须是选中的
            e.Item.Selected = e.Item.Checked;
            if (e.Item.Checked)
            {
                OpenFileDialog ofd = new OpenFileDialog();//选择要打开的文件  
                // A cancelled dialog unchecks the row again.
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The test is case-sensitive, so "a.WAV" is rejected and the row is unchecked
                    // with a tip naming the expected extension.
                    if (ofd.FileName.EndsWith(".wav"))
                    {
                        e.Item.SubItems[2].Text = ofd.FileName;
                    }
                    else
                    {
                        // Unchecking here raises ItemChecked again with Checked false, which runs
                        // the else branch and clears subitem 2.
                        e.Item.Checked = false;
                        string tip = string.Format(Language.LoadStrByName("SelectedFileNotConformityEX"), ".wav");
                        Global.ToolTipMessage.Show(tip, this, this.Width / 2 - tip.Length / 2, this.Height / 2, Global.ToolTipMessageSec3);
                    }
                }
                else
                {
                    e.Item.Checked = false;
                }
            }
            else
            {
                e.Item.SubItems[2].Text = "";
            }
        }

        private void bt_upVoiceOpen_Click(object sender, EventArgs e)
        {
        }

        private void lsv_preparam_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
            
        }

        private void lsv_preparam_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Nodes that have children and are not checked only toggle open or closed; any other
        /// node's Name is treated as a directory key and, if Global.DevFirmPath holds it, the list
        /// is rebuilt from that directory.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Nodes.Count > 0 && !e.Node.Checked)
            {
                if (e.Node.IsExpanded)
                {
                    e.Node.Collapse();
                }
                else
                {
                    e.Node.Expand();
                }
                return;
            }

            if (Global.DevFirmPath.ContainsKey(e.Node.Name))
                {
                    lsv_preparam.Items.Clear();

               
                    string wavFileNames = Global.DevFirmPath[e.Node.Name];
                    string[] wavFileList = wavFileNames.Split(',');
                    foreach (string wavFileName in wavFileList)
                    {
                        if (!string.IsNullOrEmpty(wavFileName) && wavFileName.EndsWith(".wav"))
                        {
                                // Every .wav name of the directory is shown here with its raw file
                                // name in column 1 and no subitem 4; no language or underscore
                                // filter applies.
                                lsv_preparam.Items.Add(new ListViewItem(new string[] { (lsv_preparam.Items.Count + 1).ToString(), wavFileName, "", e.Node.Name + wavFileName }));
                        }
                    }
                }
            
        }

        /// <summary>
        /// Paints the text of every Label placed inside the picture box straight onto it and hides
        /// the Label itself, so the text shows over the picture box without the Label's own
        /// background. The Load handler makes lbl_voicePack a child of pictureBox1 for this.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            PictureBox pb = sender as PictureBox;//sender即是该事件的发送方，   
            // 也就是Paint事件的触发方（发送事件者为pb）   

            foreach (Control c in pb.Controls)
            {
                if (c is Label)
                {
                    Label lb = (Label)c;
                    lb.Visible = false;   //此处有图片的地方使用的是label，因此将label隐藏。   
                    // Since the label's parent is the picture box, its Left and Top are already in
                    // picture-box coordinates; pictureBox1 sits at (0, 0), so subtracting pb.Left
                    // and pb.Top changes nothing here. The drawing rectangle is 30 pixels wider
                    // than the label.
                    using (SolidBrush brush = new SolidBrush(lb.ForeColor))
                    e.Graphics.DrawString(lb.Text, lb.Font,
                        brush,
                        new RectangleF(lb.Left - pb.Left,   //重绘label  
                            lb.Top - pb.Top, lb.Width + 30, lb.Height));
                }
            }
        }

        private void PlayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void lsv_preparam_ItemCheck(object sender, ItemCheckEventArgs e)
        {

        }

        private void lsv_preparam_MouseMove_1(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Plays the focused row's voice file asynchronously. For type "1" firmware the file is
        /// first copied from the device into the TFTP root; for other firmware subitem 3 is already
        /// a local path from the extracted archive.
        /// </summary>
        private void bt_voicePlay_Click(object sender, EventArgs e)
        {
                if (Global.DeInfo.DeviceFirmType.Equals("1"))
                {
                    // Nothing happens for type "1" firmware when no row is selected.
                    if (lsv_preparam.SelectedItems.Count > 0)
                    {
                        if (!Global.DeInfo.DeviceLoginStatus)
                        {
                            string strS = Language.LoadStrByName("DevNoConnect");
                            Global.ToolTipMessage.Show(strS, this, this.Width / 2 - strS.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                        }
                        else
                        {
                            // A fresh telnet login is required even when DeviceLoginStatus is
                            // true, since the copy below runs shell commands on the device.
                            if (!Global.TelnetLogin())
                            {
                                string strS = Language.LoadStrByName("DevNoConnect");
                                Global.ToolTipMessage.Show(strS, this, this.Width / 2 - strS.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                                return;
                            }
                            else
                            {
                                // Uses the focused row, which can differ from the selected one;
                                // subitem 3 holds the device-side path built from the wav
                                // directory key and the file name.
                                string origenPath = lsv_preparam.FocusedItem.SubItems[3].Text;
                                string voiceFilePath = "";
                                // "0" means the device ran the tftp put; the file should then sit
                                // under the TFTP root at the same relative path.
                                if (TelnetUPGetVoiceFile(origenPath).Equals("0"))
                                {
                                    // The device path is mapped into the TFTP root by replacing
                                    // each '/' in it, and the file's presence is checked before
                                    // playing, so a transfer that reported success but wrote
                                    // nothing still shows the failure tip.
                                    voiceFilePath = Global.DeInfo.TftpCFG[0].RootPath + "\\" + origenPath.Replace("/", "\\\\");
                                    if (!System.IO.File.Exists(voiceFilePath))
                                    {
                                        string str = Language.LoadStrByName("FileLoadFailed");
                                        Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec2);
                                        return;
                                    }
                                }
                                else
                                {
                                    string str = Language.LoadStrByName("FileLoadFailed");
                                    Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec2);
                                    return;
                                }
                                // SND_ASYNC returns at once, so the UI thread is not held while
                                // the sound plays.
                                SoundPlayer.PlaySound(voiceFilePath, SoundPlayer.PlaySoundFlags.SND_ASYNC);
                            }

                        }
                    }
                }
                else
                {
                    if (lsv_preparam.FocusedItem == null)
                    {
                        return;
                    }
                    // Other firmware plays the extracted local copy directly, with no device
                    // access.
                    string origenPath = lsv_preparam.FocusedItem.SubItems[3].Text;
                    SoundPlayer.PlaySound(origenPath, SoundPlayer.PlaySoundFlags.SND_ASYNC);
                }
        }

        /// <summary>
        /// Sends the replacement file of every checked row to the device under one wait form. The
        /// first failing row stops the loop with a failure caption, and rows handled before it stay
        /// replaced. Exceptions are logged and end with the same failure caption.
        /// </summary>
        private void bt_voiceUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Global.DeInfo.DeviceLoginStatus)
                {
                    string strS = Language.LoadStrByName("DevNoConnect");
                    Global.ToolTipMessage.Show(strS, this, this.Width / 2 - strS.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                    return;
                }
                if (!Global.TelnetLogin())
                {
                    string strS = Language.LoadStrByName("DevNoConnect");
                    Global.ToolTipMessage.Show(strS, this, this.Width / 2 - strS.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                    return;
                }
                // With no checked row only a tip is shown and no wait form is opened.
                if (lsv_preparam.CheckedItems.Count > 0)
                {
                    WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("DataProcessing"), Language.LoadStrByName("UpdataIng"));
                    for (int i = 0; i < lsv_preparam.CheckedItems.Count; i++)
                    {
                        if (lsv_preparam.CheckedItems[i].Checked)
                        {
                            // For type "1" firmware each file is replaced on its own: the chosen
                            // file is moved into the TFTP root under the device file name from
                            // subitem 4, then the device fetches it into /mnt/mtdblock/wav/.
                            if (Global.DeInfo.DeviceFirmType.Equals("1"))//B_DDD固件
                            {
                                //移动(替换)必须升级文件到Tftp目录 相对路径
                               string moveState= FileClass.MoveFile(lsv_preparam.CheckedItems[i].SubItems[2].Text, Global.DeInfo.TftpCFG[0].RootPath,
                                    lsv_preparam.CheckedItems[i].SubItems[4].Text);
                                // Both steps must return "0"; the || short-circuits, so the device
                                // is not asked to fetch when the move fails.
                                if (!moveState.Equals("0") || !TelnetUPReplaceVoiceFile(lsv_preparam.CheckedItems[i].SubItems[4].Text).Equals("0"))
                                {
                                    Thread.Sleep(Global.SleepSeconds);
                                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataProcessing"), Language.LoadStrByName("Failed"), 1);
                                    return;
                                }
                            }
                            else
                            {
                                // This is the folder the Load handler extracted; subitem 1 holds
                                // the file name inside it.
                                string localWavDir = Global.DeInfo.TftpCFG[0].RootPath + "\\wavres\\wav";
                                // The old file of the same name is deleted first so the move
                                // writes the new one in its place.
                                if (System.IO.File.Exists(localWavDir + "\\" + lsv_preparam.CheckedItems[i].SubItems[1].Text))
                                {
                                    System.IO.File.Delete(localWavDir + "\\" + lsv_preparam.CheckedItems[i].SubItems[1].Text);
                                }
                                string moveState = FileClass.MoveFile(lsv_preparam.CheckedItems[i].SubItems[2].Text, localWavDir, lsv_preparam.CheckedItems[i].SubItems[1].Text);
                                if (!moveState.Equals("0"))
                                {
                                    Thread.Sleep(Global.SleepSeconds);
                                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataProcessing"), Language.LoadStrByName("Failed"), 1);
                                    return;
                                }
                                // The whole wavres folder is repacked into wavres.tgz in the TFTP
                                // root, replacing any older archive, and sent back to
                                // /mnt/mtdblock. This runs once per checked row, so with three
                                // rows the archive is rebuilt and uploaded three times, each time
                                // holding the files replaced so far.
                                string sourcePath_t = "wavres";//目标文件
                                string targetPath_t = "wavres.tgz";
                                //打包文件
                                if (System.IO.Directory.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + sourcePath_t))
                                {
                                    if (System.IO.File.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + targetPath_t))
                                    {
                                        System.IO.File.Delete(Global.DeInfo.TftpCFG[0].RootPath + "\\" + targetPath_t);
                                    }
                                    ICSharp.CreateTarGZ(Global.DeInfo.TftpCFG[0].RootPath + "\\" + targetPath_t, Global.DeInfo.TftpCFG[0].RootPath + "\\" + sourcePath_t);
                                }
                                else
                                {
                                    Thread.Sleep(Global.SleepSeconds);
                                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataProcessing"), Language.LoadStrByName("DevNoThisFile"), 1);
                                    return;
                                }
                                // "0" is the only success result; anything else stops the loop.
                                string state_t = LinuxCMD.TelnetUploadFile(targetPath_t, "/mnt/mtdblock", 1);
                                if (state_t.Equals("0"))
                                {
                                }
                                else
                                {
                                    Thread.Sleep(Global.SleepSeconds);
                                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataProcessing"), Language.LoadStrByName("Failed"), 1);
                                    return;
                                }

                            }
                        }
                    }
                    // Reached only when every checked row succeeded.
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataProcessing"), Language.LoadStrByName("UpComplete")
                        +","+Language.LoadStrByName("ParamSetSuccess"), 1);
                }
                else
                {
                    string strS = Language.LoadStrByName("NoSelect");
                    Global.ToolTipMessage.Show(strS, this, this.Width / 2 - strS.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                }
            }
            catch (Exception ex)
            {           
                // An exception, for example from a file move or archive step, gets the same
                // failure caption as a returned error code.
                SaveLog.WriteLog2File(Program.GetLogPath(), "bt_voiceUp_Click()>>>" + ex.ToString());
                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataProcessing"), Language.LoadStrByName("Failed"), 1);
            }
        }
         /// <summary>
        /// 获取音频文件
        /// </summary>
        /// <returns></returns>
        private string TelnetUPGetVoiceFile(string fileName)
        {
            // Runs two shell commands in order through the telnet session: change to /mnt, then
            // have the device send fileName, relative to /mnt, to this host's TFTP endpoint with
            // tftp -p. Each row holds the command, the prompt "#", an error keyword, a localized
            // failure message, a numeric string and a status caption, all read by TelnetSendCmdEx.
            string[][] cmdStrAarry = new String[2][];
            cmdStrAarry[0] = new String[6] { "cd /mnt", "#", "can't", Language.LoadStrByName("CommandFailed"), "3", "" };
            cmdStrAarry[1] = new String[6] { "tftp -p " + Global.DeInfo.TftpCFG[0].EndPoint.Address + ":" + Global.DeInfo.TftpCFG[0].EndPoint.Port + " -l " + fileName, "#", "timeout", Language.LoadStrByName("TFTPFileFailed"), "120", Language.LoadStrByName("FIleReceive") };
            return Global.DeInfo.TelNet.TelnetSendCmdEx(cmdStrAarry);
        }
        /// <summary>
        /// 替换音频文件
        /// </summary>
        /// <returns></returns>
        private string TelnetUPReplaceVoiceFile(string fileName)
        {
            // Returns "-1" without sending anything when the device is not logged in; callers
            // treat any result other than "0" as failure.
            if (!Global.DeInfo.DeviceLoginStatus)
            {
                string strS = Language.LoadStrByName("DevNoConnect");
                Global.ToolTipMessage.Show(strS, this, this.Width / 2 - strS.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                return "-1";
            }
            string[][] cmdStrAarry = new String[2][];
            cmdStrAarry[0] = new String[6] { "cd /mnt", "#", "can't", Language.LoadStrByName("CommandFailed"), "3", "" };
            // tftp -g fetches fileName from the host's TFTP root (-r) and writes it to
            // /mnt/mtdblock/wav/ under the same name (-l), overwriting the device copy; the file
            // moved in bt_voiceUp_Click must therefore carry exactly this name.
            cmdStrAarry[1] = new String[6] { "tftp -g " + Global.DeInfo.TftpCFG[0].EndPoint.Address + ":" + Global.DeInfo.TftpCFG[0].EndPoint.Port +" -r "+ fileName 
                + " -l /mnt/mtdblock/wav/" + fileName, "#", "timeout", Language.LoadStrByName("TFTPFileFailed"), "120", Language.LoadStrByName("FileUpload") };
            return Global.DeInfo.TelNet.TelnetSendCmdEx(cmdStrAarry);
        }
        /// <summary>
        /// 上传并解压语音包
        /// </summary>
        /// <returns></returns>
        private string TelnetUPVoice(string fileName)
        {
            // Same login guard and "-1" result as TelnetUPReplaceVoiceFile.
            if (!Global.DeInfo.DeviceLoginStatus)
            {
                string strS = Language.LoadStrByName("DevNoConnect");
                Global.ToolTipMessage.Show(strS, this, this.Width / 2 - strS.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                return "-1";
            }

            // Four commands run in order from /mnt/mtdblock: fetch the archive from the host,
            // extract from it into the current directory, then delete the archive from the device.
            string[][] cmdStrAarry = new String[4][];
            cmdStrAarry[0] = new String[6] { "cd /mnt/mtdblock", "#", "can't", Language.LoadStrByName("CommandFailed"), "3", "" };
            cmdStrAarry[1] = new String[6] { "tftp -g " + Global.DeInfo.TftpCFG[0].EndPoint.Address + ":" + Global.DeInfo.TftpCFG[0].EndPoint.Port + " -l " + fileName, "#", "timeout", Language.LoadStrByName("TFTPFileFailed"), "120", Language.LoadStrByName("FileUpload") };

            // The member name "wav" limits extraction to that path inside the archive, so other
            // entries in an uploaded pack are not unpacked.
            cmdStrAarry[2] = new String[6] { "tar -zxf " + fileName  +" wav", "#", "No", Language.LoadStrByName("UnpackFailure"), "120", Language.LoadStrByName("FileUnzip") };

            cmdStrAarry[3] = new String[6] { "rm " + fileName, "#", "cannot", Language.LoadStrByName("FileDeletionFailed"), "3", "" };
            
            return Global.DeInfo.TelNet.TelnetSendCmdEx(cmdStrAarry);
        }

        /// <summary>
        /// Installs a whole voice pack: the file picked in myfs_voicePack is moved into the TFTP
        /// root as UpVoice.tgz and TelnetUPVoice has the device fetch and unpack it.
        /// </summary>
        private void bt_voicePackUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Global.DeInfo.DeviceLoginStatus)
                {
                    string strS = Language.LoadStrByName("DevNoConnect");
                    Global.ToolTipMessage.Show(strS, this, this.Width / 2 - strS.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                    return;
                }
                if (!Global.TelnetLogin())
                {
                    string strS = Language.LoadStrByName("DevNoConnect");
                    Global.ToolTipMessage.Show(strS, this, this.Width / 2 - strS.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                    return;
                }

                WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("DataProcessing"), Language.LoadStrByName("RestoreIng"));

                FileClass.MoveFile(myfs_voicePack.filePath, Global.DeInfo.TftpCFG[0].RootPath, "UpVoice.tgz");

                string upRes = "";
                // upRes is "0" on success; any other value is appended to the failure caption so
                // the user sees it.
                upRes = TelnetUPVoice("UpVoice.tgz");
                Thread.Sleep(Global.SleepSeconds);
                // One caption call runs before the result is checked, and a second call then shows
                // success or failure.
                WaitFormService.SetWaitFormCaptionEX("", "", 2);
                if (upRes.Equals("0"))
                {
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataProcessing"), Language.LoadStrByName("UpSuccesse"), 1);
                }
                else
                {
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataProcessing"), Language.LoadStrByName("UpFailed") + upRes, 1);
                }
                // The delete sits outside the success test, so a failed upload also leaves no
                // UpVoice.tgz behind.
                if (System.IO.File.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\UpVoice.tgz"))
                {
                    System.IO.File.Delete(Global.DeInfo.TftpCFG[0].RootPath + "\\UpVoice.tgz");
                }
            }
            catch (Exception ex)
            {
                SaveLog.WriteLog2File(Program.GetLogPath(), "bt_voicePackUp_Click()>>>" + ex.ToString());
                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataProcessing"), Language.LoadStrByName("UpFailed"), 1);
            }
        }

        /// <summary>
        /// Accepts the picked path when ".tgz" appears after its first character, e.g. "pack.tgz"
        /// (index 4); a path without it, or one starting with ".tgz" (index 0), is cleared with a
        /// tip naming the expected extension.
        /// </summary>
        private void myfs_voicePack_UserContromyFileSelectClicked(object sender, EventArgs e)
        {
            string filePathStr = myfs_voicePack.filePath;
            if (filePathStr.IndexOf(".tgz") > 0)
            {
            }
            else
            {
                myfs_voicePack.filePath = "";
                string tip = string.Format(Language.LoadStrByName("SelectedFileNotConformityEX"), ".tgz");
                Global.ToolTipMessage.Show(tip, this, this.Width / 2 - tip.Length / 2, this.Height / 2, Global.ToolTipMessageSec3);
                return;
            }
        }

        /// <summary>
        /// Rebuilds the list for the selected language; both the display text and the sign must be
        /// non-empty. For type "1" firmware it needs wavPath from an earlier load, may refresh the
        /// device listing first, and filters Global.DevFirmPath[wavPath]; for other firmware it
        /// filters the files extracted under RootPath\wavres\wav.
        /// </summary>
        private void mycb_languageStypeSel_ValueChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(mycb_languageStypeSel. myText))
            {
                if (!string.IsNullOrEmpty(mycb_languageStypeSel.myTextSign))
                {
                    if (Global.DeInfo.DeviceFirmType.Equals("1"))//B_DDD固件
                    {
                        if (!string.IsNullOrEmpty(wavPath))
                        {
                            // Global.devConRefresh asks for a fresh device listing; it is reset to
                            // false only after a listing was fetched and parsed, so a failed fetch
                            // or a missing login leaves it set and the next selection tries again.
                            if (Global.devConRefresh)
                            {
                                try
                                {
                                    if (Global.devConRefresh)
                                    {
                                        treeView1.BeginUpdate();
                                        if (!Global.DeInfo.DeviceLoginStatus)
                                        {
                                            string strS = Language.LoadStrByName("DevNoConnect");
                                            Global.ToolTipMessage.Show(strS, this, this.Width / 2 - strS.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                                            treeView1.EndUpdate();
                                            return;
                                        }
                                        WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("DataLoading"), Language.LoadStrByName("LoadingDirectory"));
                                        Global.ClearDir(Global.DeInfo.TftpCFG[0].RootPath);
                                        string NandFilesName = "mtdblockDir.txt";//nand文件名
                                        string NandFilesPath = Global.DeInfo.TftpCFG[0].RootPath + "\\" + NandFilesName;//nand文件路径
                                        if (System.IO.File.Exists(NandFilesPath))
                                        {
                                            System.IO.File.Delete(NandFilesPath);
                                        }
                                        if (LinuxCMD.TelnetGetDevDirectory(NandFilesName).Equals("0"))
                                        {
                                            WaitFormService.SetWaitFormCaption(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("DirctPars"));
                                            FileParsing.DirParsEX(NandFilesPath, ref Global.DevFirmPath);
                                            Global.devConRefresh = false;
                                        }
                                        else
                                        {
                                            Thread.Sleep(Global.SleepSeconds);
                                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("LoadingDirectoryFailed"), 1);
                                            treeView1.EndUpdate();
                                            return;
                                        }


                                        String strPath = "/wav/";
                                        foreach (string keyStr in Global.DevFirmPath.Keys)
                                        {
                                            string wavFileKey = keyStr;
                                            if (wavFileKey.EndsWith(strPath))
                                            {
                                                wavPath = wavFileKey;
                                                if (Global.DevFirmPath.ContainsKey(wavFileKey))
                                                {
                                                    lsv_preparam.Items.Clear();


                                                    string wavFileNames = Global.DevFirmPath[wavFileKey];
                                                    string[] wavFileList = wavFileNames.Split(',');
                                                    foreach (string wavFileName in wavFileList)
                                                    {
                                                        // The rows added in this reload are cleared again by
                                                        // the filtered rebuild that follows, which works
                                                        // from the wavPath this loop sets.
                                                        if (!string.IsNullOrEmpty(wavFileName) && wavFileName.EndsWith(".wav")&&wavFileName.IndexOf("_")==-1)
                                                        {
                                                            int startIndex = 0; int endIndex = 0;
                                                            string wavFileTypeName = "";
                                                            if (wavFileName.IndexOf("_") > 0)
                                                            {
                                                                startIndex = wavFileName.IndexOf("_");
                                                                endIndex = wavFileName.IndexOf(".");//取得.wav前边内容

                                                                wavFileTypeName = wavFileName.Substring(startIndex, endIndex - startIndex);
                                                                wavFileTypeName = "Voice" + wavFileTypeName;
                                                            }
                                                            else
                                                            {
                                                                endIndex = wavFileName.IndexOf(".");//取得.wav前边内容

                                                                wavFileTypeName = wavFileName.Substring(0, endIndex);
                                                                wavFileTypeName = "Voice_" + wavFileTypeName;

                                                            }
                                                            lsv_preparam.Items.Add(new ListViewItem(new string[] { (lsv_preparam.Items.Count + 1).ToString(), Language.LoadStrByName(wavFileTypeName), "", wavFileKey + wavFileName, wavFileName }));
                                                        }
                                                    }
                                                }
                                                break;
                                            }
                                        }


                                        treeView1.EndUpdate();
                                        Thread.Sleep(Global.SleepSeconds);
                                        WaitFormService.SetWaitFormCaptionEX("", "", 2);

                                    }
                                }
                                catch (Exception ex)
                                {
                                    SaveLog.WriteLog2File(Program.GetLogPath(), "VoiceResourceUp_Load()>>>" + ex.ToString());
                                    Thread.Sleep(Global.SleepSeconds);
                                    WaitFormService.SetWaitFormCaptionEX("", "", 2);
                                    treeView1.EndUpdate();
                                }
                            }
                            // wavPath is either the key kept from the Load handler or the one just
                            // set by the reload; if the listing no longer holds it, only a tip is
                            // shown and the rows already shown stay.
                            if (Global.DevFirmPath.ContainsKey(wavPath))
                            {
                                lsv_preparam.Items.Clear();


                                string wavFileNames = Global.DevFirmPath[wavPath];
                                string[] wavFileList = wavFileNames.Split(',');
                                foreach (string wavFileName in wavFileList)
                                {
                                    if (!string.IsNullOrEmpty(wavFileName) && wavFileName.EndsWith(".wav"))
                                    {
                                        // With the "public" sign only names without an underscore
                                        // and without "key.wav" are shown, the same set the Load
                                        // handler lists. A name failing this test falls to the
                                        // prefix test, where it would have to start with
                                        // "public_".
                                        if (mycb_languageStypeSel.myTextSign.Equals("public") && wavFileName.IndexOf("_") == -1 && wavFileName.IndexOf("key.wav") == -1)
                                        {
                                            int startIndex = 0; int endIndex = 0;
                                            string wavFileTypeName = "";
                                            if (wavFileName.IndexOf("_") > 0)
                                            {
                                                startIndex = wavFileName.IndexOf("_");
                                                endIndex = wavFileName.IndexOf(".");//取得.wav前边内容

                                                wavFileTypeName = wavFileName.Substring(startIndex, endIndex - startIndex);
                                                wavFileTypeName = "Voice" + wavFileTypeName;
                                            }
                                            else
                                            {
                                                endIndex = wavFileName.IndexOf(".");//取得.wav前边内容

                                                wavFileTypeName = wavFileName.Substring(0, endIndex);
                                                wavFileTypeName = "Voice_" + wavFileTypeName;

                                            }
                                            lsv_preparam.Items.Add(new ListViewItem(new string[] { (lsv_preparam.Items.Count + 1).ToString(), Language.LoadStrByName(wavFileTypeName), "", wavPath + wavFileName, wavFileName }));
                                        }
                                        else
                                        {
                                            // A language file must start with its sign and an
                                            // underscore, e.g. sign "xx" keeps "xx_start.wav" and
                                            // drops "xxstart.wav" and "yy_start.wav".
                                            if (wavFileName.StartsWith(mycb_languageStypeSel.myTextSign + "_"))
                                            {
                                                int startIndex = 0; int endIndex = 0;
                                                string wavFileTypeName = "";
                                                // For "xx_start.wav" the first underscore is at 2
                                                // and the first dot at 8, so Substring(2, 6) is
                                                // "_start" and the key is "Voice_start", the same
                                                // key the public "start.wav" gets, so both rows show
                                                // the same localized label.
                                                if (wavFileName.IndexOf("_") > 0)//_短暂上报_16.wav
                                                {
                                                    startIndex = wavFileName.IndexOf("_");
                                                    endIndex = wavFileName.IndexOf(".");//取得.wav前边内容

                                                    wavFileTypeName = wavFileName.Substring(startIndex, endIndex - startIndex);
                                                    wavFileTypeName = "Voice" + wavFileTypeName;
                                                }
                                                else
                                                {
                                                    endIndex = wavFileName.IndexOf(".");//取得.wav前边内容

                                                    wavFileTypeName = wavFileName.Substring(0, endIndex);
                                                    wavFileTypeName = "Voice_" + wavFileTypeName;

                                                }
                                                // Names containing "7", "12", "15", "18" or "24"
                                                // anywhere, including inside the sign or a longer
                                                // number, are left out even when the prefix matches;
                                                // for instance "xx_5.wav" is kept while "xx_17.wav"
                                                // is dropped.
                                                if (wavFileName.IndexOf("7") == -1 && wavFileName.IndexOf("12") == -1
                                                        && wavFileName.IndexOf("15") == -1 && wavFileName.IndexOf("18") == -1
                                                         && wavFileName.IndexOf("24") == -1)
                                                {
                                                    lsv_preparam.Items.Add(new ListViewItem(new string[] { (lsv_preparam.Items.Count + 1).ToString(), Language.LoadStrByName(wavFileTypeName), "", wavPath + wavFileName, wavFileName }));
                                                }
                                            }

                                        }
                                    }
                                }
                                // An empty result after filtering is reported with a tip; the list
                                // has already been cleared at this point.
                                if(lsv_preparam.Items.Count == 0)
                                {
                                    string tip = Language.LoadStrByName("ReWavGetFailed");
                                    Global.ToolTipMessage.Show(tip, this, this.Width / 2 - tip.Length / 2, this.Height / 2, Global.ToolTipMessageSec3);
                                }
                            }
                            else
                            {
                                string tip = Language.LoadStrByName("ReWavGetFailed");
                                Global.ToolTipMessage.Show(tip, this, this.Width / 2 - tip.Length / 2, this.Height / 2, Global.ToolTipMessageSec3);
                            }
                        }
                    }
                    else//AA-tea固件
                    {
                        // The list is cleared up front, so if the extracted folder is missing or
                        // holds no files the list stays empty and no tip is shown.
                        lsv_preparam.Items.Clear();
                        string localWavDir = Global.DeInfo.TftpCFG[0].RootPath + "\\wavres\\wav";
                        if (System.IO.Directory.Exists(localWavDir))
                        {
                            DirectoryInfo di = new DirectoryInfo(localWavDir);
                            FileInfo[] files = di.GetFiles();
                            if (files.Length > 0)
                            {
                                foreach (FileInfo fi in files)
                                {
                                    // The "public" sign lists every extracted file with no filter;
                                    // any other sign keeps only names starting with the sign and
                                    // an underscore.
                                    if (mycb_languageStypeSel.myTextSign.Equals("public"))
                                    {
                                        lsv_preparam.Items.Add(new ListViewItem(new string[] { (lsv_preparam.Items.Count + 1).ToString(), fi.Name, "", fi.FullName }));
                                    }
                                    else
                                    {
                                        if (fi.Name.StartsWith(mycb_languageStypeSel.myTextSign + "_"))
                                        {
                                            lsv_preparam.Items.Add(new ListViewItem(new string[] { (lsv_preparam.Items.Count + 1).ToString(), fi.Name, "", fi.FullName }));
                                        }
                                    }
                                }
                                // A tip is shown only when files exist but none matched the
                                // selected sign.
                                if (lsv_preparam.Items.Count == 0)
                                {
                                    string tip = Language.LoadStrByName("ReWavGetFailed");
                                    Global.ToolTipMessage.Show(tip, this, this.Width / 2 - tip.Length / 2, this.Height / 2, Global.ToolTipMessageSec3);
                                }
                            }
                        }
                    }
                }
            }
        }
        private void lsv_preparam_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
        }
    }
}
