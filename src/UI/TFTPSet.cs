/*
 * Dialog for editing the single TFTP server entry: it lists this machine's IPv4 addresses,
 * preloads address, port and root folder from the configuration file, and takes its labels from
 * the language file. Saving checks the address and port, writes a new one-entry configuration,
 * reads it back into Global.DeInfo.TftpCFG and restarts the server through TFTPServer.Start before
 * closing with OK.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace ZMM100UPTOOL.UI
{
    /**
     *
     * TFTP服务设置 FORM
     */
    public partial class TFTPSet : Form
    {
        public TFTPSet()
        {
            InitializeComponent();
            // Adds the drop-shadow class style to the window class behind this handle.
            Global.SetClassLong(Handle, Global.GCL_STYLE, Global.GetClassLong(Handle, Global.GCL_STYLE) | Global.CS_DROPSHADOW);
            TFTPServerConfigurationList cfg = TFTPServerConfigurationList.Read(Program.GetConfigurationPath());
            // Only IPv4 addresses of this host are offered; IPv6 entries are skipped.
            foreach (IPAddress ip in Dns.Resolve(Dns.GetHostName()).AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                    this.cb_address.Items.Add(ip.ToString());
            }
            // If the saved address is not among the listed items, the selection stays at -1 and
            // the next line falls back to the first address; with no IPv4 address the list stays
            // empty and saving is refused.
            this.cb_address.SelectedItem = cfg[0].EndPoint.Address;
            if (this.cb_address.SelectedIndex < 0 && this.cb_address.Items.Count > 0)
                this.cb_address.SelectedIndex = 0;
            this.tb_port.Text = cfg[0].EndPoint.Port.ToString();
            this.tb_root.Text = cfg[0].RootPath;
            this.lb_address.Text = Language.LoadStrByName("TFTPSetAddress");
            this.lb_port.Text = Language.LoadStrByName("TFTPSetPort");
            this.lb_root.Text = Language.LoadStrByName("TFTPSetRoot");
            this.bt_save.Text = Language.LoadStrByName("TFTPSetSave");
            this.Text = Language.LoadStrByName("TFTPSetTitle");
        }

        /**
         * 窗口大小调整 调整过程圆角
         */
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The rounded region depends on the form's current size, so it is rebuilt on every
            // resize.
            Global.SetFormRoundRectRgn(this, 6);
        }

        private void TFTPSet_Load(object sender, EventArgs e)
        {
            myHead1.titleName = Language.LoadStrByName("TFTPSetTitle");
        }

        /// <summary>
        /// 选择TFTP根目录
        /// </summary>
        private void bt_root_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            fd.Description = Language.LoadStrByName("TFTPSetRoot");
            // The picker starts at the current root text; the text box changes only on OK.
            fd.SelectedPath = this.tb_root.Text;
            fd.ShowNewFolderButton = true;
            if (fd.ShowDialog(this) == DialogResult.OK)
            {
                this.tb_root.Text = fd.SelectedPath;
            }
        }

        /// <summary>
        /// 保存配置并重启TFTP服务
        /// </summary>
        private void bt_save_Click(object sender, EventArgs e)
        {
            int port;
            if (this.cb_address.SelectedItem == null)
            {
                MessageBox.Show(this, Language.LoadStrByName("TFTPSetAddressError"), Language.LoadStrByName("Attention"));
                return;
            }
            // The port must parse as an integer in 1..65535 after trimming: " 69 " passes, while
            // "0" or "70000" shows the error and nothing is written.
            if (!int.TryParse(this.tb_port.Text.Trim(), out port) || port < 1 || port > 65535)
            {
                MessageBox.Show(this, Language.LoadStrByName("TFTPSetPortError"), Language.LoadStrByName("Attention"));
                return;
            }
            try
            {
                // A new list holding a single entry is built instead of editing the loaded one, so
                // only this entry is passed to Write.
                TFTPServerConfigurationList cfg = new TFTPServerConfigurationList();
                cfg.Add(new TFTPServerConfiguration());
                cfg[0].EndPoint.Address = this.cb_address.SelectedItem.ToString();
                cfg[0].EndPoint.Port = port;
                cfg[0].RootPath = this.tb_root.Text.Trim();
                cfg.Write(Program.GetConfigurationPath());
                // The file is read back rather than reusing cfg, so the server is started from the
                // configuration as it now stands on disk.
                Global.DeInfo.TftpCFG = TFTPServerConfigurationList.Read(Program.GetConfigurationPath());
                TFTPServer.Start(Global.DeInfo.TftpCFG);
            }
            catch (Exception ex)
            {
                // Any failure while writing, rereading or starting shows the exception message and
                // leaves the dialog open with no DialogResult set.
                MessageBox.Show(this, ex.Message, Language.LoadStrByName("Attention"));
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
