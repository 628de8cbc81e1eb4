namespace ZMM100UPTOOL.UI
{
    partial class TFTPSet
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.myHead1 = new ZMM100UPTOOL.UI.myHead();
            this.lb_address = new System.Windows.Forms.Label();
            this.cb_address = new System.Windows.Forms.ComboBox();
            this.lb_port = new System.Windows.Forms.Label();
            this.tb_port = new System.Windows.Forms.TextBox();
            this.lb_root = new System.Windows.Forms.Label();
            this.tb_root = new System.Windows.Forms.TextBox();
            this.bt_root = new System.Windows.Forms.Button();
            this.bt_save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // myHead1
            //
            this.myHead1.AutoSize = true;
            this.myHead1.Location = new System.Drawing.Point(0, 0);
            this.myHead1.Name = "myHead1";
            this.myHead1.Size = new System.Drawing.Size(300, 35);
            this.myHead1.TabIndex = 0;
            this.myHead1.titleName = "TFTP";
            //
            // lb_address
            //
            this.lb_address.Location = new System.Drawing.Point(16, 47);
            this.lb_address.Name = "lb_address";
            this.lb_address.Size = new System.Drawing.Size(80, 20);
            this.lb_address.TabIndex = 1;
            this.lb_address.Text = "IP";
            //
            // cb_address
            //
            this.cb_address.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_address.Location = new System.Drawing.Point(100, 44);
            this.cb_address.Name = "cb_address";
            this.cb_address.Size = new System.Drawing.Size(184, 20);
            this.cb_address.TabIndex = 2;
            //
            // lb_port
            //
            this.lb_port.Location = new System.Drawing.Point(16, 79);
            this.lb_port.Name = "lb_port";
            this.lb_port.Size = new System.Drawing.Size(80, 20);
            this.lb_port.TabIndex = 3;
            this.lb_port.Text = "Port";
            //
            // tb_port
            //
            this.tb_port.Location = new System.Drawing.Point(100, 76);
            this.tb_port.Name = "tb_port";
            this.tb_port.Size = new System.Drawing.Size(184, 21);
            this.tb_port.TabIndex = 4;
            //
            // lb_root
            //
            this.lb_root.Location = new System.Drawing.Point(16, 111);
            this.lb_root.Name = "lb_root";
            this.lb_root.Size = new System.Drawing.Size(80, 20);
            this.lb_root.TabIndex = 5;
            this.lb_root.Text = "Root";
            //
            // tb_root
            //
            this.tb_root.Location = new System.Drawing.Point(100, 108);
            this.tb_root.Name = "tb_root";
            this.tb_root.Size = new System.Drawing.Size(150, 21);
            this.tb_root.TabIndex = 6;
            //
            // bt_root
            //
            this.bt_root.Location = new System.Drawing.Point(254, 107);
            this.bt_root.Name = "bt_root";
            this.bt_root.Size = new System.Drawing.Size(30, 23);
            this.bt_root.TabIndex = 7;
            this.bt_root.Text = "...";
            this.bt_root.UseVisualStyleBackColor = true;
            this.bt_root.Click += new System.EventHandler(this.bt_root_Click);
            //
            // bt_save
            //
            this.bt_save.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.bt_save.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_save.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_save.ForeColor = System.Drawing.Color.White;
            this.bt_save.Location = new System.Drawing.Point(16, 148);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(268, 31);
            this.bt_save.TabIndex = 8;
            this.bt_save.Text = "Save";
            this.bt_save.UseVisualStyleBackColor = false;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            //
            // TFTPSet
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(300, 194);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.bt_root);
            this.Controls.Add(this.tb_root);
            this.Controls.Add(this.lb_root);
            this.Controls.Add(this.tb_port);
            this.Controls.Add(this.lb_port);
            this.Controls.Add(this.cb_address);
            this.Controls.Add(this.lb_address);
            this.Controls.Add(this.myHead1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TFTPSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TFTPSet";
            this.Load += new System.EventHandler(this.TFTPSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ZMM100UPTOOL.UI.myHead myHead1;
        private System.Windows.Forms.Label lb_address;
        private System.Windows.Forms.ComboBox cb_address;
        private System.Windows.Forms.Label lb_port;
        private System.Windows.Forms.TextBox tb_port;
        private System.Windows.Forms.Label lb_root;
        private System.Windows.Forms.TextBox tb_root;
        private System.Windows.Forms.Button bt_root;
        private System.Windows.Forms.Button bt_save;
    }
}
