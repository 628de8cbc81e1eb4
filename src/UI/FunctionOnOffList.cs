/*
 * Builds a panel of switch rows, one for each FunCFGEntity, under a header label and above an OK
 * button, and applies the chosen rows when OK is clicked. Each constructor stacks the rows top to
 * bottom in panel2. It pre-checks any row whose name appears in the selection list and wires each
 * row's checkbox click to the conflict handler. On OK, test mode ("0") sends each checked row's ON
 * or OFF parameters to the device through Global.SDK, while any other mode records the choices
 * into FunSelectParmT. Both paths run only when the device firmware type is "1".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZMM100UPTOOL.classes.Entity;
using ZMM100UPTOOL.UI.MyTool;
using System.Linq;

namespace ZMM100UPTOOL.UI
{
    public partial class FunctionOnOffList : UserControl
    {
        //坐标设置
        private int x = 0;
        /// <summary>
        /// x stays 0 for every row and is reused afterwards as the OK button's left edge; y grows
        /// by one row height for each row and ends where the button goes.
        /// </summary>
        private int y = 0;
        /// <summary>
        /// Rows to display; read only while the constructor builds them.
        /// </summary>
        private List<FunCFGEntity> FunCfGList = null;
        /// <summary>
        /// "0" selects test mode in btn_click; any other value selects config mode.
        /// </summary>
        private string FunStypte = "";
        /// <summary>
        /// Selections written by config mode; the first constructor points this at the caller's
        /// list, so entries added or replaced here are seen by the caller.
        /// </summary>
        public List<FunSelectParm> FunSelectParmT = new List<FunSelectParm>();
        /// <summary>
        /// 对话框控件列表构造函数
        /// </summary>
        /// <param name="FunName">配置列表名称</param>
        /// <param name="Query">配置列表</param>
        /// <param name="FunStypeT">测试(0)还是配置(1)</param>
        public FunctionOnOffList(string FunName, List<FunCFGEntity> Query,string FunStypeT,ref List<FunSelectParm> FunSPList)
        {
            // Must run first, because myName writes to lbl_name and the rows are added to panel2.
            InitializeComponent();
            myName = FunName;
            FunCfGList = Query;
            FunStypte = FunStypeT;
            // Clears only the list this field held at construction; the next line then points the
            // field at the caller's list, which keeps its contents.
            FunSelectParmT.Clear();
            FunSelectParmT = FunSPList;
            foreach (FunCFGEntity query in FunCfGList)
            {
                myRadioButtonSwitch myrbs = new myRadioButtonSwitch();
                // A saved entry with the same FunName marks the row checked and restores ON or OFF
                // from FunStatus; any status other than "ON" restores OFF, and if several entries
                // share the name the last one decides.
                foreach (FunSelectParm selected in FunSelectParmT)
                {
                    if (selected.FunName.Equals(query.FunName))
                    {
                        myrbs.Checked = true;
                        if (selected.FunStatus.Equals("ON"))
                        {
                            myrbs.CheckedOnOff = true;
                        }
                        else
                        {
                            myrbs.CheckedOnOff = false;
                        }
                    }
                }
                myrbs.FunctionName = query.FunName;


                myrbs.FunGroup = query.FunGroup;
                myrbs.ParamOn = query.FunParamOn;
                myrbs.ParamOff = query.FunParamOff;
                myrbs.FunSign = query.FunSign;
                myrbs.ParamConflict = query.FunConflict;
                // Rows stack without gaps: with a row height of 32, the third row's top is 64.
                myrbs.Location = new System.Drawing.Point(x, y);
                myrbs.Width = this.Width;
                myrbs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                y += myrbs.Height;
                myrbs.UserControlmyRadioButtonSwitchHandleClicked += new myRadioButtonSwitch.myRadioButtonSwitchHandle(myRadioButtonSwitch_click);
                this.panel2.Controls.Add(myrbs);
                // Grows panel2 to fit the rows added so far; the final height is overwritten after
                // the button is added.
                this.panel2.Height = this.panel2.Controls.Count * myrbs.Height;
                this.Dock = DockStyle.Fill;
            }
            Button btn_ok = new Button();
            btn_ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            btn_ok.FlatAppearance.BorderSize = 0;
            btn_ok.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btn_ok.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btn_ok.ForeColor = System.Drawing.Color.White;
            btn_ok.Size = new System.Drawing.Size(127, 32);
            // Centres the button in the control's current width: with the designer width 418 and
            // button width 127, x = (418 - 127) / 2 = 145.
            x = (this.Width - btn_ok.Width) / 2;
            // Puts the button 10 pixels below the last row: three rows of 32 give y = 96, so the
            // button top is 106.
            btn_ok.Location = new System.Drawing.Point(x, y + 10);
            btn_ok.Name = "bt_ok";
            btn_ok.Text = Language.LoadStrByName("OK");
            btn_ok.UseVisualStyleBackColor = false;
            btn_ok.Click += new System.EventHandler(this.btn_click);
            this.panel2.Controls.Add(btn_ok);
            // The final panel2 height depends only on Global.toolPre, not on the row count;
            // AutoScroll on panel2 lets rows beyond that height scroll.
            if (Global.toolPre.Equals("1")||Global.toolPre.Equals("2"))
            {
                panel2.Height = 255;
            }
            else
            {
                panel2.Height = 345;
            }
            
        }

        /// <summary>
        /// 对话框控件列表构造函数
        /// </summary>
        /// <param name="FunName">配置列表名称</param>
        /// <param name="Query">配置列表</param>
        /// <param name="FunStypeT">测试(0)还是配置(1)</param>
        public FunctionOnOffList(string FunName, List<FunCFGEntity> Query, string FunStypeT)
        {
            // Same layout as the constructor above, but selections start empty and stay in this
            // control's own list.
            InitializeComponent();
            myName = FunName;
            FunCfGList = Query;
            FunStypte = FunStypeT;
            FunSelectParmT.Clear();
            foreach (FunCFGEntity query in FunCfGList)
            {
                myRadioButtonSwitch myrbs = new myRadioButtonSwitch();
                // FunSelectParmT was just cleared, so this loop matches nothing and every row
                // starts unchecked with ON selected, as myRadioButtonSwitch sets them.
                foreach (FunSelectParm selected in FunSelectParmT)
                {
                    if (selected.FunName.Equals(query.FunName))
                    {
                        myrbs.Checked = true;
                        if (selected.FunStatus.Equals("ON"))
                        {
                            myrbs.CheckedOnOff = true;
                        }
                        else
                        {
                            myrbs.CheckedOnOff = false;
                        }
                    }
                }
                myrbs.FunctionName = query.FunName;


                myrbs.FunGroup = query.FunGroup;
                myrbs.ParamOn = query.FunParamOn;
                myrbs.ParamOff = query.FunParamOff;
                myrbs.FunSign = query.FunSign;
                myrbs.ParamConflict = query.FunConflict;
                myrbs.Location = new System.Drawing.Point(x, y);
                myrbs.Width = this.Width;
                myrbs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                y += myrbs.Height;
                myrbs.UserControlmyRadioButtonSwitchHandleClicked += new myRadioButtonSwitch.myRadioButtonSwitchHandle(myRadioButtonSwitch_click);
                this.panel2.Controls.Add(myrbs);
                this.panel2.Height = this.panel2.Controls.Count * myrbs.Height;
                this.Dock = DockStyle.Fill;
            }
            Button btn_ok = new Button();
            btn_ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            btn_ok.FlatAppearance.BorderSize = 0;
            btn_ok.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btn_ok.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btn_ok.ForeColor = System.Drawing.Color.White;
            btn_ok.Size = new System.Drawing.Size(127, 32);
            x = (this.Width - btn_ok.Width) / 2;
            btn_ok.Location = new System.Drawing.Point(x, y + 10);
            btn_ok.Name = "bt_ok";
            btn_ok.Text = Language.LoadStrByName("OK");
            btn_ok.UseVisualStyleBackColor = false;
            btn_ok.Click += new System.EventHandler(this.btn_click);
            this.panel2.Controls.Add(btn_ok);
            if (Global.toolPre.Equals("1") || Global.toolPre.Equals("2"))
            {
                panel2.Height = 255;
            }
            else
            {
                panel2.Height = 345;
            }
        }

        /// <summary>
        /// Write-only; sets the header label with a trailing space.
        /// </summary>
        public string myName
        {
            set
            {
                lbl_name.Text = value+" ";
            }
        }
        private void FunctionOnOffList_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 点击myRadioButtonSwitch消息处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myRadioButtonSwitch_click(object sender, EventArgs e)
        {
            // Relies on myRadioButtonSwitch raising its event with itself as sender.
            myRadioButtonSwitch clicked = sender as myRadioButtonSwitch;
            // Acts only when the row has just become checked; unchecking a row changes no other
            // row.
            if (clicked.Checked)
            {
                // ParamConflict is a comma-separated list of FunSign values, and every checked row
                // whose FunSign is in it gets unchecked. Example: "A,B" unchecks checked rows
                // signed A or B and leaves one signed C. The clicked row is unchecked too if its
                // own FunSign is in its list.
                if (!string.IsNullOrEmpty(clicked.ParamConflict))
                {
                    foreach (Control c in panel2.Controls)
                    {
                        if (c is myRadioButtonSwitch)
                        {
                            myRadioButtonSwitch other = (myRadioButtonSwitch)c;
                            if (other.Checked)
                            {
                                string[] paramconflict = clicked.ParamConflict.Split(',');
                                foreach (string temp in paramconflict)
                                {
                                    if (temp.Equals(other.FunSign))
                                    {
                                        other.Checked = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

        private void btn_click(object sender, EventArgs e)
        {
            string tip;
            // Any firmware type other than "1" only shows the incompatibility tip and changes
            // nothing.
            if (Global.DeInfo.DeviceFirmType.Equals("1"))
            {
                string param = string.Empty;

                // Test mode writes to the device at once; config mode only records the choices.
                if (FunStypte.Equals("0"))//测试
                {
                    //0：测试模式：直接调用sdk设置参数
                    if (!Global.DeInfo.DeviceSDKConStatus)
                    {
                        //提示
                        tip = Language.LoadStrByName("DevFirmNoConnect");
                        // The offset uses tip.Length / 2, a character count, unlike the pixel
                        // estimate used for the result messages below.
                        Global.ToolTipMessage.Show(tip, this, this.Width / 2 - tip.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                        
                    }
                    else
                    {
                        // r holds the last SetSysOption result; noneSelected and anyFailed choose
                        // the closing message.
                        bool r = false;
                        bool noneSelected = true;
                        bool anyFailed = false;
                        foreach (Control c in panel2.Controls)
                        {
                            if (c is myRadioButtonSwitch)
                            {
                                myRadioButtonSwitch item = (myRadioButtonSwitch)c;
                                if (item.Checked)
                                {
                                    noneSelected = false;
                                    if (item.CheckedOnOff)
                                    {
                                        param = item.ParamOn;
                                    }
                                    else
                                    {
                                        param = item.ParamOff;
                                    }
                                    // A parameter string is a comma-separated list of key=value
                                    // pairs, each sent as SetSysOption(1, key, value). Pieces that
                                    // do not split into exactly two parts on '=' are skipped, so
                                    // "a=1,b=,c" sends a with "1" and b with a single space, and
                                    // ignores c.
                                    string[] allparam = param.Split(',');
                                    bool issucesse = true;
                                    foreach (string temp in allparam)
                                    {
                                        Console.WriteLine(temp);
                                        string[] onlyparam = temp.Split('=');
                                        if (onlyparam.Length == 2)
                                        {
                                            // An empty value is sent as a single space.
                                            if (onlyparam[1].Equals(""))
                                            {
                                                onlyparam[1] = " ";
                                            }
                                            r = Global.SDK.SetSysOption(1, onlyparam[0], onlyparam[1]);
                                            if (!r)
                                            {
                                                // Keeps going after a failure, so every pair of the
                                                // row is still sent; one failed pair marks the whole
                                                // row.
                                                issucesse = false;
                                            }
                                        }

                                    }
                                    // Red marks a row with any failed pair; black resets a row
                                    // that failed on an earlier click.
                                    if (!issucesse)
                                    {
                                        item.SetTextColor = System.Drawing.Color.Red;
                                        anyFailed = true;
                                    }
                                    else
                                    {
                                        item.SetTextColor = System.Drawing.Color.Black;
                                    }
                                }
                            }
                        }
                        if (noneSelected)
                        {
                            //提示没有选择功能项
                            string message = Language.LoadStrByName("NoSelect");
                            // Estimates the message width in pixels: characters above code 255
                            // count as two units, others as one, and each unit is 8 pixels.
                            // Example: four CJK characters and two ASCII ones give (8 + 2) * 8 =
                            // 80, so the tip starts 40 pixels left of centre.
                            int message_len = 0;
                            for (int j = 0; j < message.Length; j++)
                            {
                                if (Convert.ToInt32(message.ToCharArray()[j]) > 255)
                                    message_len += 2;
                                else
                                    message_len++;
                            }
                            message_len *= 8;
                            Global.ToolTipMessage.Show(message, this, this.Width / 2 - message_len / 2, this.Height / 2, Global.ToolTipMessageSec3);
                        }
                        else
                        {
                            // One failed row anywhere turns the whole result into the failure
                            // message.
                            string message = anyFailed ? Language.LoadStrByName("OperationFailed") : Language.LoadStrByName("SetSucesse") + "," + Language.LoadStrByName("ParamSetSuccess");
                            int message_len = 0;
                            for (int j = 0; j < message.Length; j++)
                            {
                                if (Convert.ToInt32(message.ToCharArray()[j]) > 255)
                                    message_len += 2;
                                else
                                    message_len++;
                            }
                            message_len *= 8;
                            Global.ToolTipMessage.Show(message, this, this.Width / 2 - message_len / 2, this.Height / 2, Global.ToolTipMessageSec3);
                        }
                    }
                  
                }
                else //配置
                {
                    // Each checked row is recorded with its name, "ON" or "OFF", and the parameter
                    // string for that state; unchecked rows leave any earlier entry untouched.
                    foreach (Control c in panel2.Controls)
                    {
                        if (c is myRadioButtonSwitch)
                        {
                            myRadioButtonSwitch myrbs = (myRadioButtonSwitch)c;
                            if (myrbs.Checked)
                            {
                                if (myrbs.CheckedOnOff)
                                {

                                    param = myrbs.ParamOn;
                                }
                                else
                                {

                                    param = myrbs.ParamOff;
                                }
                                FunSelectParm t = new FunSelectParm();
                                t.FunName = myrbs.FunctionName;
                                if (myrbs.CheckedOnOff)
                                    t.FunStatus = "ON";
                                else
                                    t.FunStatus = "OFF";
                                t.FunParam = param;
                                // Keyed by FunName: an entry with the same name is replaced in
                                // place, otherwise the new entry is appended, so repeated OK
                                // clicks add no duplicates for a name.
                                if (FunSelectParmT.Where(p => p.FunName == myrbs.FunctionName).Count() == 0)
                                {
                                    FunSelectParmT.Add(t);
                                }
                                else
                                {
                                    FunSelectParmT[FunSelectParmT.FindIndex(p => p.FunName == myrbs.FunctionName)] = t;
                                }
                                //提示添加选择项成功
                                tip = Language.LoadStrByName("AddSuccess");
                                // Shown once for each checked row; when no row is checked, nothing
                                // is recorded and no tip appears.
                                Global.ToolTipMessage.Show(tip, this, this.Width / 2 - tip.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
                            }
                        }
                    }
                }
            }
            else
            {
                //提示测试机与升级软件不兼容
                tip = Language.LoadStrByName("UpPackageDevError");
                Global.ToolTipMessage.Show(tip, this, this.Width / 2 - tip.Length / 2, this.Height / 2, Global.ToolTipMessageSec);
            }
        }

    }
}
