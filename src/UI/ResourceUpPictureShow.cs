/*
 * Shows a borderless popup with a preview of one image file and its name, pixel dimensions and
 * byte size. The constructor stores the path. Load first sets the localized captions, then, only
 * if the file exists, loads the bitmap, picks a display mode, fills the labels and adds a drop
 * shadow and rounded corners. Closing the form disposes the bitmap.
 */
namespace ZMM100UPTOOL.UI
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using ZMM100UPTOOL;
    using ZMM100UPTOOL.UI.MyTool;

    public class ResourceUpPictureShow : Form
    {
        /// <summary>
        /// Win32 window-class style flag for a drop shadow. Load ORs it into the class style read
        /// at index GCL_STYLE.
        /// </summary>
        private const int CS_DROPSHADOW = 0x20000;
        private System.ComponentModel.IContainer components = null;
        private Bitmap image = null;
        private Label lbl_picInfo;
        private Label lbl_picName;
        private Label lbl_picSize;
        private Label lbl_picSize1;
        private const int GCL_STYLE = -26;
        private PictureBox pb_show;
        /// <summary>
        /// Static, so all instances share one path; the most recently constructed form decides
        /// which file any form loads later.
        /// </summary>
        private static string path = string.Empty;
        private myDividerTransverse myDividerTransverse1;
        private myDividerTransverse myDividerTransverse2;
        private myDividerTransverse myDividerTransverse3;
        private myDividerTransverse myDividerTransverse4;
        private myHead myHead1;

        public ResourceUpPictureShow(string picPath)
        {
            this.InitializeComponent();
            path = picPath;
        }

        private void ResourceUpPictureShow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Image.FromFile keeps the file open until the bitmap is disposed, so disposing here
            // releases it.
            if (image != null)
            {
                image.Dispose();
            }
        }

        private void ResourceUpPictureShow_Load(object sender, EventArgs e)
        {
            this.TextRefresh();
            if (File.Exists(path))
            {
                image = (Bitmap)System.Drawing.Image.FromFile(path.Replace('\\', Path.DirectorySeparatorChar));
                // The picture box is 320×220. A 640×480 image exceeds it and is zoomed to fit; a
                // 200×100 image is shown centered at its real size.
                if ((image.Width > this.pb_show.Width) || (image.Height > this.pb_show.Height))
                {
                    this.pb_show.SizeMode = PictureBoxSizeMode.Zoom;
                }
                else
                {
                    this.pb_show.SizeMode = PictureBoxSizeMode.CenterImage;
                }
                this.pb_show.Image = image;
                // These texts overwrite the captions set by TextRefresh. Here the "Size" caption
                // is followed by width*height and the "Size1" caption by the file length in bytes.
                this.lbl_picSize1.Text = Language.LoadStrByName("Size") + image.Width + "*" + image.Height;
                FileInfo info = new FileInfo(path);
                this.lbl_picName.Text = Language.LoadStrByName("Name") + info.Name;
                this.lbl_picSize.Text = Language.LoadStrByName("Size1") + info.Length;
                // The shadow and rounding are applied only when the file exists, so a missing file
                // leaves a plain square form with only the captions.
                Global.SetClassLong(this.Handle, GCL_STYLE, Global.GetClassLong(this.Handle, GCL_STYLE) | CS_DROPSHADOW);
                Global.SetFormRoundRectRgn(this, 6);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pb_show = new PictureBox();
            this.lbl_picName = new Label();
            this.lbl_picSize1 = new Label();
            this.lbl_picSize = new Label();
            this.lbl_picInfo = new Label();
            this.myDividerTransverse4 = new myDividerTransverse();
            this.myDividerTransverse3 = new myDividerTransverse();
            this.myDividerTransverse2 = new myDividerTransverse();
            this.myDividerTransverse1 = new myDividerTransverse();
            this.myHead1 = new myHead();
            ((System.ComponentModel.ISupportInitialize)this.pb_show).BeginInit();
            base.SuspendLayout();
            this.pb_show.BackgroundImageLayout = ImageLayout.Center;
            this.pb_show.Location = new System.Drawing.Point(0, 34);
            this.pb_show.Name = "pb_show";
            this.pb_show.Size = new System.Drawing.Size(320, 220);
            this.pb_show.TabIndex = 0;
            this.pb_show.TabStop = false;
            this.lbl_picName.AutoSize = true;
            this.lbl_picName.Location = new System.Drawing.Point(12, 268);
            this.lbl_picName.Name = "lbl_picName";
            this.lbl_picName.Size = new System.Drawing.Size(53, 12);
            this.lbl_picName.TabIndex = 1;
            this.lbl_picName.Text = "照片名字";
            this.lbl_picSize1.AutoSize = true;
            this.lbl_picSize1.Location = new System.Drawing.Point(12, 295);
            this.lbl_picSize1.Name = "lbl_picSize1";
            this.lbl_picSize1.Size = new System.Drawing.Size(53, 12);
            this.lbl_picSize1.TabIndex = 1;
            this.lbl_picSize1.Text = "图片大小";
            this.lbl_picSize.AutoSize = true;
            this.lbl_picSize.Location = new System.Drawing.Point(12, 321);
            this.lbl_picSize.Name = "lbl_picSize";
            this.lbl_picSize.Size = new System.Drawing.Size(53, 12);
            this.lbl_picSize.TabIndex = 1;
            this.lbl_picSize.Text = "图片尺寸";
            this.lbl_picInfo.AutoSize = true;
            this.lbl_picInfo.Location = new System.Drawing.Point(12, 346);
            this.lbl_picInfo.Name = "lbl_picInfo";
            this.lbl_picInfo.Size = new System.Drawing.Size(53, 12);
            this.lbl_picInfo.TabIndex = 1;
            this.lbl_picInfo.Text = "图片介绍";
            this.lbl_picInfo.Visible = false;
            this.myDividerTransverse4.Location = new System.Drawing.Point(0, 336);
            this.myDividerTransverse4.Name = "myDividerTransverse4";
            this.myDividerTransverse4.Size = new System.Drawing.Size(320, 2);
            this.myDividerTransverse4.TabIndex = 3;
            this.myDividerTransverse3.Location = new System.Drawing.Point(0, 310);
            this.myDividerTransverse3.Name = "myDividerTransverse3";
            this.myDividerTransverse3.Size = new System.Drawing.Size(320, 2);
            this.myDividerTransverse3.TabIndex = 3;
            this.myDividerTransverse2.Location = new System.Drawing.Point(0, 283);
            this.myDividerTransverse2.Name = "myDividerTransverse2";
            this.myDividerTransverse2.Size = new System.Drawing.Size(320, 2);
            this.myDividerTransverse2.TabIndex = 3;
            this.myDividerTransverse1.Location = new System.Drawing.Point(0, 260);
            this.myDividerTransverse1.Name = "myDividerTransverse1";
            this.myDividerTransverse1.Size = new System.Drawing.Size(320, 2);
            this.myDividerTransverse1.TabIndex = 3;
            this.myHead1.AutoSize = true;
            this.myHead1.Location = new System.Drawing.Point(0, 0);
            this.myHead1.Name = "myHead1";
            this.myHead1.Size = new System.Drawing.Size(320, 35);
            this.myHead1.TabIndex = 2;
            this.myHead1.titleName = "标题标             ";
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(320, 373);
            base.Controls.Add(this.myDividerTransverse4);
            base.Controls.Add(this.myDividerTransverse3);
            base.Controls.Add(this.myDividerTransverse2);
            base.Controls.Add(this.myDividerTransverse1);
            base.Controls.Add(this.myHead1);
            base.Controls.Add(this.lbl_picInfo);
            base.Controls.Add(this.lbl_picSize);
            base.Controls.Add(this.lbl_picSize1);
            base.Controls.Add(this.lbl_picName);
            base.Controls.Add(this.pb_show);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "ResourceUpPictureShow";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ResourceUpPictureShow";
            base.Load += new EventHandler(this.ResourceUpPictureShow_Load);
            base.FormClosing += new FormClosingEventHandler(this.ResourceUpPictureShow_FormClosing);
            ((System.ComponentModel.ISupportInitialize)this.pb_show).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void TextRefresh()
        {
            this.myHead1.titleName = Language.LoadStrByName("RePicDetailedInfo");
            this.lbl_picName.Text = Language.LoadStrByName("Name");
            this.lbl_picSize.Text = Language.LoadStrByName("Size");
            this.lbl_picSize1.Text = Language.LoadStrByName("Size1");
            this.lbl_picInfo.Text = Language.LoadStrByName("RePicInfo");
        }
    }
}
