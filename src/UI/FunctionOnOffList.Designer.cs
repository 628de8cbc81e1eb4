namespace ZMM100UPTOOL.UI
{
    partial class FunctionOnOffList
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_name = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.myDividerTransverse1 = new ZMM100UPTOOL.UI.MyTool.myDividerTransverse();
            this.panel2 = new System.Windows.Forms.Panel();
            this.myDividerTransverse2 = new ZMM100UPTOOL.UI.MyTool.myDividerTransverse();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(27, 12);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(65, 12);
            this.lbl_name.TabIndex = 9;
            this.lbl_name.Text = "短消息配置";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::ZMM100UPTOOL.Properties.Resources.arrow_Under;
            this.pictureBox2.Location = new System.Drawing.Point(3, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.TabIndex = 10;
            this.pictureBox2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.panel1.Controls.Add(this.myDividerTransverse1);
            this.panel1.Controls.Add(this.lbl_name);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(418, 35);
            this.panel1.TabIndex = 14;
            // 
            // myDividerTransverse1
            // 
            this.myDividerTransverse1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myDividerTransverse1.Location = new System.Drawing.Point(0, 33);
            this.myDividerTransverse1.Name = "myDividerTransverse1";
            this.myDividerTransverse1.Size = new System.Drawing.Size(418, 2);
            this.myDividerTransverse1.TabIndex = 11;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoScroll = true;
            this.panel2.Location = new System.Drawing.Point(0,35);
            this.panel2.Name = "panel2";
            this.panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panel2.Size = new System.Drawing.Size(418,27);
            this.panel2.TabIndex = 15;
            // 
            // myDividerTransverse2
            // 
            this.myDividerTransverse2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myDividerTransverse2.Location = new System.Drawing.Point(0, 35);
            this.myDividerTransverse2.Name = "myDividerTransverse2";
            this.myDividerTransverse2.Size = new System.Drawing.Size(418, 2);
            this.myDividerTransverse2.TabIndex = 8;
            // 
            // FunctionOnOffList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.myDividerTransverse2);
            this.Name = "FunctionOnOffList";
            this.Size = new System.Drawing.Size(418, 68);
            this.Load += new System.EventHandler(this.FunctionOnOffList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_name;
        private ZMM100UPTOOL.UI.MyTool.myDividerTransverse myDividerTransverse2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private ZMM100UPTOOL.UI.MyTool.myDividerTransverse myDividerTransverse1;
    }
}
