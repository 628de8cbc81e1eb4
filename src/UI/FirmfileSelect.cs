/*
 * Lets the user pick firmware resource folders and files, either from a local firmware tree whose
 * root folder ends in "mtdblock" or from a device directory listing fetched over Telnet and cached
 * in Global.DevFirmPath. The two source radio buttons decide where the tree is filled from. The
 * picture, voice, language and all-files radio buttons filter what the tree shows. firmPath holds
 * the chosen local root, and onlineFile records that the device source is active. On OK the Name
 * keys of all checked nodes at any depth are appended to selectedFiles and the form closes, so
 * callers read the result after it is dismissed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZMM100UPTOOL.classes;
using ZMM100UPTOOL.classes.Entity;
using ZMM100UPTOOL.UI.MyTool;

namespace ZMM100UPTOOL.UI
{
    /// <summary>
    /// Borderless dialog with a rounded, shadowed frame. A node's Name is the key handed back to
    /// callers, a full local path or a device cache key, while its Text is only the shorter label
    /// shown in the tree.
    /// </summary>
    public class FirmfileSelect : Form
    {
        /// <summary>
        /// Check-box tree. Every node is added with an explicit key, so lookups such as Nodes[key]
        /// and IndexOfKey work on the local full path or on the "mtdblock/..." device key.
        /// </summary>
        private TreeView treeView1;
        private myDividerTransverse myDividerTransverse1;
        private myHead myHead1;
        private myRadioButton myrb_localSel;
        private myRadioButton myrb_deviceSel;
        private myRadioButton myrb_pictureSel;
        private myRadioButton myrb_wavSel;
        private myRadioButton myrb_languageSel;
        private myRadioButton myrb_freeSel;
        private myCheckBox mycb_checkedAll;
        private Button bt_ok;
        /// <summary>
        /// Directory picker for the local firmware root. Until the user chooses a folder,
        /// TextRefresh puts a localized prompt string into DirectoryPath instead of a path.
        /// </summary>
        private myDirectorySelect myds_firmPath;
        private IContainer components = null;

        /// <summary>
        /// Win32 index of the window-class style word and the class-style bit that gives the window
        /// a drop shadow. The constructor passes both to Global.SetClassLong and
        /// Global.GetClassLong.
        /// </summary>
        private const int GCL_STYLE = -26;
        private const int CS_DROPSHADOW = 0x20000;

        /// <summary>
        /// True while the device source is active: set by the device button and by the device
        /// branch of the all-files filter. Cleared by the local button and by choosing a local
        /// folder.
        /// </summary>
        public bool onlineFile = false;

        public FirmfileSelect()
        {
            // The controls must exist before anything else runs. Reading this.Handle on the next
            // line creates the window, and the shadow bit is ORed into the current class style so
            // the other style bits stay as they are.
            InitializeComponent();
            //窗体阴影
            Global.SetClassLong(this.Handle, GCL_STYLE, Global.GetClassLong(this.Handle, GCL_STYLE) | CS_DROPSHADOW);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // The rounded region depends on the current width and height, so it is rebuilt with
            // radius 6 after every resize, not once at startup.
            base.OnSizeChanged(e);
            //设置窗体圆角
            Global.SetFormRoundRectRgn(this, 6);
        }
        
        #region 全选或全不选操作

        /// <summary>
        /// 选择节点下的所有子节点
        /// </summary>
        /// <param name="Nds"></param>
        /// <param name="Selected"></param>
        private void SelectAllNodes(TreeNodeCollection Nds, bool Selected)
        {
            // Flips only the top-level nodes whose state equals Selected, so passing false checks
            // every unchecked root node and passing true unchecks every checked one. The flag is
            // the state being replaced, not the target state. Child nodes are not visited, and
            // because the change is programmatic, treeView1_AfterCheck does not clear the
            // children.
            foreach (TreeNode nd in Nds)
            {
                if (nd.Checked == Selected)
                {

                    nd.Checked = !Selected;
                }
            }

        }

        /// <summary>
        /// 选择节点下的所有子节点
        /// </summary>
        /// <param name="Nds"></param>
        /// <param name="Selected"></param>
        private void SelectAllNodesEx(TreeNodeCollection Nds, bool Selected)
        {
            foreach (TreeNode nd in Nds)
            {
                if (nd.Checked == Selected)
                {

                    nd.Checked = !Selected;
                }
                this.SelectAllNodesEx(nd.Nodes, Selected);
            }

        }

        /// <summary>
        /// 选择节点下的所有子节点
        /// </summary>
        /// <param name="Nds"></param>
        /// <param name="Selected"></param>
        private void SelectAllNodesSave(TreeNodeCollection Nds, bool Selected)
        {
            foreach (TreeNode nd in Nds)
            {
                if (nd.Checked == Selected)
                {

                    nd.Checked = !Selected;
                    //保存文件路径
                    selectedFiles.Add(nd.FullPath);
                }
                this.SelectAllNodes(nd.Nodes, Selected);
            }

        }

        /// <summary>
        /// 将所选文件加入selectedFiles
        /// </summary>
        /// <param name="Nds"></param>
        /// <param name="Selected"></param>
        private void SelectFileAddNodes(TreeNodeCollection Nds, bool Selected, bool Online)
        {
            // Walks the whole tree depth first, so a parent is recorded before its children. Each
            // node whose Checked equals Selected is appended: its FullPath (the Text labels joined
            // by the tree's PathSeparator) when Online is true, otherwise its Name key. A checked
            // folder and a checked child are both recorded.
            foreach (TreeNode nd in Nds)
            {
                if (nd.Checked == Selected)
                {
                    if (Online)
                    {
                        selectedFiles.Add(nd.FullPath);
                    }
                    else
                    {
                        selectedFiles.Add(nd.Name);
                    }
                }
                this.SelectFileAddNodes(nd.Nodes, Selected, Online);
            }

        }

        /// <summary>
        /// Result list of strings filled by bt_ok_Click. Entries are appended and not cleared in
        /// this class, so it holds the keys of every node that was checked when OK was pressed.
        /// </summary>
        public ArrayList selectedFiles = new ArrayList();
        #endregion

        #region 加载时语言刷新按钮样式
        /// <summary>
        /// 刷新
        /// </summary>
        private void TextRefresh()
        {
            // Besides setting the labels, this selects the local source and the all-files filter
            // as the starting state, so the first filter click from the user has a defined source.
            myrb_localSel.Text = Language.LoadStrByName("FileLocal");
            myrb_localSel.Checked = true;
            myrb_deviceSel.Text = Language.LoadStrByName("FileDevice");
            myrb_pictureSel.Text = Language.LoadStrByName("FirmDataPicture");
            myrb_wavSel.Text = Language.LoadStrByName("FirmDataVoice");
            myrb_languageSel.Text = Language.LoadStrByName("FirmDataLanguage");
            myrb_freeSel.Text = Language.LoadStrByName("FirmData");
            myrb_freeSel.Checked = true;
            mycb_checkedAll.myText = Language.LoadStrByName("SelectAll");
            myHead1.titleName = Language.LoadStrByName("FileSelTitle");
            bt_ok.Text = Language.LoadStrByName("OK");
            myds_firmPath.DirectoryPath = Language.LoadStrByName("ReDirSel");
            this.Text = Language.LoadStrByName("FileSelTitle");
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FirmfileSelect_Load(object sender, EventArgs e)
        {
            // Any exception from the resource lookups is swallowed, so the form still opens,
            // keeping whatever text the designer gave the controls.
            try
            {
                TextRefresh();
            }
            catch
            {

            }
        }


        #endregion

        #region 树状菜单的基本用法
        /// <summary>
        /// 左击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// 双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only leaf nodes are expanded lazily here. A node that already has children is left
            // to the tree's default double-click behaviour, which also stops the same children
            // from being loaded twice.
            if (e.Node.Nodes.Count > 0)
            {
            }
            else
            {
                if (myrb_deviceSel.Checked)
                {
                    // In device mode the children come from the cached listing alone, with no
                    // Telnet traffic. The node key (for example "mtdblock/bmp/") is looked up in
                    // Global.DevFirmPath, whose value is a comma-separated list of entries.
                    if (Global.DevFirmPath.ContainsKey(e.Node.Name))
                    {
                        string str = Global.DevFirmPath[e.Node.Name];
                        string[] sFile = str.Split(',');
                        foreach (string s in sFile)
                        {
                            if (!string.IsNullOrEmpty(s))
                            {
                                // The child key is the parent key plus the entry. For example
                                // "mtdblock/" plus "bmp/" gives "mtdblock/bmp/", which can itself
                                // be looked up in the cache on the next double-click. The label
                                // shows only the entry.
                                e.Node.Nodes.Add(e.Node.Name + s, s);
                            }
                        }
                    }
                    if (e.Node.Nodes.Count > 0)
                    {
                        e.Node.Expand();
                    }
                }
                else
                {
                    // Local node names are full paths. A file node fails Directory.Exists, so
                    // double-clicking a file adds nothing.
                    if (Directory.Exists(e.Node.Name))
                    {
                        try
                        {
                            // A depth budget of 1 loads two levels under the clicked folder (see
                            // LoadDirNodes). Read errors are ignored, and whatever was added
                            // before the error stays in the tree.
                            LoadDirNodes(new DirectoryInfo(e.Node.Name), 1, e.Node);
                        }
                        catch
                        {

                        }
                        if (e.Node.Nodes.Count > 0)
                        {
                            e.Node.Expand();
                        }

                    }
                }

            }
        }

        /// <summary>
        /// 指定文件夹下的文件(显示图片)
        /// </summary>
        /// <param name="path"></param>
        private void AllNodesPic(string path)
        {
            // Adds every folder under path, at any depth, whose last name part matches the picture
            // names for the current firmware type. Each match becomes its own top-level node, so
            // matches are listed flat and not nested.
            string[] dirs = System.IO.Directory.GetDirectories(path);
            foreach (string dir in dirs)
            {
                string str1 = "bmp";
                string str2 = "commonres";
                string str3 = "images";
                string str4 = "adpic";

                int sepPos = dir.LastIndexOf(Path.DirectorySeparatorChar);
                // sepPos points at the last separator, so dirName keeps that separator plus the
                // final folder name. For example "D:\fw\mtdblock\res\bmp" gives "\bmp", and the
                // match tests look only at the last folder, not at its parents.
                string dirName = dir.Remove(0, sepPos);

                // Firmware type "1" lists folders whose name contains "bmp" or "commonres", except
                // names containing "miniguires". Any other type lists folders containing "images",
                // or containing "adpic" but not "minigui3.0".
                if (Global.DeInfo.DeviceFirmType.Equals("1"))
                {
                    if (dirName.LastIndexOf(str1) != -1 || dirName.LastIndexOf(str2) != -1)
                    {
                        if (!dirName.Contains("miniguires"))
                        {
                            // The label is the path from the first "mtdblock" onward. For example
                            // "D:\fw\mtdblock\res\bmp" is shown as "mtdblock\res\bmp". This relies
                            // on the path containing "mtdblock", which LoadFirmDir ensures by
                            // accepting only roots ending in it.
                            int nPos = dir.IndexOf("mtdblock");
                            treeView1.Nodes.Add(dir, dir.Remove(0, nPos));
                        }                        
                    }
                }
                else
                {
                    if (dirName.LastIndexOf(str3) != -1 || (dirName.LastIndexOf(str4) != -1 && !dirName.Contains("minigui3.0")))
                    {
                        int nPos = dir.IndexOf("mtdblock");
                        treeView1.Nodes.Add(dir, dir.Remove(0, nPos));
                    }
                }
                // The search recurses into every subfolder whether or not it matched, so matching
                // folders nested inside other folders are found too.
                AllNodesPic(dir);

            }
        }

        /// <summary>
        /// 指定文件夹下的文件(显示图片)，设备
        /// </summary>
        /// <param name="path"></param>
        private void DeviceAllNodesPic(string path)
        {
            ArrayList alFile = new ArrayList();
            Global.DeInfo.TelNet.Send("cd " + path);
            if (Global.DeInfo.TelNet.WaitForEx("#", "can't", 2).Equals(0))
            {
                Global.DeInfo.TelNet.Send("ls");
                if (Global.DeInfo.TelNet.WaitFor("#").Equals(0))
                {
                    string tmpRead = Global.DeInfo.TelNet.WorkingDataT.Replace("[0m", "<");
                    string[] sRead = tmpRead.Split(new char[] { '<' });
                    string sData = "";
                    foreach (string ss in sRead)
                    {
                        string s1 = ss;
                        int nPos = s1.IndexOf("m");
                        if (nPos != -1 && s1.Length > nPos)
                        {                            
                            sData = s1.Substring(nPos + 1, s1.Length - nPos - 2);
                            //由于最后一个字符会偶尔缺失,故认为没有后缀的路径名为文件夹
                            if (sData.IndexOf(".") == -1) //非文件类型
                                alFile.Add(sData);
                        }
                    }
                }
            }
            else
            {
                return;
            }
            foreach (object s in alFile)
            {
                string s1 = (string)s;
                if (s1.IndexOf("bmp") != -1 || s1.IndexOf("commonres") != -1)
                {
                    treeView1.Nodes.Add(path + "/" + s1, path + "/" + s1);
                }
                DeviceAllNodesPic(path + "/" + s1);
            }
        }

        /// <summary>
        /// 所有wav模式
        /// </summary>
        /// <param name="path"></param>
        private void AllNodesWav(string path)
        {
            // Unlike the picture search, this tests the whole path, not just the last folder. Once
            // a folder named with "wav" matches, every folder below it matches too. For example
            // both "...\mtdblock\wav" and "...\mtdblock\wav\en" become top-level nodes.
            string[] dirs = System.IO.Directory.GetDirectories(path);
            foreach (string dir in dirs)
            {
                if (dir.IndexOf("wav") != -1)
                {
                    int nPos = dir.IndexOf("mtdblock");
                    treeView1.Nodes.Add(dir, dir.Remove(0, nPos));
                }
                AllNodesWav(dir);
            }
        }

        /// <summary>
        /// 所有wav模式
        /// </summary>
        /// <param name="path"></param>
        private void DeviceAllNodesWav(string path)
        {
            string s = "/mnt/mtdblock/wav";
            treeView1.Nodes.Add(s, s);            
        }

        /// <summary>
        /// 所有language模式
        /// </summary>
        /// <param name="path"></param>
        private void AllNodesLanguage(string path)
        {
            // Type "1" searches recursively for folders whose last name part contains "language",
            // and labels each match from "mtdblock" on, as in AllNodesPic.
            if (Global.DeInfo.DeviceFirmType.Equals("1"))
            {
                string[] dirs = System.IO.Directory.GetDirectories(path);
                foreach (string dir in dirs)
                {
                    string str1 = "language";

                    int sepPos = dir.LastIndexOf(Path.DirectorySeparatorChar);
                    string dirName = dir.Remove(0, sepPos);

                    if (dirName.LastIndexOf(str1) != -1)
                    {
                        int nPos = dir.IndexOf("mtdblock");
                        treeView1.Nodes.Add(dir, dir.Remove(0, nPos));
                    }
                    AllNodesLanguage(dir);
                }
            }
            else
            {                
                //IM155A 系列
                string[] Files = System.IO.Directory.GetFiles(firmPath);
                // For other firmware types, only the files lying directly in the chosen root
                // firmPath are scanned, with no recursion. A file is listed when its path contains
                // "LANGUAGE.", and the test is case-sensitive.
                foreach (string sFile in Files)
                {
                    if (sFile.Contains("LANGUAGE."))
                    {
                        if(!sFile.EndsWith("/"))
                        {
                            int nPos = sFile.IndexOf("mtdblock");
                            treeView1.Nodes.Add(sFile, sFile.Remove(0, nPos));                            
                        }
                    }
                }
            }
        }

        

        /// <summary>
        /// 所有language模式
        /// </summary>
        /// <param name="path"></param>
        private void DeviceAllNodesLanguage(string path)
        {
            ArrayList alFile = new ArrayList();
            Global.DeInfo.TelNet.Send("cd " + path);
            if (Global.DeInfo.TelNet.WaitForEx("#", "can't", 2).Equals(0))
            {
                Global.DeInfo.TelNet.Send("ls");
                if (Global.DeInfo.TelNet.WaitFor("#").Equals(0))
                {
                    string tmpRead = Global.DeInfo.TelNet.WorkingDataT.Replace("[0m", "<");
                    string[] sRead = tmpRead.Split(new char[] { '<' });
                    string sData = "";
                    foreach (string s in sRead)
                    {
                        string s1 = s;
                        int nPos = s1.IndexOf("m");
                        if (nPos != -1 && s1.Length > nPos)
                        {
                            sData = s1.Substring(nPos + 1, s1.Length - nPos - 2);
                            //由于最后一个字符会偶尔缺失,故认为没有后缀的路径名为文件夹
                            if (sData.IndexOf(".") == -1) //非文件类型
                                alFile.Add(sData);
                        }
                    }
                }
            }
            else
            {
                return;
            }
            foreach (object s in alFile)
            {
                string s1 = (string)s;
                if (s1.IndexOf("language") != -1)
                {
                    treeView1.Nodes.Add(path + "/" + s1, path + "/" + s1);
                }
                DeviceAllNodesLanguage(path + "/" + s1);
            }
        }

        /// <summary>
        /// Fills the tree with the entries of /mnt/mtdblock on the device, read live over the
        /// Telnet session. It does nothing unless the device is logged in and the cd command's wait
        /// returns 0. Each entry becomes a root node whose key and label are the same bare name.
        /// </summary>
        public void ListDeviceRoot()
        {
            if (Global.DeInfo.DeviceLoginStatus)
            {
                Global.DeInfo.TelNet.Send("cd /mnt/mtdblock");
                if (Global.DeInfo.TelNet.WaitForEx("#", "can't", 0).Equals(0))
                {
                    Global.DeInfo.TelNet.Send("ls -x");
                    if (Global.DeInfo.TelNet.WaitFor("#").Equals(0))
                    {
                        // The listing carries ANSI colour codes. Each "[0m" reset is turned into
                        // '<' and the text is split there, so each piece holds one coloured name,
                        // its colour prefix and the escape byte that came before the reset.
                        string tmpRead = Global.DeInfo.TelNet.WorkingDataT.Replace("[0m", "<");
                        string[] sRead = tmpRead.Split(new char[] { '<' });
                        string sData = "";
                        foreach (string s in sRead)
                        {
                            string s1 = s;
                            int nPos = s1.IndexOf("m");
                            if (nPos != -1 && s1.Length > nPos)
                            {
                                // The text after the first 'm' (the end of the colour prefix) is
                                // taken, minus the last character, which is that trailing escape
                                // byte. For example ESC"[1;34mbmp"ESC gives "bmp". An empty piece
                                // at the end has no 'm' and is skipped.
                                sData = s1.Substring(nPos + 1, s1.Length - nPos - 2);
                                treeView1.Nodes.Add(sData, sData);
                            }
                        }
                    }
                    else
                    {
                        //可能路径不合法
                    }
                }
            }
            else
            {
                //未连接设备

            }
        }
        #endregion

        #region 单选按钮组“图片选择、声音选择、语言选择、禁用选择”操作
        /// <summary>
        /// Switches back to the local source: it enables the folder picker, clears onlineFile and
        /// the tree, and resets the filter to all files. Then it reloads the tree from the picker's
        /// path if that path is an existing folder.
        /// </summary>
        private void myrb_localSel_UserControlRadioButtonClicked(object sender, EventArgs e)
        {
            if (myrb_localSel.Checked)
            {
                myds_firmPath.Enabled = true;
                myrb_deviceSel.Checked = false;
                onlineFile = false;
                treeView1.Nodes.Clear();
                myrb_freeSel.Checked = true;
                myrb_pictureSel.Checked = false;
                myrb_wavSel.Checked = false;
                myrb_languageSel.Checked = false;
                mycb_checkedAll.Checked = false;
                try
                {
                    // Loading goes through LoadFirmDir, so a folder not ending in "mtdblock" is
                    // refused there. A read error instead shows the load-failed tooltip here.
                    if (Directory.Exists(myds_firmPath.DirectoryPath))
                    {
                        LoadFirmDir(myds_firmPath.DirectoryPath);
                    }
                }
                catch
                {
                    string str = Language.LoadStrByName("FileLoadFailed");
                    // The x offset subtracts half the message's character count from half the form
                    // width, which centres it only roughly because characters are not pixels.
                    Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                }
            }
        }

        //设备文件选择
        private void myrb_deviceSel_UserControlRadioButtonClicked(object sender, EventArgs e)
        {
            // Switches to the device source. The tree is filled from the cached Global.DevFirmPath
            // when that cache has any entry. Otherwise it first logs in over Telnet, downloads and
            // parses a directory listing into the cache, and then fills the tree.
            if (myrb_deviceSel.Checked)
            {
                try
                {
                    myds_firmPath.Enabled = false;
                    // BeginUpdate suspends repainting. Every exit below, including the early
                    // returns and the catch block, calls EndUpdate so the tree does not stay
                    // frozen.
                    treeView1.BeginUpdate();
                    myrb_localSel.Checked = false; //正常本地文件选择
                    mycb_checkedAll.Checked = false;
                    onlineFile = true;
                    treeView1.Nodes.Clear();

                    //读取的文件都存储的mtdblock/中
                    if (Global.DevFirmPath.Count > 0)
                    {                   
                        // Only the listing of the "mtdblock/" key is shown as the root level.
                        // Deeper levels are read from the same cache on double-click.
                        if (Global.DevFirmPath.ContainsKey("mtdblock/"))
                        {
                            string str = Global.DevFirmPath["mtdblock/"];
                            if (!string.IsNullOrEmpty(str))
                            {
                                string[] sFile = str.Split(',');
                                foreach (string s in sFile)
                                {
                                    if (!string.IsNullOrEmpty(s))
                                    {
                                        // Items are split on commas and empty ones are dropped.
                                        // For example a value of "bmp/,x.bin," gives nodes keyed
                                        // "mtdblock/bmp/" and "mtdblock/x.bin", labelled "bmp/"
                                        // and "x.bin".
                                        treeView1.Nodes.Add("mtdblock/" + s, s);
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        // Both the login status and a fresh Global.TelnetLogin call must succeed
                        // before anything is downloaded. On either failure the user gets the
                        // not-connected tooltip and the tree is left empty.
                        if (!Global.DeInfo.DeviceLoginStatus)
                        {
                            //未连接设备
                            string str = Language.LoadStrByName("DevNoConnect");
                            Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                            treeView1.EndUpdate();
                            return;
                        }
                        if (!Global.TelnetLogin())
                        {
                            string str = Language.LoadStrByName("DevNoConnect");
                            Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                            treeView1.EndUpdate();
                            return;
                        }
                        // The wait form is shown only on this download path. Both the failure
                        // branch and the success path later update it through SetWaitFormCaptionEX
                        // before returning.
                        classes.WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("DataLoading"), Language.LoadStrByName("LoadingDirectory"));
                        // The transfer root is emptied first, so the listing file parsed below is
                        // the one this call produced and not an old copy.
                        Global.ClearDir(Global.DeInfo.TftpCFG[0].RootPath);
                        string listFileName = "mtdblockDir.txt";
                        string listFilePath = Global.DeInfo.TftpCFG[0].RootPath + @"\" + listFileName;
                        // TelnetGetDevDirectory returning "0" is treated as success, and the
                        // listing is then read from RootPath\mtdblockDir.txt.
                        if (LinuxCMD.TelnetGetDevDirectory(listFileName).Equals("0"))
                        {
                            if (Directory.Exists(firmPath))
                            {
                                // After a device listing is loaded, the stored local root is
                                // dropped, so the local branches of the filter handlers, which
                                // need firmPath, show nothing until a local folder is chosen
                                // again.
                                firmPath = string.Empty;
                            }

                            classes.WaitFormService.SetWaitFormCaption(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("DirctPars"));
                            // DirParsEX fills Global.DevFirmPath through the ref parameter.
                            // Because the cache is then non-empty, later clicks on the device
                            // button take the cached branch above with no new download.
                            FileParsing.DirParsEX(listFilePath, ref Global.DevFirmPath);
                        }
                        else
                        {
                            Thread.Sleep(Global.SleepSeconds);
                            classes.WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("LoadingDirectoryFailed"), 1);
                            treeView1.EndUpdate();
                            return;
                        }

                        // Same root-level fill as the cached branch, now using the freshly parsed
                        // listing.
                        if (Global.DevFirmPath.ContainsKey("mtdblock/"))
                        {
                            string str = Global.DevFirmPath["mtdblock/"];
                            if (!string.IsNullOrEmpty(str))
                            {
                                string[] sFile = str.Split(',');
                                foreach (string s in sFile)
                                {
                                    if (!string.IsNullOrEmpty(s))
                                    {
                                        treeView1.Nodes.Add("mtdblock/" + s, s);
                                    }
                                }
                            }
                        }

                        Thread.Sleep(Global.SleepSeconds);
                        classes.WaitFormService.SetWaitFormCaptionEX("", "", 2);

                    }
                    treeView1.EndUpdate();
                }
                catch (Exception ex)
                {
                    // Any failure is written to the program log, the wait form is updated and
                    // repainting is resumed, leaving the tree with whatever nodes were added so
                    // far.
                    SaveLog.WriteLog2File(Program.GetLogPath(), "myrb_deviceSel_UserControlRadioButtonClicked()>>>" + ex.ToString());
                    Thread.Sleep(Global.SleepSeconds);
                    classes.WaitFormService.SetWaitFormCaptionEX("", "", 2);
                    treeView1.EndUpdate();
                }

            }
        }

        /// <summary>
        /// Shows picture folders only: local ones found by AllNodesPic under firmPath, or device
        /// ones chosen from the cache keys. Any exception ends repainting suspension without a
        /// message.
        /// </summary>
        private void myrb_pictureSel_UserControlRadioButtonClicked(object sender, EventArgs e)
        {
            try
            {
                if (myrb_pictureSel.Checked)
                {
                    treeView1.BeginUpdate();
                    myrb_wavSel.Checked = false;
                    myrb_languageSel.Checked = false;
                    myrb_freeSel.Checked = false;
                    mycb_checkedAll.Checked = false;
                    treeView1.Nodes.Clear();
                    // With the local source selected but no accepted root folder yet, the tree is
                    // simply left empty.
                    if (myrb_localSel.Checked)
                    {
                        if (!string.IsNullOrEmpty(firmPath))
                        {
                            AllNodesPic(firmPath);
                        }
                    }
                    else
                    {
                        try
                        {                            
                            string str1 = "bmp/";
                            string str2 = "commonres/";
                            string str3 = "images/";
                            string str4 = "adpic/";
                            // On the device the test is on cache keys ending with the folder name
                            // and '/', so only the folder itself matches, not paths that merely
                            // contain it. Each key is used as both the node key and its label.
                            foreach (string s in Global.DevFirmPath.Keys)
                            {
                                if (Global.DeInfo.DeviceFirmType.Equals("1"))
                                {
                                    if ((s.EndsWith(str1) || s.EndsWith(str2)) && !s.Contains("miniguires"))
                                    {
                                        treeView1.Nodes.Add(s, s);
                                    }
                                }
                                else
                                {
                                    if ((s.EndsWith(str3) || s.EndsWith(str4)) && !s.Contains("minigui3.0"))
                                    {
                                        treeView1.Nodes.Add(s, s);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    treeView1.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                treeView1.EndUpdate();
            }
        }

        private void myrb_wavSel_UserControlRadioButtonClicked(object sender, EventArgs e)
        {
            // Voice folders are offered only for firmware type "1". Any other type gets an error
            // tooltip and returns before the tree or the other filter buttons are touched.
            if (myrb_wavSel.Checked)
            {
                //Trizeps4单独的文件名
                if (Global.DeInfo.DeviceFirmType.Equals("1"))
                {

                }
                else
                {
                    string str = Language.LoadStrByName("UpPackageDevError");
                    Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                    return;
                }
                treeView1.BeginUpdate();
                myrb_pictureSel.Checked = false;
                myrb_languageSel.Checked = false;
                myrb_freeSel.Checked = false;
                mycb_checkedAll.Checked = false;
                treeView1.Nodes.Clear();
                if (myrb_localSel.Checked)
                {
                    if (!string.IsNullOrEmpty(firmPath))
                    {
                        // AllNodesWav marks every folder under a "wav" folder as well. The device
                        // branch below lists only cache keys ending in "wav/".
                        AllNodesWav(firmPath);
                    }
                }
                else
                {
                    try
                    {
                        string str = "wav/";
                        foreach (string s in Global.DevFirmPath.Keys)
                        {
                            if (s.EndsWith(str))
                            {
                                treeView1.Nodes.Add(s, s);
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
                treeView1.EndUpdate();
            }
        }

        /// <summary>
        /// Shows language resources, found locally through AllNodesLanguage or on the device from
        /// the cache, with the test depending on the firmware type.
        /// </summary>
        private void myrb_languageSel_UserControlRadioButtonClicked(object sender, EventArgs e)
        {
            if (myrb_languageSel.Checked)
            {
                treeView1.BeginUpdate();
                myrb_pictureSel.Checked = false;
                myrb_wavSel.Checked = false;
                myrb_freeSel.Checked = false;
                mycb_checkedAll.Checked = false;
                treeView1.Nodes.Clear();
                if (myrb_localSel.Checked)
                {
                    if (!string.IsNullOrEmpty(firmPath))
                    {
                        AllNodesLanguage(firmPath);
                    }
                }
                else
                {
                    try
                    {
                        string str1 = "language/";
                        //IM155A系列需要先挂载固件
                        string str2 = "mtdblock/";
                        // Type "1" keeps cache keys ending in "language/", so language folders are
                        // listed.
                        if (Global.DeInfo.DeviceFirmType.Equals("1"))
                        {
                            foreach (string s in Global.DevFirmPath.Keys)
                            {
                                string str = s;
                                if (str.EndsWith(str1))
                                {
                                    treeView1.Nodes.Add(str, str);
                                }

                            }
                        }
                        else
                        {
                            // Other types list files, not folders: the entries of every cache key
                            // ending in "mtdblock/" whose name contains "LANGUAGE." and does not
                            // end in '/' (a trailing '/' marks a folder entry).
                            foreach (string s in Global.DevFirmPath.Keys)
                            {
                                string str = s;
                                if (str.EndsWith(str2))
                                {
                                    string fileList = Global.DevFirmPath[str];
                                    string[] sFile = fileList.Split(',');
                                    foreach (string s1 in sFile)
                                    {
                                        if (s1.Contains("LANGUAGE."))
                                        {
                                            if (!s1.EndsWith("/"))
                                            {
                                                // The key is always "mtdblock/" plus the file name,
                                                // whichever key ending in "mtdblock/" the entry was
                                                // found under.
                                                treeView1.Nodes.Add(str2 + s1, s1);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
                treeView1.EndUpdate();
            }
        }

        /// <summary>
        /// Shows everything at the top level of the active source without filtering. For the device
        /// it also sets onlineFile, and any error shows the load-failed tooltip.
        /// </summary>
        private void myrb_freeSel_UserControlRadioButtonClicked(object sender, EventArgs e)
        {
            try
            {
                if (myrb_freeSel.Checked)
                {
                    treeView1.BeginUpdate();
                    myrb_pictureSel.Checked = false;
                    myrb_wavSel.Checked = false;
                    myrb_languageSel.Checked = false;
                    mycb_checkedAll.Checked = false;
                    treeView1.Nodes.Clear();
                    if (myrb_localSel.Checked)
                    {
                        if (!string.IsNullOrEmpty(firmPath))
                        {
                            // Only the first level of firmPath is added here, with no pre-loaded
                            // children as LoadFirmDir adds. Deeper levels appear when a leaf is
                            // double-clicked. Folders are added before files.
                            string[] dirs = System.IO.Directory.GetDirectories(firmPath);
                            //获取指定文件夹下的所有文件夹及文件存储的数组
                            foreach (string dir in dirs)
                            {
                                treeView1.Nodes.Add(dir, dir.Remove(0, dir.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                            }
                            string[] Files = System.IO.Directory.GetFiles(firmPath);
                            foreach (string sFile in Files)
                            {
                                treeView1.Nodes.Add(sFile, sFile.Remove(0, sFile.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            onlineFile = true;
                            treeView1.Nodes.Clear();
                            //读取的文件都存储的mtdblock/中

                            //IM155A系列需要先挂载固件
                            string str = "mtdblock/";
                            // The device view shows only the root list cached under "mtdblock/".
                            // Nothing is fetched here, so the list is empty until the device
                            // button has loaded the cache.
                            if (Global.DevFirmPath.ContainsKey(str))
                            {
                                string fileList = Global.DevFirmPath[str];
                                if (!string.IsNullOrEmpty(fileList))
                                {
                                    string[] sFile = fileList.Split(',');
                                    foreach (string s1 in sFile)
                                    {
                                        if (!string.IsNullOrEmpty(s1))
                                        {
                                            treeView1.Nodes.Add(str + s1, s1);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    treeView1.EndUpdate();
                }
            }
            catch
            {
                string str = Language.LoadStrByName("FileLoadFailed");
                Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                treeView1.EndUpdate();
            }
        }

        #endregion

        #region 全选按钮
        /// <summary>
        /// The check box's new state decides the direction: checked passes false, so all unchecked
        /// root nodes get checked, and unchecked passes true, so all checked root nodes get
        /// unchecked. Only root nodes change.
        /// </summary>
        private void mycb_checkedAll_UserControlCheckBoxClicked(object sender, EventArgs e)
        {
            if (mycb_checkedAll.Checked)
                SelectAllNodes(treeView1.Nodes, false);
            else
                SelectAllNodes(treeView1.Nodes, true);
        }
        #endregion

        #region 确定按钮
        /// <summary>
        /// Online is passed as false, so the Name keys are collected (full local paths or device
        /// cache keys), not display paths. The collection happens before Close, so selectedFiles is
        /// complete when the caller regains control.
        /// </summary>
        private void bt_ok_Click(object sender, EventArgs e)
        {
            //读取文件
            SelectFileAddNodes(treeView1.Nodes, true, false);

            //窗体关闭语句
            this.Close();

        }
        #endregion

        /// <summary>
        /// 传翻一个目录深度
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="n"></param>
        /// <param name="tNode"></param>
        private void LoadDirNodes(DirectoryInfo dir, int n, TreeNode tNode)
        {
            // Adds the folders and then the files of dir under tNode while the depth budget n is
            // at least 0. With n = 1 the first call adds dir's children and recurses with 0, which
            // adds the grandchildren and recurses with -1, which stops. So two levels are filled
            // in.
            if (dir.Exists)
            {
                if (n >= 0)
                {
                    try
                    {
                        n -= 1;
                        DirectoryInfo[] nextDir = dir.GetDirectories();
                        // Existing children of tNode are removed first, so a reload replaces them
                        // instead of adding duplicates.
                        tNode.Nodes.Clear();
                        if (nextDir.Length > 0)
                        {
                            foreach (DirectoryInfo info in nextDir)
                            {
                                TreeNode node = new TreeNode(info.FullName);
                                tNode.Nodes.Add(node.Text, node.Text.Remove(0, node.Text.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                                // The temporary TreeNode only carries the full path. The node
                                // actually in the tree is found again by that path as its key
                                // before recursing into it.
                                LoadDirNodes(info, n, tNode.Nodes[node.Text]);
                            }
                        }

                        FileInfo[] files = dir.GetFiles();
                        //遍历此目录下的文件
                        if (files.Length > 0)
                        {
                            foreach (FileInfo file in files)
                            {
                                TreeNode fileNode = new TreeNode(file.FullName);
                                tNode.Nodes.Add(fileNode.Text, fileNode.Text.Remove(0, fileNode.Text.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Root of the accepted local firmware tree. It is set only by LoadFirmDir, and only to a
        /// path ending in "mtdblock". It is cleared when a device listing is downloaded, and the
        /// local filter branches do nothing while it is empty.
        /// </summary>
        string firmPath = string.Empty;
        /// <summary>
        /// 本地固件树状查看菜单
        /// </summary>
        /// <param name="path"></param>
        private void LoadFirmDir(string path)
        {
            if (string.IsNullOrEmpty(path))
            {

            }
            else
            {
                //固件文件路径
                if (!path.EndsWith("mtdblock"))
                {
                    // A folder that does not end in "mtdblock" is refused: the tooltip explains
                    // why, the picker goes back to its prompt text, and firmPath and the tree stay
                    // as they were.
                    string str = Language.LoadStrByName("FirmDirectoryPath");
                    Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec3);
                    myds_firmPath.DirectoryPath = Language.LoadStrByName("ReDirSel");
                    return;
                }
                // firmPath is stored before the tree is built, so the filter handlers can rescan
                // the same root later.
                firmPath = path;
                treeView1.Nodes.Clear();
                string[] dirs = System.IO.Directory.GetDirectories(path);
                //获取指定文件夹下的所有文件夹及文件存储的数组
                foreach (string dir in dirs)
                {
                    treeView1.Nodes.Add(dir, dir.Remove(0, dir.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                    // The node just added is found again by its full-path key, and LoadDirNodes
                    // then fills two levels beneath it.
                    int nodeIndex = treeView1.Nodes.IndexOfKey(dir);
                    LoadDirNodes(new DirectoryInfo(dir), 1, treeView1.Nodes[nodeIndex]);


                }
                string[] Files = System.IO.Directory.GetFiles(path);
                foreach (string sFile in Files)
                {
                    treeView1.Nodes.Add(sFile, sFile.Remove(0, sFile.LastIndexOf(Path.DirectorySeparatorChar) + 1));

                }
            }
        }

        /// <summary>
        /// Choosing a folder switches to the local source. The tree is loaded first, and the
        /// buttons are then reset to local with the all-files filter and the select-all box
        /// cleared.
        /// </summary>
        private void myds_firmPath_UserContromyDirectorySelectClicked(object sender, EventArgs e)
        {
            myrb_deviceSel.Checked = false;
            onlineFile = false;
            treeView1.Nodes.Clear();
            LoadFirmDir(myds_firmPath.DirectoryPath);
            myrb_pictureSel.Checked = false;
            myrb_wavSel.Checked = false;
            myrb_languageSel.Checked = false;
            myrb_freeSel.Checked = true;
            mycb_checkedAll.Checked = false;
        }

        /// <summary>
        /// Keeps a node from being checked together with its parent or its direct children: it
        /// applies the new state to the node, unchecks the parent and unchecks the immediate
        /// children. Deeper descendants are not touched.
        /// </summary>
        private void SetNodeCheckStatus(TreeNode tn, bool Checked)
        {
            if (tn == null) return;
            tn.Checked = Checked;
            if (tn.Parent != null) tn.Parent.Checked = false; //取消父节点选中
            foreach (TreeNode tnNext in tn.Nodes)
            {
                tnNext.Checked = false;
            }
        }

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only user actions are handled. Checks set from code, by SetNodeCheckStatus itself or
            // by select-all, arrive with Action Unknown, which stops the handler from recursing
            // through parent and child updates.
            if (e.Action != TreeViewAction.Unknown)
            {
                SetNodeCheckStatus(e.Node, e.Node.Checked);
            }
        }

        private void AllNodes(string path, ref List<stypeFirmPath> stypeFirmPath)
        {
            ArrayList alFile = new ArrayList();
            Global.DeInfo.TelNet.Send("cd " + path);
            if (Global.DeInfo.TelNet.WaitForEx("#", "can't", 2).Equals(0))
            {
                Global.DeInfo.TelNet.Send("ls -x");
                //WaitForDirec为20时，mtdblock下没有data目录，必须有等待5秒，方可发送telnet命令
                int flg = Global.DeInfo.TelNet.WaitForEx("#", "/", 5);
                if (flg.Equals(0))
                {
                    string tmpRead = Global.DeInfo.TelNet.WorkingDataT.Replace("[0m", "<");
                    SaveLog.WriteLog2File(Program.GetLogPath(), "waitFor---------" + Global.DeInfo.TelNet.WorkingDataT);
                    SaveLog.WriteLog2File(Program.GetLogPath(), "waitFor---------end");
                    string[] sRead = tmpRead.Split(new char[] { '<' });
                    string sData = "";
                    foreach (string s in sRead)
                    {
                        string s1 = s;
                        int nPos = s1.IndexOf("m");
                        if (nPos != -1 && s1.Length > nPos)
                        {
                            sData = s1.Substring(nPos + 1, s1.Length - nPos - 2);
                            //由于最后一个字符会偶尔缺失,故认为没有后缀的路径名为文件夹
                            if (sData.IndexOf(".") == -1) //非文件类型
                                alFile.Add(sData);
                        }
                    }
                }
                if (flg.Equals(2)) //data\random.seed
                {
                    //未获取到数据，可能有文件（但tfp只支持目录）
                }
            }
            else
            {
                return;
            }
            foreach (object s in alFile)
            {
                string s1 = (string)s;
                stypeFirmPath stypeFirmPath1 = new stypeFirmPath();
                if (s1.IndexOf("bmp") != -1 || s1.IndexOf("commonres") != -1)
                {                    
                    stypeFirmPath1.DirectPathName = path + "/" + s1;
                    stypeFirmPath1.DirectPath = path + "/" + s1;
                    stypeFirmPath1.Stype = 1;
                    stypeFirmPath.Add(stypeFirmPath1);
                }
                if (s1.IndexOf("language") != -1)
                {
                    stypeFirmPath1.DirectPathName = path + "/" + s1;
                    stypeFirmPath1.DirectPath = path + "/" + s1;
                    stypeFirmPath1.Stype = 2;
                    stypeFirmPath.Add(stypeFirmPath1);
                }
                if (s1.IndexOf("wav") != -1)
                {
                    stypeFirmPath1.DirectPathName = path + "/" + s1;
                    stypeFirmPath1.DirectPath = path + "/" + s1;
                    stypeFirmPath1.Stype = 3;
                    stypeFirmPath.Add(stypeFirmPath1);
                }
                AllNodes(path + "/" + s1, ref stypeFirmPath);
            }
        }

        private void treeView1_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
        }

        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
        }

        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. CheckBoxes must stay true because the selection logic reads node
        /// Checked states, and the tree event hookups here are what connect double-click loading
        /// and check handling to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView1 = new TreeView();
            this.bt_ok = new Button();
            this.myds_firmPath = new myDirectorySelect();
            this.mycb_checkedAll = new myCheckBox();
            this.myrb_freeSel = new myRadioButton();
            this.myrb_languageSel = new myRadioButton();
            this.myrb_wavSel = new myRadioButton();
            this.myrb_pictureSel = new myRadioButton();
            this.myrb_deviceSel = new myRadioButton();
            this.myrb_localSel = new myRadioButton();
            this.myHead1 = new myHead();
            this.myDividerTransverse1 = new myDividerTransverse();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.treeView1.CheckBoxes = true;
            this.treeView1.Location = new Point(17, 165);
            this.treeView1.Name = "treeView1";
            this.treeView1.ShowPlusMinus = false;
            this.treeView1.Size = new Size(471, 330);
            this.treeView1.TabIndex = 0;
            this.treeView1.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.treeView1.AfterCheck += new TreeViewEventHandler(this.treeView1_AfterCheck);
            this.treeView1.BeforeExpand += new TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
            this.treeView1.DoubleClick += new EventHandler(this.treeView1_DoubleClick);
            this.treeView1.BeforeCollapse += new TreeViewCancelEventHandler(this.treeView1_BeforeCollapse);
            this.treeView1.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            this.treeView1.AfterExpand += new TreeViewEventHandler(this.treeView1_AfterExpand);
            // 
            // bt_ok
            // 
            this.bt_ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bt_ok.BackColor = Color.FromArgb(50, 150, 0);
            this.bt_ok.FlatAppearance.BorderSize = 0;
            this.bt_ok.FlatStyle = FlatStyle.Popup;
            this.bt_ok.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.bt_ok.ForeColor = Color.White;
            this.bt_ok.Location = new Point(164, 501);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new Size(170, 37);
            this.bt_ok.TabIndex = 31;
            this.bt_ok.Text = "确定";
            this.bt_ok.UseVisualStyleBackColor = false;
            this.bt_ok.Click += new EventHandler(this.bt_ok_Click);
            // 
            // myds_firmPath
            // 
            this.myds_firmPath.DirectoryPath = "";
            this.myds_firmPath.Location = new Point(128, 41);
            this.myds_firmPath.Name = "myds_firmPath";
            this.myds_firmPath.Size = new Size(187, 29);
            this.myds_firmPath.TabIndex = 32;
            this.myds_firmPath.UserContromyDirectorySelectClicked += new myDirectorySelect.myDirectorySelectClickHandle(this.myds_firmPath_UserContromyDirectorySelectClicked);
            // 
            // mycb_checkedAll
            // 
            this.mycb_checkedAll.Checked = false;
            this.mycb_checkedAll.Location = new Point(12, 132);
            this.mycb_checkedAll.myText = "全选";
            this.mycb_checkedAll.Name = "mycb_checkedAll";
            this.mycb_checkedAll.Size = new Size(61, 32);
            this.mycb_checkedAll.TabIndex = 12;
            this.mycb_checkedAll.UserControlCheckBoxClicked += new myCheckBox.CheckBoxClickHandle(this.mycb_checkedAll_UserControlCheckBoxClicked);
            // 
            // myrb_freeSel
            // 
            this.myrb_freeSel.Checked = false;
            this.myrb_freeSel.Location = new Point(352, 94);
            this.myrb_freeSel.Name = "myrb_freeSel";
            this.myrb_freeSel.Size = new Size(105, 32);
            this.myrb_freeSel.TabIndex = 10;
            this.myrb_freeSel.UserControlRadioButtonClicked += new myRadioButton.RadioButtonClickHandle(this.myrb_freeSel_UserControlRadioButtonClicked);
            // 
            // myrb_languageSel
            // 
            this.myrb_languageSel.Checked = false;
            this.myrb_languageSel.Location = new Point(235, 94);
            this.myrb_languageSel.Name = "myrb_languageSel";
            this.myrb_languageSel.Size = new Size(105, 32);
            this.myrb_languageSel.TabIndex = 10;
            this.myrb_languageSel.UserControlRadioButtonClicked += new myRadioButton.RadioButtonClickHandle(this.myrb_languageSel_UserControlRadioButtonClicked);
            // 
            // myrb_wavSel
            // 
            this.myrb_wavSel.Checked = false;
            this.myrb_wavSel.Location = new Point(123, 94);
            this.myrb_wavSel.Name = "myrb_wavSel";
            this.myrb_wavSel.Size = new Size(105, 32);
            this.myrb_wavSel.TabIndex = 10;
            this.myrb_wavSel.UserControlRadioButtonClicked += new myRadioButton.RadioButtonClickHandle(this.myrb_wavSel_UserControlRadioButtonClicked);
            // 
            // myrb_pictureSel
            // 
            this.myrb_pictureSel.Checked = false;
            this.myrb_pictureSel.Location = new Point(12, 94);
            this.myrb_pictureSel.Name = "myrb_pictureSel";
            this.myrb_pictureSel.Size = new Size(105, 32);
            this.myrb_pictureSel.TabIndex = 10;
            this.myrb_pictureSel.UserControlRadioButtonClicked += new myRadioButton.RadioButtonClickHandle(this.myrb_pictureSel_UserControlRadioButtonClicked);
            // 
            // myrb_deviceSel
            // 
            this.myrb_deviceSel.Checked = false;
            this.myrb_deviceSel.Location = new Point(352, 44);
            this.myrb_deviceSel.Name = "myrb_deviceSel";
            this.myrb_deviceSel.Size = new Size(136, 32);
            this.myrb_deviceSel.TabIndex = 10;
            this.myrb_deviceSel.UserControlRadioButtonClicked += new myRadioButton.RadioButtonClickHandle(this.myrb_deviceSel_UserControlRadioButtonClicked);
            // 
            // myrb_localSel
            // 
            this.myrb_localSel.Checked = false;
            this.myrb_localSel.Location = new Point(12, 41);
            this.myrb_localSel.Name = "myrb_localSel";
            this.myrb_localSel.Size = new Size(129, 32);
            this.myrb_localSel.TabIndex = 9;
            this.myrb_localSel.UserControlRadioButtonClicked += new myRadioButton.RadioButtonClickHandle(this.myrb_localSel_UserControlRadioButtonClicked);
            // 
            // myHead1
            // 
            this.myHead1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.myHead1.AutoSize = true;
            this.myHead1.Location = new Point(0, 0);
            this.myHead1.Name = "myHead1";
            this.myHead1.Size = new Size(500, 35);
            this.myHead1.TabIndex = 8;
            this.myHead1.titleName = "标题标        ";
            // 
            // myDividerTransverse1
            // 
            this.myDividerTransverse1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.myDividerTransverse1.Location = new Point(0, 86);
            this.myDividerTransverse1.Name = "myDividerTransverse1";
            this.myDividerTransverse1.Size = new Size(500, 2);
            this.myDividerTransverse1.TabIndex = 7;
            // 
            // FirmfileSelect
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(500, 550);
            this.Controls.Add(this.myds_firmPath);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.mycb_checkedAll);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.myrb_freeSel);
            this.Controls.Add(this.myrb_languageSel);
            this.Controls.Add(this.myrb_wavSel);
            this.Controls.Add(this.myrb_pictureSel);
            this.Controls.Add(this.myrb_deviceSel);
            this.Controls.Add(this.myrb_localSel);
            this.Controls.Add(this.myHead1);
            this.Controls.Add(this.myDividerTransverse1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FirmfileSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FirmfileSelect";
            this.Load += new EventHandler(this.FirmfileSelect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}
