/*
 * A small top-most dialog with two states: a busy state with a loading image and the OK button
 * hidden, and a final state with a done image and OK shown so the user closes it. SetWait can be
 * called repeatedly to update the text, and SetFinal ends the waiting phase.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZMM100UPTOOL.classes
{
    /// <summary>
    /// 等待窗口(由WaitFormService在调用者的UI线程中显示)
    /// </summary>
    public class WaitForm : Form
    {
        public WaitForm()
        {
            InitializeComponent();
            // The button caption comes from the language table, not from the designer code.
            bt_ok.Text = Language.LoadStrByName("OK");
        }

        /// <summary>
        /// 等待状态
        /// </summary>
        public void SetWait(string caption, string text)
        {
            // A null caption keeps the current title, unlike SetFinal, which always overwrites it.
            if (caption != null) this.Text = caption;
            lbl_text.Text = text;
            pb_loading.Image = Properties.Resources.loading;
            bt_ok.Visible = false;
        }

        /// <summary>
        /// 最终消息,等待用户关闭
        /// </summary>
        public void SetFinal(string caption, string text)
        {
            this.Text = caption;
            lbl_text.Text = text;
            pb_loading.Image = Properties.Resources.loadingOk;
            bt_ok.Visible = true;
            this.Activate();
            bt_ok.Focus();
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 控件
        private PictureBox pb_loading;
        private Label lbl_text;
        private Button bt_ok;

        private void InitializeComponent()
        {
            this.pb_loading = new System.Windows.Forms.PictureBox();
            this.lbl_text = new System.Windows.Forms.Label();
            this.bt_ok = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pb_loading)).BeginInit();
            this.SuspendLayout();
            //
            // pb_loading
            //
            this.pb_loading.Location = new System.Drawing.Point(12, 20);
            this.pb_loading.Name = "pb_loading";
            this.pb_loading.Size = new System.Drawing.Size(48, 48);
            this.pb_loading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_loading.TabStop = false;
            //
            // lbl_text
            //
            this.lbl_text.Location = new System.Drawing.Point(70, 12);
            this.lbl_text.Name = "lbl_text";
            this.lbl_text.Size = new System.Drawing.Size(280, 64);
            this.lbl_text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // bt_ok
            //
            this.bt_ok.Location = new System.Drawing.Point(140, 84);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(80, 26);
            this.bt_ok.TabIndex = 0;
            this.bt_ok.Visible = false;
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            //
            // WaitForm
            //
            this.AcceptButton = this.bt_ok;
            this.ClientSize = new System.Drawing.Size(360, 120);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.lbl_text);
            this.Controls.Add(this.pb_loading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pb_loading)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
