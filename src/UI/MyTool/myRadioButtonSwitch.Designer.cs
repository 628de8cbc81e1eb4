namespace ZMM100UPTOOL.UI.MyTool
{
    partial class myRadioButtonSwitch
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.myDividerTransverse1 = new ZMM100UPTOOL.UI.MyTool.myDividerTransverse();
            this.myrb_off = new ZMM100UPTOOL.UI.MyTool.myRadioButton();
            this.myrb_on = new ZMM100UPTOOL.UI.MyTool.myRadioButton();
            this.mycb_fun = new ZMM100UPTOOL.UI.MyTool.myCheckBox();
            this.SuspendLayout();
            // 
            // myDividerTransverse1
            // 
            this.myDividerTransverse1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.myDividerTransverse1.Location = new System.Drawing.Point(0, 31);
            this.myDividerTransverse1.Name = "myDividerTransverse1";
            this.myDividerTransverse1.Size = new System.Drawing.Size(373, 2);
            this.myDividerTransverse1.TabIndex = 3;
            // 
            // myrb_off
            // 
            this.myrb_off.Checked = false;
            this.myrb_off.Location = new System.Drawing.Point(289, 0);
            this.myrb_off.Name = "myrb_off";
            this.myrb_off.Size = new System.Drawing.Size(81, 32);
            this.myrb_off.TabIndex = 2;
            this.myrb_off.UserControlRadioButtonClicked += new ZMM100UPTOOL.UI.MyTool.myRadioButton.RadioButtonClickHandle(this.myrb_on_UserControlRadioButtonClicked);
            // 
            // myrb_on
            // 
            this.myrb_on.Checked = false;
            this.myrb_on.Location = new System.Drawing.Point(210, 0);
            this.myrb_on.Name = "myrb_on";
            this.myrb_on.Size = new System.Drawing.Size(83, 32);
            this.myrb_on.TabIndex = 1;
            this.myrb_on.UserControlRadioButtonClicked += new ZMM100UPTOOL.UI.MyTool.myRadioButton.RadioButtonClickHandle(this.myrb_on_UserControlRadioButtonClicked);
            // 
            // mycb_fun
            // 
            this.mycb_fun.Checked = false;
            this.mycb_fun.Location = new System.Drawing.Point(0, 0);
            this.mycb_fun.myText = "myCheckBox";
            this.mycb_fun.Name = "mycb_fun";
            this.mycb_fun.Size = new System.Drawing.Size(32, 32);
            this.mycb_fun.TabIndex = 0;
            this.mycb_fun.UserControlCheckBoxClicked += new ZMM100UPTOOL.UI.MyTool.myCheckBox.CheckBoxClickHandle(this.mycb_fun_UserControlCheckBoxClicked);
            // 
            // myRadioButtonSwitch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.myDividerTransverse1);
            this.Controls.Add(this.myrb_off);
            this.Controls.Add(this.myrb_on);
            this.Controls.Add(this.mycb_fun);
            this.Name = "myRadioButtonSwitch";
            this.Size = new System.Drawing.Size(373, 32);
            this.Load += new System.EventHandler(this.myRadioButtonSwitch_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private ZMM100UPTOOL.UI.MyTool.myCheckBox mycb_fun;
        private ZMM100UPTOOL.UI.MyTool.myRadioButton myrb_on;
        private ZMM100UPTOOL.UI.MyTool.myRadioButton myrb_off;
        private ZMM100UPTOOL.UI.MyTool.myDividerTransverse myDividerTransverse1;
    }
}
