//自定义目录选择框
using System;
using System.IO;
using System.Windows.Forms;

namespace ZMM100UPTOOL.UI.MyTool
{
    public partial class myDirectorySelect : UserControl
    {
        public delegate void myDirectorySelectClickHandle(object sender, EventArgs e);
        /// <summary>
        /// Raised only after the user confirms a non-empty folder and DirectoryPath has been
        /// updated; cancelling raises nothing.
        /// </summary>
        public event myDirectorySelectClickHandle UserContromyDirectorySelectClicked;

        public myDirectorySelect()
        {
            InitializeComponent();
        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                // The dialog starts at the current path only when it names an existing folder, so
                // stale or hand-typed text is ignored.
                if (Directory.Exists(DirectoryPath))
                    fbd.SelectedPath = DirectoryPath;
                if (fbd.ShowDialog(this) != DialogResult.OK || fbd.SelectedPath == "")
                    return;
                DirectoryPath = fbd.SelectedPath;
            }

            if (UserContromyDirectorySelectClicked != null)
                UserContromyDirectorySelectClicked(this, new EventArgs());
        }

        /// <summary>
        /// Backed directly by the text box, so text typed by hand is returned as is, without any
        /// check.
        /// </summary>
        public string DirectoryPath
        {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }
    }
}
