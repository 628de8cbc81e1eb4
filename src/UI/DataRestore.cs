/*
 * Restores backed-up device data over Telnet and TFTP, and clears user data through the SDK
 * connection. The restore handlers first check the connection and validate the chosen files. They
 * then copy those files under fixed names into the local TFTP root
 * (Global.DeInfo.TftpCFG[0].RootPath) and either let LinuxCMD run device-side commands or unpack
 * the archives locally with ICSharp and upload the unpacked files. bt_restore_Click records the
 * chosen items in the static flags and calls restoreUserData on the same thread, which reports
 * back through UpdateBakForm. Progress goes to WaitFormService, and a completed main restore or
 * non-language restore offers a reboot that drops the Telnet session and the login flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using zkemkeeper;
using System.Net.NetworkInformation;
using System.Net;
using System.Drawing;
using ZMM100UPTOOL.classes;

namespace ZMM100UPTOOL.UI
{
    //数据还原
    public partial class DataRestore : UserControl
    {
        /// <summary>
        /// Matches UpdateBakForm's signature so restoreUserData can hand it to Control.Invoke with
        /// a four-element object array: result code, file name, action code ("3", "0" or "5" in the
        /// calls here) and a last name that every call here passes as "null".
        /// </summary>
        public delegate void MyInvokeBak(string strResult, string fileName, string bakOrRestore, string reFileName);

        #region 变量区域
        //线程:用于数据备份
        static System.Threading.Thread BakUserData;
        //数据还原
        static bool bakUserDataS = false;
        /// <summary>
        /// Like bakUserDataS above, this flag and bakDeviceCfgInfoS are static, so every
        /// DataRestore instance shares them. bt_restore_Click clears them and sets one per checked
        /// item. restoreUserData reads them to pick the items to restore and to decide which result
        /// strings must be "0" for overall success.
        /// </summary>
        static bool bakUserPhtoS = false;
        static bool bakAttendancePhtoS = false;
        static bool bakDeviceCfgInfoS = false;
        #endregion

        #region 函数&事件
        //构造函数
        public DataRestore()
        {

            // Builds the designer layout only; localized captions are applied later by TextRefresh
            // in DataRestore_Load, so the designer strings show until the control loads.
            InitializeComponent();
        }
        /// <summary>
        /// Replaces every caption with its localized string and resets each file selector to the
        /// localized placeholder. The placeholder is not a rooted path, which is how the restore
        /// handlers detect "no file chosen". The three main selectors start disabled to match their
        /// unchecked checkboxes, and each checkbox handler re-enables its own selector.
        /// </summary>
        private void TextRefresh()
        {
            lbl_dataRestore.Text = Language.LoadStrByName("DataRestore");
            lbl_userData.Text = Language.LoadStrByName("UserAndAttendanceData");
            lbl_cfgData.Text = Language.LoadStrByName("DeviceCFGInfo");
            lbl_userPhotoData.Text = Language.LoadStrByName("UserPhoto");

            myfs_userData.filePath = Language.LoadStrByName("FilePath");
            myfs_cfgData.filePath = Language.LoadStrByName("FilePath");
            myfs_userPhotoData.filePath = Language.LoadStrByName("FilePath");

            bt_restore.Text = Language.LoadStrByName("Restore");

            lbl_dataRestoreOther.Text = Language.LoadStrByName("DataRestoreOther");
            myfs_restoreOther.filePath = Language.LoadStrByName("FilePath");
            bt_restoreOther.Text = Language.LoadStrByName("Restore");
            bt_clearUserData.Text = Language.LoadStrByName("ClearAllUserData");
            myfs_userData.Enabled = false;
            myfs_cfgData.Enabled = false;
            myfs_userPhotoData.Enabled = false;
        }
        //加载时
        private void DataRestore_Load(object sender, EventArgs e)
        {
            // Captions must be localized before the labels move, because the Paint handlers draw
            // whatever Text each label holds at paint time.
            TextRefresh();

            // Setting Parent keeps each label's Location numbers, which were laid out relative to
            // panel1; the Paint handlers subtract the picture box offset to correct for this. For
            // lbl_userData at (56, 63) on pictureBox1 at (0, 46), the text is drawn at (56, 17),
            // inside the 45-pixel strip; lbl_cfgData (56, 107) on pictureBox2 (0, 91) lands at
            // (56, 16).
            lbl_userData.Parent = pictureBox1;
            lbl_cfgData.Parent = pictureBox2;
            lbl_userPhotoData.Parent = pictureBox3;

            // Same treatment for the section headers: lbl_dataRestore (41, 17) on pictureBox4 at
            // (0, 0) draws at (41, 17), and lbl_dataRestoreOther (40, 261) on pictureBox5 at (0,
            // 243) draws at (40, 18).
            lbl_dataRestore.Parent = pictureBox4;
            lbl_dataRestoreOther.Parent = pictureBox5;
        }

        //鼠标移上去事件
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // Shared by pictureBox1 to pictureBox3; every mouse move over a strip swaps in the
            // hover image, and the MouseLeave handler below puts the normal one back.
            PictureBox pb = sender as PictureBox;
            if (pb != null)
            {
                pb.BackgroundImage = ZMM100UPTOOL.Properties.Resources.dataLineTouch;
            }
        }
        //鼠标离开事件
        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            // Restores the same dataLine image the designer assigns, so a strip looks as it did
            // before the hover.
            PictureBox pb = sender as PictureBox;
            if (pb != null)
            {
                pb.BackgroundImage = ZMM100UPTOOL.Properties.Resources.dataLine;
            }
        }

        //绘制PictureBox图片
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // Shared by pictureBox1 to pictureBox3, whose sender is always a PictureBox, so the
            // cast result is not checked. Each Label child is hidden and its text is drawn
            // straight onto the picture box with the label's own color and font, so only the text,
            // not a label background, shows over the strip image. The rectangle subtracts the
            // box's Left and Top from the label's, as set up in DataRestore_Load.
            PictureBox pb = sender as PictureBox;
            foreach (Control c in pb.Controls)
            {
                if (c is Label)
                {
                    Label lbl = (Label)c;
                    // The label stays hidden from the first paint on; a later change to its Text
                    // shows only when the picture box repaints.
                    lbl.Visible = false;
                    using (SolidBrush brush = new SolidBrush(lbl.ForeColor))
                    e.Graphics.DrawString(lbl.Text, lbl.Font, brush, new RectangleF(lbl.Left - pb.Left, lbl.Top - pb.Top, lbl.Width, lbl.Height));
                }
            }
        }

        //UI控制
        public void UpdateBakForm(string strResult, string fileName, string bakOrRestore, string reFileName)
        {
            // Runs on the UI thread through Invoke. A strResult of "0" counts as success: with
            // action "0" nothing happens, and with any other action the file named fileName is
            // deleted from the TFTP root if present. Any other strResult is shown as an error, and
            // "-1" shows the login prompt and returns before the action checks below.
            if (strResult.Equals("0"))
            {
                //备份[1]还原[0]
                if (bakOrRestore.Equals("0"))
                {

                }
                else//清理残留文件
                {
                    // Joins root and name with one backslash; with the fileName "0" used by every
                    // call here and a root of C:\tftp, the path checked is C:\tftp\0.
                    string fileFullName = new StringBuilder().Append(Global.DeInfo.TftpCFG[0].RootPath).Append("\\").Append(fileName).ToString();
                    if (System.IO.File.Exists(fileFullName))
                    {
                        System.IO.File.Delete(fileFullName);
                    }
                }
            }
            else
            {
                if (strResult.Equals("-1"))//登录失败
                {
                    // Global.SleepSeconds pauses before each caption change here and below; since
                    // this runs on the UI thread, the control does not respond during the pause.
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataRestore"), Language.LoadStrByName("PleaseLoginMachine"), 1);
                    return;
                }

                Thread.Sleep(Global.SleepSeconds);
                // Other non-"0" codes become the message text, and handling continues to the
                // action checks; the failure call from restoreUserData passes action "0", which
                // matches none of them.
                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("RestoreIng"), strResult, 1);
            }

            // Action "3" is the full-success report from restoreUserData: the wait caption gets
            // empty texts with mode 2, then the user chooses between rebooting now or only seeing
            // the completion message.
            if (bakOrRestore.Equals("3"))//数据还原
            {
                WaitFormService.SetWaitFormCaptionEX("", "", 2);
                if (DialogResult.Yes == MessageBox.Show(this, Language.LoadStrByName("RestoreDataCompleteRebootAttention"), Language.LoadStrByName("Attention"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
                {
                    WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("DataRestore"), Language.LoadStrByName("DevRestart"));
                    // After the reboot command the Telnet session is closed if still connected and
                    // set to null, and DeviceLoginStatus is cleared. Both restore buttons
                    // therefore refuse to run until the device is logged in again.
                    LinuxCMD.TelnetReboot();
                    if (Global.DeInfo.TelNet != null)
                    {
                        if (Global.DeInfo.TelNet.isConnect())
                            Global.DeInfo.TelNet.Close();

                    }

                    Global.DeInfo.TelNet = null;
                    Global.DeInfo.DeviceLoginStatus = false;
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataRestore"), Language.LoadStrByName("RestoreDataCompleteReboot"), 1);

                }
                else
                {
                    //信息显示
                    WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("DataRestore"), Language.LoadStrByName("RestoreDataComplete"));
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataRestore"), Language.LoadStrByName("RestoreDataComplete"), 1);
                }

            }
            else if (bakOrRestore.Equals("4"))//其他数据还原
            {
                // Action "4" only shows the completion caption, without the reboot choice.
                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataRestore"), Language.LoadStrByName("RestoreDataComplete"), 1);
            }
            else if (bakOrRestore.Equals("5"))
            {
                // Action "5" is sent just before an archive error in restoreUserData: it logs,
                // then passes empty texts with mode 2, and the caller sets its own error caption
                // right after.
                ZMM100UPTOOL.classes.SaveLog.WriteLog2File(Program.GetLogPath(), "UpdateBakForm()>>>bakOrRestore.Equals(5)");
                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX("", "", 2);
            }
        }
        //发送用户数据的远程命令
        private string TelnetReUserDate(string fileName)
        {

            // Builds four command rows for Global.DeInfo.TelNet.TelnetSendCmdEx and returns its
            // result string unchanged. Each row holds, in order, the shell command, the "#"
            // prompt, a text such as "can't", "timeout", "No" or "cannot", a localized failure
            // message, a wait constant and a progress caption, which is empty for the first and
            // last rows. Order matters: the cd makes the download, the extraction and the removal
            // all act inside /mnt/mtdblock/data.
            string[][] cmdSet1 = new string[4][];
            cmdSet1[0] = new string[] { "cd /mnt/mtdblock/data", "#", "can't", Language.LoadStrByName("CommandFailed"), Global.WaitSecond5, "" };
            // The source is the PC-side TFTP endpoint from TftpCFG[0], so for business.dat the
            // command reads "tftp -g <address>:<port> -l business.dat".
            cmdSet1[1] = new string[] { "tftp -g " + Global.DeInfo.TftpCFG[0].EndPoint.Address + ":" + Global.DeInfo.TftpCFG[0].EndPoint.Port + " -l " + fileName, "#", "timeout", Language.LoadStrByName("TFTPUpload") + fileName + Language.LoadStrByName("FileFailed"), Global.WaitSecond300, Language.LoadStrByName("FileUpload") };
            cmdSet1[2] = new string[] { "tar -xzf " + fileName, "#", "No", Language.LoadStrByName("UnpackFailure"), Global.WaitSecond300, Language.LoadStrByName("FileUnzip") };
            // The archive is removed only after tar has run, so the extracted files stay in the
            // data directory.
            cmdSet1[3] = new string[] { "rm " + fileName, "#", "cannot", Language.LoadStrByName("FileDeletionFailed"), Global.WaitSecond20, "" };
            return Global.DeInfo.TelNet.TelnetSendCmdEx(cmdSet1);
        }

        //获取当前所有的.jpg文件
        private void AllPic(string path, string dirName, ref List<string> list)
        {
            string[] all = System.IO.Directory.GetDirectories(path);
            foreach (string item in all)
            {
                // Every level appends to the same list and nothing clears it, so entries from
                // earlier calls stay; callers pass a fresh list.
                AllPic(item, dirName, ref list);
            }
            string[] arr = System.IO.Directory.GetFiles(path);
            foreach (string item in arr)
            {
                if (item.EndsWith(".jpg"))
                {
                    list.Add(item.Substring(item.IndexOf(dirName), item.Length - item.IndexOf(dirName)));
                }
            }
        }
        //获取当前所有的文件
        private void AllFile(string path, string dirName, ref List<string> list)
        {
            // Same walk and same cut at the first dirName as AllPic, but every file is kept
            // whatever its extension. With root C:\tftp, C:\tftp\mnt\mtdblock\options.cfg is
            // listed as mnt\mtdblock\options.cfg, and empty folders add nothing.
            string[] all = System.IO.Directory.GetDirectories(path);
            foreach (string item in all)
            {
                AllFile(item, dirName, ref list);
            }
            string[] arr = System.IO.Directory.GetFiles(path);
            foreach (string item in arr)
            {
                list.Add(item.Substring(item.IndexOf(dirName), item.Length - item.IndexOf(dirName)));
            }
        }
        ///获取当前所有的文件 + 包含内层文件夹名称
        private void AllFileEx(string path, string dirName, ref List<string> list)
        {
            // Hands each subdirectory to AllFile and then adds the files of path itself, which
            // yields the same entries in the same order as calling AllFile on path.
            string[] all = System.IO.Directory.GetDirectories(path);
            foreach (string item in all)
            {
                AllFile(item, dirName, ref list);
            }
            string[] arr = System.IO.Directory.GetFiles(path);
            foreach (string item in arr)
            {
                list.Add(item.Substring(item.IndexOf(dirName), item.Length - item.IndexOf(dirName)));
            }
        }
        //Bak事件处理
        private void restoreUserData()
        {
            // Restores the items flagged by bt_restore_Click in the order user data,
            // configuration, photos, using the files that handler copied into the TFTP root. Each
            // item leaves a result string (businessStr, cfgStr, userPhotoStr), while archive and
            // upload failures show their own error and return before the final report. It runs on
            // the UI thread, so this.Invoke calls UpdateBakForm directly.
            try
            {
                MyInvokeBak myInvokeBak = new MyInvokeBak(this.UpdateBakForm);
                string businessStr = "";
                string userPhotoStr = "";
                string cfgStr = "";
                string fileName = "";
                string strMd5 = "";

                if (bakUserDataS)
                {
                    WaitFormService.SetWaitFormCaption(Language.LoadStrByName("DataRestore"), Language.LoadStrByName("RestoreUserdata"));
                    fileName = "business.dat";
                    // With DeviceFirmType "1" the device does the work through
                    // LinuxCMD.TelnetUserdataBak("restore", "business", ...), whose return becomes
                    // businessStr. Otherwise the tool unpacks mtdblock.tgz itself and uploads the
                    // files.
                    if (Global.DeInfo.DeviceFirmType.Equals("1"))
                    {
                        businessStr = LinuxCMD.TelnetUserdataBak("restore", "business", ref strMd5);
                    }
                    else
                    {
                        fileName = "mtdblock.tgz";

                        // Removes a folder left by an earlier run so the file list below holds
                        // only this archive's contents; the folder is the archive name without
                        // ".tgz", here <root>\mtdblock.
                        if (Directory.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName.Replace(".tgz", "")))
                        {
                            Directory.Delete(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName.Replace(".tgz", ""), true);
                        }
                        // If the archive cannot be unpacked, action "5" is sent, the package error
                        // is shown and businessStr is never set.
                        if (!ZMM100UPTOOL.classes.ICSharp.ExtractTGZ(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName, Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName.Replace(".tgz", "")))
                        {
                            this.Invoke(myInvokeBak, new object[] { "0", "0", "5", "null" });
                            Thread.Sleep(Global.SleepSeconds);
                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("RestoreIng"), Language.LoadStrByName("CompressedPackageError"), 1);
                            return;
                        }

                        List<string> fileList = new List<string>();
                        // Entries start at "mtdblock", for example mtdblock\data\x.dat; an archive
                        // with no files skips the upload and still counts as success below.
                        AllFile(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName.Replace(".tgz", ""), "mtdblock", ref fileList);
                        if (fileList.Count > 0)
                        {
                            List<string> faileList = new List<string>();
                            // A failed first pass fills faileList, and only those entries are
                            // uploaded once more; only a second failure aborts. The code is
                            // multiplied by five for display, so "3" shows as 15. int.Parse throws
                            // on a non-numeric code, and the catch below then reports a general
                            // failure.
                            string stateMessage = LinuxCMD.TelnetUploadFileEX(fileList, ref faileList, null, 0, 1);
                            if (!stateMessage.Equals("0"))
                            {
                                List<string> tmpFailedList = new List<string>();
                                string stateMessage2 = LinuxCMD.TelnetUploadFileEX(faileList, ref tmpFailedList, null, 0, 1);
                                if (!stateMessage2.Equals("0"))
                                {
                                    Thread.Sleep(Global.SleepSeconds);
                                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataRestore"), Language.LoadStrByName("FileUpload") + Language.LoadStrByName("Failed") + (int.Parse(stateMessage2) * 5).ToString(), 1);
                                    return;
                                }
                            }
                        }


                        // The copied archive and its unpacked folder are removed from the TFTP
                        // root only after the upload has passed; the early returns above leave
                        // them in place.
                        if (File.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName))
                        {
                            File.Delete(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName);
                        }

                        if (Directory.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName.Replace(".tgz", "")))
                        {
                            Directory.Delete(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName.Replace(".tgz", ""), true);
                        }


                        businessStr = "0";
                    }

                }
                // On type "1" TelnetUserdataBak("restore", "config", ...) restores the
                // configuration; otherwise options.cfg from the TFTP root goes to /mnt/mtdblock
                // through TelnetUploadFile. Either result becomes cfgStr, and a failure here does
                // not stop the photo step.
                if (bakDeviceCfgInfoS)
                {
                    WaitFormService.SetWaitFormCaption(Language.LoadStrByName("DataRestore"), Language.LoadStrByName("RestoreCFGdata"));
                    fileName = "config.dat";
                    if (Global.DeInfo.DeviceFirmType.Equals("1"))
                    {
                        cfgStr = LinuxCMD.TelnetUserdataBak("restore", "config", ref strMd5);
                    }
                    else
                    {
                        fileName = "options.cfg";
                        cfgStr = LinuxCMD.TelnetUploadFile(fileName, "/mnt/mtdblock", 1);
                    }

                }
                if (bakUserPhtoS)
                {
                    WaitFormService.SetWaitFormCaption(Language.LoadStrByName("DataRestore"), Language.LoadStrByName("RestoreUserPhoto"));
                    // Photos follow the same unpack, list, upload and clean-up steps as the
                    // mtdblock archive, but AllPic lists only .jpg files, there is a single upload
                    // pass without retry, and the device folder depends on DeviceFirmType.
                    fileName = "userPhoto.tgz";

                    if (Directory.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName.Replace(".tgz", "")))
                    {
                        Directory.Delete(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName.Replace(".tgz", ""), true);
                    }
                    if (!ZMM100UPTOOL.classes.ICSharp.ExtractTGZ(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName, Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName.Replace(".tgz", "")))
                    {
                        this.Invoke(myInvokeBak, new object[] { "0", "0", "5", "null" });
                        Thread.Sleep(Global.SleepSeconds);
                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataRestore"), Language.LoadStrByName("CompressedPackageError"), 1);
                        return;
                    }

                    List<string> fileList = new List<string>();
                    List<string> listTmp = new List<string>();
                    AllPic(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName.Replace(".tgz", ""), "userPhoto", ref fileList);
                    // The initial value is always replaced below: "1" devices use
                    // /mnt/mtdblock/data/photo, and the others use the literal on the else line.
                    string upPath = "/mnt/mtdblock/photo";
                    if (Global.DeInfo.DeviceFirmType.Equals("1"))
                    {
                        upPath = "/mnt/mtdblock/data/photo";
                    }
                    else
                    {
                        upPath = " /mnt/mtdblock/photo";
                    }
                    if (fileList.Count > 0)
                    {
                        string stateMessage = LinuxCMD.TelnetUploadFileEX(fileList, ref listTmp, upPath, 0, 1);
                        if (!stateMessage.Equals("0"))//-1,00：登录失败;-2：文件不存在;-3：总未更新文件
                        {
                            // A "-1" code or a dropped login shows the reconnect message; any
                            // other code is shown multiplied by five, so "-2" appears as -10.
                            if (stateMessage.Equals("-1") || !Global.DeInfo.DeviceLoginStatus)
                            {
                                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("RestoreUserPhoto") + Language.LoadStrByName("Failed"), Language.LoadStrByName("DeviceConFailedReCon"), 1);
                                return;
                            }
                            else
                            {
                                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("RestoreUserPhoto") + Language.LoadStrByName("Failed"), Language.LoadStrByName("FileUpload") + Language.LoadStrByName("Failed") + (int.Parse(stateMessage) * 5).ToString(), 1);
                                return;
                            }

                        }
                    }

                    if (File.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName))
                    {
                        File.Delete(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName);
                    }
                    if (Directory.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName.Replace(".tgz", "")))
                    {
                        Directory.Delete(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName.Replace(".tgz", ""), true);
                    }
                    // Every failure above returns early, so reaching this line means success, even
                    // when the archive held no .jpg files.
                    userPhotoStr = "0";
                }

                // Success needs every flagged item to report "0", and unflagged items pass; with
                // only configuration checked and cfgStr "0", action "3" brings up the reboot
                // prompt. Otherwise the reported code is businessStr when user data was flagged
                // and failed, else cfgStr. Photos need no slot because their failures return
                // earlier.
                if ((!bakUserDataS || businessStr.Equals("0")) && (!bakUserPhtoS || userPhotoStr.Equals("0")) && (!bakDeviceCfgInfoS || cfgStr.Equals("0")))
                {
                    this.Invoke(myInvokeBak, new object[] { "0", "0", "3", "null" });
                }
                else
                {
                    this.Invoke(myInvokeBak, new object[] { !bakUserDataS || businessStr.Equals("0") ? cfgStr : businessStr, "0", "0", "null" });
                }
            }
            catch (Exception e2)
            {
                // Any exception above is logged with its stack and shown as a plain failure; files
                // already copied or unpacked stay in the TFTP root until the next ClearDir.
                ZMM100UPTOOL.classes.SaveLog.WriteLog2File(Program.GetLogPath(), "restoreUserData()>>>" + e2.ToString());
                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataRestore"), Language.LoadStrByName("Failed"), 1);
            }
        }
        //数据还原
        private void bt_restore_Click(object sender, EventArgs e)
        {

            // Checks the login flag and Telnet login, requires at least one checked item and a Yes
            // on the warning, then copies each chosen file into the TFTP root under the fixed name
            // restoreUserData expects before calling it.
            try
            {
                // Clearing all flags first keeps a previous run's choices from carrying into this
                // one.
                bakUserDataS = false;
                bakUserPhtoS = false;
                bakAttendancePhtoS = false;
                bakDeviceCfgInfoS = false;
                if (!Global.DeInfo.DeviceLoginStatus)
                {
                    String str = Language.LoadStrByName("DevNoConnect");
                    // The tooltip x subtracts half the string length from half the control width:
                    // for a width of 598 and a 10-character message, x = 299 - 5 = 294.
                    Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);

                    return;
                }
                // A false return from Global.TelnetLogin stops the restore before any file is
                // touched, even though the login flag was set.
                if (!Global.TelnetLogin())
                {
                    String str = Language.LoadStrByName("DevNoConnect");
                    Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);

                    return;
                }
                string reFileName = "";
                if (!(mycb_userData.Checked || mycb_userPhotoData.Checked || mycb_cfgData.Checked))
                {
                    String str = Language.LoadStrByName("selectRestoreOption");
                    Global.ToolTipMessage.BackColor = Color.LightYellow;
                    Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                    return;
                }

                if (DialogResult.Yes != MessageBox.Show(this, Language.LoadStrByName("RestoreDataAttention"), Language.LoadStrByName("Attention"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
                {
                    return;
                }
                //创建等待条
                WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("RestoreIng"), Language.LoadStrByName("DataProcessing"));

                // Global.ClearDir runs on the TFTP root before any copy, so it cannot remove the
                // files placed there below.
                Global.ClearDir(Global.DeInfo.TftpCFG[0].RootPath);
                if (mycb_userData.Checked)
                {
                    // Type "1" devices receive the user data file as business.dat, others as
                    // mtdblock.tgz; Copy overwrites any existing file of that name.
                    if (Global.DeInfo.DeviceFirmType.Equals("1"))
                    {
                        reFileName = "business.dat";
                        // An unselected selector still holds the placeholder, which is not rooted,
                        // so the wait form shows the no-file message and the method stops. Items
                        // handled earlier in this method have already been copied but are not
                        // restored.
                        if (!Path.IsPathRooted(myfs_userData.filePath))
                        {
                            Thread.Sleep(Global.SleepSeconds);
                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("RestoreIng"), Language.LoadStrByName("NotChooseRestoreFiles"), 1);
                            return;
                        }
                        // When the rooted path does not exist the copy is skipped but the flag is
                        // still set, so restoreUserData meets the missing file in its own step.
                        if (File.Exists(myfs_userData.filePath))
                        {
                            System.IO.File.Copy(myfs_userData.filePath, Global.DeInfo.TftpCFG[0].RootPath + "\\" + reFileName, true);

                        }
                    }
                    else
                    {
                        reFileName = "mtdblock.tgz";
                        if (!Path.IsPathRooted(myfs_userData.filePath))
                        {
                            Thread.Sleep(Global.SleepSeconds);
                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("RestoreIng"), Language.LoadStrByName("NotChooseRestoreFiles"), 1);
                            return;
                        }
                        if (File.Exists(myfs_userData.filePath))
                        {
                            System.IO.File.Copy(myfs_userData.filePath, Global.DeInfo.TftpCFG[0].RootPath + "\\" + reFileName, true);

                        }
                    }
                    bakUserDataS = true;
                }
                if (mycb_userPhotoData.Checked)
                {
                    reFileName = "userPhoto.tgz";
                    if (!Path.IsPathRooted(myfs_userPhotoData.filePath))
                    {
                        Thread.Sleep(Global.SleepSeconds);
                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("RestoreIng"), Language.LoadStrByName("NotChooseRestoreFiles"), 1);
                        return;
                    }
                    if (File.Exists(myfs_userPhotoData.filePath))
                    {
                        System.IO.File.Copy(myfs_userPhotoData.filePath, Global.DeInfo.TftpCFG[0].RootPath + "\\" + reFileName, true);

                    }
                    bakUserPhtoS = true;
                }
                if (mycb_cfgData.Checked)
                {
                    reFileName = "config.dat";
                    if (!Path.IsPathRooted(myfs_cfgData.filePath))
                    {
                        Thread.Sleep(Global.SleepSeconds);
                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("RestoreIng"), Language.LoadStrByName("NotChooseRestoreFiles"), 1);
                        return;
                    }
                    // The name is chosen after the path check: config.dat for type "1",
                    // options.cfg otherwise, matching what restoreUserData sends.
                    if (Global.DeInfo.DeviceFirmType.Equals("1"))
                    {
                        reFileName = "config.dat";
                    }
                    else
                    {
                        reFileName = "options.cfg";
                    }
                    if (File.Exists(myfs_cfgData.filePath))
                    {
                        System.IO.File.Copy(myfs_cfgData.filePath, Global.DeInfo.TftpCFG[0].RootPath + "\\" + reFileName, true);
                    }

                    bakDeviceCfgInfoS = true;
                }

                // The login flag is checked again after the copies; if it has dropped, only a
                // tooltip is shown, and the wait form created above is not updated here.
                if (!Global.DeInfo.DeviceLoginStatus)
                {
                    String str = Language.LoadStrByName("DevNoConnect");
                    Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);

                    return;
                }
                // restoreUserData runs synchronously, so this handler does not return until every
                // flagged item has been processed or a step has stopped it.
                restoreUserData();
            }
            catch (Exception ee)
            {
                // Errors in the copy phase, such as an unreadable source file, are logged, and the
                // wait form gets empty texts with mode 2.
                ZMM100UPTOOL.classes.SaveLog.WriteLog2File(Program.GetLogPath(), "bt_restore_Click()>>>" + ee.ToString());

                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX("", "", 2);
            }
        }

        //其他还原
        private void bt_restoreOther_Click(object sender, EventArgs e)
        {
            // Restores one archive chosen in myfs_restoreOther. A name ending in language.tgz goes
            // whole to the device on type "1" devices. Any other archive is copied as mnt.tgz,
            // unpacked, and checked to hold exactly one top-level mtdblock folder. It is then
            // repacked if it carries a minigui folder, or uploaded file by file otherwise. Only
            // the non-language path reaches the reboot prompt at the end.
            try
            {

                if (!Global.DeInfo.DeviceLoginStatus)
                {
                    String str = Language.LoadStrByName("DevNoConnect");
                    Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);

                    return;
                }
                if (!Global.TelnetLogin())
                {
                    String str = Language.LoadStrByName("DevNoConnect");
                    Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);

                    return;
                }
                // The placeholder is not rooted, so an unchosen file is caught here before the
                // warning dialog.
                if (!Path.IsPathRooted(myfs_restoreOther.filePath))
                {
                    String str = Language.LoadStrByName("NotChooseRestoreFiles");
                    Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                    return;
                }
                if (DialogResult.Yes != MessageBox.Show(this, Language.LoadStrByName("RestoreDataAttention"), Language.LoadStrByName("Attention"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
                {
                    return;
                }

                Global.ClearDir(Global.DeInfo.TftpCFG[0].RootPath);
                WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("RestoreIng"), Language.LoadStrByName("RestoreIng"));
                // EndsWith accepts any name ending in language.tgz, so xlanguage.tgz also takes
                // this branch.
                if (myfs_restoreOther.filePath.EndsWith("language.tgz"))
                {
                    if (Global.DeInfo.DeviceFirmType.Equals("1"))
                    {
                        // filePath stays empty when the source no longer exists, and
                        // TelnetReUserDateOther is still called with that empty name; the copy
                        // keeps the source's own file name in the TFTP root.
                        string filePath = string.Empty;
                        if (System.IO.File.Exists(myfs_restoreOther.filePath))
                        {
                            filePath = Path.GetFileName(myfs_restoreOther.filePath);
                            System.IO.File.Copy(myfs_restoreOther.filePath, Global.DeInfo.TftpCFG[0].RootPath + "\\" + filePath, true);
                        }

                        string re = LinuxCMD.TelnetReUserDateOther(filePath);
                        if (re.Equals("0"))
                        {
                            Thread.Sleep(Global.SleepSeconds);
                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("RestoreIng"), Language.LoadStrByName("Success") + "," + Language.LoadStrByName("ParamSetSuccess"), 1);
                        }
                        else
                        {
                            // A "-1" code or a dropped login shows the reconnect message, and
                            // other codes a plain failure; success and every failure end at the
                            // return below without the reboot prompt.
                            if (re.Equals("-1") || !Global.DeInfo.DeviceLoginStatus)
                            {
                                Thread.Sleep(Global.SleepSeconds);
                                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Failed"), Language.LoadStrByName("DeviceConFailedReCon"), 1);
                                return;
                            }
                            else
                            {
                                Thread.Sleep(Global.SleepSeconds);
                                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("RestoreIng"), Language.LoadStrByName("Failed"), 1);
                            }
                        }
                    }
                    else
                    {
                        // Language packages are accepted only on type "1" devices.
                        Thread.Sleep(Global.SleepSeconds);
                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("RestoreIng"), Language.LoadStrByName("UpPackageDevError"), 1);
                        return;
                    }
                    return;
                }
                else
                {

                    // The archive is always stored as mnt.tgz and unpacked into <root>\mnt; an
                    // existing mnt folder is removed first so the folder holds only this archive's
                    // contents.
                    string fileStr = "mnt.tgz";
                    if (Directory.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileStr.Replace(".tgz", "")))
                    {
                        Directory.Delete(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileStr.Replace(".tgz", ""), true);
                    }
                    // Needs both the source file and the TFTP root folder; if either is missing,
                    // the package error is shown and nothing is unpacked.
                    if (File.Exists(myfs_restoreOther.filePath) && Directory.Exists(Global.DeInfo.TftpCFG[0].RootPath))
                    {
                        System.IO.File.Copy(myfs_restoreOther.filePath, Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileStr, true);

                    }
                    else
                    {
                        Thread.Sleep(Global.SleepSeconds);
                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("RestoreIng"), Language.LoadStrByName("CompressedPackageError"), 1);
                        return;
                    }
                    string dirPath = Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileStr.Replace(".tgz", "");
                    if (!ZMM100UPTOOL.classes.ICSharp.ExtractTGZ(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileStr, dirPath))
                    {
                        Thread.Sleep(Global.SleepSeconds);
                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("RestoreIng"), Language.LoadStrByName("CompressedPackageError"), 1);
                        return;
                    }

                    string[] topDirs = Directory.GetDirectories(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileStr.Replace(".tgz", ""));
                    // Accepts only an archive whose single top-level folder ends in mtdblock. A
                    // second folder, or none at all, is rejected; the || short-circuits, so
                    // topDirs[0] is read only when exactly one entry exists.
                    if (topDirs.Count() != 1 || !topDirs[0].EndsWith("mtdblock"))
                    {
                        Thread.Sleep(Global.SleepSeconds);
                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("RestoreIng"), Language.LoadStrByName("SelectedFileNotConformity"), 1);
                        return;
                    }
                    string chkPath = dirPath + "\\mtdblock";
                    string[] mtdblockDirs = Directory.GetDirectories(chkPath);
                    bool hasMinigui = false;
                    // hasMinigui becomes true if the full path of any folder directly under
                    // mtdblock contains miniguires or minigui3.0.
                    foreach (string item in mtdblockDirs)
                    {
                        if (item.Contains("miniguires") || item.Contains("minigui3.0"))
                        {
                            hasMinigui = true;
                        }
                    }
                    if (hasMinigui)
                    {
                        // For type "1" the top-level folders and files of mtdblock are listed with
                        // full paths and packed into mtdblock.tgz, which TelnetUploadFile sends to
                        // /mnt/mtdblock; other types stop with the device error before packing.
                        List<string> fileList = new List<string>();
                        string[] all = Directory.GetDirectories(chkPath);
                        if (Global.DeInfo.DeviceFirmType.Equals("1"))
                        {
                            foreach (string item in all)
                            {
                                fileList.Add(item);
                            }
                            string[] arr = Directory.GetFiles(chkPath);
                            foreach (string item in arr)
                            {
                                fileList.Add(item);
                            }
                        }
                        else
                        {
                            Thread.Sleep(Global.SleepSeconds);
                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("RestoreIng"), Language.LoadStrByName("UpPackageDevError"), 1);
                            return;
                        }

                        // Removing an earlier mtdblock.tgz makes the uploaded archive come only
                        // from this run's fileList.
                        if (File.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + "mtdblock.tgz"))
                        {
                            File.Delete(Global.DeInfo.TftpCFG[0].RootPath + "\\" + "mtdblock.tgz");
                        }
                        string messageStr = "";
                        if (Global.DeInfo.DeviceFirmType.Equals("1"))
                        {
                            ICSharp.CreateTarGZEx(Global.DeInfo.TftpCFG[0].RootPath + "\\" + "mtdblock.tgz", fileList);
                            messageStr = LinuxCMD.TelnetUploadFile("mtdblock.tgz", "/mnt/mtdblock",1);
                        }
                        else
                        {
                            ICSharp.CreateTarGZEx(Global.DeInfo.TftpCFG[0].RootPath + "\\" + "dns_https_libs_arm.tgz", fileList);
                            messageStr = LinuxCMD.TelnetUploadFile("dns_https_libs_arm.tgz", "/mnt/mtdblock",1);
                        }
                        
                        // Any result other than "0" shows a plain failure; in this branch the
                        // unpacked mnt folder and the archives stay in the TFTP root.
                        if (!messageStr.Equals("0"))
                        {
                            Thread.Sleep(Global.SleepSeconds);
                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("RestoreIng"), Language.LoadStrByName("Failed"), 1);
                            return;
                        }
                    }
                    else
                    {

                        // Without a minigui folder every file under <root>\mnt is listed from its
                        // mnt part, such as mnt\mtdblock\options.cfg. The files go to
                        // /mnt/mtdblock/ with last argument 2, where the user data upload passes
                        // 1, and there is no retry pass.
                        List<string> fileListIn = new List<string>();
                        List<string> listTmp = new List<string>();
                        AllFile(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileStr.Replace(".tgz", ""), "mnt", ref fileListIn);
                        if (fileListIn.Count > 0)
                        {
                            string stateMessage = LinuxCMD.TelnetUploadFileEX(fileListIn, ref listTmp, "/mnt/mtdblock/", 0, 2);
                            if (!stateMessage.Equals("0"))
                            {
                                // A "-1" code or a dropped login shows the reconnect message;
                                // other codes are shown multiplied by five, so "4" appears as 20.
                                if (stateMessage.Equals("-1") || !Global.DeInfo.DeviceLoginStatus)
                                {
                                    Thread.Sleep(Global.SleepSeconds);
                                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Failed"), Language.LoadStrByName("DeviceConFailedReCon"), 1);
                                    return;
                                }
                                else
                                {
                                    Thread.Sleep(Global.SleepSeconds);
                                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Failed"), Language.LoadStrByName("FileUpload") + Language.LoadStrByName("Failed") + (int.Parse(stateMessage) * 5).ToString(), 1);
                                    return;
                                }

                            }
                        }
                        // The copied mnt.tgz and its unpacked folder are removed only after the
                        // upload succeeded.
                        if (File.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileStr))
                        {
                            File.Delete(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileStr);
                        }
                        if (Directory.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileStr.Replace(".tgz", "")))
                        {
                            Directory.Delete(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileStr.Replace(".tgz", ""), true);
                        }
                    }
                }

                // Both the minigui and the file-by-file paths end here with the same
                // reboot-or-confirm choice as UpdateBakForm's action "3"; choosing reboot drops
                // the Telnet session and the login flag.
                WaitFormService.SetWaitFormCaptionEX("", "", 2);
                if (DialogResult.Yes == MessageBox.Show(this, Language.LoadStrByName("RestoreDataCompleteRebootAttention"), Language.LoadStrByName("Attention"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
                {
                    WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("DataRestore"), Language.LoadStrByName("DevRestart"));
                    LinuxCMD.TelnetReboot();
                    if (Global.DeInfo.TelNet != null)
                    {
                        if (Global.DeInfo.TelNet.isConnect())
                            Global.DeInfo.TelNet.Close();

                    }

                    Global.DeInfo.TelNet = null;
                    Global.DeInfo.DeviceLoginStatus = false;
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataRestore"), Language.LoadStrByName("RestoreDataCompleteReboot"), 1);


                }
                else
                {
                    //信息显示
                    WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("DataRestore"), Language.LoadStrByName("RestoreIng"));
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataRestore"), Language.LoadStrByName("Success"), 1);
                }
            }
            catch (Exception ee)
            {
                // Any exception, from copying, unpacking, packing or parsing a code, is logged and
                // shown as a plain failure.
                ZMM100UPTOOL.classes.SaveLog.WriteLog2File(Program.GetLogPath(), "bt_restoreOther_Click()>>>" + ee.ToString());
                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataRestore"), Language.LoadStrByName("Failed"), 1);
            }
        }


        //选择文件事件
        private void myfs_restoreOther_UserContromyFileSelectClicked(object sender, EventArgs e)
        {
            // Checks the path the selector now holds: a name not ending in .tgz, including .TGZ
            // since the match is case-sensitive, is replaced by the placeholder, which later fails
            // the rooted-path check.
            string filePath = myfs_restoreOther.filePath;
            if (!filePath.EndsWith(".tgz"))
            {
                string messageStr = string.Format(Language.LoadStrByName("SelectedFileNotConformityEX"), ".tgz");
                Global.ToolTipMessage.Show(messageStr, this, this.Width / 2 - messageStr.Length / 2, this.Height / 2, Global.ToolTipMessageSec3);
                myfs_restoreOther.filePath = Language.LoadStrByName("FilePath");
            }
        }
        //选择文件事件
        private void myfs_userData_UserContromyFileSelectClicked(object sender, EventArgs e)
        {
            // Only existing files are checked; a path that does not exist is left as it is for
            // bt_restore_Click to handle. On type "1" the file's first line must contain both "ZK
            // format" and "_busines", and other devices need a .tgz name. A failing file resets
            // the selector to the placeholder.
            string filePath = myfs_userData.filePath;
            if (System.IO.File.Exists(filePath))
            {
                if (Global.DeInfo.DeviceFirmType.Equals("1"))
                {
                    // The file is opened read-only and only its first line is read; an empty file
                    // gives a null line, which fails the check.
                    System.IO.FileStream fileStream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    System.IO.StreamReader streamReader = new System.IO.StreamReader(fileStream);

                    streamReader.BaseStream.Seek(0, SeekOrigin.Begin);

                    string strLine = streamReader.ReadLine();
                    if (strLine != null && strLine.Contains("ZK format") && strLine.Contains("_busines"))
                    {
                    }
                    else
                    {
                        string strMessage2 = string.Format(Language.LoadStrByName("SelectedFileNotConformity"));
                        Global.ToolTipMessage.Show(strMessage2, this, this.Width / 2 - strMessage2.Length / 2, this.Height / 2, Global.ToolTipMessageSec3);
                        myfs_userData.filePath = Language.LoadStrByName("FilePath");
                    }
                    streamReader.Close();
                }
                else
                {
                    if (!filePath.EndsWith(".tgz"))
                    {
                        myfs_userData.filePath = Language.LoadStrByName("FilePath");
                        string strMessage2 = string.Format(Language.LoadStrByName("SelectedFileNotConformityEX"), ".tgz");
                        Global.ToolTipMessage.Show(strMessage2, this, this.Width / 2 - strMessage2.Length / 2, this.Height / 2, Global.ToolTipMessageSec3);
                    }
                }
            }
        }
        //选择文件事件
        private void myfs_cfgData_UserContromyFileSelectClicked(object sender, EventArgs e)
        {
            // Same pattern as the user data check, but the first line must contain "_config", and
            // on type "1" it must also contain the device MAC. A configuration from another device
            // gets its own refusal message, and other devices need a .cfg name.
            string filePath = myfs_cfgData.filePath;
            if (System.IO.File.Exists(filePath))
            {
                if (Global.DeInfo.DeviceFirmType.Equals("1"))
                {
                    System.IO.FileStream fileStream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    System.IO.StreamReader streamReader = new System.IO.StreamReader(fileStream);

                    streamReader.BaseStream.Seek(0, SeekOrigin.Begin);

                    string strLine = streamReader.ReadLine();
                    if (strLine != null && strLine.Contains("ZK format") && strLine.Contains("_config"))
                    {
                        // Both sides are lower-cased, so the MAC comparison ignores letter case.
                        if (strLine.ToLower().Contains(Global.DeInfo.DeviceMAC.ToLower()))
                        {
                        }
                        else
                        {
                            string strMessage2 = string.Format(Language.LoadStrByName("DeviceCFGRestoreFailedNo"));
                            Global.ToolTipMessage.Show(strMessage2, this, this.Width / 2 - strMessage2.Length / 2, this.Height / 2, Global.ToolTipMessageSec3);
                            myfs_cfgData.filePath = Language.LoadStrByName("FilePath");
                        }
                    }
                    else
                    {
                        string strMessage2 = string.Format(Language.LoadStrByName("SelectedFileNotConformity"));
                        Global.ToolTipMessage.Show(strMessage2, this, this.Width / 2 - strMessage2.Length / 2, this.Height / 2, Global.ToolTipMessageSec3);
                        myfs_cfgData.filePath = Language.LoadStrByName("FilePath");
                    }
                    streamReader.Close();
                }
                else
                {
                    if (!filePath.EndsWith(".cfg"))
                    {
                        string strMessage2 = string.Format(Language.LoadStrByName("SelectedFileNotConformityEX"), ".cfg");
                        Global.ToolTipMessage.Show(strMessage2, this, this.Width / 2 - strMessage2.Length / 2, this.Height / 2, Global.ToolTipMessageSec3);
                        myfs_cfgData.filePath = Language.LoadStrByName("FilePath");
                    }
                }
            }
        }
        //选择文件事件
        private void myfs_userPhotoData_UserContromyFileSelectClicked(object sender, EventArgs e)
        {
            // Only the .tgz suffix is checked here; whether the file exists or unpacks is left to
            // the restore step.
            string filePath = myfs_userPhotoData.filePath;
            if (!filePath.EndsWith(".tgz"))
            {
                string messageStr = string.Format(Language.LoadStrByName("SelectedFileNotConformityEX"), ".tgz");
                Global.ToolTipMessage.Show(messageStr, this, this.Width / 2 - messageStr.Length / 2, this.Height / 2, Global.ToolTipMessageSec3);
                myfs_userPhotoData.filePath = Language.LoadStrByName("FilePath");
            }
        }

        //绘制PictureBox图片
        private void pictureBox4_Paint(object sender, PaintEventArgs e)
        {
            // Same drawing as pictureBox1_Paint, used by the two section header strips pictureBox4
            // and pictureBox5.
            PictureBox pb = sender as PictureBox;
            foreach (Control c in pb.Controls)
            {
                if (c is Label)
                {
                    Label lbl = (Label)c;
                    lbl.Visible = false;
                    using (SolidBrush brush = new SolidBrush(lbl.ForeColor))
                    e.Graphics.DrawString(lbl.Text, lbl.Font, brush, new RectangleF(lbl.Left - pb.Left, lbl.Top - pb.Top, lbl.Width, lbl.Height));
                }
            }
        }


        //数据选择
        private void mycb_userData_UserControlCheckBoxClicked(object sender, EventArgs e)
        {
            // Keeps the selector usable only while its item is checked. A path chosen earlier is
            // kept when the item is unchecked, but bt_restore_Click reads selectors only for
            // checked items.
            if (mycb_userData.Checked)
            {
                myfs_userData.Enabled = true;
            }
            else
            {
                myfs_userData.Enabled = false;

            }
        }
        //数据选择
        private void mycb_cfgData_UserControlCheckBoxClicked(object sender, EventArgs e)
        {
            // Same rule for the configuration selector.
            if (mycb_cfgData.Checked)
            {
                myfs_cfgData.Enabled = true;
            }
            else
            {
                myfs_cfgData.Enabled = false;

            }
        }
        //数据选择
        private void mycb_userPhotoData_UserControlCheckBoxClicked(object sender, EventArgs e)
        {
            // Same rule for the photo selector.
            if (mycb_userPhotoData.Checked)
            {
                myfs_userPhotoData.Enabled = true;
            }
            else
            {
                myfs_userPhotoData.Enabled = false;

            }
        }
        //清除数据按钮
        private void bt_clearUserData_Click(object sender, EventArgs e)
        {
            // Works through the SDK connection, not Telnet: it needs DeviceSDKConStatus, a true
            // Global.SDKConnect and a Yes on the warning. It then shows success or failure from
            // the bool returned by Global.SDK.ClearKeeperData(1). With no try/catch here, an
            // exception from the SDK call propagates out of the click handler.
            if (!Global.DeInfo.DeviceSDKConStatus)
            {
                String str = Language.LoadStrByName("DevFirmNoConnect");
                Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                return;
            }
            else if (!Global.SDKConnect())
            {
                String str = Language.LoadStrByName("DevFirmNoConnect");
                Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);

                return;
            }
            if (DialogResult.Yes == MessageBox.Show(this, Language.LoadStrByName("DeviceUserdateClearAttention"), Language.LoadStrByName("Attention"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
            {
                WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("ClearAllUserData"), Language.LoadStrByName("DataProcessing"));
                if(Global.SDK.ClearKeeperData(1))
                {
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("ClearAllUserData"), Language.LoadStrByName("DeviceUserdataClearSeccess"), 1);
                }
                else
                {
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("ClearAllUserData"), Language.LoadStrByName("DeviceUserdataClearFailed"), 1);
                }
            }


        }




        #endregion
    }

}
