/*
 * Provides a user control for editing a device's text resources, one language at a time. It
 * fetches a language file from the device over Telnet and TFTP, shows its key=value lines in a
 * checkable list, and writes the edited values back. Picking a language in the combo box either
 * fills the group tree (firmware type "1") or downloads the file at once. Clicking a tree node
 * downloads that group's file. Editing happens in a TextBox placed over the checked row. The
 * upload button merges checked edits into KeyD, rewrites the local copy and sends it back.
 * fielpath, KeyD and keyList carry the state from download to upload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZMM100UPTOOL.classes;
using ZMM100UPTOOL.UI.MyTool;

namespace ZMM100UPTOOL.UI
{
    public class ResourseUpText : UserControl
    {
        private GroupBox gb_langList;
        private ListView lsv_preparam;
        private ContextMenuStrip contextMenuStrip1;
        private GroupBox gb_langStype;
        private TreeView treeView1;
        private myComboBox mycb_languageStypeSel;
        private Button bt_TextUp;
        private ToolStripMenuItem 删除ToolStripMenuItem;
        private ToolStripMenuItem 替换ToolStripMenuItem;
        private IContainer components = null;

        /// <summary>
        /// Maps each key to its value from the last downloaded file. It is rebuilt on every
        /// download, takes checked edits before upload, and is written back out as key=value lines.
        /// </summary>
        Dictionary<string, string> KeyD = new Dictionary<string, string>();
        /// <summary>
        /// Holds the raw lines read from the file. Before writing, it is reused for the rebuilt
        /// key=value lines.
        /// </summary>
        List<string> keyList = new List<string>();
        /// <summary>
        /// Device-relative path of the last downloaded file, with forward slashes. The upload sends
        /// this same path back, and the local copy sits at this path under the TFTP root.
        /// </summary>
        string fielpath = "";
        /// <summary>
        /// Maps each tree node's Name (GroupNameSign) to its FilePath directory. It is filled only
        /// when the firmware type is "1".
        /// </summary>
        Dictionary<string, string> filePathD = new Dictionary<string, string>();
        /// <summary>
        /// Row whose inline editor is open; Txt_Blur writes the edited text back into this row.
        /// </summary>
        private int index = 0;

        public ResourseUpText()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the three visible columns: number, current text, new text. Items carry a fourth
        /// subitem holding the key, which has no column here and is read back from SubItems[3].
        /// </summary>
        void TextRefresh()
        {
            lsv_preparam.Columns.Add(Language.LoadStrByName("Number"), 50, HorizontalAlignment.Left);
            lsv_preparam.Columns.Add(Language.LoadStrByName("ReName"), 100, HorizontalAlignment.Left);
            lsv_preparam.Columns.Add(Language.LoadStrByName("ReName"), 400, HorizontalAlignment.Left);
            mycb_languageStypeSel.myText = Language.LoadStrByName("ReLangSel");
            gb_langList.Text = Language.LoadStrByName("ReList");
            gb_langStype.Text = Language.LoadStrByName("ReLangStype");
            bt_TextUp.Text = Language.LoadStrByName("Upgrade");
        }

        private void TextResourseUp_Load(object sender, EventArgs e)
        {

            TextRefresh();
            string strSql = "select * from LangType ";
            DataTable SourceData = DataAccess.dataTable(strSql);
            foreach(DataRow dr in SourceData.Rows )
            {
                // Language types B, A and H are left out of the combo box list.
                if(!dr["CountryType"].ToString().Equals("B") && !dr["CountryType"].ToString().Equals("A")&& !dr["CountryType"].ToString().Equals("H"))
                {
                    string str="CountryType_" + dr["CountryType"].ToString();
                    mycb_languageStypeSel.AddItem(Language.LoadStrByName(str), dr["CountryType"].ToString());
               } 
            }
        }

        /// <summary>
        /// Downloads the language file for the clicked group and lists it. Nothing happens unless
        /// the device is logged in.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (!Global.DeInfo.DeviceLoginStatus)
            {
                string str = Language.LoadStrByName("DevNoConnect");
                // Centres the tip roughly, using the character count as a pixel width. For
                // example, a 598-wide control and a 10-character message give x = 299 - 5 = 294.
                Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                return;
            }


            // 初始化表格
            lsv_preparam.Items.Clear();

            // Empties the local TFTP root first, so the file read afterwards is the one this
            // download delivers.
            Global.ClearDir(Global.DeInfo.TftpCFG[0].RootPath);

            // For a FilePath of a\b and sign S this gives a/b/LANGUAGE.S for the device. The local
            // copy is read from RootPath\a\b\LANGUAGE.S.
            fielpath = (filePathD[e.Node.Name] + "\\LANGUAGE." + mycb_languageStypeSel.myTextSign).Replace("\\", "/");
            //下载文件
            if (TelnetDownReplaceTextFile(fielpath).Equals("0"))
            {
                keyList.Clear();
                Encoding encoding = System.Text.Encoding.UTF8;
                // Signs S, B, A and H are read with the system default code page; every other sign
                // is read as UTF-8. The upload uses the same rule, so a file is written back in
                // the encoding it was read with.
                if (mycb_languageStypeSel.myTextSign.Equals("S") || mycb_languageStypeSel.myTextSign.Equals("B")  || 
                    mycb_languageStypeSel.myTextSign.Equals("A" )|| mycb_languageStypeSel.myTextSign.Equals("H") )
                {
                    encoding = System.Text.Encoding.Default;
                }
                else
                {
                    encoding = System.Text.Encoding.UTF8;
                }
                keyList = Language.ReadInfoFromFile(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fielpath.Replace("/", "\\"), encoding);
                if (keyList != null)
                {
                    KeyD.Clear();
                    foreach (string str in keyList)
                    {
                        // Splits only at the first '=', so values may contain '='. Lines with no
                        // '=' are skipped. A key that appears twice makes Dictionary.Add throw,
                        // and no handler here catches it.
                        string[] strkey = str.Split(new char[] { '=' }, 2);
                        if (strkey.Length < 2)
                        {
                            continue;
                        }
                        KeyD.Add(strkey[0], strkey[1]);
                        //表格中添加
                        lsv_preparam.Items.Add(new ListViewItem(new string[]{ (lsv_preparam.Items.Count + 1).ToString(), strkey[1],"", strkey[0] }));
                    }
                }


            }
            else
            {
                string str = Language.LoadStrByName("ReTextGetFailed");
                Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec2);
                return;
            }

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs after a language is picked. For B, A or H it first asks for confirmation; declining
        /// clears the tree, the map and the list.
        /// </summary>
        private void mycb_languageStypeSel_UserControlAfterSelectedClicked(object sender, EventArgs e)
        {
            //在这个事件里进行数据库的查询


            if (!string.IsNullOrEmpty(mycb_languageStypeSel.myText))
            {
                if (!string.IsNullOrEmpty(mycb_languageStypeSel.myTextSign))
                {
                    if(mycb_languageStypeSel.myTextSign.Equals("B") || mycb_languageStypeSel.myTextSign.Equals("A") ||
                        mycb_languageStypeSel.myTextSign.Equals("H"))
                    {
                        if (DialogResult.Yes != MessageBox.Show(this, Language.LoadStrByName("ReTexAttention"),
                            Language.LoadStrByName("Attention"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
                        {
                            filePathD.Clear();
                            treeView1.Nodes.Clear();
                            lsv_preparam.Items.Clear();
                            return ;
                        }
                    }
                    filePathD.Clear();

                    
                    // Firmware type "1" keeps its language files in per-group directories, so the
                    // user must pick a group from the tree. Other firmware has one LANGUAGE.<sign>
                    // file, downloaded here at once.
                    if (Global.DeInfo.DeviceFirmType.Equals("1"))
                    {
                        treeView1.Nodes.Clear();
                        string strSql = "select * from LangGroupType";
                        DataTable SourceData = DataAccess.dataTable(strSql);
                        treeView1.BeginUpdate();
                        foreach (DataRow dr in SourceData.Rows)
                        {
                            string str="LanList_" + dr["GroupNameSign"].ToString();
                            // The tree node's Name is set to GroupNameSign, which is what
                            // treeView1_NodeMouseClick uses to look up filePathD. A repeated
                            // GroupNameSign makes the Add throw.
                            treeView1.Nodes.Add(dr["GroupNameSign"].ToString(), Language.LoadStrByName(str));
                            filePathD.Add(dr["GroupNameSign"].ToString(), dr["FilePath"].ToString() );
                        }
                        // Adds an entry under the empty key, so a lookup for a node whose Name is
                        // empty still finds a path.
                        filePathD.Add("", "");
                        treeView1.EndUpdate();
         
                    }
                    else
                    {
                        fielpath = "LANGUAGE." + mycb_languageStypeSel.myTextSign;
           
                        //下载文件
                        if (TelnetDownReplaceTextFile(fielpath).Equals("0"))
                        {
                            keyList = Language.ReadInfoFromFile(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fielpath.Replace("/", "\\"),
                                mycb_languageStypeSel.myTextSign.Equals("S") || mycb_languageStypeSel.myTextSign.Equals("B") ||
                                mycb_languageStypeSel.myTextSign.Equals("A") || mycb_languageStypeSel.myTextSign.Equals("H") ? Encoding.Default : Encoding.UTF8);
                            if (keyList != null)
                            {
                                KeyD.Clear();
                                lsv_preparam.Items.Clear();
                                foreach (string str in keyList)
                                {
                                    string[] strkey = str.Split(new char[] { '=' }, 2);
                                    if (strkey.Length < 2)
                                    {
                                        continue;
                                    }
                                    KeyD.Add(strkey[0], strkey[1]);
                                    //表格中添加
                                    lsv_preparam.Items.Add(new ListViewItem(new string[] { (lsv_preparam.Items.Count + 1).ToString(), strkey[1], "", strkey[0] }));
                                }
                            }
                        }
                        else
                        {
                            string str = Language.LoadStrByName("ReTextGetFailed");
                            Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec2);
                            return;
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Makes the device pull fileLocal from the PC's TFTP server (tftp -g) and store it as
        /// filePath under /mnt/mtdblock. It returns "-1" when not logged in; otherwise it returns
        /// TelnetSendCmdEx's result, which callers treat as success only when it is "0".
        /// </summary>
        string TelnetUPReplaceTextFile(string fileLocal, string filePath)
        {
            
            if (!Global.DeInfo.DeviceLoginStatus)
            {
                string str = Language.LoadStrByName("DevNoConnect");
                Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                return "-1";
            }
            // Each row pairs a command with its expected prompt, a failure marker, an error
            // message, a number and a progress caption, all passed together to TelnetSendCmdEx.
            // The cd must run first, so the tftp paths are relative to /mnt/mtdblock.
            string[][] sendcmdArray =
            {
                new string[] {"cd /mnt/mtdblock", "#","can't",Language.LoadStrByName("CommandFailed"), "3",""},
                new string[]{ "tftp -g " + Global.DeInfo.TftpCFG[0].EndPoint.Address + ":" + Global.DeInfo.TftpCFG[0].EndPoint.Port + " -r " + fileLocal + " -l " + filePath , "#","timeout",Language.LoadStrByName("TFTPFileFailed"), "10",Language.LoadStrByName("FileUpload") },
            };

            return Global.DeInfo.TelNet.TelnetSendCmdEx(sendcmdArray);
        }

        /// <summary>
        /// Makes the device push filePath from /mnt/mtdblock to the PC's TFTP server (tftp -p). The
        /// caller then reads it under the TFTP root at the same relative path. An output containing
        /// "No such" is the failure marker for a missing file.
        /// </summary>
        string TelnetDownReplaceTextFile(string filePath)
        {

            
            if (!Global.DeInfo.DeviceLoginStatus)
            {
                string str = Language.LoadStrByName("DevNoConnect");
                Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                return "-1";
            }
            string[][] sendcmdArray =
            {
                new string[] {"cd /mnt/mtdblock", "#","can't",Language.LoadStrByName("CommandFailed"), "3",""},
                new string[] { "tftp -p " + Global.DeInfo.TftpCFG[0].EndPoint.Address + ":" + Global.DeInfo.TftpCFG[0].EndPoint.Port + " -l " + filePath, "#", "No such", Language.LoadStrByName("TFTPFileFailed"), "10", Language.LoadStrByName("FIleReceive") },
            };
            return Global.DeInfo.TelNet.TelnetSendCmdEx(sendcmdArray);
        }

        private void bt_TextUp_Click(object sender, EventArgs e)
        {
            try
            {



            if (!Global.DeInfo.DeviceLoginStatus)
            {
                string str = Language.LoadStrByName("DevNoConnect");
                Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                return;
            }




            // Logs in to Telnet again before the upload, even when the login flag is already set.
            if (!Global.TelnetLogin())
            {
                string str = Language.LoadStrByName("DevNoConnect");
                Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                return;
            };



                if (lsv_preparam.CheckedItems.Count > 0)
                {
                    WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("DataProcessing"), Language.LoadStrByName("UpdataIng"));
                    for (int i = 0; i < lsv_preparam.CheckedItems.Count; i++)
                    {
                        // Copies each checked row's new text (subitem 2) into KeyD under its key
                        // (subitem 3). Keys not found in KeyD are ignored, and unchecked rows keep
                        // their downloaded value.
                        if (lsv_preparam.CheckedItems[i].Checked)
                        {

                            if (KeyD.ContainsKey(lsv_preparam.CheckedItems[i].SubItems[3].Text))
                            {
                                KeyD[lsv_preparam.CheckedItems[i].SubItems[3].Text] = lsv_preparam.CheckedItems[i].SubItems[2].Text;
                            }
                        }
                    }

                    // Rebuilds the whole file from KeyD, so unchanged keys are written back too
                    // and lines with no '=' are dropped.
                    keyList.Clear();
                    foreach (KeyValuePair<string, string> kv in this.KeyD)
                    {
                        keyList.Add(kv.Key + "=" + kv.Value);
                    }
                    Encoding encoding = System.Text.Encoding.UTF8;
                    if (mycb_languageStypeSel.myTextSign.Equals("S") || mycb_languageStypeSel.myTextSign.Equals("B") ||
                        mycb_languageStypeSel.myTextSign.Equals("A") || mycb_languageStypeSel.myTextSign.Equals("H"))
                    {
                        encoding = System.Text.Encoding.Default;
                    }
                    else
                    {
                        encoding = System.Text.Encoding.UTF8;
                    }

                    //修改文件
                    Language.WriteInfoTofile(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fielpath.Replace("/", "\\"), encoding, keyList);

                    //上传文件
                if (TelnetUPReplaceTextFile(fielpath, fielpath).Equals("0")  )
                {
                    System.Threading.Thread.Sleep(Global.SleepSeconds);
                    // The final argument 1 is passed on the normal path; the catch block below
                    // passes 2.
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataProcessing"), Language.LoadStrByName("UpComplete"), 1);
                    return;
                }
                else
                {
                    System.Threading.Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataProcessing"), Language.LoadStrByName("UpFailed"), 1);
                    return;
                }
            }
            else
            {
                string str = Language.LoadStrByName("NoSelect");
                Global.ToolTipMessage.Show(str, this, this.Width / 2 - str.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                return;
            }
            }
            catch (Exception ex)
            {
                classes.SaveLog.WriteLog2File(Program.GetLogPath(), "bt_TextUp_Click()>>>" + ex.ToString());
                System.Threading.Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX("", "", 2);
            }
        }


        /// <summary>
        /// Runs when the inline editor loses focus. It copies the text into the row at index. If
        /// the text is blank, it unchecks the row, which makes lsv_preparam_ItemChecked clear
        /// subitem 2, so the row is left out of the upload. The TextBox is then removed,
        /// unsubscribed and disposed.
        /// </summary>
        private void Txt_Blur(object sender, EventArgs e)
        {
            TextBox txtTextBox = (TextBox)sender;

            ListViewItem liItem = lsv_preparam.Items[index];
            if (liItem.SubItems[2].Text != txtTextBox.Text)
            {
                liItem.SubItems[2].Text = txtTextBox.Text;
                liItem.Selected = false;
            }
            if (string.IsNullOrEmpty(txtTextBox.Text.Trim()))
            {
                liItem.Checked = false;
            }
            txtTextBox.Parent.Controls.Remove(txtTextBox); //removes the TextBox by using the Parent Control
            txtTextBox.LostFocus -= Txt_Blur;
            txtTextBox.Dispose();
        }

        /// <summary>
        /// Keeps selection in step with the check box. Checking a row opens a borderless TextBox
        /// over its new-text cell, sized to column 2. Unchecking clears that cell.
        /// </summary>
        private void lsv_preparam_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            e.Item.Selected = e.Item.Checked;
            if (e.Item.Checked)
            {
                 index = e.Item.Index;
                e.Item.Selected = true;
                ListViewItem liItem = e.Item;
               
       
                TextBox txtTitle = new TextBox();
                txtTitle.LostFocus += new EventHandler(Txt_Blur); //When the control loose the focus

                //Sets the location of the clicked subitem 
                txtTitle.Location = new Point(liItem.SubItems[2].Bounds.Left + 2, liItem.SubItems[2].Bounds.Top); //Position of the inline editing text box
                txtTitle.Width = lsv_preparam.Columns[2].Width;
                txtTitle.BorderStyle = BorderStyle.None;
                lsv_preparam.Controls.Add(txtTitle);
                txtTitle.Focus();
                txtTitle.Text = liItem.SubItems[2].Text;
            }
            else
            {
                e.Item.SubItems[2].Text = "";
            }
        }

        /// <summary>
        /// Clicking a row that is already checked reopens the editor with its text selected.
        /// Unchecked rows must be checked first.
        /// </summary>
        private void lsv_preparam_Click(object sender, EventArgs e)
        {
            if (lsv_preparam.SelectedItems.Count>0)
            {
                if (lsv_preparam.SelectedItems[0].Checked)
                {
                    index = lsv_preparam.SelectedItems[0].Index;
                       
                    TextBox txtTitle = new TextBox();
                    txtTitle.LostFocus += new EventHandler(Txt_Blur); //When the control loose the focus

                    //Sets the location of the clicked subitem 
                    txtTitle.Location = new Point(lsv_preparam.SelectedItems[0].SubItems[2].Bounds.Left + 2,
                        lsv_preparam.SelectedItems[0].SubItems[2].Bounds.Top); //Position of the inline editing text box
                    txtTitle.Width = lsv_preparam.Columns[2].Width;
                    txtTitle.BorderStyle = BorderStyle.None;
                    lsv_preparam.Controls.Add(txtTitle);
                    txtTitle.Focus();
                    txtTitle.Text = lsv_preparam.SelectedItems[0].SubItems[2].Text;
                    txtTitle.SelectAll();
                }
            }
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
        /// Lays out the control and wires its handlers: Load, the combo's after-select event, tree
        /// node clicks, list check and click, and the upload button. CheckBoxes on the list is what
        /// the check-to-edit flow depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gb_langList = new System.Windows.Forms.GroupBox();
            this.lsv_preparam = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.替换ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gb_langStype = new System.Windows.Forms.GroupBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.bt_TextUp = new System.Windows.Forms.Button();
            this.mycb_languageStypeSel = new ZMM100UPTOOL.UI.MyTool.myComboBox();
            this.gb_langList.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.gb_langStype.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_langList
            // 
            this.gb_langList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_langList.Controls.Add(this.lsv_preparam);
            this.gb_langList.Location = new System.Drawing.Point(233, 3);
            this.gb_langList.Name = "gb_langList";
            this.gb_langList.Size = new System.Drawing.Size(362, 374);
            this.gb_langList.TabIndex = 5;
            this.gb_langList.TabStop = false;
            this.gb_langList.Text = "界面语言列表";
            // 
            // lsv_preparam
            // 
            this.lsv_preparam.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lsv_preparam.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsv_preparam.CheckBoxes = true;
            this.lsv_preparam.FullRowSelect = true;
            this.lsv_preparam.GridLines = true;
            this.lsv_preparam.LabelEdit = true;
            this.lsv_preparam.Location = new System.Drawing.Point(6, 20);
            this.lsv_preparam.Name = "lsv_preparam";
            this.lsv_preparam.Size = new System.Drawing.Size(350, 348);
            this.lsv_preparam.TabIndex = 32;
            this.lsv_preparam.UseCompatibleStateImageBehavior = false;
            this.lsv_preparam.View = System.Windows.Forms.View.Details;
            this.lsv_preparam.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lsv_preparam_ItemChecked);
            this.lsv_preparam.Click += new System.EventHandler(this.lsv_preparam_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除ToolStripMenuItem,
            this.替换ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 48);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            // 
            // 替换ToolStripMenuItem
            // 
            this.替换ToolStripMenuItem.Name = "替换ToolStripMenuItem";
            this.替换ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.替换ToolStripMenuItem.Text = "替换";
            // 
            // gb_langStype
            // 
            this.gb_langStype.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gb_langStype.Controls.Add(this.mycb_languageStypeSel);
            this.gb_langStype.Controls.Add(this.treeView1);
            this.gb_langStype.Location = new System.Drawing.Point(3, 3);
            this.gb_langStype.Name = "gb_langStype";
            this.gb_langStype.Size = new System.Drawing.Size(224, 411);
            this.gb_langStype.TabIndex = 6;
            this.gb_langStype.TabStop = false;
            this.gb_langStype.Text = "语言分类";
            this.gb_langStype.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.ItemHeight = 15;
            this.treeView1.Location = new System.Drawing.Point(6, 50);
            this.treeView1.Margin = new System.Windows.Forms.Padding(10);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(212, 355);
            this.treeView1.TabIndex = 0;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // bt_TextUp
            // 
            this.bt_TextUp.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bt_TextUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_TextUp.FlatAppearance.BorderSize = 0;
            this.bt_TextUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_TextUp.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_TextUp.ForeColor = System.Drawing.Color.White;
            this.bt_TextUp.Location = new System.Drawing.Point(361, 383);
            this.bt_TextUp.Name = "bt_TextUp";
            this.bt_TextUp.Size = new System.Drawing.Size(104, 30);
            this.bt_TextUp.TabIndex = 10;
            this.bt_TextUp.Text = "升级";
            this.bt_TextUp.UseVisualStyleBackColor = false;
            this.bt_TextUp.Click += new System.EventHandler(this.bt_TextUp_Click);
            // 
            // mycb_languageStypeSel
            // 
            this.mycb_languageStypeSel.Location = new System.Drawing.Point(6, 16);
            this.mycb_languageStypeSel.mySelectIndex = 0;
            this.mycb_languageStypeSel.myText = "语种选择";
            this.mycb_languageStypeSel.Name = "mycb_languageStypeSel";
            this.mycb_languageStypeSel.Size = new System.Drawing.Size(212, 29);
            this.mycb_languageStypeSel.TabIndex = 1;
            this.mycb_languageStypeSel.UserControlAfterSelectedClicked += new ZMM100UPTOOL.UI.MyTool.myComboBox.myComboBoxAfterSelectedHandle(this.mycb_languageStypeSel_UserControlAfterSelectedClicked);
            // 
            // ResourseUpText
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.bt_TextUp);
            this.Controls.Add(this.gb_langStype);
            this.Controls.Add(this.gb_langList);
            this.Name = "ResourseUpText";
            this.Size = new System.Drawing.Size(598, 417);
            this.Load += new System.EventHandler(this.TextResourseUp_Load);
            this.gb_langList.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.gb_langStype.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
