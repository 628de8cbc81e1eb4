//自定义下拉框
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZMM100UPTOOL.UI.MyTool
{
    public partial class myComboBox : UserControl
    {
        /// <summary>
        /// Signature for UserControlAfterSelectedClicked. item_Click raises that event before
        /// ValueChanged for the same click.
        /// </summary>
        public delegate void myComboBoxAfterSelectedHandle(object sender, EventArgs e);
        public event myComboBoxAfterSelectedHandle UserControlAfterSelectedClicked;
        public event EventHandler ValueChanged;

        /// <summary>
        /// Tag string of the selected menu item. It is empty when nothing valid is selected.
        /// </summary>
        private string _textSign = string.Empty;
        private int _selectIndex = -1;

        public myComboBox()
        {
            InitializeComponent();
        }

        public void AddItem(string text)
        {
            AddItem(text, string.Empty);
        }

        /// <summary>
        /// Items are indexed in the order they are added, and the sign travels with the item in its
        /// Tag.
        /// </summary>
        public void AddItem(string text, string sign)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Tag = sign;
            item.Click += new EventHandler(item_Click);
            contextMenuStrip1.Items.Add(item);
        }

        private void item_Click(object sender, EventArgs e)
        {
            // The index comes from the clicked item's position in the menu. Going through the
            // mySelectIndex setter updates the label and the sign before either event fires. Both
            // events fire even when the same item is picked again.
            mySelectIndex = contextMenuStrip1.Items.IndexOf((ToolStripItem)sender);

            if (UserControlAfterSelectedClicked != null)
                UserControlAfterSelectedClicked(this, new EventArgs());
            if (ValueChanged != null)
                ValueChanged(this, new EventArgs());
        }

        /// <summary>
        /// The designer wires both the label and the arrow picture box to this handler. The menu
        /// opens only when it has items, sits just below the control and is at least as wide as it.
        /// </summary>
        private void label1_MouseClick(object sender, MouseEventArgs e)
        {
            if (contextMenuStrip1.Items.Count > 0)
            {
                contextMenuStrip1.MinimumSize = new Size(this.Width, 0);
                contextMenuStrip1.Show(this, new Point(0, this.Height));
            }
        }

        public string myText
        {
            get { return label1.Text; }
            // Writes the label only. The selected index and sign stay as they were.
            set { label1.Text = value; }
        }

        public string myTextSign
        {
            get { return _textSign; }
        }

        public int mySelectIndex
        {
            get { return _selectIndex; }
            // Any value is stored, but only an in-range index fills the label and sign. For
            // example, with 3 items, setting 5 clears both while the getter still returns 5.
            set
            {
                _selectIndex = value;
                if (value >= 0 && value < contextMenuStrip1.Items.Count)
                {
                    label1.Text = contextMenuStrip1.Items[value].Text;
                    _textSign = contextMenuStrip1.Items[value].Tag.ToString();
                }
                else
                {
                    label1.Text = string.Empty;
                    _textSign = string.Empty;
                }
            }
        }
    }
}
