/*
 * A user control for viewing and replacing picture resources on a connected device over telnet and
 * TFTP. On load it fills the tree with picture directories that appear both in the PicturePath
 * table and in the keys of Global.DevFirmPath. Clicking a node lists that directory's image files.
 * Selecting a list item has the device push the file to the local TFTP root and previews it there.
 * Checking an item asks for a local replacement with the same extension and pixel size and keeps
 * its path in subitem 2. The upgrade button copies each replacement into the TFTP root and has the
 * device fetch it over its original path.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using Microsoft.Win32;
using ZMM100UPTOOL.classes;
using System.Resources;
using ZMM100UPTOOL.UI.MyTool;

namespace ZMM100UPTOOL.UI
{
    public partial class ResourceUpPicture : UserControl
    {
        #region
        string picPath = string.Empty;
        /// <summary>
        /// Local copy of the last picture the selection handler tried to preview; the double-click
        /// handler opens it in a larger view.
        /// </summary>
        string picPathAll = string.Empty;
        int w = 1;
        #endregion

        public ResourceUpPicture()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds three column headers, although each list item carries four subitems: number, file
        /// name, chosen replacement path and full device path; the fourth has no column and is only
        /// read back by code. Also marks the "all" radio button as checked.
        /// </summary>
        private void TextRefresh()
        {
            lsv_preparam.Columns.Add(Language.LoadStrByName("Number"), 50, HorizontalAlignment.Left);
            lsv_preparam.Columns.Add(Language.LoadStrByName("ReName"), 100, HorizontalAlignment.Left);
            lsv_preparam.Columns.Add(Language.LoadStrByName("ReFilePath"), 400, HorizontalAlignment.Left);
            myrb_stypeAll.Text = Language.LoadStrByName("ReAll");
            myrb_stypeAll.Checked = true;
            myrb_stypeUsed.Text = Language.LoadStrByName("ReUsed");
            gb_picDirSel.Text = Language.LoadStrByName("ReDirReSel");
            gb_picView.Text = Language.LoadStrByName("RePicView");
            gb_picList.Text = Language.LoadStrByName("ReList");
            bt_pictureUp.Text = Language.LoadStrByName("Upgrade");
            lbl_picName.Text = Language.LoadStrByName("Name");
            lbl_picSize.Text = Language.LoadStrByName("Size");
            lbl_picSize1.Text = Language.LoadStrByName("Size1");
        }

        /// <summary>
        /// Fills the tree only when the device firm type is "1". Each node's key is the table's
        /// Path, which the click handler later uses to look up DevFirmPath; its text is the
        /// localized Sign.
        /// </summary>
        private void PictureResourceUp_Load(object sender, EventArgs e)
        {
            TextRefresh();
            treeView1.Nodes.Clear();
            string StrSQL;
            DataTable rsTmp;
            bool FirstNode = false;
            try
            {
                treeView1.BeginUpdate();
                if (Global.DeInfo.DeviceFirmType.Equals("1"))
                {
                    StrSQL = "select * from PicturePath ";
                    rsTmp = DataAccess.dataTable(StrSQL);
                    foreach (DataRow Tdr in rsTmp.Rows)
                    {
                        if (Global.DevFirmPath.Keys.Contains(Tdr["Path"].ToString()))
                        {
                            treeView1.Nodes.Add(Tdr["Path"].ToString(), Language.LoadStrByName(Tdr["Sign"].ToString()));
                        }
                    }
                }
                // EndUpdate is also called in the catch block, so a failed query or lookup still
                // leaves the tree redrawing.
                treeView1.EndUpdate();
            }
            catch (Exception exception)
            {
                SaveLog.WriteLog2File(Program.GetLogPath(), "PictureResourceUp_Load()>>>" + exception);
                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX("", "", 2);
                treeView1.EndUpdate();
            }
        }

        /// <summary>
        /// Walks the device's directory tree over telnet, depth first, running cd then ls at each
        /// level. It adds a root node for every name containing "bmp/" or "commonres/" and recurses
        /// into every name without a dot.
        /// </summary>
        private void DeviceAllNodesPic(string path)
        {
            ArrayList dirNames = new ArrayList();
            Global.DeInfo.TelNet.Send("cd " + path);
            // Listing goes ahead only when WaitForEx returns 0, the value this code treats as
            // success; otherwise the branch is abandoned without adding nodes.
            if (Global.DeInfo.TelNet.WaitForEx("#", "can't", 2).Equals(0))
            {
                Global.DeInfo.TelNet.Send("ls");
                if (Global.DeInfo.TelNet.WaitFor("#", 0).Equals(0))
                {
                    // The ls output is cut at each "[0m" sequence. In each piece the name is taken
                    // from after the first 'm' up to, but not including, the last character. For
                    // example, "Xmdata1" gives index 1 and Substring(2, 4) = "data". A piece with
                    // no 'm', or one too short to hold a character after it, is skipped.
                    string lsOutput = Global.DeInfo.TelNet.WorkingDataT.Replace("[0m", "<");
                    string[] lsEntries = lsOutput.Split(new char[] { '<' });
                    string dirName = "";
                    foreach (string entry in lsEntries)
                    {
                        int index = entry.IndexOf("m");
                        if (index != -1 && entry.Length > index + 2)
                        {
                            dirName = entry.Substring(index + 1, entry.Length - index - 2);
                            if (dirName.IndexOf(".") == -1)
                                dirNames.Add(dirName);
                        }
                    }                    
                }
            }
            else
            {
                return;
            }
            foreach (object o in dirNames)
            {
                string dirName = (string)o;
                if (dirName.IndexOf("bmp/") != -1 || dirName.IndexOf("commonres/") != -1)
                {
                    int index = dirName.IndexOf("mtdblock");
                    treeView1.Nodes.Add(path + "/" + dirName, path + "/" + dirName);
                }
                DeviceAllNodesPic(path + "/" + dirName);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Local-disk counterpart of the device walk. Directory.GetDirectories returns full paths,
        /// so each node key is a full path and its text starts at "mtdblock". A matching path must
        /// contain "mtdblock": otherwise IndexOf gives -1 and Remove throws.
        /// </summary>
        private void AllNodesPic(string path)
        {
            string[] dirs = Directory.GetDirectories(path);
            foreach (string dir in dirs)
            {
                if (dir.IndexOf("bmp/") != -1 || dir.IndexOf("commonres/") != -1)
                {
                    int index = dir.IndexOf("mtdblock");
                    treeView1.Nodes.Add(dir, dir.Remove(0, index));
                }
                AllNodesPic(dir);                
            }
        }

        /// <summary>
        /// A node with children that is not checked only toggles open or closed. A leaf, or a
        /// checked node, replaces the list with the image files recorded for its key.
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
            }
            else
            {
                bool flag = false;
                if (Global.DevFirmPath.ContainsKey(e.Node.Name))
                {
                    lsv_preparam.Items.Clear();
                    string fileNames = Global.DevFirmPath[e.Node.Name]; 
                    string[] fileList = fileNames.Split(new char[]{','});
                    
                    foreach (string fileName in fileList)
                    {
                        // DevFirmPath holds a comma-separated list; empty entries and names
                        // without a png, bmp, gif or jpg ending are dropped, case-sensitively. For
                        // "a.png,,b.txt,c.bmp" the list gets 1 a.png and 2 c.bmp, because
                        // numbering uses the current item count plus one.
                        if (!string.IsNullOrEmpty(fileName) && (fileName.EndsWith(".png") || fileName.EndsWith(".bmp") || fileName.EndsWith(".gif") || fileName.EndsWith(".jpg")))
                        {
                            // The device path is the node key and file name joined with no
                            // separator, so the key must already end with one; "/x/bmp/" and
                            // "a.png" give "/x/bmp/a.png".
                            lsv_preparam.Items.Add(new ListViewItem(new string[] { (lsv_preparam.Items.Count + 1).ToString(), fileName, "",e.Node.Name + fileName}));
                        }
                    }
                }              
            }
        }

        private void ShowToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void lsv_preparam_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Has the device upload one of its files to this PC's TFTP server with tftp -p. Returns
        /// "-1" when not logged in; otherwise returns TelnetSendCmdEx's result, which callers
        /// accept only as "0". Each command row pairs a command with "#", a failure marker,
        /// localized error text, a number and a caption, as TelnetSendCmdEx expects.
        /// </summary>
        private string TelnetUPGetPictureFile(string fileName)
        {
            if (!Global.DeInfo.DeviceLoginStatus)
            {
                String tip = Language.LoadStrByName("DevNoConnect");
                // The tip is centred by subtracting half its character count, not its pixel width:
                // a 598-wide control with a 10-character tip gives x = 299 - 5 = 294. The same
                // formula is used for every tip below.
                Global.ToolTipMessage.Show(tip, this, this.Width / 2 - tip.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                return "-1";
            }
            string[][] cmds = new string[][]{new string[]{"cd /mnt/" ,"#","can't",Language.LoadStrByName("CommandFailed"),"3",""}
                ,new string[]{"tftp -p "+ Global.DeInfo.TftpCFG[0].EndPoint.Address + ":" + Global.DeInfo.TftpCFG[0].EndPoint.Port +" -l "+fileName,"#","timeout",Language.LoadStrByName("TFTPFileFailed"),"120",Language.LoadStrByName("FileUpload")}};
            return Global.DeInfo.TelNet.TelnetSendCmdEx(cmds);
        }

        /// <summary>
        /// Reads the focused item rather than the event's item, so a selection caused by the check
        /// handler, which focuses the item first, previews that item.
        /// </summary>
        private void lsv_preparam_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                if (lsv_preparam.SelectedItems.Count > 0)
                {
                    String fileName = string.Empty;
                    String tip;
                    fileName = lsv_preparam.FocusedItem.SubItems[3].Text;
                    if (!Global.DeInfo.DeviceLoginStatus)
                    {
                        tip = Language.LoadStrByName("DevNoConnect");
                        Global.ToolTipMessage.Show(tip, this, this.Width / 2 - tip.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                        return;
                    }
                    string getState = TelnetUPGetPictureFile(fileName);
                    // The fetched file is expected under the TFTP root at the device path with
                    // slashes turned into backslashes; a root of C:\tftp and "bmp/a.png" give
                    // C:\tftp\bmp\a.png.
                    picPathAll = Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName.Replace("/", "\\");
                    if (!getState.Equals("0") || !File.Exists(picPathAll))
                    {
                        tip = Language.LoadStrByName("FileLoadFailed");
                        Global.ToolTipMessage.Show(tip, this, this.Width / 2 - tip.Length / 2, this.Height / 2, Global.ToolTipMessageSec2);
                        return;
                    }
                    // Copying the bytes into a MemoryStream before Image.FromStream lets the file
                    // be closed, since GDI+ keeps reading the stream an Image was made from. The
                    // next fetch can then overwrite the file.
                    FileStream fs = new FileStream(picPathAll, FileMode.Open, FileAccess.Read, FileShare.Read);
                    BinaryReader br = new BinaryReader(fs);
                    MemoryStream ms = new MemoryStream(br.ReadBytes((int)fs.Length));
                    fs.Close();
                    Image image = Image.FromStream(ms);
                    // Only pictures larger than the 130x90 box are zoomed; smaller ones are
                    // centred at their own size. The old image is disposed before it is replaced.
                    if (image.Width > pb_image.Width || image.Height > pb_image.Height)
                    {
                        pb_image.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                    else
                    {
                        pb_image.SizeMode = PictureBoxSizeMode.CenterImage;
                    }
                    if (pb_image.Image != null) pb_image.Image.Dispose();
                    pb_image.Image = image;
                    lbl_picSize.Text = Language.LoadStrByName("Size") + image.Width + "*" + image.Height;
                    FileInfo fi = new FileInfo(picPathAll);
                    lbl_picName.Text = Language.LoadStrByName("Name") + fi.Name;
                    // Shows the file length in bytes as it was read from disk.
                    lbl_picSize1.Text = Language.LoadStrByName("Size1") + fi.Length;
                }
            }
            catch (Exception exception)
            {
                SaveLog.WriteLog2File(Program.GetLogPath(), "lsv_preparam_ItemSelectionChanged()>>>" + exception);
            }
        }

        private void pb_image_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (string.IsNullOrEmpty(picPathAll))
            {

            }
            else
            {
                ResourceUpPictureShow pictureShow = new ResourceUpPictureShow(picPathAll);
                pictureShow.ShowDialog(this);
            }
        }

        /// <summary>
        /// toolTip1.Active doubles as a "shown already" flag, so the hint appears once per hover.
        /// MouseLeave clears the flag.
        /// </summary>
        private void pb_image_MouseMove(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
            if (!toolTip1.Active)
            {
                toolTip1.Show(Language.LoadStrByName("RePicAttention"), pb_image, new Point(e.X + 15, e.Y + 15), Global.ToolTipMessageSec3);
                toolTip1.Active = true;
            }            
        }

        /// <summary>
        /// The two custom radio buttons don't clear each other, so each click handler unchecks the
        /// other one.
        /// </summary>
        private void myrb_stypeAll_UserControlRadioButtonClicked(object sender, EventArgs e)
        {
            myrb_stypeUsed.Checked = false;
        }

        private void myrb_stypeUsed_UserControlRadioButtonClicked(object sender, EventArgs e)
        {
            myrb_stypeAll.Checked = false;
        }

        /// <summary>
        /// Setting Selected also raises the selection handler, which previews the item. Focusing it
        /// makes FocusedItem below refer to this item.
        /// </summary>
        private void lsv_preparam_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            e.Item.Selected = e.Item.Checked;
            e.Item.Focused = true;
            if (e.Item.Checked)
            {
                String fileName = lsv_preparam.FocusedItem.SubItems[3].Text;
                string getState = TelnetUPGetPictureFile(fileName);
                string changedPictemp = Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName.Replace("/", "\\");
                string tmpExt = Path.GetExtension(changedPictemp);
                OpenFileDialog openFileDialog = new OpenFileDialog();
                // The original is fetched again, because its size is the reference. Cancelling the
                // dialog or a failed fetch unchecks the item.
                if (getState.Equals("0") && openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string tmpExt2 = Path.GetExtension(openFileDialog.FileName);
                    // The extension test is an exact string match, so ".PNG" does not match
                    // ".png".
                    if (tmpExt2.Equals(tmpExt))
                    {
                        try
                        {
                            FileStream fs = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                            BinaryReader br = new BinaryReader(fs);
                            MemoryStream ms = new MemoryStream(br.ReadBytes((int)fs.Length));
                            fs.Close();
                            Image image = Image.FromStream(ms);

                            FileStream fs1 = new FileStream(changedPictemp, FileMode.Open, FileAccess.Read, FileShare.Read);
                            BinaryReader br1 = new BinaryReader(fs1);
                            MemoryStream ms1 = new MemoryStream(br1.ReadBytes((int)fs1.Length));
                            fs1.Close();
                            Image image1 = Image.FromStream(ms1);
                            // The replacement must have the original's exact pixel size; an
                            // original of 120*80 accepts only 120*80. Otherwise the tip shows
                            // Size.ToString(), such as "{Width=120, Height=80}".
                            if (image.Width == image1.Width && image.Height == image1.Height)
                            {
                                e.Item.SubItems[2].Text = openFileDialog.FileName;
                            }
                            else
                            {
                                // Unchecking here raises this handler again with Checked false.
                                // That run clears subitem 2 and deselects the item.
                                e.Item.Checked = false;
                                String tip = string.Format(Language.LoadStrByName("SelectedFileNotConformityEX"), image1.Size.ToString());
                                Global.ToolTipMessage.Show(tip, this, this.Width / 2 - tip.Length / 2, this.Height / 2, Global.ToolTipMessageSec3);
                            }
                        }
                        catch (Exception)
                        {
                            e.Item.Checked = false;
                            String tip = Language.LoadStrByName("SelectedFileNotConformity");
                            Global.ToolTipMessage.Show(tip, this, this.Width / 2 - tip.Length / 2, this.Height / 2, Global.ToolTipMessageSec3);
                        }
                    }
                    else
                    {
                        e.Item.Checked = false;
                        String tip = string.Format(Language.LoadStrByName("SelectedFileNotConformityEX"), tmpExt);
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

        /// <summary>
        /// The reverse of the fetch: the device gets fileName from this PC's TFTP server with tftp
        /// -g and writes it to filePath. filePath is the full device path from subitem 3.
        /// </summary>
        private string TelnetUPReplacePictureFile(string fileName ,string filePath)
        {
            if (!Global.DeInfo.DeviceLoginStatus)
            {
                String tip = Language.LoadStrByName("DevNoConnect");
                Global.ToolTipMessage.Show(tip, this, this.Width / 2 - tip.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                return "-1";
            }
            string[][] cmds = new string[][]{new string[]{"cd /mnt" , "#","can't",Language.LoadStrByName("CommandFailed"),"3",""}
                    ,new string[]{"tftp -g "+ Global.DeInfo.TftpCFG[0].EndPoint.Address + ":" +Global.DeInfo.TftpCFG[0].EndPoint.Port+ " -r "+fileName+" -l "+ filePath,"#","timeout",Language.LoadStrByName("TFTPFileFailed"),"120",Language.LoadStrByName("FileUpload")}};
            return Global.DeInfo.TelNet.TelnetSendCmdEx(cmds);
        }

        private void bt_pictureUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Global.DeInfo.DeviceLoginStatus)
                {
                    String tip = Language.LoadStrByName("DevNoConnect");
                    Global.ToolTipMessage.Show(tip, this, this.Width / 2 - tip.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                    return;
                }
                // After checking the stored login flag, the telnet session is logged in again
                // before any transfer.
                if (!Global.TelnetLogin())
                {
                    String tip = Language.LoadStrByName("DevNoConnect");
                    Global.ToolTipMessage.Show(tip, this, this.Width / 2 - tip.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                    return;
                }
                if (lsv_preparam.CheckedItems.Count > 0)
                {
                    // Once the wait form is created, every exit sets its final caption: success,
                    // first failure or exception.
                    WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("DataProcessing"), Language.LoadStrByName("UpdataIng"));
                    for(int i = 0;i<lsv_preparam.CheckedItems.Count;i++)
                    {
                        if (lsv_preparam.CheckedItems[i].Checked)
                        {
                            bool flag = false;
                            // For each checked item, the replacement in subitem 2 is handed to
                            // FileClass.MoveFile with the TFTP root and the bare file name. The
                            // device then fetches that name over its original path. Both steps
                            // must return "0".
                            if (!FileClass.MoveFile(lsv_preparam.CheckedItems[i].SubItems[2].Text, Global.DeInfo.TftpCFG[0].RootPath, lsv_preparam.CheckedItems[i].SubItems[1].Text).Equals("0")
                                || !TelnetUPReplacePictureFile(lsv_preparam.CheckedItems[i].SubItems[1].Text,lsv_preparam.CheckedItems[i].SubItems[3].Text).Equals("0"))
                            {
                                Thread.Sleep(Global.SleepSeconds);
                                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataProcessing"), Language.LoadStrByName("UpFailed"), 1);
                                // Processing stops at the first failing item; items already sent
                                // remain replaced on the device.
                                return;
                            }
                        }
                    }
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataProcessing"), Language.LoadStrByName("UpComplete"), 1);
                }
                else
                {
                    String tip = Language.LoadStrByName("NoSelect");
                    Global.ToolTipMessage.Show(tip, this, this.Width / 2 - tip.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                    return;
                }
            }
            catch (Exception exception)
            {
                SaveLog.WriteLog2File(Program.GetLogPath(), "bt_pictureUp_Click()>>>" + exception);
                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataProcessing"), Language.LoadStrByName("UpFailed"), 1);
            }
        }

        private void pb_image_MouseLeave(object sender, EventArgs e)
        {
            // Clearing Active lets the next MouseMove over the picture show the hint again.
            Cursor = Cursors.Default;
            toolTip1.Active = false;
        }

    }
}
