//带on，off按钮的自定义点击框
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZMM100UPTOOL.UI.MyTool
{
    public partial class myRadioButtonSwitch : UserControl
    {
        /// <summary>
        /// Raised when the function checkbox is clicked, with this control as sender.
        /// </summary>
        public delegate void myRadioButtonSwitchHandle(object sender, EventArgs e);
        public event myRadioButtonSwitchHandle UserControlmyRadioButtonSwitchHandleClicked;

        private string _funsign = string.Empty;
        private string _funname = string.Empty;
        private string _fungroup = string.Empty;
        private string _paramon = string.Empty;
        private string _paramoff = string.Empty;
        private string _paramconflict = string.Empty;
        private string _funintroduce = string.Empty;
        public myRadioButtonSwitch()
        {
            InitializeComponent();
            myrb_on.Text = "ON";
            myrb_off.Text = "OFF";
            // ON is selected by default, so a new row reports CheckedOnOff true until it is set
            // otherwise.
            myrb_on.Checked = true;
        }

        private void myRadioButtonSwitch_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The displayed checkbox text; the setter appends a trailing space before handing the text
        /// to the checkbox, and the getter reads the checkbox text back.
        /// </summary>
        public string FunctionName
        {
            get
            {
                return mycb_fun.myText;
            }
            set
            {
                mycb_fun.myText = value+" ";
            }
        }
        /// <summary>
        /// Whether the row is selected; the state is held by the checkbox itself rather than by a
        /// field.
        /// </summary>
        public bool Checked
        {
            get
            {
                return mycb_fun.Checked;
            }
            set
            {
                mycb_fun.Checked = value;
            }
        }

        /// <summary>
        /// The getter reads only the ON button; the setter always leaves exactly one of ON and OFF
        /// checked.
        /// </summary>
        public bool CheckedOnOff
        {
            get
            {
                return myrb_on.Checked;
            }
            set
            {
                if (value)
                {
                    myrb_on.Checked = true;
                    myrb_off.Checked = false;
                }
                else
                {
                    myrb_on.Checked = false;
                    myrb_off.Checked = true;
                }
            }
        }

        public string ParamOn
        {
            get
            {
                return _paramon;
            }
            set
            {
                _paramon = value;
            }
        }

        public string ParamOff
        {
            get
            {
                return _paramoff;
            }
            set
            {
                _paramoff = value;
            }
        }

        public string ParamConflict
        {
            get
            {
                return _paramconflict;
            }
            set
            {
                _paramconflict = value;
            }
        }

        public string FunSign
        {
            get
            {
                return _funsign;
            }
            set
            {
                _funsign = value;
            }
        }

        /// <summary>
        /// A stored value kept apart from the displayed FunctionName.
        /// </summary>
        public string FunName
        {
            get
            {
                return _funname;
            }
            set
            {
                _funname = value;
            }
        }

        public string FunGroup
        {
            get
            {
                return _fungroup;
            }
            set
            {
                _fungroup = value;
            }
        }

        public string FunIntroduce
        {
            get
            {
                return _funintroduce;
            }
            set
            {
                _funintroduce = value;
            }
        }

        /// <summary>
        /// Both buttons share this handler and are told apart by Name; it only clears the other
        /// button and leaves the clicked one's state to myRadioButton.
        /// </summary>
        private void myrb_on_UserControlRadioButtonClicked(object sender, EventArgs e)
        {
            myRadioButton myrb = sender as myRadioButton;
            if (myrb.Name.Equals(myrb_on.Name))
            {
                if (myrb_off.Checked)
                {
                    myrb_off.Checked = false;
                }
            }
            else
            {
                if (myrb_on.Checked)
                {
                    myrb_on.Checked = false;
                }
            }
        }

        /// <summary>
        /// Write-only; forwards the colour to the checkbox text, which FunctionOnOffList uses to
        /// mark failed rows.
        /// </summary>
        public Color SetTextColor
        {
            set
            {
                mycb_fun.setTextColor = value;
            }
        }

        /// <summary>
        /// Re-raises the checkbox click as this control's event, and only when a handler is
        /// attached.
        /// </summary>
        private void mycb_fun_UserControlCheckBoxClicked(object sender, EventArgs e)
        {
            if (this.UserControlmyRadioButtonSwitchHandleClicked != null)
                this.UserControlmyRadioButtonSwitchHandleClicked(this, new EventArgs());
        }
    }
}
