namespace ZMM100UPTOOL.UI
{
    partial class ParamCFG
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_deletParam = new System.Windows.Forms.Button();
            this.cb_paramGroup = new ZMM100UPTOOL.UI.MyTool.myComboBox();
            this.lsv_preparam = new System.Windows.Forms.ListView();
            this.bt_setParam = new System.Windows.Forms.Button();
            this.lb_attention = new System.Windows.Forms.Label();
            this.lb_param = new System.Windows.Forms.Label();
            this.tb_paramOn = new System.Windows.Forms.TextBox();
            this.lb_paramName = new System.Windows.Forms.Label();
            this.tb_parmName = new System.Windows.Forms.TextBox();
            this.tb_paramSign = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_paramOff = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_introduce = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_paramConflic = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_paramConflic = new System.Windows.Forms.ComboBox();
            this.bt_paramConflic = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bt_deletParam
            // 
            this.bt_deletParam.Location = new System.Drawing.Point(827, 465);
            this.bt_deletParam.Name = "bt_deletParam";
            this.bt_deletParam.Size = new System.Drawing.Size(91, 23);
            this.bt_deletParam.TabIndex = 43;
            this.bt_deletParam.Text = "删除";
            this.bt_deletParam.UseVisualStyleBackColor = true;
            this.bt_deletParam.Click += new System.EventHandler(this.bt_deletParam_Click);
            // 
            // cb_paramGroup
            // 
            this.cb_paramGroup.Location = new System.Drawing.Point(577, 256);
            this.cb_paramGroup.mySelectIndex = 0;
            this.cb_paramGroup.myText = "";
            this.cb_paramGroup.Name = "cb_paramGroup";
            this.cb_paramGroup.Size = new System.Drawing.Size(139, 31);
            this.cb_paramGroup.TabIndex = 44;
            // 
            // lsv_preparam
            // 
            this.lsv_preparam.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lsv_preparam.FullRowSelect = true;
            this.lsv_preparam.GridLines = true;
            this.lsv_preparam.LabelEdit = true;
            this.lsv_preparam.Location = new System.Drawing.Point(12, 12);
            this.lsv_preparam.Name = "lsv_preparam";
            this.lsv_preparam.Size = new System.Drawing.Size(906, 238);
            this.lsv_preparam.TabIndex = 42;
            this.lsv_preparam.UseCompatibleStateImageBehavior = false;
            this.lsv_preparam.View = System.Windows.Forms.View.Details;
            this.lsv_preparam.SelectedIndexChanged += new System.EventHandler(this.lsv_preparam_SelectedIndexChanged);
            // 
            // bt_setParam
            // 
            this.bt_setParam.Location = new System.Drawing.Point(827, 439);
            this.bt_setParam.Name = "bt_setParam";
            this.bt_setParam.Size = new System.Drawing.Size(91, 23);
            this.bt_setParam.TabIndex = 41;
            this.bt_setParam.Text = "添加";
            this.bt_setParam.UseVisualStyleBackColor = true;
            this.bt_setParam.Click += new System.EventHandler(this.bt_setParam_Click);
            // 
            // lb_attention
            // 
            this.lb_attention.AutoSize = true;
            this.lb_attention.Location = new System.Drawing.Point(775, 333);
            this.lb_attention.Name = "lb_attention";
            this.lb_attention.Size = new System.Drawing.Size(143, 12);
            this.lb_attention.TabIndex = 40;
            this.lb_attention.Text = "注意参数之间使用\",\"分隔";
            // 
            // lb_param
            // 
            this.lb_param.AutoSize = true;
            this.lb_param.Location = new System.Drawing.Point(15, 296);
            this.lb_param.Name = "lb_param";
            this.lb_param.Size = new System.Drawing.Size(41, 12);
            this.lb_param.TabIndex = 38;
            this.lb_param.Text = "开参数";
            // 
            // tb_paramOn
            // 
            this.tb_paramOn.Location = new System.Drawing.Point(93, 293);
            this.tb_paramOn.Multiline = true;
            this.tb_paramOn.Name = "tb_paramOn";
            this.tb_paramOn.Size = new System.Drawing.Size(645, 52);
            this.tb_paramOn.TabIndex = 36;
            // 
            // lb_paramName
            // 
            this.lb_paramName.AutoSize = true;
            this.lb_paramName.Location = new System.Drawing.Point(15, 269);
            this.lb_paramName.Name = "lb_paramName";
            this.lb_paramName.Size = new System.Drawing.Size(41, 12);
            this.lb_paramName.TabIndex = 39;
            this.lb_paramName.Text = "功能名";
            // 
            // tb_parmName
            // 
            this.tb_parmName.Location = new System.Drawing.Point(93, 266);
            this.tb_parmName.Name = "tb_parmName";
            this.tb_parmName.Size = new System.Drawing.Size(141, 21);
            this.tb_parmName.TabIndex = 37;
            // 
            // tb_paramSign
            // 
            this.tb_paramSign.Location = new System.Drawing.Point(338, 266);
            this.tb_paramSign.Name = "tb_paramSign";
            this.tb_paramSign.Size = new System.Drawing.Size(141, 21);
            this.tb_paramSign.TabIndex = 37;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(518, 269);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 39;
            this.label1.Text = "所属分组";
            // 
            // tb_paramOff
            // 
            this.tb_paramOff.Location = new System.Drawing.Point(93, 351);
            this.tb_paramOff.Multiline = true;
            this.tb_paramOff.Name = "tb_paramOff";
            this.tb_paramOff.Size = new System.Drawing.Size(645, 52);
            this.tb_paramOff.TabIndex = 36;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 354);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 38;
            this.label2.Text = "关参数";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(279, 269);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 39;
            this.label3.Text = "功能标识";
            // 
            // tb_introduce
            // 
            this.tb_introduce.Location = new System.Drawing.Point(93, 436);
            this.tb_introduce.Multiline = true;
            this.tb_introduce.Name = "tb_introduce";
            this.tb_introduce.Size = new System.Drawing.Size(645, 52);
            this.tb_introduce.TabIndex = 36;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 439);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 38;
            this.label4.Text = "功能说明";
            // 
            // tb_paramConflic
            // 
            this.tb_paramConflic.Location = new System.Drawing.Point(93, 409);
            this.tb_paramConflic.Multiline = true;
            this.tb_paramConflic.Name = "tb_paramConflic";
            this.tb_paramConflic.Size = new System.Drawing.Size(459, 21);
            this.tb_paramConflic.TabIndex = 36;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 412);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 38;
            this.label5.Text = "互斥功能";
            // 
            // cb_paramConflic
            // 
            this.cb_paramConflic.FormattingEnabled = true;
            this.cb_paramConflic.Location = new System.Drawing.Point(558, 409);
            this.cb_paramConflic.Name = "cb_paramConflic";
            this.cb_paramConflic.Size = new System.Drawing.Size(99, 20);
            this.cb_paramConflic.TabIndex = 45;
            // 
            // bt_paramConflic
            // 
            this.bt_paramConflic.Location = new System.Drawing.Point(663, 407);
            this.bt_paramConflic.Name = "bt_paramConflic";
            this.bt_paramConflic.Size = new System.Drawing.Size(75, 23);
            this.bt_paramConflic.TabIndex = 46;
            this.bt_paramConflic.Text = "添加";
            this.bt_paramConflic.UseVisualStyleBackColor = true;
            this.bt_paramConflic.Click += new System.EventHandler(this.bt_paramConflic_Click);
            // 
            // ParamCFG
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(930, 504);
            this.Controls.Add(this.bt_paramConflic);
            this.Controls.Add(this.cb_paramConflic);
            this.Controls.Add(this.cb_paramGroup);
            this.Controls.Add(this.bt_deletParam);
            this.Controls.Add(this.lsv_preparam);
            this.Controls.Add(this.bt_setParam);
            this.Controls.Add(this.lb_attention);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lb_param);
            this.Controls.Add(this.tb_paramConflic);
            this.Controls.Add(this.tb_introduce);
            this.Controls.Add(this.tb_paramOff);
            this.Controls.Add(this.tb_paramOn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lb_paramName);
            this.Controls.Add(this.tb_paramSign);
            this.Controls.Add(this.tb_parmName);
            this.Name = "ParamCFG";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ParamCFG1";
            this.Load += new System.EventHandler(this.ParamCFG_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



        private System.Windows.Forms.Button bt_deletParam;
        private System.Windows.Forms.ListView lsv_preparam;
        private System.Windows.Forms.Button bt_setParam;
        private System.Windows.Forms.Label lb_attention;
        private System.Windows.Forms.Label lb_param;
        private System.Windows.Forms.TextBox tb_paramOn;
        private System.Windows.Forms.Label lb_paramName;
        private System.Windows.Forms.TextBox tb_parmName;
        private System.Windows.Forms.TextBox tb_paramSign;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_paramOff;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.TextBox tb_introduce;
        private System.Windows.Forms.Label label4;

        private System.Windows.Forms.TextBox tb_paramConflic;
        private System.Windows.Forms.Label label5;
        private MyTool.myComboBox cb_paramGroup;
        private System.Windows.Forms.ComboBox cb_paramConflic;
        private System.Windows.Forms.Button bt_paramConflic;
    }
}
