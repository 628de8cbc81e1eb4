/*
 * Main window of the tool: a borderless form with buttons down the left, a device info line, a
 * firmware file list, and a page area that shows one page at a time. Connect opens the login
 * dialog. After a successful login it fetches the device directory listing into the TFTP root and
 * parses it into the shared firmware path data. The other buttons swap pages or open dialogs. Size
 * and position are copied into Global on load, move and resize, so wait windows can be placed over
 * this form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZMM100UPTOOL.classes;
using ZMM100UPTOOL.classes.Entity;
namespace ZMM100UPTOOL.UI
{
    /**
     *
     * 主窗口
     */
    public class MainForm : Form
    {

        #region 初始化窗口
        public MainForm()
        {
            InitializeComponent();
            // Adds the Win32 drop-shadow class style, since the form has no border of its own.
            Global.SetClassLong(Handle, Global.GCL_STYLE, Global.GetClassLong(Handle, Global.GCL_STYLE) | Global.CS_DROPSHADOW);
        }
        /**
         * 窗口大小调整 调整过程圆角
         */
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Reapplies the rounded-corner region after every size change so it matches the new
            // size.
            Global.SetFormRoundRectRgn(this, 6);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Text = Language.LoadStrByName("MainTitle");
            myHead1.titleName = this.Text;
            bt_connect.Text = Language.LoadStrByName("Con");
            bt_dataBak.Text = Language.LoadStrByName("DataBackup");
            bt_dataRestore.Text = Language.LoadStrByName("DataRestore");
            bt_function.Text = Language.LoadStrByName("FunctionCFG");
            bt_picture.Text = Language.LoadStrByName("FirmDataPicture");
            bt_voice.Text = Language.LoadStrByName("FirmDataVoice");
            bt_text.Text = Language.LoadStrByName("FirmDataLanguage");
            bt_paramCfg.Text = Language.LoadStrByName("ParamCFG");
            bt_firmfileSelect.Text = Language.LoadStrByName("FileSelTitle");
            ShowDeviceInfo();
            // Seeds the shared size and location in case the form is never moved or resized.
            MainForm_SizeOrLocationChanged(sender, e);
        }

        /**
         * 等待窗口按主窗口的位置和大小显示
         */
        private void MainForm_SizeOrLocationChanged(object sender, EventArgs e)
        {
            Global.MainFormSize = this.Size;
            Global.MainFormLocation = this.Location;
        }

        private void ShowDeviceInfo()
        {
            lbl_deviceName.Text = Language.LoadStrByName("DeviceName") + " " + Global.DeInfo.DeviceName;
            lbl_deviceFirmVer.Text = Language.LoadStrByName("DeviceFirmVer") + " " + Global.DeInfo.DeviceFirmVer;
            lbl_deviceNumber.Text = Language.LoadStrByName("DeviceNumber") + " " + Global.DeInfo.DeviceNumber;
            lbl_deviceMAC.Text = Language.LoadStrByName("DeviceMAC") + " " + Global.DeInfo.DeviceMAC;
        }

        /**
         * 页面区显示新页面，释放旧页面
         */
        private void ShowPage(Control page)
        {
            // Disposing a child removes it from the collection, so index 0 moves on to the next
            // child until the panel is empty.
            while (pl_page.Controls.Count > 0)
            {
                pl_page.Controls[0].Dispose();
            }
            pl_page.Controls.Add(page);
        }
        #endregion

        #region 事件函数
        /**
         * 连接设备，登录后读取设备目录
         */
        private void bt_connect_Click(object sender, EventArgs e)
        {
            using (Login login = new Login()) login.ShowDialog(this);
            // The method continues only if the login dialog left DeviceLoginStatus true.
            if (!Global.DeInfo.DeviceLoginStatus)
            {
                return;
            }
            ShowDeviceInfo();
            // The flag stays true if loading fails, since only the success branch resets it.
            Global.devConRefresh = true;
            WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("DataLoading"), Language.LoadStrByName("LoadingDirectory"));
            // The TFTP root is emptied first so the listing parsed below is the one fetched now.
            Global.ClearDir(Global.DeInfo.TftpCFG[0].RootPath);
            string NandFilesName = "mtdblockDir.txt";//nand文件名
            // The helper reports success with the string "0". The listing file is then read from
            // the TFTP root under NandFilesName.
            if (LinuxCMD.TelnetGetDevDirectory(NandFilesName).Equals("0"))
            {
                WaitFormService.SetWaitFormCaption(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("DirctPars"));
                FileParsing.DirParsEX(Global.DeInfo.TftpCFG[0].RootPath + "\\" + NandFilesName, ref Global.DevFirmPath);
                Global.devConRefresh = false;
                WaitFormService.SetWaitFormCaptionEX("", "", 2);
            }
            else
            {
                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("LoadingDirectoryFailed"), 1);
            }
        }

        private void bt_dataBak_Click(object sender, EventArgs e)
        {
            ShowPage(new DataBak());
        }

        private void bt_dataRestore_Click(object sender, EventArgs e)
        {
            ShowPage(new DataRestore());
        }

        /**
         * 功能配置：每个功能分组一个测试模式的列表
         */
        private void bt_function_Click(object sender, EventArgs e)
        {
            Panel pl_function = new Panel();
            pl_function.AutoScroll = true;
            pl_function.Dock = DockStyle.Fill;
            pl_function.Name = "pl_function";
            // The panel is placed in the page area first, then filled with one list per group.
            ShowPage(pl_function);
            int y = 0;
            foreach (DataRow group in DataAccess.dataTable("select * from FunGroup").Rows)
            {
                // Display names come from the language file, falling back to the database name
                // when no entry exists.
                string groupName = Global.LanguageFiles.ReadString("FUNGROUPLIST", group["FunGroupName"].ToString(), group["FunGroupName"].ToString());
                List<FunCFGEntity> funList = new List<FunCFGEntity>();
                foreach (DataRow row in DataAccess.dataTable("select * from FunctionCFG where FunGroup='" + group["FunGroupSign"] + "'").Rows)
                {
                    FunCFGEntity fun = new FunCFGEntity();
                    fun.FunSign = row["FunSign"].ToString();
                    fun.FunName = Global.LanguageFiles.ReadString("FUNLIST", fun.FunSign, row["FunName"].ToString());
                    fun.FunGroup = groupName;
                    string paramOn = "";
                    string paramOff = "";
                    Henry.HenryDecOut(row["FunParamOn"].ToString(), ref paramOn);
                    Henry.HenryDecOut(row["FunParamOff"].ToString(), ref paramOff);
                    fun.FunParamOn = paramOn;
                    fun.FunParamOff = paramOff;
                    fun.FunConflict = row["FunConflict"].ToString();
                    funList.Add(fun);
                }
                // Groups are stacked by hand: y accumulates heights, so with lists 120 and 80
                // pixels high, the second starts at 120 and the third at 200.
                FunctionOnOffList groupList = new FunctionOnOffList(groupName, funList, "0");
                groupList.Dock = DockStyle.None;
                groupList.Location = new Point(0, y);
                // The width leaves room for the vertical scroll bar so lists are not covered once
                // the content overflows.
                groupList.Width = pl_function.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
                // The height is cut to the bottom of the list's panel2, so each list takes only
                // the space its content uses.
                groupList.Height = groupList.Controls["panel2"].Bottom;
                y += groupList.Height;
                pl_function.Controls.Add(groupList);
            }
        }

        private void bt_picture_Click(object sender, EventArgs e)
        {
            ShowPage(new ResourceUpPicture());
        }

        private void bt_voice_Click(object sender, EventArgs e)
        {
            ShowPage(new ResourceUpVoice());
        }

        private void bt_text_Click(object sender, EventArgs e)
        {
            ShowPage(new ResourseUpText());
        }

        private void bt_paramCfg_Click(object sender, EventArgs e)
        {
            new ParamCFG().ShowDialog(this);
        }

        /**
         * 固件文件选择：选中的文件交回本窗口
         */
        private void bt_firmfileSelect_Click(object sender, EventArgs e)
        {
            FirmfileSelect firmfileSelect = new FirmfileSelect();
            firmfileSelect.ShowDialog(this);
            // The list is replaced only when the dialog returns at least one file. Otherwise the
            // previous list stays.
            if (firmfileSelect.selectedFiles.Count > 0)
            {
                lb_firmFiles.Items.Clear();
                lb_firmFiles.Items.AddRange(firmfileSelect.selectedFiles.ToArray());
            }
            firmfileSelect.Dispose();
        }
        #endregion

        #region 控件
        private Button bt_connect;
        private Button bt_dataBak;
        private Button bt_dataRestore;
        private Button bt_function;
        private Button bt_picture;
        private Button bt_voice;
        private Button bt_text;
        private Button bt_paramCfg;
        private Button bt_firmfileSelect;
        private Label lbl_deviceName;
        private Label lbl_deviceFirmVer;
        private Label lbl_deviceNumber;
        private Label lbl_deviceMAC;
        private ListBox lb_firmFiles;
        private Panel pl_page;
        private myHead myHead1;
        #endregion

        #region 其他
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Fixed positions for an 808x497 client area, with buttons 37 pixels apart down the left
        /// side. Move and Resize both route to MainForm_SizeOrLocationChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_connect = new System.Windows.Forms.Button();
            this.bt_dataBak = new System.Windows.Forms.Button();
            this.bt_dataRestore = new System.Windows.Forms.Button();
            this.bt_function = new System.Windows.Forms.Button();
            this.bt_picture = new System.Windows.Forms.Button();
            this.bt_voice = new System.Windows.Forms.Button();
            this.bt_text = new System.Windows.Forms.Button();
            this.bt_paramCfg = new System.Windows.Forms.Button();
            this.bt_firmfileSelect = new System.Windows.Forms.Button();
            this.lbl_deviceName = new System.Windows.Forms.Label();
            this.lbl_deviceFirmVer = new System.Windows.Forms.Label();
            this.lbl_deviceNumber = new System.Windows.Forms.Label();
            this.lbl_deviceMAC = new System.Windows.Forms.Label();
            this.lb_firmFiles = new System.Windows.Forms.ListBox();
            this.pl_page = new System.Windows.Forms.Panel();
            this.myHead1 = new ZMM100UPTOOL.UI.myHead();
            this.SuspendLayout();
            //
            // bt_connect
            //
            this.bt_connect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_connect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_connect.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_connect.ForeColor = System.Drawing.Color.White;
            this.bt_connect.Location = new System.Drawing.Point(10, 70);
            this.bt_connect.Name = "bt_connect";
            this.bt_connect.Size = new System.Drawing.Size(180, 31);
            this.bt_connect.TabIndex = 0;
            this.bt_connect.Text = "Connect";
            this.bt_connect.UseVisualStyleBackColor = false;
            this.bt_connect.Click += new System.EventHandler(this.bt_connect_Click);
            //
            // bt_dataBak
            //
            this.bt_dataBak.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_dataBak.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_dataBak.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_dataBak.ForeColor = System.Drawing.Color.White;
            this.bt_dataBak.Location = new System.Drawing.Point(10, 107);
            this.bt_dataBak.Name = "bt_dataBak";
            this.bt_dataBak.Size = new System.Drawing.Size(180, 31);
            this.bt_dataBak.TabIndex = 1;
            this.bt_dataBak.Text = "Data backup";
            this.bt_dataBak.UseVisualStyleBackColor = false;
            this.bt_dataBak.Click += new System.EventHandler(this.bt_dataBak_Click);
            //
            // bt_dataRestore
            //
            this.bt_dataRestore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_dataRestore.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_dataRestore.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_dataRestore.ForeColor = System.Drawing.Color.White;
            this.bt_dataRestore.Location = new System.Drawing.Point(10, 144);
            this.bt_dataRestore.Name = "bt_dataRestore";
            this.bt_dataRestore.Size = new System.Drawing.Size(180, 31);
            this.bt_dataRestore.TabIndex = 2;
            this.bt_dataRestore.Text = "Data restore";
            this.bt_dataRestore.UseVisualStyleBackColor = false;
            this.bt_dataRestore.Click += new System.EventHandler(this.bt_dataRestore_Click);
            //
            // bt_function
            //
            this.bt_function.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_function.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_function.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_function.ForeColor = System.Drawing.Color.White;
            this.bt_function.Location = new System.Drawing.Point(10, 181);
            this.bt_function.Name = "bt_function";
            this.bt_function.Size = new System.Drawing.Size(180, 31);
            this.bt_function.TabIndex = 3;
            this.bt_function.Text = "Function configuration";
            this.bt_function.UseVisualStyleBackColor = false;
            this.bt_function.Click += new System.EventHandler(this.bt_function_Click);
            //
            // bt_picture
            //
            this.bt_picture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_picture.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_picture.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_picture.ForeColor = System.Drawing.Color.White;
            this.bt_picture.Location = new System.Drawing.Point(10, 218);
            this.bt_picture.Name = "bt_picture";
            this.bt_picture.Size = new System.Drawing.Size(180, 31);
            this.bt_picture.TabIndex = 4;
            this.bt_picture.Text = "Pictures";
            this.bt_picture.UseVisualStyleBackColor = false;
            this.bt_picture.Click += new System.EventHandler(this.bt_picture_Click);
            //
            // bt_voice
            //
            this.bt_voice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_voice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_voice.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_voice.ForeColor = System.Drawing.Color.White;
            this.bt_voice.Location = new System.Drawing.Point(10, 255);
            this.bt_voice.Name = "bt_voice";
            this.bt_voice.Size = new System.Drawing.Size(180, 31);
            this.bt_voice.TabIndex = 5;
            this.bt_voice.Text = "Voices";
            this.bt_voice.UseVisualStyleBackColor = false;
            this.bt_voice.Click += new System.EventHandler(this.bt_voice_Click);
            //
            // bt_text
            //
            this.bt_text.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_text.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_text.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_text.ForeColor = System.Drawing.Color.White;
            this.bt_text.Location = new System.Drawing.Point(10, 292);
            this.bt_text.Name = "bt_text";
            this.bt_text.Size = new System.Drawing.Size(180, 31);
            this.bt_text.TabIndex = 6;
            this.bt_text.Text = "Texts";
            this.bt_text.UseVisualStyleBackColor = false;
            this.bt_text.Click += new System.EventHandler(this.bt_text_Click);
            //
            // bt_paramCfg
            //
            this.bt_paramCfg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_paramCfg.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_paramCfg.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_paramCfg.ForeColor = System.Drawing.Color.White;
            this.bt_paramCfg.Location = new System.Drawing.Point(10, 329);
            this.bt_paramCfg.Name = "bt_paramCfg";
            this.bt_paramCfg.Size = new System.Drawing.Size(180, 31);
            this.bt_paramCfg.TabIndex = 7;
            this.bt_paramCfg.Text = "Function table";
            this.bt_paramCfg.UseVisualStyleBackColor = false;
            this.bt_paramCfg.Click += new System.EventHandler(this.bt_paramCfg_Click);
            //
            // bt_firmfileSelect
            //
            this.bt_firmfileSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_firmfileSelect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_firmfileSelect.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_firmfileSelect.ForeColor = System.Drawing.Color.White;
            this.bt_firmfileSelect.Location = new System.Drawing.Point(10, 366);
            this.bt_firmfileSelect.Name = "bt_firmfileSelect";
            this.bt_firmfileSelect.Size = new System.Drawing.Size(180, 31);
            this.bt_firmfileSelect.TabIndex = 8;
            this.bt_firmfileSelect.Text = "Firmware files";
            this.bt_firmfileSelect.UseVisualStyleBackColor = false;
            this.bt_firmfileSelect.Click += new System.EventHandler(this.bt_firmfileSelect_Click);
            //
            // lbl_deviceName
            //
            this.lbl_deviceName.AutoEllipsis = true;
            this.lbl_deviceName.Location = new System.Drawing.Point(10, 45);
            this.lbl_deviceName.Name = "lbl_deviceName";
            this.lbl_deviceName.Size = new System.Drawing.Size(190, 18);
            this.lbl_deviceName.TabIndex = 9;
            this.lbl_deviceName.Text = "Device name:";
            //
            // lbl_deviceFirmVer
            //
            this.lbl_deviceFirmVer.AutoEllipsis = true;
            this.lbl_deviceFirmVer.Location = new System.Drawing.Point(200, 45);
            this.lbl_deviceFirmVer.Name = "lbl_deviceFirmVer";
            this.lbl_deviceFirmVer.Size = new System.Drawing.Size(250, 18);
            this.lbl_deviceFirmVer.TabIndex = 10;
            this.lbl_deviceFirmVer.Text = "Firmware version:";
            //
            // lbl_deviceNumber
            //
            this.lbl_deviceNumber.AutoEllipsis = true;
            this.lbl_deviceNumber.Location = new System.Drawing.Point(450, 45);
            this.lbl_deviceNumber.Name = "lbl_deviceNumber";
            this.lbl_deviceNumber.Size = new System.Drawing.Size(185, 18);
            this.lbl_deviceNumber.TabIndex = 11;
            this.lbl_deviceNumber.Text = "Serial number:";
            //
            // lbl_deviceMAC
            //
            this.lbl_deviceMAC.AutoEllipsis = true;
            this.lbl_deviceMAC.Location = new System.Drawing.Point(635, 45);
            this.lbl_deviceMAC.Name = "lbl_deviceMAC";
            this.lbl_deviceMAC.Size = new System.Drawing.Size(170, 18);
            this.lbl_deviceMAC.TabIndex = 12;
            this.lbl_deviceMAC.Text = "MAC:";
            //
            // lb_firmFiles
            //
            this.lb_firmFiles.HorizontalScrollbar = true;
            this.lb_firmFiles.Location = new System.Drawing.Point(10, 406);
            this.lb_firmFiles.Name = "lb_firmFiles";
            this.lb_firmFiles.Size = new System.Drawing.Size(180, 81);
            this.lb_firmFiles.TabIndex = 13;
            //
            // pl_page
            //
            this.pl_page.Location = new System.Drawing.Point(200, 70);
            this.pl_page.Name = "pl_page";
            this.pl_page.Size = new System.Drawing.Size(598, 417);
            this.pl_page.TabIndex = 14;
            //
            // myHead1
            //
            this.myHead1.AutoSize = true;
            this.myHead1.Location = new System.Drawing.Point(0, 0);
            this.myHead1.Name = "myHead1";
            this.myHead1.Size = new System.Drawing.Size(808, 35);
            this.myHead1.TabIndex = 15;
            this.myHead1.titleName = "ZMM100UPTOOL";
            //
            // MainForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(808, 497);
            this.Controls.Add(this.bt_connect);
            this.Controls.Add(this.bt_dataBak);
            this.Controls.Add(this.bt_dataRestore);
            this.Controls.Add(this.bt_function);
            this.Controls.Add(this.bt_picture);
            this.Controls.Add(this.bt_voice);
            this.Controls.Add(this.bt_text);
            this.Controls.Add(this.bt_paramCfg);
            this.Controls.Add(this.bt_firmfileSelect);
            this.Controls.Add(this.lbl_deviceName);
            this.Controls.Add(this.lbl_deviceFirmVer);
            this.Controls.Add(this.lbl_deviceNumber);
            this.Controls.Add(this.lbl_deviceMAC);
            this.Controls.Add(this.lb_firmFiles);
            this.Controls.Add(this.pl_page);
            this.Controls.Add(this.myHead1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZMM100UPTOOL";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Move += new System.EventHandler(this.MainForm_SizeOrLocationChanged);
            this.Resize += new System.EventHandler(this.MainForm_SizeOrLocationChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }

}
