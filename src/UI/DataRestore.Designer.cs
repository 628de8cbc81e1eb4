namespace ZMM100UPTOOL.UI
{
    partial class DataRestore
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.mycb_userPhotoData = new ZMM100UPTOOL.UI.MyTool.myCheckBox();
            this.mycb_cfgData = new ZMM100UPTOOL.UI.MyTool.myCheckBox();
            this.mycb_userData = new ZMM100UPTOOL.UI.MyTool.myCheckBox();
            this.myDividerTransverse5 = new ZMM100UPTOOL.UI.MyTool.myDividerTransverse();
            this.lbl_dataRestoreOther = new System.Windows.Forms.Label();
            this.lbl_dataRestore = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.myfs_restoreOther = new ZMM100UPTOOL.UI.MyTool.myFileSelect();
            this.myfs_userPhotoData = new ZMM100UPTOOL.UI.MyTool.myFileSelect();
            this.myfs_cfgData = new ZMM100UPTOOL.UI.MyTool.myFileSelect();
            this.myfs_userData = new ZMM100UPTOOL.UI.MyTool.myFileSelect();
            this.myDividerTransverse2 = new ZMM100UPTOOL.UI.MyTool.myDividerTransverse();
            this.myDividerTransverse1 = new ZMM100UPTOOL.UI.MyTool.myDividerTransverse();
            this.bt_restoreOther = new System.Windows.Forms.Button();
            this.bt_clearUserData = new System.Windows.Forms.Button();
            this.bt_restore = new System.Windows.Forms.Button();
            this.lbl_userData = new System.Windows.Forms.Label();
            this.lbl_userPhotoData = new System.Windows.Forms.Label();
            this.lbl_cfgData = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.mycb_restoreOther = new ZMM100UPTOOL.UI.MyTool.myComboBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.mycb_userPhotoData);
            this.panel1.Controls.Add(this.mycb_cfgData);
            this.panel1.Controls.Add(this.mycb_userData);
            this.panel1.Controls.Add(this.myDividerTransverse5);
            this.panel1.Controls.Add(this.lbl_dataRestoreOther);
            this.panel1.Controls.Add(this.lbl_dataRestore);
            this.panel1.Controls.Add(this.pictureBox7);
            this.panel1.Controls.Add(this.pictureBox6);
            this.panel1.Controls.Add(this.pictureBox5);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.myfs_restoreOther);
            this.panel1.Controls.Add(this.myfs_userPhotoData);
            this.panel1.Controls.Add(this.myfs_cfgData);
            this.panel1.Controls.Add(this.myfs_userData);
            this.panel1.Controls.Add(this.myDividerTransverse2);
            this.panel1.Controls.Add(this.myDividerTransverse1);
            this.panel1.Controls.Add(this.bt_restoreOther);
            this.panel1.Controls.Add(this.bt_clearUserData);
            this.panel1.Controls.Add(this.bt_restore);
            this.panel1.Controls.Add(this.lbl_userData);
            this.panel1.Controls.Add(this.lbl_userPhotoData);
            this.panel1.Controls.Add(this.lbl_cfgData);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(598, 351);
            this.panel1.TabIndex = 4;
            // 
            // mycb_userPhotoData
            // 
            this.mycb_userPhotoData.Checked = false;
            this.mycb_userPhotoData.Location = new System.Drawing.Point(12, 142);
            this.mycb_userPhotoData.myText = "myCheckBox";
            this.mycb_userPhotoData.Name = "mycb_userPhotoData";
            this.mycb_userPhotoData.Size = new System.Drawing.Size(32, 32);
            this.mycb_userPhotoData.TabIndex = 15;
            this.mycb_userPhotoData.UserControlCheckBoxClicked += new ZMM100UPTOOL.UI.MyTool.myCheckBox.CheckBoxClickHandle(this.mycb_userPhotoData_UserControlCheckBoxClicked);
            // 
            // mycb_cfgData
            // 
            this.mycb_cfgData.Checked = false;
            this.mycb_cfgData.Location = new System.Drawing.Point(12, 97);
            this.mycb_cfgData.myText = "myCheckBox";
            this.mycb_cfgData.Name = "mycb_cfgData";
            this.mycb_cfgData.Size = new System.Drawing.Size(32, 32);
            this.mycb_cfgData.TabIndex = 15;
            this.mycb_cfgData.UserControlCheckBoxClicked += new ZMM100UPTOOL.UI.MyTool.myCheckBox.CheckBoxClickHandle(this.mycb_cfgData_UserControlCheckBoxClicked);
            // 
            // mycb_userData
            // 
            this.mycb_userData.Checked = false;
            this.mycb_userData.Location = new System.Drawing.Point(12, 53);
            this.mycb_userData.myText = "myCheckBox";
            this.mycb_userData.Name = "mycb_userData";
            this.mycb_userData.Size = new System.Drawing.Size(32, 32);
            this.mycb_userData.TabIndex = 15;
            this.mycb_userData.UserControlCheckBoxClicked += new ZMM100UPTOOL.UI.MyTool.myCheckBox.CheckBoxClickHandle(this.mycb_userData_UserControlCheckBoxClicked);
            // 
            // myDividerTransverse5
            // 
            this.myDividerTransverse5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myDividerTransverse5.Location = new System.Drawing.Point(0, 243);
            this.myDividerTransverse5.Name = "myDividerTransverse5";
            this.myDividerTransverse5.Size = new System.Drawing.Size(598, 2);
            this.myDividerTransverse5.TabIndex = 14;
            // 
            // lbl_dataRestoreOther
            // 
            this.lbl_dataRestoreOther.AutoSize = true;
            this.lbl_dataRestoreOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbl_dataRestoreOther.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_dataRestoreOther.Location = new System.Drawing.Point(40, 261);
            this.lbl_dataRestoreOther.Name = "lbl_dataRestoreOther";
            this.lbl_dataRestoreOther.Size = new System.Drawing.Size(91, 13);
            this.lbl_dataRestoreOther.TabIndex = 13;
            this.lbl_dataRestoreOther.Text = "其他数据还原";
            // 
            // lbl_dataRestore
            // 
            this.lbl_dataRestore.AutoSize = true;
            this.lbl_dataRestore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbl_dataRestore.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_dataRestore.Location = new System.Drawing.Point(41, 17);
            this.lbl_dataRestore.Name = "lbl_dataRestore";
            this.lbl_dataRestore.Size = new System.Drawing.Size(63, 13);
            this.lbl_dataRestore.TabIndex = 13;
            this.lbl_dataRestore.Text = "数据还原";
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pictureBox7.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.arrow_Under;
            this.pictureBox7.Location = new System.Drawing.Point(16, 254);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(24, 24);
            this.pictureBox7.TabIndex = 12;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pictureBox6.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.arrow_Under;
            this.pictureBox6.Location = new System.Drawing.Point(16, 10);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(24, 24);
            this.pictureBox6.TabIndex = 12;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pictureBox5.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.secondaryMenuBakimage;
            this.pictureBox5.Location = new System.Drawing.Point(0, 243);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(598, 43);
            this.pictureBox5.TabIndex = 11;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox4_Paint);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pictureBox4.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.secondaryMenuBakimage;
            this.pictureBox4.Location = new System.Drawing.Point(0, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(598, 43);
            this.pictureBox4.TabIndex = 11;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox4_Paint);
            // 
            // myfs_restoreOther
            // 
            this.myfs_restoreOther.filePath = "文件路径";
            this.myfs_restoreOther.Location = new System.Drawing.Point(16, 305);
            this.myfs_restoreOther.Name = "myfs_restoreOther";
            this.myfs_restoreOther.Size = new System.Drawing.Size(346, 29);
            this.myfs_restoreOther.TabIndex = 9;
            this.myfs_restoreOther.UserContromyFileSelectClicked += new ZMM100UPTOOL.UI.MyTool.myFileSelect.myFileSelectClickHandle(this.myfs_restoreOther_UserContromyFileSelectClicked);
            // 
            // myfs_userPhotoData
            // 
            this.myfs_userPhotoData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myfs_userPhotoData.filePath = "文件路径";
            this.myfs_userPhotoData.Location = new System.Drawing.Point(276, 145);
            this.myfs_userPhotoData.Name = "myfs_userPhotoData";
            this.myfs_userPhotoData.Size = new System.Drawing.Size(300, 29);
            this.myfs_userPhotoData.TabIndex = 9;
            this.myfs_userPhotoData.UserContromyFileSelectClicked += new ZMM100UPTOOL.UI.MyTool.myFileSelect.myFileSelectClickHandle(this.myfs_userPhotoData_UserContromyFileSelectClicked);
            // 
            // myfs_cfgData
            // 
            this.myfs_cfgData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myfs_cfgData.filePath = "文件路径";
            this.myfs_cfgData.Location = new System.Drawing.Point(276, 100);
            this.myfs_cfgData.Name = "myfs_cfgData";
            this.myfs_cfgData.Size = new System.Drawing.Size(300, 29);
            this.myfs_cfgData.TabIndex = 9;
            this.myfs_cfgData.UserContromyFileSelectClicked += new ZMM100UPTOOL.UI.MyTool.myFileSelect.myFileSelectClickHandle(this.myfs_cfgData_UserContromyFileSelectClicked);
            // 
            // myfs_userData
            // 
            this.myfs_userData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myfs_userData.filePath = "文件路径";
            this.myfs_userData.Location = new System.Drawing.Point(276, 56);
            this.myfs_userData.Name = "myfs_userData";
            this.myfs_userData.Size = new System.Drawing.Size(300, 29);
            this.myfs_userData.TabIndex = 9;
            this.myfs_userData.UserContromyFileSelectClicked += new ZMM100UPTOOL.UI.MyTool.myFileSelect.myFileSelectClickHandle(this.myfs_userData_UserContromyFileSelectClicked);
            // 
            // myDividerTransverse2
            // 
            this.myDividerTransverse2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myDividerTransverse2.Location = new System.Drawing.Point(0, 379);
            this.myDividerTransverse2.Name = "myDividerTransverse2";
            this.myDividerTransverse2.Size = new System.Drawing.Size(598, 2);
            this.myDividerTransverse2.TabIndex = 7;
            // 
            // myDividerTransverse1
            // 
            this.myDividerTransverse1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myDividerTransverse1.Location = new System.Drawing.Point(3, 243);
            this.myDividerTransverse1.Name = "myDividerTransverse1";
            this.myDividerTransverse1.Size = new System.Drawing.Size(598, 2);
            this.myDividerTransverse1.TabIndex = 7;
            // 
            // bt_restoreOther
            // 
            this.bt_restoreOther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_restoreOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_restoreOther.FlatAppearance.BorderSize = 0;
            this.bt_restoreOther.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_restoreOther.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_restoreOther.ForeColor = System.Drawing.Color.White;
            this.bt_restoreOther.Location = new System.Drawing.Point(455, 305);
            this.bt_restoreOther.Name = "bt_restoreOther";
            this.bt_restoreOther.Size = new System.Drawing.Size(121, 29);
            this.bt_restoreOther.TabIndex = 6;
            this.bt_restoreOther.Text = "还原";
            this.bt_restoreOther.UseVisualStyleBackColor = false;
            this.bt_restoreOther.Click += new System.EventHandler(this.bt_restoreOther_Click);
            // 
            // bt_clearUserData
            // 
            this.bt_clearUserData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_clearUserData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_clearUserData.FlatAppearance.BorderSize = 0;
            this.bt_clearUserData.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_clearUserData.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_clearUserData.ForeColor = System.Drawing.Color.White;
            this.bt_clearUserData.Location = new System.Drawing.Point(276, 197);
            this.bt_clearUserData.Name = "bt_clearUserData";
            this.bt_clearUserData.Size = new System.Drawing.Size(162, 29);
            this.bt_clearUserData.TabIndex = 6;
            this.bt_clearUserData.Text = "清除数据";
            this.bt_clearUserData.UseVisualStyleBackColor = false;
            this.bt_clearUserData.Click += new System.EventHandler(this.bt_clearUserData_Click);
            // 
            // bt_restore
            // 
            this.bt_restore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_restore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_restore.FlatAppearance.BorderSize = 0;
            this.bt_restore.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_restore.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_restore.ForeColor = System.Drawing.Color.White;
            this.bt_restore.Location = new System.Drawing.Point(455, 197);
            this.bt_restore.Name = "bt_restore";
            this.bt_restore.Size = new System.Drawing.Size(121, 29);
            this.bt_restore.TabIndex = 6;
            this.bt_restore.Text = "还原";
            this.bt_restore.UseVisualStyleBackColor = false;
            this.bt_restore.Click += new System.EventHandler(this.bt_restore_Click);
            // 
            // lbl_userData
            // 
            this.lbl_userData.AutoSize = true;
            this.lbl_userData.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_userData.Location = new System.Drawing.Point(56, 63);
            this.lbl_userData.Name = "lbl_userData";
            this.lbl_userData.Size = new System.Drawing.Size(63, 13);
            this.lbl_userData.TabIndex = 2;
            this.lbl_userData.Text = "业务数据";
            // 
            // lbl_userPhotoData
            // 
            this.lbl_userPhotoData.AutoSize = true;
            this.lbl_userPhotoData.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_userPhotoData.Location = new System.Drawing.Point(56, 152);
            this.lbl_userPhotoData.Name = "lbl_userPhotoData";
            this.lbl_userPhotoData.Size = new System.Drawing.Size(63, 13);
            this.lbl_userPhotoData.TabIndex = 2;
            this.lbl_userPhotoData.Text = "用户照片";
            // 
            // lbl_cfgData
            // 
            this.lbl_cfgData.AutoSize = true;
            this.lbl_cfgData.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_cfgData.Location = new System.Drawing.Point(56, 107);
            this.lbl_cfgData.Name = "lbl_cfgData";
            this.lbl_cfgData.Size = new System.Drawing.Size(91, 13);
            this.lbl_cfgData.TabIndex = 2;
            this.lbl_cfgData.Text = "设备配置数据";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.dataLine;
            this.pictureBox1.Location = new System.Drawing.Point(0, 46);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(598, 45);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.dataLine;
            this.pictureBox2.Location = new System.Drawing.Point(0, 91);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(598, 45);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox3.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.dataLine;
            this.pictureBox3.Location = new System.Drawing.Point(0, 136);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(598, 45);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox3.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // mycb_restoreOther
            // 
            this.mycb_restoreOther.Location = new System.Drawing.Point(451, 366);
            this.mycb_restoreOther.mySelectIndex = 0;
            this.mycb_restoreOther.myText = "固件";
            this.mycb_restoreOther.Name = "mycb_restoreOther";
            this.mycb_restoreOther.Size = new System.Drawing.Size(144, 29);
            this.mycb_restoreOther.TabIndex = 8;
            this.mycb_restoreOther.Visible = false;
            // 
            // DataRestore
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.mycb_restoreOther);
            this.Name = "DataRestore";
            this.Size = new System.Drawing.Size(598, 417);
            this.Load += new System.EventHandler(this.DataRestore_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private ZMM100UPTOOL.UI.MyTool.myComboBox mycb_restoreOther;
        private ZMM100UPTOOL.UI.MyTool.myDividerTransverse myDividerTransverse2;
        private ZMM100UPTOOL.UI.MyTool.myDividerTransverse myDividerTransverse1;
        private System.Windows.Forms.Button bt_restoreOther;
        private System.Windows.Forms.Button bt_restore;
        private System.Windows.Forms.Label lbl_userData;
        private System.Windows.Forms.Label lbl_userPhotoData;
        private System.Windows.Forms.Label lbl_cfgData;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private ZMM100UPTOOL.UI.MyTool.myFileSelect myfs_restoreOther;
        private ZMM100UPTOOL.UI.MyTool.myFileSelect myfs_userPhotoData;
        private ZMM100UPTOOL.UI.MyTool.myFileSelect myfs_cfgData;
        private ZMM100UPTOOL.UI.MyTool.myFileSelect myfs_userData;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label lbl_dataRestoreOther;
        private System.Windows.Forms.Label lbl_dataRestore;
        private System.Windows.Forms.PictureBox pictureBox7;
        private ZMM100UPTOOL.UI.MyTool.myDividerTransverse myDividerTransverse5;
        private ZMM100UPTOOL.UI.MyTool.myCheckBox mycb_userData;
        private ZMM100UPTOOL.UI.MyTool.myCheckBox mycb_userPhotoData;
        private ZMM100UPTOOL.UI.MyTool.myCheckBox mycb_cfgData;
        private System.Windows.Forms.Button bt_clearUserData;
    }
}
