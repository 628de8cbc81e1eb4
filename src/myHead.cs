/*
 * Provides a title bar for a borderless parent form. A header image takes mouse presses and drags
 * the parent window, a close button closes it, and a title label is drawn onto the header. On
 * load, the label is reparented into the header picture box. Its Paint handler then finds the
 * label, hides it and paints its text directly, so the text sits over the image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace ZMM100UPTOOL.UI
{
    public class myHead : UserControl
    {
        public const int WM_SYSCOMMAND = 274;

        public const int SC_MOVE = 61456;

        public const int HTCAPTION = 2;
        private PictureBox pb_close;

        private PictureBox pb_head;

        private Label lbl_Title;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(myHead));
            this.pb_close = new System.Windows.Forms.PictureBox();
            this.pb_head = new System.Windows.Forms.PictureBox();
            this.lbl_Title = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_head)).BeginInit();
            this.SuspendLayout();
            this.pb_close.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.pb_close.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pb_close.BackgroundImage")));
            this.pb_close.Image = global::ZMM100UPTOOL.Properties.Resources.button_Close;
            this.pb_close.Location = new System.Drawing.Point(258, 0);
            this.pb_close.Name = "pb_close";
            this.pb_close.Size = new System.Drawing.Size(30, 20);
            this.pb_close.TabIndex = 9;
            this.pb_close.TabStop = false;
            this.pb_close.MouseLeave += new System.EventHandler(this.pictureBox11_MouseLeave);
            this.pb_close.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox11_MouseMove);
            this.pb_close.Click += new System.EventHandler(this.pictureBox11_Click);
            this.pb_close.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox11_MouseClick);
            this.pb_head.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_head.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.head;
            this.pb_head.Location = new System.Drawing.Point(0, 0);
            this.pb_head.Name = "pb_head";
            this.pb_head.Size = new System.Drawing.Size(300, 32);
            this.pb_head.TabIndex = 7;
            this.pb_head.TabStop = false;
            this.pb_head.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseDown);
            this.pb_head.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Title.Location = new System.Drawing.Point(13, 10);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(41, 12);
            this.lbl_Title.TabIndex = 10;
            this.lbl_Title.Text = "标题标";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.pb_close);
            this.Controls.Add(this.pb_head);
            this.Name = "myHead";
            this.Size = new System.Drawing.Size(300, 35);
            this.Load += new System.EventHandler(this.myHead_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_head)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        #region Property

        public string titleName
        {
            get { return lbl_Title.Text; }
            set
            {
                // Every stored title gets one trailing space, so the getter returns the set value
                // plus " ".
                lbl_Title.Text = value + " ";
            }
        }
        #endregion
        public myHead()
        {
            InitializeComponent();
        }
        private void pictureBox11_MouseMove(object sender, MouseEventArgs e)
        {

            this.Cursor = Cursors.Hand;
            pb_close.BackgroundImage = ZMM100UPTOOL.Properties.Resources.button_Touch;
        }

        private void pictureBox11_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            pb_close.BackgroundImage = ZMM100UPTOOL.Properties.Resources.head;
        }

        private void pictureBox11_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only a parent that is a Form is closed; if the control is nested inside another
        /// container, the click does nothing.
        /// </summary>
        private void pictureBox11_MouseClick(object sender, MouseEventArgs e)
        {
            Form frm = this.Parent as Form;
            if (frm != null)
                frm.Close();
        }

        private void pictureBox2_Paint(object sender, PaintEventArgs e)
        {
            PictureBox line = sender as PictureBox;
            // The loop sees the label only after myHead_Load has moved it into pb_head. With
            // pb_head at (0,0) and the label at (13,10), the text is drawn at (13,10).
            foreach (Control ctl in line.Controls)
            {
                if (ctl is Label)
                {
                    Label lbl = (Label)ctl;
                    lbl.Visible = false;
                    using (SolidBrush brush = new SolidBrush(lbl.ForeColor))
                    e.Graphics.DrawString(lbl.Text, lbl.Font, brush, new RectangleF(lbl.Left - line.Left, lbl.Top - line.Top, lbl.Width, lbl.Height));
                }
            }

        }

        private void pictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing the mouse capture and then sending SC_MOVE + HTCAPTION (61456 + 2) as a
            // system command to the parent lets Windows drag the whole parent window while the
            // button stays held.
            Global.ReleaseCapture();
            Global.SendMessage(this.Parent.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void myHead_Load(object sender, EventArgs e)
        {
            // This must run before any Paint handling on pb_head can find and draw the title
            // label.
            lbl_Title.Parent = pb_head;
        }
    }
}
