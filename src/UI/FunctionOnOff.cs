/*
 * Builds a panel for turning one function on or off: a grey header with a caption, two custom
 * radio buttons and a confirm button. The constructor fills in the caption and button texts and
 * selects On; Load selects On again. Both radio buttons feed one click handler, which keeps them
 * mutually exclusive. Nothing in this class handles clicks on the confirm button.
 */
namespace ZMM100UPTOOL.UI
{
    using System;
    using System.Windows.Forms;
    using ZMM100UPTOOL.UI.MyTool;
    using ZMM100UPTOOL.Properties;

    public class FunctionOnOff : UserControl
    {
        private Button bt_ok;
        private System.ComponentModel.IContainer components = null;
        private myRadioButton myrb_Off;
        private myRadioButton myrb_On;
        private Label lbl_name;
        private myDividerTransverse myDividerTransverse2;
        private PictureBox pictureBox2;
        private Panel panel1;
        private myDividerTransverse myDividerTransverse1;

        /// <summary>
        /// FunName becomes the header caption through myName, and the other three strings replace
        /// the designer texts. On starts selected.
        /// </summary>
        public FunctionOnOff(string FunName, string FunOn, string FunOff, string BtnOK)
        {
            this.InitializeComponent();
            this.myName = FunName;
            this.myrb_On.Text = FunOn;
            this.myrb_Off.Text = FunOff;
            this.bt_ok.Text = BtnOK;
            this.myrb_On.Checked = true;
        }

        private void FunctionOnOff_Load(object sender, EventArgs e)
        {
            // Runs after the constructor, so On is selected whenever the control loads, even if
            // Off was chosen in between.
            this.myrb_On.Checked = true;
        }

        /// <summary>
        /// Both buttons use this handler. When On is clicked, Off is cleared; any other sender
        /// clears On. The sender is matched by Name, so the two buttons' Name values must stay
        /// different.
        /// </summary>
        private void myrb_Off_UserControlRadioButtonClicked(object sender, EventArgs e)
        {
            myRadioButton button = sender as myRadioButton;
            if (button.Name.Equals(this.myrb_On.Name))
            {
                if (this.myrb_Off.Checked)
                {
                    this.myrb_Off.Checked = false;
                }
            }
            else if (this.myrb_On.Checked)
            {
                this.myrb_On.Checked = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bt_ok = new Button();
            this.lbl_name = new Label();
            this.pictureBox2 = new PictureBox();
            this.panel1 = new Panel();
            this.myrb_Off = new myRadioButton();
            this.myrb_On = new myRadioButton();
            this.myDividerTransverse1 = new myDividerTransverse();
            this.myDividerTransverse2 = new myDividerTransverse();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.bt_ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bt_ok.BackColor = System.Drawing.Color.FromArgb(50, 150, 0);
            this.bt_ok.FlatAppearance.BorderSize = 0;
            this.bt_ok.FlatStyle = FlatStyle.Popup;
            this.bt_ok.Font = new System.Drawing.Font("宋体", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.bt_ok.ForeColor = System.Drawing.Color.White;
            this.bt_ok.Location = new System.Drawing.Point(306, 60);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(93, 32);
            this.bt_ok.TabIndex = 13;
            this.bt_ok.Text = "确定";
            this.bt_ok.UseVisualStyleBackColor = false;
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(36, 14);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(65, 12);
            this.lbl_name.TabIndex = 9;
            this.lbl_name.Text = "短消息配置";
            this.pictureBox2.Image = Resources.arrow_Under;
            this.pictureBox2.Location = new System.Drawing.Point(7, 7);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.TabIndex = 10;
            this.pictureBox2.TabStop = false;
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.panel1.Controls.Add(this.lbl_name);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(418, 40);
            this.panel1.TabIndex = 14;
            this.myrb_Off.Checked = false;
            this.myrb_Off.Location = new System.Drawing.Point(130, 60);
            this.myrb_Off.Name = "myrb_Off";
            this.myrb_Off.Size = new System.Drawing.Size(124, 32);
            this.myrb_Off.TabIndex = 11;
            this.myrb_Off.UserControlRadioButtonClicked += new myRadioButton.RadioButtonClickHandle(this.myrb_Off_UserControlRadioButtonClicked);
            this.myrb_On.Checked = false;
            this.myrb_On.Location = new System.Drawing.Point(24, 60);
            this.myrb_On.Name = "myrb_On";
            this.myrb_On.Size = new System.Drawing.Size(124, 32);
            this.myrb_On.TabIndex = 12;
            this.myrb_On.UserControlRadioButtonClicked += new myRadioButton.RadioButtonClickHandle(this.myrb_Off_UserControlRadioButtonClicked);
            this.myDividerTransverse1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.myDividerTransverse1.Location = new System.Drawing.Point(0, 110);
            this.myDividerTransverse1.Name = "myDividerTransverse1";
            this.myDividerTransverse1.Size = new System.Drawing.Size(418, 2);
            this.myDividerTransverse1.TabIndex = 8;
            this.myDividerTransverse2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.myDividerTransverse2.Location = new System.Drawing.Point(0, 40);
            this.myDividerTransverse2.Name = "myDividerTransverse2";
            this.myDividerTransverse2.Size = new System.Drawing.Size(418, 2);
            this.myDividerTransverse2.TabIndex = 8;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.bt_ok);
            base.Controls.Add(this.myrb_Off);
            base.Controls.Add(this.myrb_On);
            base.Controls.Add(this.myDividerTransverse1);
            base.Controls.Add(this.myDividerTransverse2);
            base.Name = "FunctionOnOff";
            base.Size = new System.Drawing.Size(418, 125);
            base.Load += new EventHandler(this.FunctionOnOff_Load);
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Write-only: the caption shows the value plus one trailing space, so "X" is shown as "X
        /// ".
        /// </summary>
        public string myName
        {
            set
            {
                this.lbl_name.Text = value + " ";
            }
        }
    }
}
