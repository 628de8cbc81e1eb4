/*
 * Edits the FunctionCFG table through a list view and a set of text fields. Loading reads the
 * FunGroup and FunctionCFG tables plus the FUNGROUPLIST and FUNLIST language sections, builds
 * dictionaries from group sign to group name to display text and from function sign to display
 * name, then lists every function row. Selecting a row fills the fields. Adding checks for
 * duplicates, maps the group back to a sign and inserts a table row plus a FUNLIST entry. Deleting
 * removes the row from the table, the language file and the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Collections.Specialized;

namespace ZMM100UPTOOL.UI
{
    public partial class ParamCFG : Form
    {


        /// <summary>
        /// Maps each FunGroupSign to its FunGroupName; used to turn a row's FunGroup into a name on
        /// load and back into a sign when adding.
        /// </summary>
        Dictionary<string, string> FunGroupDic = new Dictionary<string, string>();//功能分组
        /// <summary>
        /// Maps a FunGroupName to its FUNGROUPLIST display text; only groups with an entry there
        /// are added.
        /// </summary>
        Dictionary<string, string> FunGroupList = new Dictionary<string, string>();//功能分组

        /// <summary>
        /// Maps a FunSign to its FUNLIST display name, again only for signs with an entry.
        /// </summary>
        Dictionary<string, string> FunNameList = new Dictionary<string, string>();//功能名称列表

        public ParamCFG()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so text fits inside a quoted SQL literal, e.g. O'Neil becomes
        /// O''Neil; null becomes an empty string.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void ParamCFG_Load(object sender, EventArgs e)
        {
            // The column order fixes the SubItems indexes the handlers read: 1 sign, 2 name, 3
            // group, 4 on, 5 off, 6 conflict, 7 introduction.
            this.lsv_preparam.Columns.Add("No.", 20, HorizontalAlignment.Left);
            this.lsv_preparam.Columns.Add("FunSign", 100, HorizontalAlignment.Left);
            this.lsv_preparam.Columns.Add("FunName", 100, HorizontalAlignment.Left);
            this.lsv_preparam.Columns.Add("FunGroup", 100, HorizontalAlignment.Left);
            this.lsv_preparam.Columns.Add("FunParamOn", 150, HorizontalAlignment.Left);
            this.lsv_preparam.Columns.Add("FunParamOff", 150, HorizontalAlignment.Left);
            this.lsv_preparam.Columns.Add("FunConflict", 150, HorizontalAlignment.Left);
            this.lsv_preparam.Columns.Add("FunIntroduce", 100, HorizontalAlignment.Left);

            NameValueCollection fungrouplist = new NameValueCollection();
            Global.LanguageFiles.ReadSectionValues("FUNGROUPLIST", fungrouplist);

            NameValueCollection funlist = new NameValueCollection();
            Global.LanguageFiles.ReadSectionValues("FUNLIST", funlist);

            // Groups load first because the function loop looks them up; a repeated FunGroupSign
            // or FunGroupName makes Dictionary.Add throw.
            DataTable grouptable = classes.DataAccess.dataTable("select * from FunGroup");
            foreach (DataRow row in grouptable.Rows)
            {
                FunGroupDic.Add(row["FunGroupSign"].ToString(), row["FunGroupName"].ToString());

                // The key scan only tests whether the group has a language entry; a match reads
                // its text (default "Error") into FunGroupList and the group combo.
                foreach (string key in fungrouplist.AllKeys)
                {
                    if (key.Equals(row["FunGroupName"].ToString()))
                    {
                        string FungroupName = Global.LanguageFiles.ReadString("FUNGROUPLIST", row["FunGroupName"].ToString(), "Error");

                        FunGroupList.Add(row["FunGroupName"].ToString(), FungroupName);
                        cb_paramGroup.AddItem(FungroupName, row["FunGroupName"].ToString());
                    }
                }
            }

            DataTable funTable = classes.DataAccess.dataTable("select * from FunctionCFG");
            foreach (DataRow row in funTable.Rows)
            {
                // Functions with a FUNLIST entry get a display name and become choices in the
                // conflict combo; a FunSign repeated in the table makes Add throw.
                foreach (string key in funlist.AllKeys)
                {
                    if (key.Equals(row["FunSign"].ToString()))
                    {
                        string funname = Global.LanguageFiles.ReadString("FUNLIST", row["FunSign"].ToString(), "Error");

                        FunNameList.Add(row["FunSign"].ToString(), funname);
                        cb_paramConflic.Items.Add(row["FunSign"].ToString());
                    }
                }

                string funDisplayName = "";
                string groupDisplayName = "";
                bool hasFunName = FunNameList.TryGetValue(row["FunSign"].ToString(), out funDisplayName);
                // The indexer throws if a row's FunGroup has no FunGroup row; a group lacking only
                // a language entry just sets hasGroupName false.
                bool hasGroupName = FunGroupList.TryGetValue(FunGroupDic[row["FunGroup"].ToString()], out groupDisplayName);

                string paramOn = "";
                string paramOff = "";
                // Stored parameter values are shown only after HenryDecOut; bt_setParam_Click runs
                // typed values through HenryStrDec before storing.
                classes.Henry.HenryDecOut(row["FunParamOn"].ToString(), ref paramOn);
                classes.Henry.HenryDecOut(row["FunParamOff"].ToString(), ref paramOff);
                if (hasFunName && hasGroupName)
                {
                    lsv_preparam.Items.Add(new ListViewItem(new string[] { (this.lsv_preparam.Items.Count + 1).ToString(), 
                    row["FunSign"].ToString(),
                    funDisplayName,
                    groupDisplayName,
                    paramOn ,
                    paramOff ,
                    row["FunConflict"].ToString(),
                    row["FunIntroduce"].ToString() }));
                }
                else
                {
                    // Every row is listed either way; TryGetValue leaves a missing name or group
                    // null, replaced here by "error".
                    if (!hasFunName) funDisplayName = "error";
                    if (!hasGroupName) groupDisplayName = "error";
                    lsv_preparam.Items.Add(new ListViewItem(new string[] { (this.lsv_preparam.Items.Count + 1).ToString(), 
                   row["FunSign"].ToString(),
                   funDisplayName,
                   groupDisplayName,
                   paramOn,
                   paramOff,
                   row["FunConflict"].ToString(),
                   row["FunIntroduce"].ToString() }));
                }

            }

        }

        /// <summary>
        /// Copies the first selected row into the fields; the group goes through myText because
        /// that combo holds display names. With nothing selected the fields keep their contents.
        /// </summary>
        private void lsv_preparam_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsv_preparam.SelectedItems.Count > 0)
            {
                tb_paramSign.Text = lsv_preparam.SelectedItems[0].SubItems[1].Text;
                tb_parmName.Text = lsv_preparam.SelectedItems[0].SubItems[2].Text;

                tb_paramOn.Text = lsv_preparam.SelectedItems[0].SubItems[4].Text;
                tb_paramOff.Text = lsv_preparam.SelectedItems[0].SubItems[5].Text;
                tb_paramConflic.Text = lsv_preparam.SelectedItems[0].SubItems[6].Text;
                tb_introduce.Text = lsv_preparam.SelectedItems[0].SubItems[7].Text;

                cb_paramGroup.myText = lsv_preparam.SelectedItems[0].SubItems[3].Text;
            }



        }

        private void bt_deletParam_Click(object sender, EventArgs e)
        {
            if (lsv_preparam.SelectedItems.Count > 0)
            {
                string deletsql = string.Format(" Delete from FunctionCFG where FunSign='{0}'", SqlEscape(lsv_preparam.SelectedItems[0].SubItems[1].Text));

                classes.DataAccess.excuteSql(deletsql);
                Global.LanguageFiles.DeleteKey("FUNLIST", lsv_preparam.SelectedItems[0].SubItems[1].Text);
                // Removal comes last because afterwards SelectedItems no longer holds this row,
                // and both the SQL delete and DeleteKey above read its FunSign cell.
                lsv_preparam.SelectedItems[0].Remove();

                tb_paramSign.Text = "";
                tb_parmName.Text = "";
                cb_paramGroup.myText = "";
                tb_paramOn.Text = "";
                tb_paramOff.Text = "";
                tb_paramConflic.Text = "";
                tb_introduce.Text = "";


            }
        }

        private void bt_setParam_Click(object sender, EventArgs e)
        {

            // Any listed row with the same trimmed sign or name stops the add with a message
            // before the database is touched.
            for (int i = 0; i < lsv_preparam.Items.Count; i++)
            {
                if (string.Equals(lsv_preparam.Items[i].SubItems[1].Text, tb_paramSign.Text.Trim()))
                {
                    MessageBox.Show("FunSign功能标识已经存在！");
                    return;
                }

                if (string.Equals(lsv_preparam.Items[i].SubItems[2].Text, tb_parmName.Text.Trim()))
                {
                    MessageBox.Show("FunName功能名已经存在！");
                    return;

                }
            }

            // Resolves the chosen display name to a sign via FunGroupList then FunGroupDic, NUL
            // characters stripped and the last match winning. With FunGroupDic {"2":"A"} and
            // FunGroupList {"A":"Group A"}, choosing "Group A" yields "2"; with no match the sign
            // stays "1".
            string Group = "1";
            foreach (KeyValuePair<string, string> pair in FunGroupList)
            {
                string groupName = pair.Value.Replace("\0", "");
                if (groupName.Equals(cb_paramGroup.myText.Trim()))
                {
                    foreach (KeyValuePair<string, string> pair2 in FunGroupDic)
                    {
                        if (pair2.Value.Trim().Equals(pair.Key))
                        {
                            Group = pair2.Key;
                        }
                    }
                }

            }

            string paramOn = "";
            string paramOff = "";
            // Empty on/off fields skip HenryStrDec and are stored as empty strings.
            if (!string.IsNullOrEmpty(tb_paramOn.Text.Trim()))
            {
                classes.Henry.HenryStrDec(tb_paramOn.Text.Trim(), ref paramOn);
            }
            if (!string.IsNullOrEmpty(tb_paramOff.Text.Trim()))
            {
                classes.Henry.HenryStrDec(tb_paramOff.Text.Trim(), ref paramOff);
            }

            string insert = string.Format(" insert into FunctionCFG (FunSign,FunName,FunGroup,FunParamOn,FunParamOff,FunConflict,FunIntroduce) values('{0}','{1}','{2}','{3}','{4}','{5}','{6}')",
                SqlEscape(tb_paramSign.Text.Trim()), SqlEscape(tb_parmName.Text.Trim()), SqlEscape(Group), SqlEscape(paramOn), SqlEscape(paramOff), SqlEscape(tb_paramConflic.Text.Trim()), SqlEscape(tb_introduce.Text.Trim()));

            // Writing the name to FUNLIST under the sign lets a later load list it by name; the
            // new list row shows the typed on/off text and the group display name, not the stored
            // values.
            classes.DataAccess.excuteSql(insert);
            Global.LanguageFiles.WriteString("FUNLIST", tb_paramSign.Text.Trim(), tb_parmName.Text.Trim());
            lsv_preparam.Items.Add(new ListViewItem(new string[] { (lsv_preparam.Items.Count + 1).ToString(), 
                tb_paramSign.Text.Trim(),tb_parmName.Text.Trim(), cb_paramGroup.myText.Trim(), 
                tb_paramOn.Text.Trim(), tb_paramOff.Text.Trim(), tb_paramConflic.Text.Trim() ,  tb_introduce.Text.Trim()}));

        }

        /// <summary>
        /// Appends the chosen FunSign and a comma, so two clicks give "A,B," with a trailing comma;
        /// an empty combo text adds nothing.
        /// </summary>
        private void bt_paramConflic_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cb_paramConflic.Text))
            {
                tb_paramConflic.Text += (cb_paramConflic.Text + ",");
            }
        }


    }
}
