//自定义文件选择框
using System;
using System.Windows.Forms;

namespace ZMM100UPTOOL.UI.MyTool
{
    public partial class myFileSelect : UserControl
    {
        public delegate void myFileSelectClickHandle(object sender, EventArgs e);
        /// <summary>
        /// Raised only after OK in the file dialog, once filePath holds the chosen file; Cancel
        /// raises nothing.
        /// </summary>
        public event myFileSelectClickHandle UserContromyFileSelectClicked;

        public myFileSelect()
        {
            InitializeComponent();
        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                // The dialog is not pointed at the current path first, unlike the folder picker.
                if (ofd.ShowDialog(this) != DialogResult.OK)
                    return;
                filePath = ofd.FileName;
            }

            if (UserContromyFileSelectClicked != null)
                UserContromyFileSelectClicked(this, new EventArgs());
        }

        /// <summary>
        /// Reads and writes the text box directly, so hand-typed text is returned unchanged.
        /// </summary>
        public string filePath
        {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }
    }
}
