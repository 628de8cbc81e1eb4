namespace ZMM100UPTOOL.UI
{
    partial class ResourceUpPicture
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gb_picList = new System.Windows.Forms.GroupBox();
            this.lsv_preparam = new System.Windows.Forms.ListView();
            this.gb_picDirSel = new System.Windows.Forms.GroupBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.bt_pictureUp = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.替换ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ShowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gb_picView = new System.Windows.Forms.GroupBox();
            this.lbl_picSize1 = new System.Windows.Forms.Label();
            this.lbl_picSize = new System.Windows.Forms.Label();
            this.lbl_picName = new System.Windows.Forms.Label();
            this.pb_image = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.myDividerTransverse3 = new ZMM100UPTOOL.UI.MyTool.myDividerTransverse();
            this.myDividerTransverse2 = new ZMM100UPTOOL.UI.MyTool.myDividerTransverse();
            this.myDividerTransverse1 = new ZMM100UPTOOL.UI.MyTool.myDividerTransverse();
            this.myrb_stypeUsed = new ZMM100UPTOOL.UI.MyTool.myRadioButton();
            this.myrb_stypeAll = new ZMM100UPTOOL.UI.MyTool.myRadioButton();
            this.gb_picList.SuspendLayout();
            this.gb_picDirSel.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.gb_picView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_image)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_picList
            // 
            this.gb_picList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_picList.Controls.Add(this.lsv_preparam);
            this.gb_picList.Location = new System.Drawing.Point(238, 126);
            this.gb_picList.Name = "gb_picList";
            this.gb_picList.Size = new System.Drawing.Size(357, 250);
            this.gb_picList.TabIndex = 4;
            this.gb_picList.TabStop = false;
            this.gb_picList.Text = "图片资源列表";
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
            this.lsv_preparam.Size = new System.Drawing.Size(345, 224);
            this.lsv_preparam.TabIndex = 32;
            this.lsv_preparam.UseCompatibleStateImageBehavior = false;
            this.lsv_preparam.View = System.Windows.Forms.View.Details;
            this.lsv_preparam.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lsv_preparam_ItemChecked);
            this.lsv_preparam.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lsv_preparam_ItemSelectionChanged);
            // 
            // gb_picDirSel
            // 
            this.gb_picDirSel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gb_picDirSel.Controls.Add(this.myrb_stypeUsed);
            this.gb_picDirSel.Controls.Add(this.myrb_stypeAll);
            this.gb_picDirSel.Controls.Add(this.treeView1);
            this.gb_picDirSel.Location = new System.Drawing.Point(3, 3);
            this.gb_picDirSel.Name = "gb_picDirSel";
            this.gb_picDirSel.Size = new System.Drawing.Size(229, 411);
            this.gb_picDirSel.TabIndex = 6;
            this.gb_picDirSel.TabStop = false;
            this.gb_picDirSel.Text = "图片目录选择";
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.ItemHeight = 16;
            this.treeView1.Location = new System.Drawing.Point(6, 20);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(217, 385);
            this.treeView1.TabIndex = 0;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // bt_pictureUp
            // 
            this.bt_pictureUp.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bt_pictureUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_pictureUp.FlatAppearance.BorderSize = 0;
            this.bt_pictureUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_pictureUp.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_pictureUp.ForeColor = System.Drawing.Color.White;
            this.bt_pictureUp.Location = new System.Drawing.Point(373, 382);
            this.bt_pictureUp.Name = "bt_pictureUp";
            this.bt_pictureUp.Size = new System.Drawing.Size(104, 30);
            this.bt_pictureUp.TabIndex = 10;
            this.bt_pictureUp.Text = "升级";
            this.bt_pictureUp.UseVisualStyleBackColor = false;
            this.bt_pictureUp.Click += new System.EventHandler(this.bt_pictureUp_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.替换ToolStripMenuItem,
            this.ShowToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 48);
            // 
            // 替换ToolStripMenuItem
            // 
            this.替换ToolStripMenuItem.Name = "替换ToolStripMenuItem";
            this.替换ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.替换ToolStripMenuItem.Text = "替换";
            // 
            // ShowToolStripMenuItem
            // 
            this.ShowToolStripMenuItem.Name = "ShowToolStripMenuItem";
            this.ShowToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.ShowToolStripMenuItem.Text = "预览";
            this.ShowToolStripMenuItem.Click += new System.EventHandler(this.ShowToolStripMenuItem_Click);
            // 
            // gb_picView
            // 
            this.gb_picView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_picView.Controls.Add(this.myDividerTransverse3);
            this.gb_picView.Controls.Add(this.myDividerTransverse2);
            this.gb_picView.Controls.Add(this.myDividerTransverse1);
            this.gb_picView.Controls.Add(this.lbl_picSize1);
            this.gb_picView.Controls.Add(this.lbl_picSize);
            this.gb_picView.Controls.Add(this.lbl_picName);
            this.gb_picView.Controls.Add(this.pb_image);
            this.gb_picView.Location = new System.Drawing.Point(238, 3);
            this.gb_picView.Name = "gb_picView";
            this.gb_picView.Size = new System.Drawing.Size(357, 117);
            this.gb_picView.TabIndex = 11;
            this.gb_picView.TabStop = false;
            this.gb_picView.Text = "图片预览";
            // 
            // lbl_picSize1
            // 
            this.lbl_picSize1.Location = new System.Drawing.Point(144, 74);
            this.lbl_picSize1.Name = "lbl_picSize1";
            this.lbl_picSize1.Size = new System.Drawing.Size(207, 12);
            this.lbl_picSize1.TabIndex = 1;
            this.lbl_picSize1.Text = "图片大小：";
            // 
            // lbl_picSize
            // 
            this.lbl_picSize.Location = new System.Drawing.Point(144, 48);
            this.lbl_picSize.Name = "lbl_picSize";
            this.lbl_picSize.Size = new System.Drawing.Size(207, 12);
            this.lbl_picSize.TabIndex = 1;
            this.lbl_picSize.Text = "图片尺寸(W*H)：";
            // 
            // lbl_picName
            // 
            this.lbl_picName.Location = new System.Drawing.Point(144, 23);
            this.lbl_picName.Name = "lbl_picName";
            this.lbl_picName.Size = new System.Drawing.Size(207, 12);
            this.lbl_picName.TabIndex = 1;
            this.lbl_picName.Text = "图片名字：";
            // 
            // pb_image
            // 
            this.pb_image.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pb_image.Image = global::ZMM100UPTOOL.Properties.Resources.photo;
            this.pb_image.Location = new System.Drawing.Point(6, 20);
            this.pb_image.Name = "pb_image";
            this.pb_image.Size = new System.Drawing.Size(130, 90);
            this.pb_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_image.TabIndex = 0;
            this.pb_image.TabStop = false;
            this.pb_image.MouseLeave += new System.EventHandler(this.pb_image_MouseLeave);
            this.pb_image.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pb_image_MouseMove);
            this.pb_image.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pb_image_MouseDoubleClick);
            // 
            // myDividerTransverse3
            // 
            this.myDividerTransverse3.Location = new System.Drawing.Point(145, 89);
            this.myDividerTransverse3.Name = "myDividerTransverse3";
            this.myDividerTransverse3.Size = new System.Drawing.Size(150, 2);
            this.myDividerTransverse3.TabIndex = 2;
            // 
            // myDividerTransverse2
            // 
            this.myDividerTransverse2.Location = new System.Drawing.Point(146, 63);
            this.myDividerTransverse2.Name = "myDividerTransverse2";
            this.myDividerTransverse2.Size = new System.Drawing.Size(150, 2);
            this.myDividerTransverse2.TabIndex = 2;
            // 
            // myDividerTransverse1
            // 
            this.myDividerTransverse1.Location = new System.Drawing.Point(145, 39);
            this.myDividerTransverse1.Name = "myDividerTransverse1";
            this.myDividerTransverse1.Size = new System.Drawing.Size(150, 2);
            this.myDividerTransverse1.TabIndex = 2;
            // 
            // myrb_stypeUsed
            // 
            this.myrb_stypeUsed.Checked = false;
            this.myrb_stypeUsed.Location = new System.Drawing.Point(124, 20);
            this.myrb_stypeUsed.Name = "myrb_stypeUsed";
            this.myrb_stypeUsed.Size = new System.Drawing.Size(99, 32);
            this.myrb_stypeUsed.TabIndex = 1;
            this.myrb_stypeUsed.Visible = false;
            this.myrb_stypeUsed.UserControlRadioButtonClicked += new ZMM100UPTOOL.UI.MyTool.myRadioButton.RadioButtonClickHandle(this.myrb_stypeUsed_UserControlRadioButtonClicked);
            // 
            // myrb_stypeAll
            // 
            this.myrb_stypeAll.Checked = false;
            this.myrb_stypeAll.Location = new System.Drawing.Point(6, 20);
            this.myrb_stypeAll.Name = "myrb_stypeAll";
            this.myrb_stypeAll.Size = new System.Drawing.Size(112, 32);
            this.myrb_stypeAll.TabIndex = 1;
            this.myrb_stypeAll.Visible = false;
            this.myrb_stypeAll.UserControlRadioButtonClicked += new ZMM100UPTOOL.UI.MyTool.myRadioButton.RadioButtonClickHandle(this.myrb_stypeAll_UserControlRadioButtonClicked);
            // 
            // ResourceUpPicture
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.Controls.Add(this.gb_picView);
            this.Controls.Add(this.gb_picDirSel);
            this.Controls.Add(this.bt_pictureUp);
            this.Controls.Add(this.gb_picList);
            this.Name = "ResourceUpPicture";
            this.Size = new System.Drawing.Size(598, 417);
            this.Load += new System.EventHandler(this.PictureResourceUp_Load);
            this.gb_picList.ResumeLayout(false);
            this.gb_picDirSel.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.gb_picView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_image)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_picList;
        private System.Windows.Forms.ListView lsv_preparam;
        private System.Windows.Forms.GroupBox gb_picDirSel;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Button bt_pictureUp;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 替换ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ShowToolStripMenuItem;
        private System.Windows.Forms.GroupBox gb_picView;
        private System.Windows.Forms.Label lbl_picName;
        private System.Windows.Forms.PictureBox pb_image;
        private System.Windows.Forms.Label lbl_picSize1;
        private System.Windows.Forms.Label lbl_picSize;
        private ZMM100UPTOOL.UI.MyTool.myDividerTransverse myDividerTransverse3;
        private ZMM100UPTOOL.UI.MyTool.myDividerTransverse myDividerTransverse2;
        private ZMM100UPTOOL.UI.MyTool.myDividerTransverse myDividerTransverse1;
        private System.Windows.Forms.ToolTip toolTip1;
        private ZMM100UPTOOL.UI.MyTool.myRadioButton myrb_stypeUsed;
        private ZMM100UPTOOL.UI.MyTool.myRadioButton myrb_stypeAll;
    }
}
