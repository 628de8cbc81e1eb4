/*
 * Draws a horizontal divider line: a 100×2 user control filled by one picture box that shows a
 * divider image and stretches sideways with the control's width.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ZMM100UPTOOL.UI.MyTool
{
    public class myDividerTransverse : UserControl
    {
        private System.Windows.Forms.PictureBox pb_line;
        private System.ComponentModel.IContainer components = null;
        public myDividerTransverse()
        {
            InitializeComponent();
        }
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
            this.pb_line = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_line)).BeginInit();
            this.SuspendLayout();
            
            this.pb_line.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_line.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.DividerTransverse;
            this.pb_line.Location = new System.Drawing.Point(0, 0);
            this.pb_line.Name = "pb_line";
            this.pb_line.Size = new System.Drawing.Size(100, 2);
            this.pb_line.TabIndex = 0;
            this.pb_line.TabStop = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pb_line);
            this.Name = "myDividerTransverse";
            this.Size = new System.Drawing.Size(100, 2);
            ((System.ComponentModel.ISupportInitialize)(this.pb_line)).EndInit();
            this.ResumeLayout(false);
            
        }
    }
}
