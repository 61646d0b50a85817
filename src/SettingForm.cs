/*
 * Exposes the settings dialog's controls as typed properties that the caller sets before showing
 * the form and reads back afterwards, so the controls themselves hold every value. Color choices
 * live in the BackColor of four buttons that share one click handler. The two replacement grids
 * gain and lose rows only through the add, delete and clear buttons, because user row adding and
 * deleting are switched off. Closing and cancelling both hide the form instead of disposing it, so
 * one instance and its control state survive between showings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ScriTra2
{
    /// <summary>
    /// 软件设置界面
    /// </summary>
    public partial class SettingForm : Form
    {
        public SettingForm()
        {
            // Builds the controls declared in the designer part; every property below reads or
            // writes those controls, so they work only after this call.
            InitializeComponent();
        }

        /// <summary>
        /// 是否启用注释关键词过滤器
        /// </summary>
        public bool EnableFilterComments
        {
            get { return chkFilterComment.Checked; }
            set { chkFilterComment.Checked = value; }
        }

        /// <summary>
        /// 是否启用有效行关键词过滤器
        /// </summary>
        public bool EnableFilterLines
        {
            get { return chkFilterLine.Checked; }
            set { chkFilterLine.Checked = value; }
        }

        /// <summary>
        /// 是否启用标点符号过滤器
        /// </summary>
        public bool EnableFilterPuncs
        {
            get { return chkFilterPuncs.Checked; }
            set { chkFilterPuncs.Checked = value; }
        }

        /// <summary>
        /// 是否启用行首人名过滤器/区块标题过滤器
        /// </summary>
        public bool EnableFilterNames
        {
            get { return chkFilterName.Checked; }
            set { chkFilterName.Checked = value; }
        }

        /// <summary>
        /// 是否启用行内（单字节字符）过滤器（脚本过滤）
        /// </summary>
        public bool EnableFilterInner
        {
            get { return chkFilterInner.Checked; }
            set { chkFilterInner.Checked = value; }
        }

        /// <summary>
        /// 关键词分隔符
        /// </summary>
        public char Spliter
        {
            // Takes the first character after trimming, so " ;x" gives ';'; empty or
            // whitespace-only text makes the index throw IndexOutOfRangeException. The setter
            // writes back a single character.
            get { return this.txtSpliter.Text.Trim()[0]; }
            set { this.txtSpliter.Text = value.ToString(); }
        }

        /// <summary>
        /// 注释行关键词
        /// </summary>
        public string FilterComment
        {
            // Returns the raw box text; the Spliter separator is not applied here, so breaking it
            // into keywords is left to whoever reads this value.
            get { return txtFilterComment.Text; }
            set { txtFilterComment.Text = value; }
        }

        /// <summary>
        /// 有效行关键词
        /// </summary>
        public string FilterLine
        {
            get { return txtFilterLine.Text; }
            set { txtFilterLine.Text = value; }
        }

        /// <summary>
        /// 标点符号关键词
        /// </summary>
        public string FilterPunc
        {
            get { return txtFilterPunc.Text; }
            set { txtFilterPunc.Text = value; }
        }

        /// <summary>
        /// 行首人名关键词
        /// </summary>
        public string FilterName
        {
            get { return txtFilterName.Text; }
            set { txtFilterName.Text = value; }
        }

        /// <summary>
        /// 是否用标点来分割区块
        /// </summary>
        public bool UsingPuncForSplit
        {
            get { return chkPuncSplit.Checked; }
            set { chkPuncSplit.Checked = value; }
        }

        /// <summary>
        /// 是否保存为默认过滤器设置
        /// </summary>
        public bool IsDefaultFilter
        {
            get { return chkDefaultFilter.Checked; }
            set { chkDefaultFilter.Checked = value; }
        }

        /// <summary>
        /// 有效台词颜色
        /// </summary>
        public Color LineColor
        {
            // The button background is the stored color, which SetColor overwrites, so the getter
            // returns whatever the user last picked or the caller last set.
            get { return btnColorLine.BackColor; }
            set { btnColorLine.BackColor = value; }
        }

        /// <summary>
        /// 注释及脚本颜色
        /// </summary>
        public Color CommentColor
        {
            get { return btnColorComment.BackColor; }
            set { btnColorComment.BackColor = value; }
        }

        /// <summary>
        /// 正在编辑中的台词块颜色
        /// </summary>
        public Color ActiveColor
        {
            get { return btnColorActive.BackColor; }
            set { btnColorActive.BackColor = value; }
        }

        /// <summary>
        /// 当前编辑行的台词颜色
        /// </summary>
        public Color EditingColor
        {
            get { return btnColorEditing.BackColor; }
            set { btnColorEditing.BackColor = value; }
        }

        /// <summary>
        /// 当在颜色设置面板点击颜色按钮后调用颜色选择框选择颜色，设置该颜色按钮的颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetColor(object sender, EventArgs e)
        {
            // Shared by all four color buttons; the sender cast picks which button to recolor, and
            // a cancelled dialog leaves the old color in place.
            if (this.ColorSetDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ((Button)sender).BackColor = this.ColorSetDialog.Color;
            }
        }

        private void btnPuncAdd_Click(object sender, EventArgs e)
        {
            // Adds a rule row with two empty cells, for the original and its replacement; the grid
            // disallows user-added rows, so this button is the only way in.
            this.listPuncReplace.Rows.Add(new object[] { "", "" });
        }

        private void btnPuncDel_Click(object sender, EventArgs e)
        {
            // Both checks guard SelectedRows[0]. With MultiSelect off and full-row selection, at
            // most one row is selected, so exactly the highlighted rule is removed.
            if (this.listPuncReplace.Rows.Count > 0 && this.listPuncReplace.SelectedRows.Count > 0)
            {
                this.listPuncReplace.Rows.Remove(this.listPuncReplace.SelectedRows[0]);
            }
        }

        private void btnNameAdd_Click(object sender, EventArgs e)
        {
            this.listNameReplace.Rows.Add(new object[] { "", "" });
        }

        private void btnNameDel_Click(object sender, EventArgs e)
        {
            // Same guarded single-row removal as the punctuation grid.
            if (this.listNameReplace.Rows.Count > 0 && this.listNameReplace.SelectedRows.Count > 0)
            {
                this.listNameReplace.Rows.Remove(this.listNameReplace.SelectedRows[0]);
            }
        }

        private void btnSettingCancel_Click(object sender, EventArgs e)
        {
            // Hides without closing, so any edits stay in the controls; nothing here restores the
            // values that were there before editing.
            this.Hide();
        }

        private void btnClearPuncReplace_Click(object sender, EventArgs e)
        {
            // Clears every rule only on a Yes answer; No leaves the grid unchanged.
            if (MessageBox.Show("你确定要清空标点替换规则吗？", "警告", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                this.listPuncReplace.Rows.Clear();
            }
        }

        private void btnClearNameReplace_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("你确定要清空人名替换规则吗？", "警告", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                this.listNameReplace.Rows.Clear();
            }
        }

        /// <summary>
        /// 切换设置选项卡时启用和禁用“默认”按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes follow the order the tabs are added: 0 general, 1 color, 2 filter, 3
            // replace. The default button is therefore enabled only on the filter and replace
            // tabs.
            switch (this.tabSetting.SelectedIndex)
            {
                case 0:
                case 1:
                    this.btnDefault.Enabled = false;
                    break;
                case 2:
                case 3:
                    this.btnDefault.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// 自己的关闭过程是隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form alive so the same instance can be shown again,
            // and Hide makes it disappear as if it had closed.
            e.Cancel = true;
            this.Hide();
        }
    }
}
