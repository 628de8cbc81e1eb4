/*
 * Radio button built from an image box and a label: clicking the image shows the RadioButton_Y
 * picture, marks the control checked and raises UserControlRadioButtonClicked. A click never
 * unchecks anything, so clearing other buttons is left to code that sets Checked to false.
 */
using System;
using System.Windows.Forms;

namespace ZMM100UPTOOL.UI.MyTool 
{
    public partial class myRadioButton : UserControl
    {
        public delegate void RadioButtonClickHandle(object sender, EventArgs e);
        public event RadioButtonClickHandle UserControlRadioButtonClicked;

        bool _checked = false;
        bool checkedT = false;

        public myRadioButton()
        {
            InitializeComponent();
        }

        private void pictureBox2_MouseClick(object sender, MouseEventArgs e)
        {
            pictureBox2.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.RadioButton_Y;

            _checked = true;
            checkedT = true;

            // The event is raised only when a handler is attached, with this control as sender.
            if(UserControlRadioButtonClicked != null)
            UserControlRadioButtonClicked(this, new EventArgs());
        }


        /// <summary>
        /// Write-only; after changing the label it calls SetSize so the control fits the new text.
        /// </summary>
        public string Text
        {
            set
            {
                label1.Text = value;
                SetSize();
            }

        }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                if (_checked == true)
                {
                    pictureBox2.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.RadioButton_Y;
                    checkedT = true;
                }
                else
                {
                    pictureBox2.BackgroundImage = global::ZMM100UPTOOL.Properties.Resources.RadioButton_N;
                    checkedT = false;
                }
            }
        }

        /// <summary>
        /// label1 auto-sizes, so with the 32-pixel image and an 83-pixel label the control becomes
        /// 115 pixels wide.
        /// </summary>
        public void SetSize()
        {
            this.Width = pictureBox2.Width + label1.Width;
        }

    }
}
