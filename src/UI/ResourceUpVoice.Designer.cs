namespace ZMM100UPTOOL.UI
{
    partial class ResourceUpVoice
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
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.编辑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PlayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gb_dirSel = new System.Windows.Forms.GroupBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.gb_voiceList = new System.Windows.Forms.GroupBox();
            this.lsv_preparam = new System.Windows.Forms.ListView();
            this.bt_voicePlay = new System.Windows.Forms.Button();
            this.bt_voiceUp = new System.Windows.Forms.Button();
            this.lbl_voicePack = new System.Windows.Forms.Label();
            this.bt_voicePackUp = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.mycb_languageStypeSel = new ZMM100UPTOOL.UI.MyTool.myComboBox();
            this.myfs_voicePack = new ZMM100UPTOOL.UI.MyTool.myFileSelect();
            this.myDividerTransverse1 = new ZMM100UPTOOL.UI.MyTool.myDividerTransverse();
            this.contextMenuStrip1.SuspendLayout();
            this.gb_dirSel.SuspendLayout();
            this.gb_voiceList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.编辑ToolStripMenuItem,
            this.PlayerToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 48);
            // 
            // 编辑ToolStripMenuItem
            // 
            this.编辑ToolStripMenuItem.Name = "编辑ToolStripMenuItem";
            this.编辑ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.编辑ToolStripMenuItem.Text = "替换";
            // 
            // PlayerToolStripMenuItem
            // 
            this.PlayerToolStripMenuItem.Name = "PlayerToolStripMenuItem";
            this.PlayerToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.PlayerToolStripMenuItem.Text = "播放";
            this.PlayerToolStripMenuItem.Click += new System.EventHandler(this.PlayerToolStripMenuItem_Click);
            // 
            // gb_dirSel
            // 
            this.gb_dirSel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gb_dirSel.Controls.Add(this.treeView1);
            this.gb_dirSel.Location = new System.Drawing.Point(3, 77);
            this.gb_dirSel.Name = "gb_dirSel";
            this.gb_dirSel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gb_dirSel.Size = new System.Drawing.Size(193, 51);
            this.gb_dirSel.TabIndex = 6;
            this.gb_dirSel.TabStop = false;
            this.gb_dirSel.Text = "语音目录选择";
            this.gb_dirSel.Visible = false;
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.Location = new System.Drawing.Point(6, 20);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(181, 25);
            this.treeView1.TabIndex = 0;
            this.treeView1.Visible = false;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // gb_voiceList
            // 
            this.gb_voiceList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_voiceList.Controls.Add(this.mycb_languageStypeSel);
            this.gb_voiceList.Controls.Add(this.lsv_preparam);
            this.gb_voiceList.Controls.Add(this.bt_voicePlay);
            this.gb_voiceList.Controls.Add(this.bt_voiceUp);
            this.gb_voiceList.Location = new System.Drawing.Point(0, 3);
            this.gb_voiceList.Name = "gb_voiceList";
            this.gb_voiceList.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gb_voiceList.Size = new System.Drawing.Size(595, 411);
            this.gb_voiceList.TabIndex = 5;
            this.gb_voiceList.TabStop = false;
            this.gb_voiceList.Text = "语音资源列表";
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
            this.lsv_preparam.Location = new System.Drawing.Point(6, 57);
            this.lsv_preparam.Name = "lsv_preparam";
            this.lsv_preparam.ShowItemToolTips = true;
            this.lsv_preparam.Size = new System.Drawing.Size(583, 315);
            this.lsv_preparam.TabIndex = 33;
            this.lsv_preparam.UseCompatibleStateImageBehavior = false;
            this.lsv_preparam.View = System.Windows.Forms.View.Details;
            this.lsv_preparam.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lsv_preparam_ItemChecked);
            this.lsv_preparam.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.lsv_preparam_ItemMouseHover);
            // 
            // bt_voicePlay
            // 
            this.bt_voicePlay.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bt_voicePlay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_voicePlay.FlatAppearance.BorderSize = 0;
            this.bt_voicePlay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_voicePlay.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_voicePlay.ForeColor = System.Drawing.Color.White;
            this.bt_voicePlay.Location = new System.Drawing.Point(313, 375);
            this.bt_voicePlay.Name = "bt_voicePlay";
            this.bt_voicePlay.Size = new System.Drawing.Size(104, 30);
            this.bt_voicePlay.TabIndex = 9;
            this.bt_voicePlay.Text = "播放";
            this.bt_voicePlay.UseVisualStyleBackColor = false;
            this.bt_voicePlay.Click += new System.EventHandler(this.bt_voicePlay_Click);
            // 
            // bt_voiceUp
            // 
            this.bt_voiceUp.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bt_voiceUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_voiceUp.FlatAppearance.BorderSize = 0;
            this.bt_voiceUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_voiceUp.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_voiceUp.ForeColor = System.Drawing.Color.White;
            this.bt_voiceUp.Location = new System.Drawing.Point(187, 375);
            this.bt_voiceUp.Name = "bt_voiceUp";
            this.bt_voiceUp.Size = new System.Drawing.Size(104, 30);
            this.bt_voiceUp.TabIndex = 9;
            this.bt_voiceUp.Text = "升级";
            this.bt_voiceUp.UseVisualStyleBackColor = false;
            this.bt_voiceUp.Click += new System.EventHandler(this.bt_voiceUp_Click);
            // 
            // lbl_voicePack
            // 
            this.lbl_voicePack.AutoSize = true;
            this.lbl_voicePack.Location = new System.Drawing.Point(55, 25);
            this.lbl_voicePack.Name = "lbl_voicePack";
            this.lbl_voicePack.Size = new System.Drawing.Size(53, 12);
            this.lbl_voicePack.TabIndex = 7;
            this.lbl_voicePack.Text = "打包上传";
            this.lbl_voicePack.Visible = false;
            // 
            // bt_voicePackUp
            // 
            this.bt_voicePackUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_voicePackUp.FlatAppearance.BorderSize = 0;
            this.bt_voicePackUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_voicePackUp.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_voicePackUp.ForeColor = System.Drawing.Color.White;
            this.bt_voicePackUp.Location = new System.Drawing.Point(428, 15);
            this.bt_voicePackUp.Name = "bt_voicePackUp";
            this.bt_voicePackUp.Size = new System.Drawing.Size(104, 30);
            this.bt_voicePackUp.TabIndex = 9;
            this.bt_voicePackUp.Text = "升级";
            this.bt_voicePackUp.UseVisualStyleBackColor = false;
            this.bt_voicePackUp.Visible = false;
            this.bt_voicePackUp.Click += new System.EventHandler(this.bt_voicePackUp_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(598, 60);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // mycb_languageStypeSel
            // 
            this.mycb_languageStypeSel.Location = new System.Drawing.Point(6, 20);
            this.mycb_languageStypeSel.mySelectIndex = 0;
            this.mycb_languageStypeSel.myText = "语种选择";
            this.mycb_languageStypeSel.Name = "mycb_languageStypeSel";
            this.mycb_languageStypeSel.Size = new System.Drawing.Size(181, 29);
            this.mycb_languageStypeSel.TabIndex = 2;
            this.mycb_languageStypeSel.ValueChanged += new System.EventHandler(this.mycb_languageStypeSel_ValueChanged);
            // 
            // myfs_voicePack
            // 
            this.myfs_voicePack.filePath = "文件路径";
            this.myfs_voicePack.Location = new System.Drawing.Point(131, 15);
            this.myfs_voicePack.Name = "myfs_voicePack";
            this.myfs_voicePack.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myfs_voicePack.Size = new System.Drawing.Size(241, 29);
            this.myfs_voicePack.TabIndex = 8;
            this.myfs_voicePack.Visible = false;
            this.myfs_voicePack.UserContromyFileSelectClicked += new ZMM100UPTOOL.UI.MyTool.myFileSelect.myFileSelectClickHandle(this.myfs_voicePack_UserContromyFileSelectClicked);
            // 
            // myDividerTransverse1
            // 
            this.myDividerTransverse1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myDividerTransverse1.Location = new System.Drawing.Point(0, 60);
            this.myDividerTransverse1.Name = "myDividerTransverse1";
            this.myDividerTransverse1.Size = new System.Drawing.Size(598, 2);
            this.myDividerTransverse1.TabIndex = 6;
            // 
            // ResourceUpVoice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.Controls.Add(this.bt_voicePackUp);
            this.Controls.Add(this.gb_dirSel);
            this.Controls.Add(this.gb_voiceList);
            this.Controls.Add(this.myfs_voicePack);
            this.Controls.Add(this.myDividerTransverse1);
            this.Controls.Add(this.lbl_voicePack);
            this.Controls.Add(this.pictureBox1);
            this.Name = "ResourceUpVoice";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(598, 417);
            this.Load += new System.EventHandler(this.VoiceResourceUp_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.gb_dirSel.ResumeLayout(false);
            this.gb_voiceList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 编辑ToolStripMenuItem;
        private System.Windows.Forms.GroupBox gb_dirSel;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.GroupBox gb_voiceList;
        private System.Windows.Forms.ListView lsv_preparam;
        private ZMM100UPTOOL.UI.MyTool.myDividerTransverse myDividerTransverse1;
        private System.Windows.Forms.Label lbl_voicePack;
        private ZMM100UPTOOL.UI.MyTool.myFileSelect myfs_voicePack;
        private System.Windows.Forms.Button bt_voicePackUp;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button bt_voiceUp;
        private System.Windows.Forms.ToolStripMenuItem PlayerToolStripMenuItem;
        private System.Windows.Forms.Button bt_voicePlay;
        private ZMM100UPTOOL.UI.MyTool.myComboBox mycb_languageStypeSel;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
