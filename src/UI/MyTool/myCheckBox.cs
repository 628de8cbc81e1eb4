//带文字的自定义复选框
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZMM100UPTOOL.UI.MyTool
{
    public partial class myCheckBox : UserControl
    {
        public delegate void CheckBoxClickHandle(object sender, EventArgs e);
        /// <summary>
        /// Raised after a mouse click has already toggled the state, so handlers read the new
        /// Checked value; setting Checked from code does not raise it.
        /// </summary>
        public event CheckBoxClickHandle UserControlCheckBoxClicked;

        bool _checked = false;

        public myCheckBox()
        {
            InitializeComponent();
        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // Goes through the property rather than the field, so the background image swaps to
            // match the new state.
            Checked = !_checked;

            if (UserControlCheckBoxClicked != null)
                UserControlCheckBoxClicked(this, new EventArgs());
        }

        public string myText
        {
            get { return label1.Text; }
            set
            {
                label1.Text = value;
                // Width is recomputed from the picture and label widths every time the text is
                // set.
                this.Width = pictureBox1.Width + label1.Width;
            }
        }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                if (_checked)
                    pictureBox1.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.myCheckBox_Y;
                else
                    pictureBox1.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.myCheckBox_N;
            }
        }

        /// <summary>
        /// Write-only; only the label's text colour changes, and the check image is untouched.
        /// </summary>
        public Color setTextColor
        {
            set { label1.ForeColor = value; }
        }
    }
}
