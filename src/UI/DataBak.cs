/*
 * Backs up data from a connected device into a local folder through a WinForms user control with
 * two sections. The upper section turns the ticked categories into static flags, then bakUserData
 * runs each chosen category in a fixed order and passes every result to UpdateBakForm, which moves
 * or tar-gzips the files that arrived in the TFTP root into the save folder. The lower section
 * picks one resource set by combo index, builds a device path list with a DeviceAll helper,
 * transfers it into the TFTP root and archives the resulting mnt folder.
 * Global.DeInfo.DeviceFirmType "1" switches device paths and file names throughout, and
 * WaitFormService shows progress and outcome.
 */
namespace ZMM100UPTOOL.UI
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Resources;
	using System.Threading;
	using System.Timers;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;

	using ZMM100UPTOOL.UI.MyTool;
	using ICSharpCode.SharpZipLib.Zip;
	using ICSharpCode.SharpZipLib.Tar;
	using ICSharpCode.SharpZipLib.GZip;
	using ZMM100UPTOOL.classes;
    using ZMM100UPTOOL;
	

	

	
	
	/// <summary>
	/// Uses Global.DeInfo.TftpCFG[0].RootPath as a staging folder; both backup buttons empty it
	/// with Global.ClearDir before they start, so files placed there before a run do not survive
	/// it.
	/// </summary>
	public class DataBak : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Matches UpdateBakForm's signature so bakUserData can route each category result through
		/// Control.Invoke. The four strings are the result code, the device-side file or folder
		/// name, "0" for a category step or "2" for the closing call, and the file name the device
		/// reported.
		/// </summary>
		public delegate void MyInvokeBak(string strResult,string fileName,string bakOrRestore,string reFileName);
		
		
		/// <summary>
		/// Row backgrounds for the four categories; DataBak_Load moves each row's label into its
		/// box, and pictureBox1_Paint then draws the label text onto the box.
		/// </summary>
		private PictureBox pb_userData;
		private PictureBox pb_cfgData;
		private PictureBox pb_userPhotoData;
		private PictureBox pb_attphotoData;
		/// <summary>
		/// The four category boxes are read by bt_dataBak_Click to set the static flags and to work
		/// out which output files might clash.
		/// </summary>
		private myCheckBox mycb_userData;
		private myCheckBox mycb_cfgData;
		private myCheckBox mycb_userPhotoData;
		private myCheckBox mycb_attphotoData;
		private Label lbl_userData;
		private Label lbl_cfgData;
		private Label lbl_userPhotoData;
		private Label lbl_attphotoData;
		/// <summary>
		/// Ticking or clearing it sets the category boxes through
		/// mycb_selectAll_UserControlCheckBoxClicked.
		/// </summary>
		private myCheckBox mycb_selectAll;
		private Label lbl_selectAll;
		/// <summary>
		/// Category flags read by bakUserData. They are static, so every DataBak instance shares
		/// them, and each bt_dataBak_Click resets them and sets them again from the check boxes
		/// before a run starts.
		/// </summary>
		private static bool bakUserDataS = false;
		private static bool bakUserPhtoS = false;
		private static bool bakAttendancePhtoS = false;
		private static bool bakDeviceCfgInfoS = false;
		private Panel panel1;
		/// <summary>
		/// Target folder for the category backup. It shows a caption string until a folder is
		/// picked, and bt_dataBak_Click refuses to start while its value is not a rooted path.
		/// </summary>
		private myDirectorySelect myds_savePath;
		private Button bt_dataBak;
		private static Thread BakUserData;
		/// <summary>
		/// Selects the other-data set; the item order added in TextRefresh is what
		/// bt_dataBakOther_Click maps through mySelectIndex 0 to 3.
		/// </summary>
		private myComboBox mycomb_otherData;
		private myDividerTransverse myDividerTransverse1;
		private Button bt_dataBakOther;
		/// <summary>
		/// Target folder for the other-data archive, checked the same way as myds_savePath.
		/// </summary>
		private myDirectorySelect myds_savePathOther;
		private myDividerTransverse myDividerTransverse2;
		private Label lbl_dataBak;
		private PictureBox pictureBox6;
		private PictureBox pictureBox5;
		private Label lbl_dataBakOther;
		private PictureBox pictureBox8;
		private PictureBox pictureBox7;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Device paths to transfer, filled by the DeviceAll helpers and by DeviceAllDatFile. Each
		/// of those clears it first, so it holds just the list for the current step.
		/// </summary>
		private System.Collections.Generic.List<string> ResourcePath = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Passed by ref to TelnetUploadFileEX in the other-data backup so that call can report
        /// paths back.
        /// </summary>
        private System.Collections.Generic.List<string> ResourcePathFaile = new System.Collections.Generic.List<string>();
		/// <summary>
		/// Prefix for backup file names: the device number when one is set, otherwise the MAC with
		/// its colons removed. bt_dataBak_Click and UpdateBakForm both recompute it from
		/// Global.DeInfo, so the name checked for clashes and the name written agree.
		/// </summary>
		private string deviceId = "";
		
		/// <summary>
		/// Only builds the controls; localized texts and label reparenting wait until DataBak_Load.
		/// </summary>
		public DataBak()
		{
			
			this.InitializeComponent();
			
		}
		
		/// <summary>
		/// Releases designer components only when called from Dispose, not from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer layout: four 45-pixel rows starting at y 46 hold the categories, the select-all
		/// box, save path and start button sit around y 243, and the other-data combo, path and
		/// button sit at y 355 below a second header at y 293. The Chinese texts set here are
		/// replaced by TextRefresh when the control loads.
		/// </summary>
		private void InitializeComponent()
		{
			this.pb_userData = new System.Windows.Forms.PictureBox();
			this.lbl_userData = new System.Windows.Forms.Label();
			this.pb_cfgData = new System.Windows.Forms.PictureBox();
			this.lbl_cfgData = new System.Windows.Forms.Label();
			this.pb_userPhotoData = new System.Windows.Forms.PictureBox();
			this.lbl_userPhotoData = new System.Windows.Forms.Label();
			this.pb_attphotoData = new System.Windows.Forms.PictureBox();
			this.lbl_attphotoData = new System.Windows.Forms.Label();
			this.lbl_selectAll = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.mycomb_otherData = new ZMM100UPTOOL.UI.MyTool.myComboBox();
			this.lbl_dataBakOther = new System.Windows.Forms.Label();
			this.lbl_dataBak = new System.Windows.Forms.Label();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.myDividerTransverse2 = new ZMM100UPTOOL.UI.MyTool.myDividerTransverse();
			this.myDividerTransverse1 = new ZMM100UPTOOL.UI.MyTool.myDividerTransverse();
			this.bt_dataBakOther = new System.Windows.Forms.Button();
			this.bt_dataBak = new System.Windows.Forms.Button();
			this.myds_savePathOther = new ZMM100UPTOOL.UI.MyTool.myDirectorySelect();
			this.myds_savePath = new ZMM100UPTOOL.UI.MyTool.myDirectorySelect();
			this.mycb_userData = new ZMM100UPTOOL.UI.MyTool.myCheckBox();
			this.mycb_selectAll = new ZMM100UPTOOL.UI.MyTool.myCheckBox();
			this.mycb_cfgData = new ZMM100UPTOOL.UI.MyTool.myCheckBox();
			this.mycb_attphotoData = new ZMM100UPTOOL.UI.MyTool.myCheckBox();
			this.mycb_userPhotoData = new ZMM100UPTOOL.UI.MyTool.myCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.pb_userData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pb_cfgData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pb_userPhotoData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pb_attphotoData)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			this.SuspendLayout();
			// 
			// pb_userData
			// 
			this.pb_userData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pb_userData.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.dataLine;
			this.pb_userData.Location = new System.Drawing.Point(0, 46);
			this.pb_userData.Name = "pb_userData";
			this.pb_userData.Size = new System.Drawing.Size(598, 45);
			this.pb_userData.TabIndex = 0;
			this.pb_userData.TabStop = false;
			this.pb_userData.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
			this.pb_userData.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pb_userData.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			// 
			// lbl_userData
			// 
			this.lbl_userData.AutoSize = true;
			this.lbl_userData.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbl_userData.Location = new System.Drawing.Point(52, 62);
			this.lbl_userData.Name = "lbl_userData";
			this.lbl_userData.Size = new System.Drawing.Size(63, 13);
			this.lbl_userData.TabIndex = 2;
			this.lbl_userData.Text = "业务数据";
			// 
			// pb_cfgData
			// 
			this.pb_cfgData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pb_cfgData.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.dataLine;
			this.pb_cfgData.Location = new System.Drawing.Point(0, 91);
			this.pb_cfgData.Name = "pb_cfgData";
			this.pb_cfgData.Size = new System.Drawing.Size(598, 45);
			this.pb_cfgData.TabIndex = 0;
			this.pb_cfgData.TabStop = false;
			this.pb_cfgData.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
			this.pb_cfgData.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pb_cfgData.Click += new System.EventHandler(this.pb_cfgData_Click);
			this.pb_cfgData.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			// 
			// lbl_cfgData
			// 
			this.lbl_cfgData.AutoSize = true;
			this.lbl_cfgData.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbl_cfgData.Location = new System.Drawing.Point(52, 108);
			this.lbl_cfgData.Name = "lbl_cfgData";
			this.lbl_cfgData.Size = new System.Drawing.Size(91, 13);
			this.lbl_cfgData.TabIndex = 2;
			this.lbl_cfgData.Text = "设备配置数据";
			// 
			// pb_userPhotoData
			// 
			this.pb_userPhotoData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pb_userPhotoData.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.dataLine;
			this.pb_userPhotoData.Location = new System.Drawing.Point(0, 136);
			this.pb_userPhotoData.Name = "pb_userPhotoData";
			this.pb_userPhotoData.Size = new System.Drawing.Size(598, 45);
			this.pb_userPhotoData.TabIndex = 0;
			this.pb_userPhotoData.TabStop = false;
			this.pb_userPhotoData.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
			this.pb_userPhotoData.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pb_userPhotoData.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			// 
			// lbl_userPhotoData
			// 
			this.lbl_userPhotoData.AutoSize = true;
			this.lbl_userPhotoData.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbl_userPhotoData.Location = new System.Drawing.Point(52, 153);
			this.lbl_userPhotoData.Name = "lbl_userPhotoData";
			this.lbl_userPhotoData.Size = new System.Drawing.Size(63, 13);
			this.lbl_userPhotoData.TabIndex = 2;
			this.lbl_userPhotoData.Text = "用户照片";
			// 
			// pb_attphotoData
			// 
			this.pb_attphotoData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pb_attphotoData.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.dataLine;
			this.pb_attphotoData.Location = new System.Drawing.Point(0, 180);
			this.pb_attphotoData.Name = "pb_attphotoData";
			this.pb_attphotoData.Size = new System.Drawing.Size(598, 45);
			this.pb_attphotoData.TabIndex = 0;
			this.pb_attphotoData.TabStop = false;
			this.pb_attphotoData.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
			this.pb_attphotoData.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pb_attphotoData.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			// 
			// lbl_attphotoData
			// 
			this.lbl_attphotoData.AutoSize = true;
			this.lbl_attphotoData.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbl_attphotoData.Location = new System.Drawing.Point(52, 197);
			this.lbl_attphotoData.Name = "lbl_attphotoData";
			this.lbl_attphotoData.Size = new System.Drawing.Size(63, 13);
			this.lbl_attphotoData.TabIndex = 2;
			this.lbl_attphotoData.Text = "考勤照片";
			// 
			// lbl_selectAll
			// 
			this.lbl_selectAll.AutoSize = true;
			this.lbl_selectAll.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbl_selectAll.Location = new System.Drawing.Point(52, 252);
			this.lbl_selectAll.Name = "lbl_selectAll";
			this.lbl_selectAll.Size = new System.Drawing.Size(35, 13);
			this.lbl_selectAll.TabIndex = 2;
			this.lbl_selectAll.Text = "全选";
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.mycomb_otherData);
			this.panel1.Controls.Add(this.lbl_dataBakOther);
			this.panel1.Controls.Add(this.lbl_dataBak);
			this.panel1.Controls.Add(this.pictureBox8);
			this.panel1.Controls.Add(this.pictureBox6);
			this.panel1.Controls.Add(this.pictureBox7);
			this.panel1.Controls.Add(this.pictureBox5);
			this.panel1.Controls.Add(this.myDividerTransverse2);
			this.panel1.Controls.Add(this.myDividerTransverse1);
			this.panel1.Controls.Add(this.bt_dataBakOther);
			this.panel1.Controls.Add(this.bt_dataBak);
			this.panel1.Controls.Add(this.myds_savePathOther);
			this.panel1.Controls.Add(this.myds_savePath);
			this.panel1.Controls.Add(this.mycb_userData);
			this.panel1.Controls.Add(this.mycb_selectAll);
			this.panel1.Controls.Add(this.mycb_cfgData);
			this.panel1.Controls.Add(this.mycb_attphotoData);
			this.panel1.Controls.Add(this.mycb_userPhotoData);
			this.panel1.Controls.Add(this.lbl_userData);
			this.panel1.Controls.Add(this.lbl_selectAll);
			this.panel1.Controls.Add(this.lbl_attphotoData);
			this.panel1.Controls.Add(this.lbl_userPhotoData);
			this.panel1.Controls.Add(this.lbl_cfgData);
			this.panel1.Controls.Add(this.pb_userData);
			this.panel1.Controls.Add(this.pb_cfgData);
			this.panel1.Controls.Add(this.pb_userPhotoData);
			this.panel1.Controls.Add(this.pb_attphotoData);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(598, 403);
			this.panel1.TabIndex = 3;
			// 
			// mycomb_otherData
			// 
			this.mycomb_otherData.Location = new System.Drawing.Point(14, 355);
			this.mycomb_otherData.mySelectIndex = 0;
			this.mycomb_otherData.myText = "固件";
			this.mycomb_otherData.Name = "mycomb_otherData";
			this.mycomb_otherData.Size = new System.Drawing.Size(101, 29);
			this.mycomb_otherData.TabIndex = 8;
			// 
			// lbl_dataBakOther
			// 
			this.lbl_dataBakOther.AutoSize = true;
			this.lbl_dataBakOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lbl_dataBakOther.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbl_dataBakOther.Location = new System.Drawing.Point(41, 311);
			this.lbl_dataBakOther.Name = "lbl_dataBakOther";
			this.lbl_dataBakOther.Size = new System.Drawing.Size(91, 13);
			this.lbl_dataBakOther.TabIndex = 16;
			this.lbl_dataBakOther.Text = "其他数据备份";
			// 
			// lbl_dataBak
			// 
			this.lbl_dataBak.AutoSize = true;
			this.lbl_dataBak.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lbl_dataBak.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbl_dataBak.Location = new System.Drawing.Point(41, 18);
			this.lbl_dataBak.Name = "lbl_dataBak";
			this.lbl_dataBak.Size = new System.Drawing.Size(63, 13);
			this.lbl_dataBak.TabIndex = 16;
			this.lbl_dataBak.Text = "数据备份";
			// 
			// pictureBox8
			// 
			this.pictureBox8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.pictureBox8.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.arrow_Under;
			this.pictureBox8.Location = new System.Drawing.Point(16, 304);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(24, 24);
			this.pictureBox8.TabIndex = 15;
			this.pictureBox8.TabStop = false;
			// 
			// pictureBox6
			// 
			this.pictureBox6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.pictureBox6.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.arrow_Under;
			this.pictureBox6.Image = global::ZMM100UPTOOL.Properties.Resources.arrow_Under;
			this.pictureBox6.Location = new System.Drawing.Point(16, 11);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(24, 24);
			this.pictureBox6.TabIndex = 15;
			this.pictureBox6.TabStop = false;
			// 
			// pictureBox7
			// 
			this.pictureBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.pictureBox7.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.secondaryMenuBakimage;
			this.pictureBox7.Location = new System.Drawing.Point(0, 293);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(598, 43);
			this.pictureBox7.TabIndex = 14;
			this.pictureBox7.TabStop = false;
			this.pictureBox7.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox7_Paint);
			// 
			// pictureBox5
			// 
			this.pictureBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.pictureBox5.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.secondaryMenuBakimage;
			this.pictureBox5.Location = new System.Drawing.Point(0, 0);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(598, 43);
			this.pictureBox5.TabIndex = 14;
			this.pictureBox5.TabStop = false;
			this.pictureBox5.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox7_Paint);
			// 
			// myDividerTransverse2
			// 
			this.myDividerTransverse2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.myDividerTransverse2.Location = new System.Drawing.Point(0, 401);
			this.myDividerTransverse2.Name = "myDividerTransverse2";
			this.myDividerTransverse2.Size = new System.Drawing.Size(598, 2);
			this.myDividerTransverse2.TabIndex = 7;
			// 
			// myDividerTransverse1
			// 
			this.myDividerTransverse1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.myDividerTransverse1.Location = new System.Drawing.Point(0, 292);
			this.myDividerTransverse1.Name = "myDividerTransverse1";
			this.myDividerTransverse1.Size = new System.Drawing.Size(598, 2);
			this.myDividerTransverse1.TabIndex = 7;
			// 
			// bt_dataBakOther
			// 
			this.bt_dataBakOther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bt_dataBakOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
			this.bt_dataBakOther.FlatAppearance.BorderSize = 0;
			this.bt_dataBakOther.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_dataBakOther.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.bt_dataBakOther.ForeColor = System.Drawing.Color.White;
			this.bt_dataBakOther.Location = new System.Drawing.Point(436, 355);
			this.bt_dataBakOther.Name = "bt_dataBakOther";
			this.bt_dataBakOther.Size = new System.Drawing.Size(121, 29);
			this.bt_dataBakOther.TabIndex = 6;
			this.bt_dataBakOther.Text = "开始备份";
			this.bt_dataBakOther.UseVisualStyleBackColor = false;
			this.bt_dataBakOther.Click += new System.EventHandler(this.bt_dataBakOther_Click);
			// 
			// bt_dataBak
			// 
			this.bt_dataBak.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bt_dataBak.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
			this.bt_dataBak.FlatAppearance.BorderSize = 0;
			this.bt_dataBak.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_dataBak.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.bt_dataBak.ForeColor = System.Drawing.Color.White;
			this.bt_dataBak.Location = new System.Drawing.Point(436, 243);
			this.bt_dataBak.Name = "bt_dataBak";
			this.bt_dataBak.Size = new System.Drawing.Size(121, 29);
			this.bt_dataBak.TabIndex = 6;
			this.bt_dataBak.Text = "开始备份";
			this.bt_dataBak.UseVisualStyleBackColor = false;
			this.bt_dataBak.Click += new System.EventHandler(this.bt_dataBak_Click);
			// 
			// myds_savePathOther
			// 
			this.myds_savePathOther.DirectoryPath = "存储路径";
			this.myds_savePathOther.Location = new System.Drawing.Point(136, 355);
			this.myds_savePathOther.Name = "myds_savePathOther";
			this.myds_savePathOther.Size = new System.Drawing.Size(216, 29);
			this.myds_savePathOther.TabIndex = 3;
			// 
			// myds_savePath
			// 
			this.myds_savePath.DirectoryPath = "存储路径";
			this.myds_savePath.Location = new System.Drawing.Point(136, 246);
			this.myds_savePath.Name = "myds_savePath";
			this.myds_savePath.Size = new System.Drawing.Size(216, 29);
			this.myds_savePath.TabIndex = 3;
			// 
			// mycb_userData
			// 
			this.mycb_userData.Checked = false;
			this.mycb_userData.Location = new System.Drawing.Point(13, 52);
			this.mycb_userData.myText = "myCheckBox";
			this.mycb_userData.Name = "mycb_userData";
			this.mycb_userData.Size = new System.Drawing.Size(32, 32);
			this.mycb_userData.TabIndex = 1;
			// 
			// mycb_selectAll
			// 
			this.mycb_selectAll.Checked = false;
			this.mycb_selectAll.Location = new System.Drawing.Point(13, 243);
			this.mycb_selectAll.myText = "myCheckBox";
			this.mycb_selectAll.Name = "mycb_selectAll";
			this.mycb_selectAll.Size = new System.Drawing.Size(32, 32);
			this.mycb_selectAll.TabIndex = 1;
			this.mycb_selectAll.UserControlCheckBoxClicked += new ZMM100UPTOOL.UI.MyTool.myCheckBox.CheckBoxClickHandle(this.mycb_selectAll_UserControlCheckBoxClicked);
			// 
			// mycb_cfgData
			// 
			this.mycb_cfgData.Checked = false;
			this.mycb_cfgData.Location = new System.Drawing.Point(13, 97);
			this.mycb_cfgData.myText = "myCheckBox";
			this.mycb_cfgData.Name = "mycb_cfgData";
			this.mycb_cfgData.Size = new System.Drawing.Size(32, 32);
			this.mycb_cfgData.TabIndex = 1;
			// 
			// mycb_attphotoData
			// 
			this.mycb_attphotoData.Checked = false;
			this.mycb_attphotoData.Location = new System.Drawing.Point(13, 186);
			this.mycb_attphotoData.myText = "myCheckBox";
			this.mycb_attphotoData.Name = "mycb_attphotoData";
			this.mycb_attphotoData.Size = new System.Drawing.Size(32, 32);
			this.mycb_attphotoData.TabIndex = 1;
			this.mycb_attphotoData.UserControlCheckBoxClicked += new ZMM100UPTOOL.UI.MyTool.myCheckBox.CheckBoxClickHandle(this.mycb_attphotoData_UserControlCheckBoxClicked);
			// 
			// mycb_userPhotoData
			// 
			this.mycb_userPhotoData.Checked = false;
			this.mycb_userPhotoData.Location = new System.Drawing.Point(13, 142);
			this.mycb_userPhotoData.myText = "myCheckBox";
			this.mycb_userPhotoData.Name = "mycb_userPhotoData";
			this.mycb_userPhotoData.Size = new System.Drawing.Size(32, 32);
			this.mycb_userPhotoData.TabIndex = 1;
			// 
			// DataBak
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.Controls.Add(this.panel1);
			this.Name = "DataBak";
			this.Size = new System.Drawing.Size(598, 417);
			this.Load += new System.EventHandler(this.DataBak_Load);
			((System.ComponentModel.ISupportInitialize)(this.pb_userData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pb_cfgData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pb_userPhotoData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pb_attphotoData)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			this.ResumeLayout(false);
		}
		
		
		/// <summary>
		/// Swaps in the highlighted row image while the pointer is over any of the four rows; the
		/// as-cast skips a sender that is not a picture box.
		/// </summary>
		private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox pb = sender as PictureBox;
			if(pb!=null)
            {
                pb.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.dataLineTouch;
			}
		}
		
		/// <summary>
		/// Restores the normal row image when the pointer leaves, undoing pictureBox1_MouseMove.
		/// </summary>
		private void pictureBox1_MouseLeave(object sender, System.EventArgs e)
		{
			PictureBox pb = sender as PictureBox;
			if(pb!=null)
            {
                pb.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.dataLine;
			}
		}
		
		/// <summary>
		/// Mirrors the select-all box onto the category boxes. Ticking it ticks attendance photos
		/// only for firmware type "1"; clearing it unticks all four boxes whatever the type.
		/// </summary>
		private void mycb_selectAll_UserControlCheckBoxClicked(object sender, System.EventArgs e)
		{
			if(mycb_selectAll.Checked){
				mycb_userData.Checked=true;
				mycb_userPhotoData.Checked=true;
				mycb_cfgData.Checked=true;
				if(Global.DeInfo.DeviceFirmType.Equals("1"))
				{
					mycb_attphotoData.Checked=true;
				}
			}else{
				mycb_userData.Checked=false;
				mycb_userPhotoData.Checked=false;
				mycb_cfgData.Checked=false;
				mycb_attphotoData.Checked=false;
			}
		}
		
		
		
		/// <summary>
		/// Loads every visible string through Language.LoadStrByName, including both save-path
		/// captions, which is why the rooted-path checks reject them until a folder is chosen.
		/// </summary>
		private void TextRefresh(){
			lbl_dataBak.Text 				= Language.LoadStrByName("DataBackup");
			
			lbl_userData.Text 				= Language.LoadStrByName("UserAndAttendanceData");
			lbl_cfgData.Text 				= Language.LoadStrByName("DeviceCFGInfo");
			lbl_userPhotoData.Text 			= Language.LoadStrByName("UserPhoto");
			lbl_attphotoData.Text			= Language.LoadStrByName("AttPhoto");
			lbl_selectAll.Text				= Language.LoadStrByName("SelectAll");
			myds_savePath.DirectoryPath		= Language.LoadStrByName("DirectoryPath");
			bt_dataBak.Text					= Language.LoadStrByName("Backup");
			
			lbl_dataBakOther.Text           = Language.LoadStrByName("DataBackupOther");
            myds_savePathOther.DirectoryPath = Language.LoadStrByName("DirectoryPath");
            bt_dataBakOther.Text 			= Language.LoadStrByName("Backup");
            // The four items are appended in the order FirmData, FirmDataVoice, FirmDataLanguage,
            // FirmDataPicture; index 0 to 3 maps to mtdblock.tgz, wav.tgz, language.tgz and
            // Picture.tgz in bt_dataBakOther_Click, so reordering these calls changes what gets
            // backed up.
            mycomb_otherData.AddItem(Language.LoadStrByName("FirmData"));
            mycomb_otherData.AddItem(Language.LoadStrByName("FirmDataVoice"));
	   	 	mycomb_otherData.AddItem(Language.LoadStrByName("FirmDataLanguage"));
            mycomb_otherData.AddItem(Language.LoadStrByName("FirmDataPicture"));
            // Shows the first item's text, matching the mySelectIndex of 0 set by the designer.
            mycomb_otherData.myText = Language.LoadStrByName("FirmData");
		}
		
		/// <summary>
		/// Localizes first, then makes each row label and header label a child of its picture box
		/// so that box's Paint handler finds it among its Controls.
		/// </summary>
		void DataBak_Load(object sender, System.EventArgs e)
		{
			TextRefresh();
            // Setting Parent keeps the label's Location numbers, so lbl_userData stays at (52, 62)
            // but now relative to pb_userData; the paint handlers subtract the box position to put
            // the text back inside the row.
            this.lbl_userData.Parent = this.pb_userData;
            this.lbl_cfgData.Parent = this.pb_cfgData;
            this.lbl_userPhotoData.Parent = this.pb_userPhotoData;
            this.lbl_attphotoData.Parent = this.pb_attphotoData;
            this.lbl_dataBak.Parent = this.pictureBox5;
            this.lbl_dataBakOther.Parent = this.pictureBox7;
		}
		
		/// <summary>
		/// Draws the text of every child label straight onto the row box with the label's own font
		/// and fore colour; any child that is not a Label is left alone.
		/// </summary>
		private void pictureBox1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			PictureBox pb = sender as PictureBox;
			
			foreach (Control c in pb.Controls)
			{
				
				//只绘制Label
				if (c is Label)
				{
					Label f = (Label)c;
					// The label control is hidden so that its text appears only through the
					// DrawString call below, directly on the row image.
					f.Visible = false;
					// Subtracting the box position turns the label's original panel coordinates
					// into box coordinates: lbl_userData Top 62 minus pb_userData Top 46 gives 16,
					// inside the 45-pixel row, and Left 52 minus 0 stays 52.
					using (SolidBrush brush = new SolidBrush(f.ForeColor))
					e.Graphics.DrawString(f.Text,
					                      f.Font,
					                      brush,
					                      new RectangleF(f.Left-pb.Left,
					                                     f.Top-pb.Top,
					                                     f.Width,
					                                     f.Height));
				}
			}
		}
		
		 /// <summary>
        /// 更新备份进度控件
        /// </summary>
        /// <param name="strResult">-1代表无法连接设备,0代表成功，1代表失败</param>
        public void UpdateBakForm(string strResult, string fileName, string bakOrRestore, string reFileName)
        {
            // Runs on the UI thread through Control.Invoke from bakUserData, once per category and
            // once more at the end with bakOrRestore "2". A "0" result with bakOrRestore "0"
            // finishes one category: the single files business.dat and config.dat are moved from
            // the TFTP root into the save folder, while the folders photo, capture and mtdblock
            // are packed into a .tgz there. Failures show a message and return without throwing,
            // and any exception is logged and shown as Failed.
            try
            {
                if (strResult.Equals("0"))
                {
                    if (bakOrRestore.Equals("0"))//备份
                    {
	                    // Waits one second before looking for the transferred files in the TFTP
	                    // root.
	                    Thread.Sleep(1000);

                        // Only these two names take the single-file path; every other fileName is
                        // treated as a folder under the TFTP root.
                        if (fileName.Equals("business.dat") || fileName.Equals("config.dat"))
                        {
	                        System.GC.Collect();
                            // Firmware "1" finds the file in a backup subfolder under the name the
                            // device reported in reFileName, and saves it under that exact name
                            // with no device prefix.
                            if(Global.DeInfo.DeviceFirmType.Equals("1"))
                            {
                                if (System.IO.File.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + "backup\\" + reFileName))
                                {
                                    // File.Move does not overwrite an existing target, so an older
                                    // copy in the save folder is deleted first.
                                    if (System.IO.File.Exists(myds_savePath.DirectoryPath + "\\" + reFileName))
                                    {
                                        System.IO.File.Delete(myds_savePath.DirectoryPath + "\\" + reFileName);
                                    }
                                    // A failed move is logged and retried once after a one-second
                                    // pause. A second failure shows Failed and returns, but
                                    // bakUserData still sees its own "0" result and goes on with
                                    // its next category.
                                    try {
                                        File.Move(Global.DeInfo.TftpCFG[0].RootPath + "\\" + "backup" + "\\" + reFileName, myds_savePath.DirectoryPath + "\\" + reFileName);
                                    } catch(Exception e) {
                                        try {
                                            Thread.Sleep(1000);
                                            SaveLog.WriteLog2File(ZMM100UPTOOL.Program.GetLogPath(), "UpdateBakForm()>>> 1 Move error "+e.ToString());
                                            File.Move(Global.DeInfo.TftpCFG[0].RootPath + "\\" + "backup" + "\\" + reFileName, myds_savePath.DirectoryPath + "\\" + reFileName);
                                        }
                                        catch(Exception el) {
                                            SaveLog.WriteLog2File(ZMM100UPTOOL.Program.GetLogPath(), "UpdateBakForm()>>> 2 Move error "+el.ToString());
                                            Thread.Sleep(Global.SleepSeconds);
                                            WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"),Language.LoadStrByName("Failed"),1);
                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    // The expected source file is missing: the full path is logged
                                    // and Failed is shown, after which bakUserData likewise
                                    // continues with its next category.
                                    string strtmp = string.Format("UpdateBakForm()>>>{0}文件不存在 ", Global.DeInfo.TftpCFG[0].RootPath + "\\" + "backup\\" + reFileName);
                                    SaveLog.WriteLog2File(ZMM100UPTOOL.Program.GetLogPath(), strtmp);
                                    Thread.Sleep(Global.SleepSeconds);
                                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"), Language.LoadStrByName("Failed"),1);
                                    return;
                                }
                            }else{
	                            // Other firmware types find the file directly in the TFTP root and
	                            // save it as deviceId_reFileName, e.g. options.cfg from device 123
	                            // becomes 123_options.cfg, the name bt_dataBak_Click checked for
	                            // clashes.
	                            if (System.IO.File.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + reFileName))
	                            {
	                            	// Recomputed from Global.DeInfo here so the saved name uses
	                            	// the same prefix rule as the clash check.
	                            	if(string.IsNullOrEmpty(Global.DeInfo.DeviceNumber)){
		                                deviceId = Global.DeInfo.DeviceMAC.Replace(":","");
	                            	}else{
	                            		deviceId = Global.DeInfo.DeviceNumber;
	                            	}
	                                // Same overwrite handling as the firmware "1" branch, now for
	                                // the prefixed name.
	                                if (System.IO.File.Exists(myds_savePath.DirectoryPath + "\\" + deviceId+"_"+reFileName))
	                                {
	                                    System.IO.File.Delete(myds_savePath.DirectoryPath + "\\" + deviceId + "_" +reFileName);
	                                }
	                                // Same single retry after one second as the firmware "1"
	                                // branch; the second failure ends this call with Failed.
	                                try {
	                                    File.Move(Global.DeInfo.TftpCFG[0].RootPath + "\\" + reFileName, myds_savePath.DirectoryPath + "\\" + deviceId+"_"+reFileName);
	                               } catch(Exception e) {
		                               try {
		                               		SaveLog.WriteLog2File(ZMM100UPTOOL.Program.GetLogPath(), "UpdateBakForm()>>> 1 Move error"+e.ToString());
                                            Thread.Sleep(1000);
		                               		File.Move(Global.DeInfo.TftpCFG[0].RootPath + "\\" + reFileName, myds_savePath.DirectoryPath + "\\" + deviceId+"_"+reFileName);
		                               } 
		                               catch(Exception el) {
			                               SaveLog.WriteLog2File(ZMM100UPTOOL.Program.GetLogPath(), "UpdateBakForm()>>> 2 Move error"+el.ToString()); 
			                               Thread.Sleep(Global.SleepSeconds);
			                               WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"),Language.LoadStrByName("Failed"),1);
			                               return;
		                               	}
		                               
	                                }
	                            }
	                            else
	                            {
	                                // Missing source on this branch is logged and shown as Failed
	                                // before returning.
	                                string strtmp = string.Format("UpdateBakForm()>>>{0}文件不存在 ", Global.DeInfo.TftpCFG[0].RootPath + "\\" + "backup\\" + reFileName);
	                                SaveLog.WriteLog2File(ZMM100UPTOOL.Program.GetLogPath(), strtmp);
	                                Thread.Sleep(Global.SleepSeconds);
	                                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"), Language.LoadStrByName("Failed"),1);
	                                return;
	                            }                               
                            }
                        }
                        else
                        {
                            // Folder transfers arrive as a folder named after fileName in the TFTP
                            // root; it is packed into the save folder and then deleted so the next
                            // category or run starts without it.
                            if (System.IO.Directory.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName))
                            {
	                            // The suffix comes from the folder name; a name other than these
	                            // three leaves it empty, so the archive would be named by deviceId
	                            // alone.
	                            string utype = "";
                                if (fileName.Equals("photo"))
                                {
                                    utype = "_userPhoto.tgz";        //用户照片 
                                }
                                else if (fileName.Equals("capture"))
                                {
                                    utype = "_AttendancePhoto.tgz";  //考勤照片
                                }
                                else if (fileName.Equals("mtdblock"))
                                {
                                    utype = "_business.tgz";           //业务数据
                                }

                                if(string.IsNullOrEmpty(Global.DeInfo.DeviceNumber)){
                                	deviceId = Global.DeInfo.DeviceMAC.Replace(":","");
	                            }else{
	                            	deviceId = Global.DeInfo.DeviceNumber;
	                            }
                                // E.g. device 123 and fileName photo give 123_userPhoto.tgz in the
                                // save folder, the same name bt_dataBak_Click checked before the
                                // run.
                                ICSharp.CreateTarGZ(myds_savePath.DirectoryPath + "\\" + deviceId + utype, Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName);
                                // Short pause after archiving, then the staged folder and
                                // everything in it is deleted recursively.
                                Thread.Sleep(500);
                                System.IO.Directory.Delete(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName, true);
                            }
                            else
                            {
                                // No folder arrived, as happens when a photo list was empty. The
                                // localized category name is shown with DevNoThisFile, and the
                                // method does not return early, so the run goes on.
                                string utype = "";
                                if (fileName.Equals("photo"))
                                {
                                    utype = Language.LoadStrByName("UserPhoto");        //用户照片 
                                }
                                else if (fileName.Equals("capture"))
                                {
                                    utype = Language.LoadStrByName("AttPhoto");  //考勤照片
                                }
                                else if (fileName.Equals("mtdblock"))
                                {
                                    utype = Language.LoadStrByName("UserAndAttendanceData");           //业务数据
                                }
                                Thread.Sleep(Global.SleepSeconds);
                                WaitFormService.SetWaitFormCaptionEX(utype, Language.LoadStrByName("DevNoThisFile"),1);
                            }
                        }
                    }
                    else//恢复
                    {
                        // Any bakOrRestore other than "0", including the closing "2" call, only
                        // deletes a file of that name from the TFTP root when one exists.
                        if (System.IO.File.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName))
                        {
                            System.IO.File.Delete(Global.DeInfo.TftpCFG[0].RootPath + "\\" + fileName);
                        }
                    }
                }
                else
                {
                    // "-1" means the device could not be reached, per the summary above; it gets
                    // its own login prompt and returns without the category name.
                    if (strResult.Equals("-1"))
                    {
                        Thread.Sleep(Global.SleepSeconds);
                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"),Language.LoadStrByName("PleaseLoginMachine"),1);
						return;
					}
					
					//mtdblock
                    string tmpstr = "";
                    if (fileName.Equals("business.dat") || fileName.Equals("mtdblock"))
                    {
                        tmpstr = Language.LoadStrByName("UserAndAttendanceData");

                    }else if (fileName.Equals("photo"))
                    {
                        tmpstr = Language.LoadStrByName("UserPhoto");

                    }else if (fileName.Equals("capture"))
                    {
                        tmpstr = Language.LoadStrByName("AttPhoto");

                    }else if (fileName.Equals("config.dat"))
                    {
                        tmpstr = Language.LoadStrByName("DeviceCFGInfo");

                    }
                    // The localized Failed text is appended to the category name, e.g. the user
                    // photo label followed by the failure word.
                    tmpstr = tmpstr + Language.LoadStrByName("Failed");
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"), tmpstr,1);
                }

                // The closing call passes result "0" and bakOrRestore "2", so BakupComplete is
                // shown once every selected category has been handled.
                if (bakOrRestore.Equals("2"))
                { 
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"), Language.LoadStrByName("BakupComplete"),1);
                }
            
            }
            catch (Exception ex)
            {
                // Any exception from the moves, deletes or archiving lands here, is logged with
                // the method name and is shown as Failed.
                SaveLog.WriteLog2File(ZMM100UPTOOL.Program.GetLogPath(), "UpdateBakForm()>>>" + ex.ToString());
				Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"), Language.LoadStrByName("Failed"),1);
            }
        }
		

        //用来备份文件
        private void bakUserData()
        { 
            // Runs the selected categories in the order user data, configuration, user photos,
            // attendance photos, then sends the closing "2" call. It is called directly from
            // bt_dataBak_Click, so it runs on the UI thread and each this.Invoke executes
            // UpdateBakForm synchronously before the next step. A step whose result is not "0"
            // ends the whole run, and an empty photo list can also end it before the closing call.
            try
            {
				// One delegate instance serves every category step and the closing call.
				MyInvokeBak myInvokeBak  =new MyInvokeBak(this.UpdateBakForm);
				string strResult = "";
                string filename = "";
				string reFileName = "";
				
				//人员数据
				if(bakUserDataS)
                {
                    WaitFormService.SetWaitFormCaption(Language.LoadStrByName("UserAndAttendanceData"),Language.LoadStrByName("BakupUserdata"));
                    
					// Firmware "1" produces the data through TelnetUserdataBak, which fills
					// reFileName with the name UpdateBakForm later looks for under the backup
					// subfolder.
					if(Global.DeInfo.DeviceFirmType.Equals("1"))
                    {
	                    filename = "business.dat";
                        strResult = LinuxCMD.TelnetUserdataBak("backup","business",ref reFileName);   
                    }else{
	                    // Other types transfer every file DeviceAllDatFile lists under
	                    // /mnt/mtdblock, which UpdateBakForm then finds as an mtdblock folder in
	                    // the TFTP root.
	                    filename = "mtdblock";
	                    // DeviceAllDatFile has already shown its own failure message, so this step
	                    // just ends the run.
	                    if(!DeviceAllDatFile("/mnt/mtdblock",ref ResourcePath))
	                    {
		                    return;
	                    }
	                    // Removes a leftover mtdblock folder so only this run's files are packed
	                    // into the business archive.
	                    if (System.IO.Directory.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + filename))
                        {
                            Directory.Delete(Global.DeInfo.TftpCFG[0].RootPath + "\\" + filename,true);
                        }
	                    
	                    List<string> ResourcePathFaile = new List<string>();
                        // The fourth argument differs by caller: 2 here, 0 for user photos, 1 for
                        // attendance photos and 4 for the other-data backup.
                        strResult=LinuxCMD.TelnetUploadFileEX(ResourcePath,ref ResourcePathFaile,"/mnt",2, 0);
                        if(!strResult.Equals("0"))
                        {
	                        Thread.Sleep(Global.SleepSeconds);
	                        // A non-zero result is parsed and multiplied by 5 for the message,
	                        // e.g. "3" shows 15; a non-numeric result makes int.Parse throw into
	                        // the catch below, which shows Failed.
	                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"),Language.LoadStrByName("FileUpload")+Language.LoadStrByName("Failed")+(int.Parse(strResult)*5),1);
	                        return;
                        }
                    }
                    // reFileName is still empty for non-"1" types; UpdateBakForm's folder branch
                    // does not use it.
                    this.Invoke(myInvokeBak, new object[] { strResult, filename, "0",reFileName });
                    if (!strResult.Equals("0"))
                    {
                        return;
                    }
                }
				
                //设备参数信息数据
                if (bakDeviceCfgInfoS)
                {
                    // Configuration follows user data and runs only if that step returned "0" or
                    // was not selected.
                    WaitFormService.SetWaitFormCaption(Language.LoadStrByName("DeviceCFGInfo"),Language.LoadStrByName("BakupCFGdata"));
                    filename = "config.dat";
                    if(Global.DeInfo.DeviceFirmType.Equals("1"))
                    {
                        strResult = LinuxCMD.TelnetUserdataBak("backup","config",ref reFileName);
                    }else{
                        // Other types fetch options.cfg from /mnt/mtdblock with TelnetUploadFile
                        // and set reFileName themselves, because UpdateBakForm looks for that name
                        // in the TFTP root.
                        reFileName="options.cfg";
                        strResult = LinuxCMD.TelnetUploadFile("options.cfg", "/mnt/mtdblock", 0);
                    }
                    // Passed as config.dat for both firmware types so UpdateBakForm takes its
                    // single-file branch.
                    this.Invoke(myInvokeBak, new object[] { strResult, filename, "0",reFileName});
                    if (!strResult.Equals("0"))
                    {
                        return;
                    }
                }
				
				//用户照片
				if(bakUserPhtoS)
                {
                    WaitFormService.SetWaitFormCaption(Language.LoadStrByName("UserPhoto"),Language.LoadStrByName("DataLoading"));
                    // Name of the list file given to TelnetBakUserDate; after the call it is read
                    // back from the TFTP root.
                    filename = "userPhotoFileList.txt";
                    string linuxfilename = "photo";
                    string photopath = "/mnt/mtdblock/data";
                    
                    // Removes a leftover photo folder so the archive holds only this run's photos.
                    if (System.IO.Directory.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + linuxfilename))
                    {
                        Directory.Delete(Global.DeInfo.TftpCFG[0].RootPath + "\\" + linuxfilename, true);
                    }
                    //没有找到现有的光标指令，先打压缩包
                    if (Global.DeInfo.DeviceFirmType.Equals("1"))
                    {
                        strResult = LinuxCMD.TelnetBakUserDate(filename,"/mnt/mtdblock/data",linuxfilename);
                        photopath = "/mnt/mtdblock/data";
                    }
                    else
                    {
                        strResult = LinuxCMD.TelnetBakUserDate(filename, "/mnt/mtdblock", linuxfilename);
                        photopath =  "/mnt/mtdblock";
                    }
                    
                    // strResult1 carries the final outcome: the listing result when that failed,
                    // "0" for an empty list, or the transfer result.
                    string strResult1 =strResult ;
                    bool noPhotos=false;
                    if(strResult.Equals("0"))//方便临时修改
                    {
                    	//解析导出的txt文件
                        string fileListPath = Global.DeInfo.TftpCFG[0].RootPath + "\\" + filename;
                        WaitFormService.SetWaitFormCaption(Language.LoadStrByName("UserPhoto"), Language.LoadStrByName("DirctPars"));
                        List<string> FilePath = new List<string>();
                        List<string> failedFiles = new List<string>();
                        
                        // FileParsEX turns the list file in the TFTP root into the device paths to
                        // transfer.
                        FileParsing.FileParsEX(fileListPath, out FilePath);
                        // An empty list counts as success but is remembered in noPhotos, because
                        // no photo folder will arrive for UpdateBakForm.
                        if(FilePath.Count==0)
                        {
                        	strResult1="0";
                        	noPhotos=true;
                        }else{
	                        strResult1 = LinuxCMD.TelnetUploadFileEX(FilePath, ref failedFiles, photopath, 0, 0);
	                        if (!strResult1.Equals("0"))
	                        {
		                        // "-1" or a dropped login gets the reconnect message; any other
		                        // code gets the upload-failed message with the code times 5.
		                        if(strResult1.Equals("-1") || !Global.DeInfo.DeviceLoginStatus)
		                        {
			                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Failed"), Language.LoadStrByName("DeviceConFailedReCon"),1);
			                        return;
		                        }
		                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Failed"), Language.LoadStrByName("FileUpload")+Language.LoadStrByName("Failed")+(int.Parse(strResult1)*5),1);
	                            return;
	                        }
                        }
                    }
                    
                    // The literal string "null" is passed as reFileName; UpdateBakForm's folder
                    // branch does not read it.
                    this.Invoke(myInvokeBak, new object[]{strResult1 ,linuxfilename,"0", "null" });
                    if (!strResult1.Equals("0"))
                    {
                        return;
                    }
                    
                    // With no photos and no attendance step to follow, the run ends here without
                    // the closing call, so UpdateBakForm's DevNoThisFile message is the last one
                    // shown.
                    if(noPhotos && !bakAttendancePhtoS){
                    	return;
                    }
                }
				
				//考勤照片
				if(bakAttendancePhtoS)
                {
                    // Same sequence as user photos, but rooted at /mnt/mtdblock/data for every
                    // firmware type, with capture as the folder name and 1 as the fourth transfer
                    // argument.
                    WaitFormService.SetWaitFormCaption(Language.LoadStrByName("AttPhoto"), Language.LoadStrByName("DataLoading"));
                    string strResult1;
                    filename = "AttendancePhtoFileList.txt";
                    string linuxfilename = "capture";
                    // Removes a leftover capture folder before the new transfer fills it.
                    if (System.IO.Directory.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + linuxfilename))
                    {
                        Directory.Delete(Global.DeInfo.TftpCFG[0].RootPath + "\\" + linuxfilename, true);
                    }
                    
                    //没有找到现有的光标指令，先打压缩包
                    strResult = LinuxCMD.TelnetBakUserDate(filename, "/mnt/mtdblock/data", linuxfilename);
                    strResult1 =strResult ;
                    bool noPhotos=false;
                    if (strResult.Equals("0"))
                    {
                        //解析导出的txt文件
                        string fileListPath = Global.DeInfo.TftpCFG[0].RootPath + "\\" + filename;
                        WaitFormService.SetWaitFormCaption(Language.LoadStrByName("AttPhoto"), Language.LoadStrByName("DirctPars"));
                        List<string> FilePath = new List<string>();
                        List<string> failedFiles = new List<string>();
                        // Reads the attendance list file back from the TFTP root; an empty list is
                        // treated like the user-photo case.
                        FileParsing.FileParsEX(fileListPath, out FilePath);
                        if(FilePath.Count==0)
                        {
                        	strResult1="0";
                        	noPhotos=true;
                        }else{
	                        strResult1 = LinuxCMD.TelnetUploadFileEX(FilePath, ref failedFiles, "/mnt/mtdblock/data", 1, 0);
	                        if (!strResult1.Equals("0"))
	                        {
		                        // Same failure split as user photos: reconnect message for "-1" or
		                        // a lost login, otherwise the code times 5.
		                        if(strResult1.Equals("-1") || !Global.DeInfo.DeviceLoginStatus)
		                        {
			                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Failed"), Language.LoadStrByName("DeviceConFailedReCon"),1);
			                        return;
		                        }
		                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Failed"), Language.LoadStrByName("FileUpload")+Language.LoadStrByName("Failed")+(int.Parse(strResult1)*5),1);
	                            return;
	                        }
                        }
                    }
                    
                    // UpdateBakForm packs the capture folder into deviceId_AttendancePhoto.tgz.
                    this.Invoke(myInvokeBak, new object[] { strResult1, linuxfilename, "0", "null" });
                    if (!strResult1.Equals("0"))
                    {
                        return;
                    }
                    
                    // An empty attendance list also ends the run without the closing call.
                    if(noPhotos)
                    {
                    	return;
                    }
                }
				
                // Reached only when every selected category returned "0" and no empty photo list
                // ended the run early.
                this.Invoke(myInvokeBak, new object[] { "0", "0", "2", "null" });//表示执行完毕，关闭窗体
            }
            catch(Exception ex) 
            {
                // Exceptions not handled inside a step are logged and shown as Failed on the wait
                // form.
                SaveLog.WriteLog2File(ZMM100UPTOOL.Program.GetLogPath(), "bakUserData()>>>" + ex.ToString());
                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"), Language.LoadStrByName("Failed"),1);
            }
        }
        
        void bt_dataBak_Click(object sender, System.EventArgs e)
        {
            // Validates the connection, the selection and the save path, resolves name clashes in
            // the save folder, then opens the wait form, clears the TFTP root and runs bakUserData
            // on the UI thread.
            try
            {
                //将标志位设为初始状态
                bakUserDataS = false;
                bakUserPhtoS = false;
                bakAttendancePhtoS = false;
                bakDeviceCfgInfoS = false;
				String tmpstr;
                // Checks the cached login flag, then a fresh Telnet login; either failure shows
                // DevNoConnect as a tooltip.
                if (!Global.DeInfo.DeviceLoginStatus)
                {
					tmpstr = Language.LoadStrByName("DevNoConnect");
					// X is half the width minus half the text length in characters, e.g. width 598
					// and a 10-character text give 299 - 5 = 294.
					Global.ToolTipMessage.Show(tmpstr,this, this.Width / 2 - tmpstr.Length/2, this.Height / 2 , Global.ToolTipMessageSec);
					return;
				}
                
                if(!Global.TelnetLogin()){
                	tmpstr = Language.LoadStrByName("DevNoConnect");
					Global.ToolTipMessage.Show(tmpstr,this, this.Width / 2 - tmpstr.Length/2, this.Height / 2 , Global.ToolTipMessageSec);
                	return ;
                }
                
                bakDeviceCfgInfoS = false;
                bakUserDataS = false;
                bakUserPhtoS = false;
                bakAttendancePhtoS = false;
                //判断是否选择备份选项
                if (mycb_userData.Checked == false && mycb_userPhotoData.Checked == false && mycb_attphotoData.Checked == false && mycb_cfgData.Checked == false)
                {
	                tmpstr = Language.LoadStrByName("SelectBackupOptions");
					Global.ToolTipMessage.Show(tmpstr,this, this.Width / 2 - tmpstr.Length/2, this.Height / 2 , Global.ToolTipMessageSec);
					return;
				}

                string filename = "";      //人员数据备份文件名
                string cfgname = "";       //参数备份文件名
                string photoname = "";     //用户照片备份文件名
                string attphotoname = "";  //考勤照片备份文件名
                
                //判断存储路径
                if (!Path.IsPathRooted(myds_savePath.DirectoryPath))
                {
	               tmpstr = Language.LoadStrByName("SelectSavePath");
					Global.ToolTipMessage.Show(tmpstr,this, this.Width / 2 - tmpstr.Length/2, this.Height / 2 , Global.ToolTipMessageSec);
					return;
				}
                
                //判断备份文件名，是否有重名文件
                if(string.IsNullOrEmpty(Global.DeInfo.DeviceNumber)){
                	deviceId = Global.DeInfo.DeviceMAC.Replace(":","");
	            }else{
	            	deviceId = Global.DeInfo.DeviceNumber;
	            }
				
                // For non-"1" types these names match what UpdateBakForm writes, e.g. device 123
                // gives 123_business.tgz; firmware "1" names here carry no extension.
                if (mycb_userData.Checked == true)
                {
                    if(Global.DeInfo.DeviceFirmType.Equals("1")){
                    	filename = deviceId.Trim() + "_business";
                    }else{
                    	filename = deviceId.Trim() + "_business.tgz";
                    }
                    bakUserDataS = true;
                }

                if (mycb_cfgData.Checked == true)
                {
                	if(Global.DeInfo.DeviceFirmType.Equals("1")){
                		cfgname = deviceId.Trim() + "_config";
                	}else{
                		cfgname = deviceId.Trim() + "_options.cfg"; 
                	}
                    
                    bakDeviceCfgInfoS = true;
                }

                if (mycb_userPhotoData.Checked == true)
                {
                    photoname = deviceId.Trim() + "_userPhoto.tgz";
                    bakUserPhtoS = true;
                }

                if (mycb_attphotoData.Checked == true)
                {
	                attphotoname = deviceId.Trim() + "_AttendancePhoto.tgz";
                    bakAttendancePhtoS = true;
                }

                //弹出选择存储文件路径的弹窗
                
                bool existflg1 = (mycb_userData.Checked == true) && (System.IO.File.Exists(myds_savePath.DirectoryPath + "\\" + filename));
                bool existflg2 = (mycb_cfgData.Checked == true) && (System.IO.File.Exists(myds_savePath.DirectoryPath + "\\" + cfgname));
                bool existflg3 = (mycb_userPhotoData.Checked == true) && (System.IO.File.Exists(myds_savePath.DirectoryPath + "\\" + photoname));
                bool existflg4 = (mycb_attphotoData.Checked == true) && (System.IO.File.Exists(myds_savePath.DirectoryPath + "\\" + attphotoname));

                // Yes deletes every clashing file. No opens a folder browser, checks the new
                // folder once more and asks again, and a second No cancels the run.
                if (existflg1 || existflg2 || existflg3 || existflg4)
                {
                    if (DialogResult.Yes == MessageBox.Show(this, Language.LoadStrByName("UpgradeFileAlreadyExists"), Language.LoadStrByName("Attention"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1))
                    {
                        if (existflg1)
                            System.IO.File.Delete(myds_savePath.DirectoryPath + "\\" + filename);
                        if (existflg2)
                            System.IO.File.Delete(myds_savePath.DirectoryPath + "\\" + cfgname);
                        if (existflg3)
                            System.IO.File.Delete(myds_savePath.DirectoryPath + "\\" + photoname);
                        if (existflg4)
                            System.IO.File.Delete(myds_savePath.DirectoryPath + "\\" + attphotoname);
                    }
                    else
                    {
                        FolderBrowserDialog fd = new FolderBrowserDialog();
                        fd.Description = Language.LoadStrByName("SelectSavePath");
                        fd.RootFolder = Environment.SpecialFolder.Desktop;
                        fd.ShowNewFolderButton = true;
                        // If the browser is cancelled the old folder stays, so the same clash is
                        // found and asked about again.
                        if (fd.ShowDialog() == DialogResult.OK)
                        {
                            //存储路径
                            this.myds_savePath.DirectoryPath = fd.SelectedPath;
                        }
                        //判断备份文件名，是否有重名文件
                        existflg1 = (mycb_userData.Checked == true) && (System.IO.File.Exists(myds_savePath.DirectoryPath + "\\" + filename));
                        existflg2 = (mycb_cfgData.Checked == true) && (System.IO.File.Exists(myds_savePath.DirectoryPath + "\\" + cfgname));
                        existflg3 = (mycb_userPhotoData.Checked == true) && (System.IO.File.Exists(myds_savePath.DirectoryPath + "\\" + photoname));
                        existflg4 = (mycb_attphotoData.Checked == true) && (System.IO.File.Exists(myds_savePath.DirectoryPath + "\\" + attphotoname));

                        if (existflg1 || existflg2 || existflg3 || existflg4)
                        {
                            if (DialogResult.Yes == MessageBox.Show(this, Language.LoadStrByName("UpgradeFileAlreadyExists"), Language.LoadStrByName("Attention"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1))
                            {
                                if (existflg1)
                                    System.IO.File.Delete(myds_savePath.DirectoryPath + "\\" + filename);
                                if (existflg2)
                                    System.IO.File.Delete(myds_savePath.DirectoryPath + "\\" + cfgname);
                                if (existflg3)
                                    System.IO.File.Delete(myds_savePath.DirectoryPath + "\\" + photoname);
                                if (existflg4)
                                    System.IO.File.Delete(myds_savePath.DirectoryPath + "\\" + attphotoname);
                            }
                            else
                            {
                                return;
                            }

                        }
                    }
                }
                // The wait form is created only after all dialogs, so the user is not blocked by
                // it while choosing.
                WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("DataBackup"),Language.LoadStrByName("DataProcessing"));
                // Login is checked again after the dialogs; on loss a tooltip appears and the wait
                // form is called with empty captions and 2, as in the catch below.
                if (!Global.DeInfo.DeviceLoginStatus)
                {
					tmpstr = Language.LoadStrByName("DevNoConnect");
					Global.ToolTipMessage.Show(tmpstr,this, this.Width / 2 - tmpstr.Length/2, this.Height / 2 , Global.ToolTipMessageSec);
					Thread.Sleep(Global.SleepSeconds);
					WaitFormService.SetWaitFormCaptionEX("","",2);
					return;
				}
                
                //清理备份目录
                Global.ClearDir(Global.DeInfo.TftpCFG[0].RootPath);
                // Called synchronously, so this handler returns only after every selected category
                // has been handled.
                bakUserData();

            }
            catch(Exception ex)
            {
                // Exceptions are logged and the wait form is called with empty captions and 2.
                SaveLog.WriteLog2File(ZMM100UPTOOL.Program.GetLogPath(), "bt_dataBak_Click()>>>" + ex.ToString());
                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX("","",2);
            }
        }

        private void DeviceAllPic(string path, ref List<string> ResourcePath)
        {
            // Fills ResourcePath with device picture files. Firmware "1" takes files in folders
            // containing bmp/ or commonres/ but not miniguires; other types take images/ or adpic/
            // but not minigui3.0. It uses the shared Global.DevFirmPath map (folder key to
            // comma-separated entries) when it is not empty, otherwise it fetches mtdblockDir.txt,
            // parses it into that map and filters the same way.
            try
            {
                string mntPath = "/mnt/";
                ResourcePath.Clear();
                if (Global.DevFirmPath.Count > 0)
                {
                   	string bmppath = "bmp/";
                    string commonrespath = "commonres/";
                    string imagespath = "images/";
                    string adpicpath = "adpic/";
                    foreach (String key in Global.DevFirmPath.Keys)
                    {
                        string PathName = key;
                        //1支持的688系列
                        if(Global.DeInfo.DeviceFirmType.Equals("1"))
                        {
	                        // IndexOf(...) > 0 needs the folder name after the first character, so
	                        // mtdblock/bmp/ matches at 9 while a key starting with bmp/ does not.
	                        if ((PathName.IndexOf(bmppath)>0 || PathName.IndexOf(commonrespath)>0) && !PathName.Contains("miniguires"))
	                        {
	                            String FileName = Global.DevFirmPath[PathName];
	                            if (!string.IsNullOrEmpty(FileName))
	                            {
	                                // Entries are split on commas; empty entries and names ending
	                                // in / are skipped, e.g. key mtdblock/bmp/ with value
	                                // a.bmp,sub/, yields only /mnt/mtdblock/bmp/a.bmp.
	                                string[] strtmp = FileName.Split(new char[] { ',' });
	                                foreach (string item in strtmp)
	                                {
	                                    string temp = item;
	                                    if (!string.IsNullOrEmpty(temp))
	                                    {
	                                        if (!temp.EndsWith("/"))
	                                        {
	                                            ResourcePath.Add(mntPath + PathName + temp);
	                                        }
	                                    }
	                                }
	                            }
	                        }
                        	
                        }//ZC30H,ZK30-H
                        else
                        {
                        	// Same split and skip rules as the firmware "1" branch, applied to
                        	// images/ and adpic/ folders.
                        	if ((PathName.IndexOf(imagespath) > 0 || PathName.IndexOf(adpicpath) > 0) && !PathName.Contains("minigui3.0"))
                        	{
	                            String FileName = Global.DevFirmPath[PathName];
	                            if (!string.IsNullOrEmpty(FileName))
	                            {
	                                string[] strtmp = FileName.Split(new char[] { ',' });
	                                foreach (string item in strtmp)
	                                {
	                                    string temp = item;
	                                    if (!string.IsNullOrEmpty(temp))
	                                    {
	                                        if (!temp.EndsWith("/"))
	                                        {
	                                            ResourcePath.Add(mntPath + PathName + temp);
	                                        }
	                                    }
	                                }
	                            }
	                        }
                        }
                    }
                }
                else
                {
                    // No cached listing yet: the device folder listing is fetched into the TFTP
                    // root first.
                    WaitFormService.SetWaitFormCaption(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("LoadingDirectory"));
                    string tmpstr = "mtdblockDir.txt";
                    string devdir = Global.DeInfo.TftpCFG[0].RootPath + "\\" + tmpstr;
                    // An old listing file is deleted so an earlier listing is not parsed in its
                    // place.
                    if (System.IO.File.Exists(devdir))
                    {
                        System.IO.File.Delete(devdir);
                    }
                    if (LinuxCMD.TelnetGetDevDirectory(tmpstr).Equals("0"))
                    {
						WaitFormService.SetWaitFormCaption(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("DirctPars"));
                        // Parsing fills the shared Global.DevFirmPath, so later helpers in the
                        // same session reuse this listing instead of fetching it again.
                        FileParsing.DirParsEX(devdir, ref Global.DevFirmPath);
                        
                        string bmppath = "bmp/";
                        string commonrespath = "commonres/";
                        string imagespath = "images/";
                        string adpicpath = "adpic/";
                        foreach (String key in Global.DevFirmPath.Keys)
                        {
                            string PathName = key;
                       		//1支持的688系列
							if(Global.DeInfo.DeviceFirmType.Equals("1"))
							{
		                        if ((PathName.IndexOf(bmppath)>0 || PathName.IndexOf(commonrespath)>0) && !PathName.Contains("miniguires"))
		                        {
		                            String FileName = Global.DevFirmPath[PathName];
		                            if (!string.IsNullOrEmpty(FileName))
		                            {
		                                string[] strtmp = FileName.Split(new char[] { ',' });
		                                foreach (string item in strtmp)
		                                {
		                                    string temp = item;
		                                    if (!string.IsNullOrEmpty(temp))
		                                    {
		                                        if (!temp.EndsWith("/"))
		                                        {
		                                            ResourcePath.Add(mntPath + PathName + temp);
		                                        }
		                                    }
		                                }
		                            }
		                        }
		                    }else{
	                        	if ((PathName.IndexOf(imagespath)>0 ||PathName.IndexOf(adpicpath)>0 ) && !PathName.Contains("minigui3.0"))
	                        	{
		                            String FileName = Global.DevFirmPath[PathName];
		                            if (!string.IsNullOrEmpty(FileName))
		                            {
		                                string[] strtmp = FileName.Split(new char[] { ',' });
		                                foreach (string item in strtmp)
		                                {
		                                    string temp = item;
		                                    if (!string.IsNullOrEmpty(temp))
		                                    {
		                                        if (!temp.EndsWith("/"))
		                                        {
		                                            ResourcePath.Add(mntPath + PathName + temp);
		                                        }
		                                    }
		                                }
		                            }
		                        }
		                    }
                       }
                    }else{
                    	// Listing failed: ResourcePath stays empty after the Clear above and the
                    	// failure is shown.
                    	Thread.Sleep(Global.SleepSeconds);
                    	WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataLoading"),Language.LoadStrByName("LoadingDirectoryFailed"),1);
                    	return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and the wait form is called with empty captions and 2.
                SaveLog.WriteLog2File(ZMM100UPTOOL.Program.GetLogPath(), "DeviceAllPic()>>>" + ex.ToString());
                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX("","",2);
            }
        }
        
        private void DeviceAllLanguageEx(string path, ref List<string> ResourcePath) {
        	// Fills ResourcePath for the language backup. Firmware "1" adds whole folders whose
        	// key ends in language/, keeping the trailing /; other types add files under keys
        	// ending in mtdblock/ whose names contain LANGUAGE.. Cached and fetched listings are
        	// handled as in DeviceAllPic.
        	try
            {
				string mntPath = "/mnt/";
                ResourcePath.Clear();
                if (Global.DevFirmPath.Count > 0)
                {
	                string Languagepath  ="language/";
                    string mtdblockPath = "mtdblock/";
                    foreach (String key in Global.DevFirmPath.Keys)
                    {
                        string PathName = key;
                        //1支持的688系列
                        if(Global.DeInfo.DeviceFirmType.Equals("1"))
                        {
	                        // E.g. key mtdblock/language/ becomes /mnt/mtdblock/language/;
	                        // bt_dataBakOther_Click passes these folder entries to TelnetZCFFile
	                        // or TelnetBakDate before any step that drops paths ending in /.
	                        if (PathName.EndsWith(Languagepath))
	                        {
	                            ResourcePath.Add(mntPath+PathName);
	                        }
                        }//ZC30H,ZK30-H
                        else
                        {
                        	if (PathName.EndsWith(mtdblockPath) )
                        	{
		                        String FileName = Global.DevFirmPath[PathName];
	                            // Unlike the fetch branch below, names ending in / are not
	                            // filtered here.
	                            string[] strtmp = FileName.Split(new char[] { ',' });
	                            foreach (string item in strtmp)
	                            {
	                                string temp = item;
	                                if (temp.Contains("LANGUAGE."))
	                                {
	                                    ResourcePath.Add(mntPath + PathName + temp);
	                                }
	                            }
                            }
                        }
                    }
                }
                else
                {
                    string tmpstr = "mtdblockDir.txt";
                    string devdir = Global.DeInfo.TftpCFG[0].RootPath + "\\" + tmpstr;
                    if (System.IO.File.Exists(devdir))
                    {
                        System.IO.File.Delete(devdir);
                    }
                    if (LinuxCMD.TelnetGetDevDirectory(tmpstr).Equals("0"))
                    {
		                WaitFormService.SetWaitFormCaption(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("DirctPars"));
                        // The fresh listing is stored in Global.DevFirmPath for later helpers.
                        FileParsing.DirParsEX(devdir, ref Global.DevFirmPath);
                       string Languagepath = "language/";
                        string mtdblockPath = "mtdblock/";
                        foreach (String key in Global.DevFirmPath.Keys)
                        {
                            string PathName = key;
                            //1支持的688系列
                            if(Global.DeInfo.DeviceFirmType.Equals("1"))
	                        {
		                        if (PathName.EndsWith(Languagepath))
		                        {
		                            ResourcePath.Add(mntPath + PathName);
		                        }
	                        }//ZC30H,ZK30-H
	                        else
	                        {
	                        	if (PathName.EndsWith(mtdblockPath) )
	                        	{
			                        String FileName = Global.DevFirmPath[PathName];
		                            string[] strtmp = FileName.Split(new char[] { ',' });
		                            foreach (string item in strtmp)
		                            {
		                                string temp = item;
		                                // This branch also skips names ending in /, so only plain
		                                // LANGUAGE. files are listed.
		                                if (temp.Contains("LANGUAGE.") && !temp.EndsWith("/"))
		                                {
		                                    ResourcePath.Add(mntPath + PathName + temp);
		                                }
		                            }
	                            }
	                        }
                        }
                    }else{
                    	Thread.Sleep(Global.SleepSeconds);
                    	WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataLoading"),Language.LoadStrByName("LoadingDirectoryFailed"),1);
                    	return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures show OperationFailed on the wait form instead of closing it with
                // captions cleared.
                SaveLog.WriteLog2File(ZMM100UPTOOL.Program.GetLogPath(), "DeviceAllLanguage()>>>" + ex.ToString());
                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataLoading"),Language.LoadStrByName("OperationFailed"),1);
            }
        }
        
        
        private void DeviceAllLanguage(string path,ref List<string> ResourcePath) {
        	// Variant of DeviceAllLanguageEx that, for firmware "1", lists the individual files in
        	// any folder containing language/ after the first character instead of the folders
        	// themselves. The other-type branch matches LANGUAGE. files under mtdblock/ and skips
        	// names ending in / in both the cached and fetched paths.
        	try
            {
				string mntPath = "/mnt/";
                ResourcePath.Clear();
                if (Global.DevFirmPath.Count > 0)
                {
	                string Languagepath  ="language/";
                    string mtdblockPath = "mtdblock/";
                    foreach (String key in Global.DevFirmPath.Keys)
                    {
                        string PathName = key;
                        //1支持的688系列
                        if(Global.DeInfo.DeviceFirmType.Equals("1"))
                        {
	                        if (PathName.IndexOf(Languagepath)>0 )
	                        {
	                            String FileName = Global.DevFirmPath[PathName];
	                            if (!string.IsNullOrEmpty(FileName))
	                            {
	                                string[] strtmp = FileName.Split(new char[] { ',' });
	                                foreach (string item in strtmp)
	                                {
	                                    string temp = item;
	                                    if (!string.IsNullOrEmpty(temp))
	                                    {
	                                        if (!temp.EndsWith("/"))
	                                        {
	                                            ResourcePath.Add(mntPath + PathName + temp);
	                                        }
	                                    }
	                                }
	                            }
	                        }
                        }//ZC30H,ZK30-H
                        else
                        {
                        	if (PathName.EndsWith(mtdblockPath) )
                        	{
		                        String FileName = Global.DevFirmPath[PathName];
	                            string[] strtmp = FileName.Split(new char[] { ',' });
	                            foreach (string item in strtmp)
	                            {
	                                string temp = item;
	                                if (temp.Contains("LANGUAGE."))
	                                {
	                                    if (!temp.EndsWith("/"))
	                                    {
	                                        ResourcePath.Add(mntPath + PathName + temp);
	                                    }
	                                }
	                            }
                            }
                        }
                    }
                }
                else
                {
                    string tmpstr = "mtdblockDir.txt";
                    string devdir = Global.DeInfo.TftpCFG[0].RootPath + "\\" + tmpstr;
                    if (System.IO.File.Exists(devdir))
                    {
                        System.IO.File.Delete(devdir);
                    }
                    if (LinuxCMD.TelnetGetDevDirectory(tmpstr).Equals("0"))
                    {
		                WaitFormService.SetWaitFormCaption(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("DirctPars"));
                        FileParsing.DirParsEX(devdir, ref Global.DevFirmPath);

                        string Languagepath = "language/";
                        string mtdblockPath = "mtdblock/";
                        foreach (String key in Global.DevFirmPath.Keys)
                        {
                            string PathName = key;
                            //1支持的688系列
			                if(Global.DeInfo.DeviceFirmType.Equals("1"))
	                        {
		                        // Same IndexOf > 0 rule as the cached branch, so a key that starts
		                        // with language/ is not matched.
		                        if (PathName.IndexOf(Languagepath)>0 )
		                        {
		                            String FileName = Global.DevFirmPath[PathName];
		                            if (!string.IsNullOrEmpty(FileName))
		                            {
		                                string[] strtmp = FileName.Split(new char[] { ',' });
		                                foreach (string item in strtmp)
		                                {
		                                    string temp = item;
		                                    if (!string.IsNullOrEmpty(temp))
		                                    {
		                                        if (!temp.EndsWith("/"))
		                                        {
		                                            ResourcePath.Add(mntPath + PathName + temp);
		                                        }
		                                    }
		                                }
		                            }
		                        }
		                    }//ZC30H,ZK30-H
		                    else
		                    {
		                    	if (PathName.EndsWith(mtdblockPath) )
		                    	{
			                        String FileName = Global.DevFirmPath[PathName];
		                            string[] strtmp = FileName.Split(new char[] { ',' });
		                            foreach (string item in strtmp)
		                            {
		                                string temp = item;
		                                if (temp.Contains("LANGUAGE."))
		                                {
		                                    if (!temp.EndsWith("/"))
		                                    {
		                                        ResourcePath.Add(mntPath + PathName + temp);
		                                    }
		                                }
		                            }
	                            }
	                        }
                        }
                    }else{
                    	Thread.Sleep(Global.SleepSeconds);
                    	WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataLoading"),Language.LoadStrByName("LoadingDirectoryFailed"),1);
                    	return;
                    }
                }
            }
            catch (Exception ex)
            {
                SaveLog.WriteLog2File(ZMM100UPTOOL.Program.GetLogPath(), "DeviceAllLanguage()>>>" + ex.ToString());
                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataLoading"),Language.LoadStrByName("OperationFailed"),1);
            }
        }
        
        
        
        private void DeviceAllNodesWav(ref List<string> ResourcePath)
        {
            
            // Fills ResourcePath with voice resources. Firmware "1" lists files in folders
            // containing wav/ after the first character; other types take only an entry named
            // exactly wavres.tgz under a key ending in mtdblock/. The cached map is used first,
            // otherwise the listing is fetched and parsed as in DeviceAllPic.
            try
            {
				string mntPath = "/mnt/";
                ResourcePath.Clear();
                if (Global.DevFirmPath.Count > 0)
                {
	                // Starts as wav/ and is set again in each branch, to wav/ or to wavres.tgz.
	                string wavpath = "wav/";//1支持的688系列
                    if(Global.DeInfo.DeviceFirmType.Equals("1"))
                    {
	                    wavpath = "wav/";
                        foreach (String key in Global.DevFirmPath.Keys)
                        {
                            string PathName = key;
                            if (PathName.IndexOf(wavpath)>0 )
                            {
                                String FileName = Global.DevFirmPath[PathName];
                                if (!string.IsNullOrEmpty(FileName))
                                {
                                    string[] strtmp = FileName.Split(new char[] { ',' });
                                    foreach (string item in strtmp)
                                    {
                                        string temp = item;
                                        if (!string.IsNullOrEmpty(temp))
                                        {
                                            if (!temp.EndsWith("/"))
                                            {
                                                ResourcePath.Add(mntPath + PathName + temp);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }//ZC30H,ZK30-H
                    else
                    {
                    	wavpath = "wavres.tgz";
                        foreach (String key in Global.DevFirmPath.Keys)
                        {
                            string PathName = key;
                            if (PathName.EndsWith("mtdblock/"))
                            {
                                String FileName = Global.DevFirmPath[PathName];
                                if (!string.IsNullOrEmpty(FileName))
                                {
                                    string[] strtmp = FileName.Split(new char[] { ',' });
                                    foreach (string item in strtmp)
                                    {
                                        string temp = item;
                                        // Exact match, so e.g. key mtdblock/ with value
                                        // a.dat,wavres.tgz gives just /mnt/mtdblock/wavres.tgz.
                                        if (temp.Equals(wavpath) )
                                        {
                                            ResourcePath.Add(mntPath + PathName + temp);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    //拿到目录
                    WaitFormService.SetWaitFormCaption(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("LoadingDirectory"));
                    string listFileName = "mtdblockDir.txt";
                    string devdir = Global.DeInfo.TftpCFG[0].RootPath + "\\" + listFileName;
                    if (System.IO.File.Exists(devdir))
                    {
                        System.IO.File.Delete(devdir);
                    }
                    if (LinuxCMD.TelnetGetDevDirectory(listFileName).Equals("0"))
                    {
                        WaitFormService.SetWaitFormCaption(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("DirctPars"));
                        // The fetched listing replaces what Global.DevFirmPath holds for later
                        // helpers.
                        FileParsing.DirParsEX(devdir, ref Global.DevFirmPath);
                        //1支持的688系列
                        string wavpath = "wav/";
                        if(Global.DeInfo.DeviceFirmType.Equals("1"))
	                    {
		                    wavpath = "wav/";
		                    foreach (String key in Global.DevFirmPath.Keys)
		                    {
		                        string PathName = key;
		                        if (PathName.IndexOf(wavpath)>0 )
		                        {
		                            String FileName = Global.DevFirmPath[PathName];
		                            if (!string.IsNullOrEmpty(FileName))
		                            {
		                                string[] strtmp = FileName.Split(new char[] { ',' });
		                                foreach (string item in strtmp)
		                                {
		                                    string temp = item;
		                                    if (!string.IsNullOrEmpty(temp))
		                                    {
		                                        if (!temp.EndsWith("/"))
		                                        {
		                                            ResourcePath.Add(mntPath + PathName + temp);
		                                        }
		                                    }
		                                }
		                            }
		                        }
		                    }
		                }//ZC30H,ZK30-H
		                else
		                {
		                	wavpath = "wavres.tgz";
		                    foreach (String key in Global.DevFirmPath.Keys)
				            {
				                string PathName = key;
				                if (PathName.EndsWith("mtdblock/"))
				                {
				                    String FileName = Global.DevFirmPath[PathName];
				                    if (!string.IsNullOrEmpty(FileName))
				                    {
				                        string[] strtmp = FileName.Split(new char[] { ',' });
				                        foreach (string item in strtmp)
				                        {
				                            string temp = item;
				                            if (temp.Equals(wavpath) )
				                            {
				                                ResourcePath.Add(mntPath + PathName + temp);
				                            }
				                        }
				                    }
				                }
				            }
		                }
                    }
                    else
                    {
                        Thread.Sleep(Global.SleepSeconds);
                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("LoadingDirectoryFailed"), 1);
                        return;
                    }

                }

            }
            catch (Exception ex)
            {
                SaveLog.WriteLog2File(ZMM100UPTOOL.Program.GetLogPath(), "DeviceAllNodesWav()>>>" + ex.ToString());
                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX("", "",2);
            }
        }

        private void DeviceAllFile(ref List<string> ResourcePath)
        {

            // Lists every file of every folder in the device listing, skipping empty names and
            // entries ending in /. bt_dataBakOther_Click clears Global.DevFirmPath just before
            // calling it for the firmware set, so that call takes the fetch branch.
            try
            {
                string mntPath = "/mnt/";
                ResourcePath.Clear();
				if (Global.DevFirmPath.Count > 0)
                {
                    foreach (String key in Global.DevFirmPath.Keys)
                    {
                        string PathName = key;
                        String FileName = Global.DevFirmPath[PathName];
                        if (!string.IsNullOrEmpty(FileName))
                        {
                            string[] strtmp = FileName.Split(new char[] { ',' });
                            foreach (string item in strtmp)
                            {
                                string temp = item;
                                if (!string.IsNullOrEmpty(temp))
                                {
                                    if (!temp.EndsWith("/"))
                                    {
                                        // E.g. key mtdblock/ with value a.cfg,sub/ adds
                                        // /mnt/mtdblock/a.cfg only.
                                        ResourcePath.Add(mntPath + PathName + temp);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    //拿到目录
                    WaitFormService.SetWaitFormCaption(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("LoadingDirectory"));
                    string listFileName = "mtdblockDir.txt";
                    string devdir = Global.DeInfo.TftpCFG[0].RootPath + "\\" + listFileName;
                    if (System.IO.File.Exists(devdir))
                    {
                        System.IO.File.Delete(devdir);
                    }
                    if (LinuxCMD.TelnetGetDevDirectory(listFileName).Equals("0"))
                    {
                        WaitFormService.SetWaitFormCaption(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("DirctPars"));
                        // The new listing also refills Global.DevFirmPath, which
                        // bt_dataBakOther_Click clears again after the firmware transfer.
                        FileParsing.DirParsEX(devdir, ref Global.DevFirmPath);
                        foreach (String key in Global.DevFirmPath.Keys)
                        {
                            string PathName = key;
                            String FileName = Global.DevFirmPath[PathName];
                            if (!string.IsNullOrEmpty(FileName))
                            {
                                string[] strtmp = FileName.Split(new char[] { ',' });
                                foreach (string item in strtmp)
                                {
                                    string temp = item;
                                    if (!string.IsNullOrEmpty(temp))
                                    {
                                        if (!temp.EndsWith("/"))
                                        {
                                            ResourcePath.Add(mntPath + PathName + temp);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        Thread.Sleep(Global.SleepSeconds);
                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("LoadingDirectoryFailed"), 1);
                        return;
                    }

                }

            }
            catch (Exception ex)
            {
                SaveLog.WriteLog2File(ZMM100UPTOOL.Program.GetLogPath(), "DeviceAllNodesWav()>>>" + ex.ToString());
                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX("", "",2);
            }
        }
        
        private bool DeviceAllDatFile(string path, ref List<string> ResourcePath) {
        	// Does not use Global.DevFirmPath: it fetches mtdblockDir.txt on every call and lets
        	// FileParsing.FilePars build the list with the ".dat" and "zkface.db" arguments. It
        	// returns true after a successful fetch and false, after showing
        	// LoadingDirectoryFailed, when the fetch fails or any step throws.
        	try
            {
                ResourcePath.Clear();
                
                string tmpstr = "mtdblockDir.txt";
                string devdir = Global.DeInfo.TftpCFG[0].RootPath + "\\" + tmpstr;
                if (System.IO.File.Exists(devdir))
                {
                    System.IO.File.Delete(devdir);
                }
                if (LinuxCMD.TelnetGetDevDirectory(tmpstr).Equals("0"))
                {
                    WaitFormService.SetWaitFormCaption(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("DirctPars"));
                    // The out argument replaces the list object, and because ResourcePath is
                    // itself a ref parameter the caller's field ends up pointing at the new list.
                    FileParsing.FilePars(devdir, out ResourcePath,".dat","zkface.db");
                }else{
                	Thread.Sleep(Global.SleepSeconds);
                	WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("LoadingDirectoryFailed"),1);
                    return false;
                }
                return true;
            }
             catch (Exception ex)
            {
                SaveLog.WriteLog2File(ZMM100UPTOOL.Program.GetLogPath(), "DeviceAllDatFile()>>>" + ex.ToString());
                Thread.Sleep(Global.SleepSeconds);
                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataLoading"), Language.LoadStrByName("LoadingDirectoryFailed"),1);
                return false;
            }
        }
        void bt_dataBakOther_Click(object sender, EventArgs e)
        {
             // Backs up one resource set chosen in the combo: it checks the connection and save
             // path, resolves a clash in the save folder, builds a device path list, transfers it
             // into the TFTP root with fourth argument 4 and tar-gzips the resulting mnt folder
             // into the save folder. The language set is handled entirely by TelnetBakDate and a
             // file move, and returns before the shared transfer.
             try
             {
                String tmpstr;
                if (!Global.DeInfo.DeviceLoginStatus)
                {
                    tmpstr = Language.LoadStrByName("DevNoConnect");
                    Global.ToolTipMessage.Show(tmpstr, this, this.Width / 2 - tmpstr.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                    return;
                }
                
                if(!Global.TelnetLogin()){
                	tmpstr = Language.LoadStrByName("DevNoConnect");
					Global.ToolTipMessage.Show(tmpstr,this, this.Width / 2 - tmpstr.Length/2, this.Height / 2 , Global.ToolTipMessageSec);
                	return ;
                }
                
               //判断存储路径
                if (!Path.IsPathRooted(myds_savePathOther.DirectoryPath))
                {
	                tmpstr = Language.LoadStrByName("SelectSavePath");
					Global.ToolTipMessage.Show(tmpstr,this, this.Width / 2 - tmpstr.Length/2, this.Height / 2 , Global.ToolTipMessageSec);
					return;
				}
               
               string otherfilename = string.Empty;
               // mySelectIndex 0 to 3 becomes 1 to 4 here; an index outside that range leaves the
               // name empty.
               if (mycomb_otherData.mySelectIndex + 1 == 1) //固件
               {
               		otherfilename =  "mtdblock.tgz"; 
               }else if(mycomb_otherData.mySelectIndex + 1 == 2){//语音
               		otherfilename =  "wav.tgz"; 
               }else if(mycomb_otherData.mySelectIndex + 1 == 3){//语言
               		otherfilename =  "language.tgz"; 
               }else if(mycomb_otherData.mySelectIndex + 1 == 4){//轮播图片
               		otherfilename =  "Picture.tgz"; 
               }
                
		//弹出选择存储文件路径的弹窗
                if (System.IO.File.Exists(myds_savePathOther.DirectoryPath + "\\" + otherfilename))
                {
                    if (DialogResult.Yes == MessageBox.Show(this, otherfilename + " " + Language.LoadStrByName("UpgradeFileAlreadyExists"), Language.LoadStrByName("Attention"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1))
                    {
                        System.IO.File.Delete(myds_savePathOther.DirectoryPath + "\\" + otherfilename);
                    }
                    else
                    {
                        FolderBrowserDialog fd = new FolderBrowserDialog();
                        fd.Description = Language.LoadStrByName("SelectSavePath");
                        fd.RootFolder = Environment.SpecialFolder.Desktop;
                        fd.ShowNewFolderButton = true;
                        if (fd.ShowDialog() == DialogResult.OK)
                        {
                            //存储路径
                            this.myds_savePathOther.DirectoryPath = fd.SelectedPath;
                        }
                        if (System.IO.File.Exists(myds_savePathOther.DirectoryPath + "\\" + otherfilename))
                        {
                            if (DialogResult.Yes == MessageBox.Show(this, otherfilename + " " + Language.LoadStrByName("UpgradeFileAlreadyExists"), Language.LoadStrByName("Attention"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1))
                            {
                                System.IO.File.Delete(myds_savePathOther.DirectoryPath + "\\" + otherfilename);
                            }
                            else
                            {
                                return;
                            }

                        }
                    }
                }
                // The caption appends the chosen item's text to the BackupIng string.
                WaitFormService.CreateWaitFormEX(Global.MainFormSize, Global.MainFormLocation, this, Language.LoadStrByName("DataBackup"), Language.LoadStrByName("BackupIng") + mycomb_otherData.myText);
                //清理备份目录
                Global.ClearDir(Global.DeInfo.TftpCFG[0].RootPath);
                
                string strResult = string.Empty;
                // Transfer root passed to TelnetUploadFileEX for every set except language.
                var ftpPath = "/mnt/mtdblock";
                if(mycomb_otherData.mySelectIndex + 1 == 1)		//固件
                {
                	// The firmware set first passes language.tgz and the language list to
                	// TelnetZCFFile; on "0" it clears the cached listing so DeviceAllFile fetches
                	// a fresh one covering every file under /mnt/mtdblock.
                	otherfilename =  "language.tgz";
                	ResourcePath.Clear();
                	DeviceAllLanguageEx("/mnt/mtdblock",ref ResourcePath);
                	strResult = LinuxCMD.TelnetZCFFile(otherfilename,ResourcePath);
	                if(strResult.Equals("0")){
	                	otherfilename =  "mtdblock.tgz";
	                	ResourcePath.Clear();
	                	Global.DevFirmPath.Clear();
						DeviceAllFile(ref ResourcePath);
	                }else if(strResult.Equals("-1")){
	                    Thread.Sleep(Global.SleepSeconds);
	                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"),Language.LoadStrByName("DevNoConnect"),1);
	                   return;
	                }else{
	                	Thread.Sleep(Global.SleepSeconds);
	                	WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"),Language.LoadStrByName("Failed"),1);
					    return;
	                }
				} else if(mycomb_otherData.mySelectIndex + 1 == 2){//语音
					// DeviceAllNodesWav clears ResourcePath itself and uses the cached listing
					// when there is one.
					otherfilename =  "wav.tgz";
					DeviceAllNodesWav(ref ResourcePath);
				} else if(mycomb_otherData.mySelectIndex + 1 == 3){//语言
					// The language set is handled by TelnetBakDate alone and then moved from the
					// TFTP root, without the shared transfer and archive steps below.
					otherfilename =  "language.tgz";
                    ResourcePath.Clear();
                    DeviceAllLanguageEx("/mnt/mtdblock",ref ResourcePath);
                    strResult = LinuxCMD.TelnetBakDate(otherfilename, ResourcePath);
                    if (strResult.Equals("0"))
                    {
                        // The archive is moved to the save folder when it is present in the TFTP
                        // root; Success is shown for any "0" result.
                        if (System.IO.File.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + otherfilename))
                        {
	                          if (System.IO.File.Exists(myds_savePathOther.DirectoryPath + "\\" + otherfilename))
	                            {
	                                System.IO.File.Delete(myds_savePathOther.DirectoryPath + "\\" + otherfilename);
	                            }
	                            GC.Collect();
	                            File.Move(Global.DeInfo.TftpCFG[0].RootPath + "\\" + otherfilename, myds_savePathOther.DirectoryPath + "\\" + otherfilename);
                        }
                        Thread.Sleep(Global.SleepSeconds);
                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"),Language.LoadStrByName("Success"),1);
                    }
                    else if (strResult.Equals("-1"))
                    {
                        Thread.Sleep(Global.SleepSeconds);
                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"),Language.LoadStrByName("DevNoConnect"),1);
                    }
                    else
                    {
                        Thread.Sleep(Global.SleepSeconds);
                        WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"),Language.LoadStrByName("Failed"),1);
                    }
					// Ends here so the language set never reaches the transfer and tar step.
					return;
				} else if(mycomb_otherData.mySelectIndex + 1 == 4){//轮播图片
					otherfilename =  "Picture.tgz";
					ResourcePath.Clear();
					// DeviceAllPic picks picture folders by firmware type from the cached or
					// freshly fetched listing.
					DeviceAllPic("/mnt/mtdblock",ref ResourcePath);
				}
                // Drops folder entries such as /mnt/mtdblock/language/ before the transfer, which
                // takes only file paths.
                ResourcePath.RemoveAll(Res => Res.EndsWith("/"));
                strResult=LinuxCMD.TelnetUploadFileEX(ResourcePath,ref ResourcePathFaile,ftpPath,4, 0);
                if(!strResult.Equals("0"))
                {
	                if(strResult.Equals("-1") || !Global.DeInfo.DeviceLoginStatus)
	                {
		                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Failed"), Language.LoadStrByName("DeviceConFailedReCon"),1);
		                return;
	                }
	                // Same message rule as the category backup: the result code times 5, e.g. "2"
	                // shows 10.
	                WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("Failed"), Language.LoadStrByName("FileUpload")+Language.LoadStrByName("Failed")+(int.Parse(strResult)*5),1);
	                return;
                }
                
                //将打包的文件远程删除
                if(mycomb_otherData.mySelectIndex + 1 == 1)		//固件
                {
                	// Deletes language.tgz from /mnt/mtdblock on the device after the transfer and
                	// clears the cached listing, which no longer matches the device.
                	LinuxCMD.TelnetDeleteFile("/mnt/mtdblock","language.tgz");
                	Global.DevFirmPath.Clear();
                }
                // 备份文件夹
                string bakpath = "mnt";
				if (Directory.Exists(Global.DeInfo.TftpCFG[0].RootPath + "\\" + bakpath)){
                	// E.g. the picture set is written as Picture.tgz straight into the chosen
                	// folder, where any clashing file was deleted above or the run was cancelled.
                	ZMM100UPTOOL.classes.ICSharp.CreateTarGZ(myds_savePathOther.DirectoryPath + "\\" + otherfilename , Global.DeInfo.TftpCFG[0].RootPath + "\\" +bakpath);

                }else{
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"), Language.LoadStrByName("DevNoThisFile"),1);
					return;
				}
                // Short pause after archiving, then the staged mnt folder is deleted recursively.
                Thread.Sleep(500);
                Directory.Delete(Global.DeInfo.TftpCFG[0].RootPath+"\\"+bakpath,true);
                if(strResult.Equals("0"))
                {
					// A file named otherfilename lying directly in the TFTP root is also moved
					// into the save folder, replacing any file of that name there.
					if (System.IO.File.Exists(Global.DeInfo.TftpCFG[0].RootPath+"\\"+otherfilename))
                    {
						if (System.IO.File.Exists(myds_savePathOther.DirectoryPath + "\\" + otherfilename))
                        {
							System.IO.File.Delete(myds_savePathOther.DirectoryPath + "\\" + otherfilename);
						}
						GC.Collect();
						File.Move(Global.DeInfo.TftpCFG[0].RootPath+"\\"+otherfilename,myds_savePathOther.DirectoryPath+"\\"+otherfilename);
					}
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"),Language.LoadStrByName("Success"),1);
                }
                else if (strResult.Equals("-1"))
                {
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"),Language.LoadStrByName("DevNoConnect"),1);
                }
                else
                {
                    Thread.Sleep(Global.SleepSeconds);
                    WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"),Language.LoadStrByName("Failed"),1);
                }

             }
             catch (Exception ex)
             {
             	// This catch does not log; it appends the exception message to the Failed text on
             	// the wait form.
             	Thread.Sleep(Global.SleepSeconds);
             	WaitFormService.SetWaitFormCaptionEX(Language.LoadStrByName("DataBackup"),Language.LoadStrByName("Failed")+ex.Message,1);
             }
                
        }
        void pictureBox7_Paint(object sender, PaintEventArgs e)
		{
			// Same label painting as pictureBox1_Paint for the two section headers, e.g.
			// lbl_dataBakOther at Top 311 in pictureBox7 at Top 293 is drawn at y 18.
			PictureBox pb = sender as PictureBox;
			
			foreach (Control c in pb.Controls)
			{
				
				//只绘制Label
				if (c is Label)
				{
					Label f = (Label)c;
					// Hidden for the same reason as in the row handler: the header text appears
					// only through DrawString.
					f.Visible = false;
					using (SolidBrush brush = new SolidBrush(f.ForeColor))
					e.Graphics.DrawString(f.Text,
					                      f.Font,
					                      brush,
					                      new RectangleF(f.Left-pb.Left,
					                                     f.Top-pb.Top,
					                                     f.Width,
					                                     f.Height));
				}
			}
		}
		
		/// <summary>
		/// Firmware type "2" refuses the attendance-photo option: ticking it shows
		/// UpPackageDevError for Global.ToolTipMessageSec2 and unticks the box again, so
		/// bt_dataBak_Click never sets the attendance flag for that type.
		/// </summary>
		void mycb_attphotoData_UserControlCheckBoxClicked(object sender, EventArgs e)
		{
			//Y1设备没有考勤照片备份与恢复功能
			if(mycb_attphotoData.Checked)
			{
				if(Global.DeInfo.DeviceFirmType.Equals("2"))
				{
					string tmpstr = 	Language.LoadStrByName("UpPackageDevError");
					Global.ToolTipMessage.Show(tmpstr,this, this.Width / 2 - tmpstr.Length/2, this.Height / 2 , Global.ToolTipMessageSec2);
					mycb_attphotoData.Checked = false;
				}
				
			}
		}
		// Event Handling for "pb_cfgData" Started
		void pb_cfgData_Click(object sender, EventArgs e)
		{
			
		}
		// Event Handling for "pb_cfgData" Finished		
	}
}
