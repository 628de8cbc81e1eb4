//自定义文本框
using System;
using System.Windows.Forms;

namespace ZMM100UPTOOL
{
    public partial class myTextBox : UserControl
    {
        public delegate void myTextBoxAfterSelectedHandle(object sender, KeyPressEventArgs e);
        /// <summary>
        /// Forwarded with the inner text box as sender, whereas UserControlTextChanged passes this
        /// control as sender.
        /// </summary>
        public event myTextBoxAfterSelectedHandle UserControlKeyPress;
        public event EventHandler UserControlTextChanged;

        /// <summary>
        /// When true, the current text is treated as a hint: the first focus clears it and switches
        /// to '*' masking, after which the flag stays false.
        /// </summary>
        private bool _isPassword = false;

        public myTextBox()
        {
            InitializeComponent();
        }

        //密码框显示提示文字，获得焦点时清空提示并以*显示
        private void textBox1_Enter(object sender, EventArgs e)
        {
            if (_isPassword)
            {
                _isPassword = false;
                // When a hint was showing, clearing it fires TextChanged, so
                // UserControlTextChanged handlers also see this reset.
                textBox1.Text = "";
                textBox1.PasswordChar = '*';
            }
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (UserControlKeyPress != null)
                UserControlKeyPress(sender, e);
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (UserControlTextChanged != null)
                UserControlTextChanged(this, e);
        }

        public string tbText
        {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }

        /// <summary>
        /// Setting it changes neither the text nor the mask; the mask is applied on the next focus.
        /// </summary>
        public bool tbIsPassword
        {
            get { return _isPassword; }
            set { _isPassword = value; }
        }

        public char tbPasswordChar
        {
            get { return textBox1.PasswordChar; }
            set { textBox1.PasswordChar = value; }
        }

        public string tbSelectedText
        {
            get { return textBox1.SelectedText; }
            set { textBox1.SelectedText = value; }
        }
    }
}
