namespace ScriTra2
{
    partial class SettingForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabSetting = new System.Windows.Forms.TabControl();
            this.GeneralSetting = new System.Windows.Forms.TabPage();
            this.chkQuitSave = new System.Windows.Forms.CheckBox();
            this.chkAutoLoad = new System.Windows.Forms.CheckBox();
            this.chkRememberPosition = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numAutoSaveInterval = new System.Windows.Forms.NumericUpDown();
            this.chkAutoSave = new System.Windows.Forms.CheckBox();
            this.setting_coding = new System.Windows.Forms.GroupBox();
            this.cmbCodingOut = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbCodingIn = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ColorSetting = new System.Windows.Forms.TabPage();
            this.btnColorActive = new System.Windows.Forms.Button();
            this.btnColorEditing = new System.Windows.Forms.Button();
            this.btnColorComment = new System.Windows.Forms.Button();
            this.btnColorLine = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.FilterSetting = new System.Windows.Forms.TabPage();
            this.chkDefaultFilter = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkFilterInner = new System.Windows.Forms.CheckBox();
            this.txtFilterName = new System.Windows.Forms.TextBox();
            this.chkFilterName = new System.Windows.Forms.CheckBox();
            this.txtFilterPunc = new System.Windows.Forms.TextBox();
            this.chkFilterPuncs = new System.Windows.Forms.CheckBox();
            this.txtFilterLine = new System.Windows.Forms.TextBox();
            this.chkFilterLine = new System.Windows.Forms.CheckBox();
            this.txtFilterComment = new System.Windows.Forms.TextBox();
            this.chkFilterComment = new System.Windows.Forms.CheckBox();
            this.chkPuncSplit = new System.Windows.Forms.CheckBox();
            this.txtSpliter = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ReplaceSetting = new System.Windows.Forms.TabPage();
            this.btnClearNameReplace = new System.Windows.Forms.Button();
            this.btnClearPuncReplace = new System.Windows.Forms.Button();
            this.chkDefaultNameReplace = new System.Windows.Forms.CheckBox();
            this.chkDefaultPuncReplace = new System.Windows.Forms.CheckBox();
            this.listNameReplace = new System.Windows.Forms.DataGridView();
            this.colNameOri = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNameReplaced = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listPuncReplace = new System.Windows.Forms.DataGridView();
            this.colPuncOri = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPuncReplaced = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnNameDel = new System.Windows.Forms.Button();
            this.btnNameAdd = new System.Windows.Forms.Button();
            this.btnPuncDel = new System.Windows.Forms.Button();
            this.btnPuncAdd = new System.Windows.Forms.Button();
            this.chkNameReplace = new System.Windows.Forms.CheckBox();
            this.chkPuncReplace = new System.Windows.Forms.CheckBox();
            this.ColorSetDialog = new System.Windows.Forms.ColorDialog();
            this.btnSettingOK = new System.Windows.Forms.Button();
            this.btnSettingCancel = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.tabSetting.SuspendLayout();
            this.GeneralSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAutoSaveInterval)).BeginInit();
            this.setting_coding.SuspendLayout();
            this.ColorSetting.SuspendLayout();
            this.FilterSetting.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ReplaceSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listNameReplace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listPuncReplace)).BeginInit();
            this.SuspendLayout();
            // 
            // tabSetting
            // 
            this.tabSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSetting.Controls.Add(this.GeneralSetting);
            this.tabSetting.Controls.Add(this.ColorSetting);
            this.tabSetting.Controls.Add(this.FilterSetting);
            this.tabSetting.Controls.Add(this.ReplaceSetting);
            this.tabSetting.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabSetting.Location = new System.Drawing.Point(0, 0);
            this.tabSetting.Name = "tabSetting";
            this.tabSetting.SelectedIndex = 0;
            this.tabSetting.Size = new System.Drawing.Size(464, 339);
            this.tabSetting.TabIndex = 0;
            this.tabSetting.SelectedIndexChanged += new System.EventHandler(this.tabSetting_SelectedIndexChanged);
            // 
            // GeneralSetting
            // 
            this.GeneralSetting.Controls.Add(this.chkQuitSave);
            this.GeneralSetting.Controls.Add(this.chkAutoLoad);
            this.GeneralSetting.Controls.Add(this.chkRememberPosition);
            this.GeneralSetting.Controls.Add(this.label3);
            this.GeneralSetting.Controls.Add(this.numAutoSaveInterval);
            this.GeneralSetting.Controls.Add(this.chkAutoSave);
            this.GeneralSetting.Controls.Add(this.setting_coding);
            this.GeneralSetting.Location = new System.Drawing.Point(4, 26);
            this.GeneralSetting.Name = "GeneralSetting";
            this.GeneralSetting.Padding = new System.Windows.Forms.Padding(3);
            this.GeneralSetting.Size = new System.Drawing.Size(456, 309);
            this.GeneralSetting.TabIndex = 0;
            this.GeneralSetting.Text = "一般设置";
            this.GeneralSetting.UseVisualStyleBackColor = true;
            // 
            // chkQuitSave
            // 
            this.chkQuitSave.AutoSize = true;
            this.chkQuitSave.Location = new System.Drawing.Point(18, 251);
            this.chkQuitSave.Name = "chkQuitSave";
            this.chkQuitSave.Size = new System.Drawing.Size(207, 21);
            this.chkQuitSave.TabIndex = 6;
            this.chkQuitSave.Text = "退出程序时自动保存编辑中的文件";
            this.chkQuitSave.UseVisualStyleBackColor = true;
            // 
            // chkAutoLoad
            // 
            this.chkAutoLoad.AutoSize = true;
            this.chkAutoLoad.Location = new System.Drawing.Point(18, 215);
            this.chkAutoLoad.Name = "chkAutoLoad";
            this.chkAutoLoad.Size = new System.Drawing.Size(195, 21);
            this.chkAutoLoad.TabIndex = 5;
            this.chkAutoLoad.Text = "启动时自动打开上次编辑的文件";
            this.chkAutoLoad.UseVisualStyleBackColor = true;
            // 
            // chkRememberPosition
            // 
            this.chkRememberPosition.AutoSize = true;
            this.chkRememberPosition.Location = new System.Drawing.Point(18, 179);
            this.chkRememberPosition.Name = "chkRememberPosition";
            this.chkRememberPosition.Size = new System.Drawing.Size(135, 21);
            this.chkRememberPosition.TabIndex = 4;
            this.chkRememberPosition.Text = "记住窗口位置和大小";
            this.chkRememberPosition.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(180, 145);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "分钟";
            // 
            // numAutoSaveInterval
            // 
            this.numAutoSaveInterval.Location = new System.Drawing.Point(134, 143);
            this.numAutoSaveInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAutoSaveInterval.Name = "numAutoSaveInterval";
            this.numAutoSaveInterval.Size = new System.Drawing.Size(40, 23);
            this.numAutoSaveInterval.TabIndex = 2;
            this.numAutoSaveInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkAutoSave
            // 
            this.chkAutoSave.AutoSize = true;
            this.chkAutoSave.Location = new System.Drawing.Point(18, 144);
            this.chkAutoSave.Name = "chkAutoSave";
            this.chkAutoSave.Size = new System.Drawing.Size(115, 21);
            this.chkAutoSave.TabIndex = 1;
            this.chkAutoSave.Text = "自动保存    间隔";
            this.chkAutoSave.UseVisualStyleBackColor = true;
            // 
            // setting_coding
            // 
            this.setting_coding.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.setting_coding.Controls.Add(this.cmbCodingOut);
            this.setting_coding.Controls.Add(this.label2);
            this.setting_coding.Controls.Add(this.cmbCodingIn);
            this.setting_coding.Controls.Add(this.label1);
            this.setting_coding.Location = new System.Drawing.Point(8, 18);
            this.setting_coding.Name = "setting_coding";
            this.setting_coding.Size = new System.Drawing.Size(442, 95);
            this.setting_coding.TabIndex = 0;
            this.setting_coding.TabStop = false;
            this.setting_coding.Text = "文件编码";
            // 
            // cmbCodingOut
            // 
            this.cmbCodingOut.FormattingEnabled = true;
            this.cmbCodingOut.Items.AddRange(new object[] {
            "简体中文（GB18030）",
            "繁體中文（BIG5）",
            "日本語（SHIFT JIS）"});
            this.cmbCodingOut.Location = new System.Drawing.Point(107, 52);
            this.cmbCodingOut.Name = "cmbCodingOut";
            this.cmbCodingOut.Size = new System.Drawing.Size(231, 25);
            this.cmbCodingOut.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(72, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "输出";
            // 
            // cmbCodingIn
            // 
            this.cmbCodingIn.FormattingEnabled = true;
            this.cmbCodingIn.Items.AddRange(new object[] {
            "简体中文（GB18030）",
            "繁體中文（BIG5）",
            "日本語（SHIFT JIS）"});
            this.cmbCodingIn.Location = new System.Drawing.Point(107, 21);
            this.cmbCodingIn.Name = "cmbCodingIn";
            this.cmbCodingIn.Size = new System.Drawing.Size(231, 25);
            this.cmbCodingIn.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(72, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "输入";
            // 
            // ColorSetting
            // 
            this.ColorSetting.Controls.Add(this.btnColorActive);
            this.ColorSetting.Controls.Add(this.btnColorEditing);
            this.ColorSetting.Controls.Add(this.btnColorComment);
            this.ColorSetting.Controls.Add(this.btnColorLine);
            this.ColorSetting.Controls.Add(this.label7);
            this.ColorSetting.Controls.Add(this.label6);
            this.ColorSetting.Controls.Add(this.label5);
            this.ColorSetting.Controls.Add(this.label4);
            this.ColorSetting.Location = new System.Drawing.Point(4, 26);
            this.ColorSetting.Name = "ColorSetting";
            this.ColorSetting.Size = new System.Drawing.Size(456, 309);
            this.ColorSetting.TabIndex = 2;
            this.ColorSetting.Text = "颜色设置";
            this.ColorSetting.UseVisualStyleBackColor = true;
            // 
            // btnColorActive
            // 
            this.btnColorActive.BackColor = System.Drawing.Color.Red;
            this.btnColorActive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColorActive.Location = new System.Drawing.Point(206, 203);
            this.btnColorActive.Name = "btnColorActive";
            this.btnColorActive.Size = new System.Drawing.Size(145, 22);
            this.btnColorActive.TabIndex = 7;
            this.btnColorActive.UseVisualStyleBackColor = false;
            this.btnColorActive.Click += new System.EventHandler(this.SetColor);
            // 
            // btnColorEditing
            // 
            this.btnColorEditing.BackColor = System.Drawing.Color.Blue;
            this.btnColorEditing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColorEditing.Location = new System.Drawing.Point(206, 160);
            this.btnColorEditing.Name = "btnColorEditing";
            this.btnColorEditing.Size = new System.Drawing.Size(145, 22);
            this.btnColorEditing.TabIndex = 6;
            this.btnColorEditing.UseVisualStyleBackColor = false;
            this.btnColorEditing.Click += new System.EventHandler(this.SetColor);
            // 
            // btnColorComment
            // 
            this.btnColorComment.BackColor = System.Drawing.Color.Gray;
            this.btnColorComment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColorComment.Location = new System.Drawing.Point(206, 116);
            this.btnColorComment.Name = "btnColorComment";
            this.btnColorComment.Size = new System.Drawing.Size(145, 22);
            this.btnColorComment.TabIndex = 5;
            this.btnColorComment.UseVisualStyleBackColor = false;
            this.btnColorComment.Click += new System.EventHandler(this.SetColor);
            // 
            // btnColorLine
            // 
            this.btnColorLine.BackColor = System.Drawing.Color.Black;
            this.btnColorLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColorLine.Location = new System.Drawing.Point(206, 72);
            this.btnColorLine.Name = "btnColorLine";
            this.btnColorLine.Size = new System.Drawing.Size(145, 22);
            this.btnColorLine.TabIndex = 4;
            this.btnColorLine.UseVisualStyleBackColor = false;
            this.btnColorLine.Click += new System.EventHandler(this.SetColor);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(73, 208);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 17);
            this.label7.TabIndex = 3;
            this.label7.Text = "正在编辑中的台词块";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(73, 165);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 17);
            this.label6.TabIndex = 2;
            this.label6.Text = "当前编辑行的台词";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(73, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 17);
            this.label5.TabIndex = 1;
            this.label5.Text = "注释和脚本";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(73, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 0;
            this.label4.Text = "有效台词";
            // 
            // FilterSetting
            // 
            this.FilterSetting.Controls.Add(this.chkDefaultFilter);
            this.FilterSetting.Controls.Add(this.groupBox1);
            this.FilterSetting.Controls.Add(this.chkPuncSplit);
            this.FilterSetting.Controls.Add(this.txtSpliter);
            this.FilterSetting.Controls.Add(this.label8);
            this.FilterSetting.Location = new System.Drawing.Point(4, 26);
            this.FilterSetting.Name = "FilterSetting";
            this.FilterSetting.Padding = new System.Windows.Forms.Padding(3);
            this.FilterSetting.Size = new System.Drawing.Size(456, 309);
            this.FilterSetting.TabIndex = 1;
            this.FilterSetting.Text = "过滤器设置";
            this.FilterSetting.UseVisualStyleBackColor = true;
            // 
            // chkDefaultFilter
            // 
            this.chkDefaultFilter.AutoSize = true;
            this.chkDefaultFilter.Location = new System.Drawing.Point(332, 281);
            this.chkDefaultFilter.Name = "chkDefaultFilter";
            this.chkDefaultFilter.Size = new System.Drawing.Size(111, 21);
            this.chkDefaultFilter.TabIndex = 13;
            this.chkDefaultFilter.Text = "保存为默认设置";
            this.chkDefaultFilter.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkFilterInner);
            this.groupBox1.Controls.Add(this.txtFilterName);
            this.groupBox1.Controls.Add(this.chkFilterName);
            this.groupBox1.Controls.Add(this.txtFilterPunc);
            this.groupBox1.Controls.Add(this.chkFilterPuncs);
            this.groupBox1.Controls.Add(this.txtFilterLine);
            this.groupBox1.Controls.Add(this.chkFilterLine);
            this.groupBox1.Controls.Add(this.txtFilterComment);
            this.groupBox1.Controls.Add(this.chkFilterComment);
            this.groupBox1.Location = new System.Drawing.Point(8, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 226);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // chkFilterInner
            // 
            this.chkFilterInner.AutoSize = true;
            this.chkFilterInner.Location = new System.Drawing.Point(18, 195);
            this.chkFilterInner.Name = "chkFilterInner";
            this.chkFilterInner.Size = new System.Drawing.Size(183, 21);
            this.chkFilterInner.TabIndex = 19;
            this.chkFilterInner.Text = "行内单字节字符（脚本）过滤";
            this.chkFilterInner.UseVisualStyleBackColor = true;
            // 
            // txtFilterName
            // 
            this.txtFilterName.Location = new System.Drawing.Point(123, 151);
            this.txtFilterName.Multiline = true;
            this.txtFilterName.Name = "txtFilterName";
            this.txtFilterName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFilterName.Size = new System.Drawing.Size(309, 38);
            this.txtFilterName.TabIndex = 18;
            // 
            // chkFilterName
            // 
            this.chkFilterName.AutoSize = true;
            this.chkFilterName.Location = new System.Drawing.Point(18, 151);
            this.chkFilterName.Name = "chkFilterName";
            this.chkFilterName.Size = new System.Drawing.Size(99, 21);
            this.chkFilterName.TabIndex = 17;
            this.chkFilterName.Text = "行首人名过滤";
            this.chkFilterName.UseVisualStyleBackColor = true;
            // 
            // txtFilterPunc
            // 
            this.txtFilterPunc.Location = new System.Drawing.Point(123, 107);
            this.txtFilterPunc.Multiline = true;
            this.txtFilterPunc.Name = "txtFilterPunc";
            this.txtFilterPunc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFilterPunc.Size = new System.Drawing.Size(309, 38);
            this.txtFilterPunc.TabIndex = 16;
            // 
            // chkFilterPuncs
            // 
            this.chkFilterPuncs.AutoSize = true;
            this.chkFilterPuncs.Location = new System.Drawing.Point(18, 107);
            this.chkFilterPuncs.Name = "chkFilterPuncs";
            this.chkFilterPuncs.Size = new System.Drawing.Size(75, 21);
            this.chkFilterPuncs.TabIndex = 15;
            this.chkFilterPuncs.Text = "标点符号";
            this.chkFilterPuncs.UseVisualStyleBackColor = true;
            // 
            // txtFilterLine
            // 
            this.txtFilterLine.Location = new System.Drawing.Point(123, 63);
            this.txtFilterLine.Multiline = true;
            this.txtFilterLine.Name = "txtFilterLine";
            this.txtFilterLine.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFilterLine.Size = new System.Drawing.Size(309, 38);
            this.txtFilterLine.TabIndex = 14;
            // 
            // chkFilterLine
            // 
            this.chkFilterLine.AutoSize = true;
            this.chkFilterLine.Location = new System.Drawing.Point(18, 63);
            this.chkFilterLine.Name = "chkFilterLine";
            this.chkFilterLine.Size = new System.Drawing.Size(99, 21);
            this.chkFilterLine.TabIndex = 13;
            this.chkFilterLine.Text = "有效行关键字";
            this.chkFilterLine.UseVisualStyleBackColor = true;
            // 
            // txtFilterComment
            // 
            this.txtFilterComment.Location = new System.Drawing.Point(123, 19);
            this.txtFilterComment.Multiline = true;
            this.txtFilterComment.Name = "txtFilterComment";
            this.txtFilterComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFilterComment.Size = new System.Drawing.Size(309, 38);
            this.txtFilterComment.TabIndex = 12;
            // 
            // chkFilterComment
            // 
            this.chkFilterComment.AutoSize = true;
            this.chkFilterComment.Location = new System.Drawing.Point(18, 20);
            this.chkFilterComment.Name = "chkFilterComment";
            this.chkFilterComment.Size = new System.Drawing.Size(99, 21);
            this.chkFilterComment.TabIndex = 11;
            this.chkFilterComment.Text = "注释行关键字";
            this.chkFilterComment.UseVisualStyleBackColor = true;
            // 
            // chkPuncSplit
            // 
            this.chkPuncSplit.AutoSize = true;
            this.chkPuncSplit.Location = new System.Drawing.Point(26, 281);
            this.chkPuncSplit.Name = "chkPuncSplit";
            this.chkPuncSplit.Size = new System.Drawing.Size(231, 21);
            this.chkPuncSplit.TabIndex = 11;
            this.chkPuncSplit.Text = "使用标点过滤器作为输入时的区块分隔";
            this.chkPuncSplit.UseVisualStyleBackColor = true;
            // 
            // txtSpliter
            // 
            this.txtSpliter.Location = new System.Drawing.Point(239, 13);
            this.txtSpliter.Name = "txtSpliter";
            this.txtSpliter.Size = new System.Drawing.Size(36, 23);
            this.txtSpliter.TabIndex = 2;
            this.txtSpliter.Text = "|";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(24, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(212, 17);
            this.label8.TabIndex = 1;
            this.label8.Text = "过滤器关键字分隔符（标点过滤除外）";
            // 
            // ReplaceSetting
            // 
            this.ReplaceSetting.Controls.Add(this.btnClearNameReplace);
            this.ReplaceSetting.Controls.Add(this.btnClearPuncReplace);
            this.ReplaceSetting.Controls.Add(this.chkDefaultNameReplace);
            this.ReplaceSetting.Controls.Add(this.chkDefaultPuncReplace);
            this.ReplaceSetting.Controls.Add(this.listNameReplace);
            this.ReplaceSetting.Controls.Add(this.listPuncReplace);
            this.ReplaceSetting.Controls.Add(this.btnNameDel);
            this.ReplaceSetting.Controls.Add(this.btnNameAdd);
            this.ReplaceSetting.Controls.Add(this.btnPuncDel);
            this.ReplaceSetting.Controls.Add(this.btnPuncAdd);
            this.ReplaceSetting.Controls.Add(this.chkNameReplace);
            this.ReplaceSetting.Controls.Add(this.chkPuncReplace);
            this.ReplaceSetting.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ReplaceSetting.Location = new System.Drawing.Point(4, 26);
            this.ReplaceSetting.Name = "ReplaceSetting";
            this.ReplaceSetting.Size = new System.Drawing.Size(456, 309);
            this.ReplaceSetting.TabIndex = 3;
            this.ReplaceSetting.Text = "替换设置";
            this.ReplaceSetting.UseVisualStyleBackColor = true;
            // 
            // btnClearNameReplace
            // 
            this.btnClearNameReplace.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClearNameReplace.Location = new System.Drawing.Point(371, 279);
            this.btnClearNameReplace.Name = "btnClearNameReplace";
            this.btnClearNameReplace.Size = new System.Drawing.Size(63, 20);
            this.btnClearNameReplace.TabIndex = 13;
            this.btnClearNameReplace.Text = "清空";
            this.btnClearNameReplace.UseVisualStyleBackColor = true;
            this.btnClearNameReplace.Click += new System.EventHandler(this.btnClearNameReplace_Click);
            // 
            // btnClearPuncReplace
            // 
            this.btnClearPuncReplace.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClearPuncReplace.Location = new System.Drawing.Point(132, 279);
            this.btnClearPuncReplace.Name = "btnClearPuncReplace";
            this.btnClearPuncReplace.Size = new System.Drawing.Size(63, 20);
            this.btnClearPuncReplace.TabIndex = 12;
            this.btnClearPuncReplace.Text = "清空";
            this.btnClearPuncReplace.UseVisualStyleBackColor = true;
            this.btnClearPuncReplace.Click += new System.EventHandler(this.btnClearPuncReplace_Click);
            // 
            // chkDefaultNameReplace
            // 
            this.chkDefaultNameReplace.AutoSize = true;
            this.chkDefaultNameReplace.Location = new System.Drawing.Point(236, 280);
            this.chkDefaultNameReplace.Name = "chkDefaultNameReplace";
            this.chkDefaultNameReplace.Size = new System.Drawing.Size(87, 21);
            this.chkDefaultNameReplace.TabIndex = 11;
            this.chkDefaultNameReplace.Text = "保存为默认";
            this.chkDefaultNameReplace.UseVisualStyleBackColor = true;
            // 
            // chkDefaultPuncReplace
            // 
            this.chkDefaultPuncReplace.AutoSize = true;
            this.chkDefaultPuncReplace.Location = new System.Drawing.Point(22, 279);
            this.chkDefaultPuncReplace.Name = "chkDefaultPuncReplace";
            this.chkDefaultPuncReplace.Size = new System.Drawing.Size(87, 21);
            this.chkDefaultPuncReplace.TabIndex = 10;
            this.chkDefaultPuncReplace.Text = "保存为默认";
            this.chkDefaultPuncReplace.UseVisualStyleBackColor = true;
            // 
            // listNameReplace
            // 
            this.listNameReplace.AllowUserToAddRows = false;
            this.listNameReplace.AllowUserToDeleteRows = false;
            this.listNameReplace.AllowUserToResizeColumns = false;
            this.listNameReplace.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listNameReplace.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.listNameReplace.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.listNameReplace.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.listNameReplace.ColumnHeadersHeight = 18;
            this.listNameReplace.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.listNameReplace.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNameOri,
            this.colNameReplaced});
            this.listNameReplace.EnableHeadersVisualStyles = false;
            this.listNameReplace.Location = new System.Drawing.Point(236, 50);
            this.listNameReplace.MultiSelect = false;
            this.listNameReplace.Name = "listNameReplace";
            this.listNameReplace.RowHeadersVisible = false;
            this.listNameReplace.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.listNameReplace.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.listNameReplace.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.listNameReplace.RowTemplate.Height = 18;
            this.listNameReplace.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.listNameReplace.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.listNameReplace.Size = new System.Drawing.Size(198, 197);
            this.listNameReplace.TabIndex = 9;
            // 
            // colNameOri
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNameOri.DefaultCellStyle = dataGridViewCellStyle8;
            this.colNameOri.FillWeight = 99F;
            this.colNameOri.Frozen = true;
            this.colNameOri.HeaderText = "原名字";
            this.colNameOri.Name = "colNameOri";
            this.colNameOri.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colNameOri.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNameOri.Width = 99;
            // 
            // colNameReplaced
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNameReplaced.DefaultCellStyle = dataGridViewCellStyle9;
            this.colNameReplaced.FillWeight = 99F;
            this.colNameReplaced.Frozen = true;
            this.colNameReplaced.HeaderText = "替换为";
            this.colNameReplaced.Name = "colNameReplaced";
            this.colNameReplaced.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colNameReplaced.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNameReplaced.Width = 99;
            // 
            // listPuncReplace
            // 
            this.listPuncReplace.AllowUserToAddRows = false;
            this.listPuncReplace.AllowUserToDeleteRows = false;
            this.listPuncReplace.AllowUserToResizeColumns = false;
            this.listPuncReplace.AllowUserToResizeRows = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listPuncReplace.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.listPuncReplace.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.listPuncReplace.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.listPuncReplace.ColumnHeadersHeight = 18;
            this.listPuncReplace.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.listPuncReplace.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPuncOri,
            this.colPuncReplaced});
            this.listPuncReplace.EnableHeadersVisualStyles = false;
            this.listPuncReplace.Location = new System.Drawing.Point(22, 50);
            this.listPuncReplace.MultiSelect = false;
            this.listPuncReplace.Name = "listPuncReplace";
            this.listPuncReplace.RowHeadersVisible = false;
            this.listPuncReplace.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.listPuncReplace.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.listPuncReplace.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.listPuncReplace.RowTemplate.Height = 18;
            this.listPuncReplace.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.listPuncReplace.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.listPuncReplace.Size = new System.Drawing.Size(173, 197);
            this.listPuncReplace.TabIndex = 8;
            // 
            // colPuncOri
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPuncOri.DefaultCellStyle = dataGridViewCellStyle13;
            this.colPuncOri.FillWeight = 86F;
            this.colPuncOri.Frozen = true;
            this.colPuncOri.HeaderText = "原标点";
            this.colPuncOri.Name = "colPuncOri";
            this.colPuncOri.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colPuncOri.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPuncOri.Width = 86;
            // 
            // colPuncReplaced
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPuncReplaced.DefaultCellStyle = dataGridViewCellStyle14;
            this.colPuncReplaced.FillWeight = 87F;
            this.colPuncReplaced.Frozen = true;
            this.colPuncReplaced.HeaderText = "替换为";
            this.colPuncReplaced.Name = "colPuncReplaced";
            this.colPuncReplaced.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colPuncReplaced.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPuncReplaced.Width = 87;
            // 
            // btnNameDel
            // 
            this.btnNameDel.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNameDel.Location = new System.Drawing.Point(371, 253);
            this.btnNameDel.Name = "btnNameDel";
            this.btnNameDel.Size = new System.Drawing.Size(63, 20);
            this.btnNameDel.TabIndex = 7;
            this.btnNameDel.Text = "删除";
            this.btnNameDel.UseVisualStyleBackColor = true;
            this.btnNameDel.Click += new System.EventHandler(this.btnNameDel_Click);
            // 
            // btnNameAdd
            // 
            this.btnNameAdd.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNameAdd.Location = new System.Drawing.Point(236, 253);
            this.btnNameAdd.Name = "btnNameAdd";
            this.btnNameAdd.Size = new System.Drawing.Size(63, 20);
            this.btnNameAdd.TabIndex = 6;
            this.btnNameAdd.Text = "添加";
            this.btnNameAdd.UseVisualStyleBackColor = true;
            this.btnNameAdd.Click += new System.EventHandler(this.btnNameAdd_Click);
            // 
            // btnPuncDel
            // 
            this.btnPuncDel.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPuncDel.Location = new System.Drawing.Point(132, 253);
            this.btnPuncDel.Name = "btnPuncDel";
            this.btnPuncDel.Size = new System.Drawing.Size(63, 20);
            this.btnPuncDel.TabIndex = 5;
            this.btnPuncDel.Text = "删除";
            this.btnPuncDel.UseVisualStyleBackColor = true;
            this.btnPuncDel.Click += new System.EventHandler(this.btnPuncDel_Click);
            // 
            // btnPuncAdd
            // 
            this.btnPuncAdd.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPuncAdd.Location = new System.Drawing.Point(22, 253);
            this.btnPuncAdd.Name = "btnPuncAdd";
            this.btnPuncAdd.Size = new System.Drawing.Size(63, 20);
            this.btnPuncAdd.TabIndex = 4;
            this.btnPuncAdd.Text = "添加";
            this.btnPuncAdd.UseVisualStyleBackColor = true;
            this.btnPuncAdd.Click += new System.EventHandler(this.btnPuncAdd_Click);
            // 
            // chkNameReplace
            // 
            this.chkNameReplace.AutoSize = true;
            this.chkNameReplace.Location = new System.Drawing.Point(236, 28);
            this.chkNameReplace.Name = "chkNameReplace";
            this.chkNameReplace.Size = new System.Drawing.Size(99, 21);
            this.chkNameReplace.TabIndex = 1;
            this.chkNameReplace.Text = "自动替换人名";
            this.chkNameReplace.UseVisualStyleBackColor = true;
            // 
            // chkPuncReplace
            // 
            this.chkPuncReplace.AutoSize = true;
            this.chkPuncReplace.Location = new System.Drawing.Point(22, 28);
            this.chkPuncReplace.Name = "chkPuncReplace";
            this.chkPuncReplace.Size = new System.Drawing.Size(99, 21);
            this.chkPuncReplace.TabIndex = 0;
            this.chkPuncReplace.Text = "自动替换标点";
            this.chkPuncReplace.UseVisualStyleBackColor = true;
            // 
            // btnSettingOK
            // 
            this.btnSettingOK.Location = new System.Drawing.Point(362, 345);
            this.btnSettingOK.Name = "btnSettingOK";
            this.btnSettingOK.Size = new System.Drawing.Size(90, 22);
            this.btnSettingOK.TabIndex = 1;
            this.btnSettingOK.Text = "确定";
            this.btnSettingOK.UseVisualStyleBackColor = true;
            // 
            // btnSettingCancel
            // 
            this.btnSettingCancel.Location = new System.Drawing.Point(257, 345);
            this.btnSettingCancel.Name = "btnSettingCancel";
            this.btnSettingCancel.Size = new System.Drawing.Size(90, 22);
            this.btnSettingCancel.TabIndex = 2;
            this.btnSettingCancel.Text = "取消";
            this.btnSettingCancel.UseVisualStyleBackColor = true;
            this.btnSettingCancel.Click += new System.EventHandler(this.btnSettingCancel_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(150, 345);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(90, 22);
            this.btnDefault.TabIndex = 3;
            this.btnDefault.Text = "默认";
            this.btnDefault.UseVisualStyleBackColor = true;
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 375);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnSettingCancel);
            this.Controls.Add(this.btnSettingOK);
            this.Controls.Add(this.tabSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系统设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingForm_FormClosing);
            this.tabSetting.ResumeLayout(false);
            this.GeneralSetting.ResumeLayout(false);
            this.GeneralSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAutoSaveInterval)).EndInit();
            this.setting_coding.ResumeLayout(false);
            this.setting_coding.PerformLayout();
            this.ColorSetting.ResumeLayout(false);
            this.ColorSetting.PerformLayout();
            this.FilterSetting.ResumeLayout(false);
            this.FilterSetting.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ReplaceSetting.ResumeLayout(false);
            this.ReplaceSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listNameReplace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listPuncReplace)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.TabControl tabSetting;
        private System.Windows.Forms.TabPage GeneralSetting;
        private System.Windows.Forms.TabPage FilterSetting;
        private System.Windows.Forms.TabPage ColorSetting;
        private System.Windows.Forms.GroupBox setting_coding;
        public System.Windows.Forms.ComboBox cmbCodingOut;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cmbCodingIn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnColorActive;
        private System.Windows.Forms.Button btnColorEditing;
        private System.Windows.Forms.Button btnColorComment;
        private System.Windows.Forms.Button btnColorLine;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.CheckBox chkAutoLoad;
        public System.Windows.Forms.CheckBox chkRememberPosition;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.NumericUpDown numAutoSaveInterval;
        public System.Windows.Forms.CheckBox chkAutoSave;
        public System.Windows.Forms.CheckBox chkQuitSave;
        private System.Windows.Forms.ColorDialog ColorSetDialog;
        public System.Windows.Forms.Button btnSettingOK;
        private System.Windows.Forms.Button btnSettingCancel;
        public System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.TextBox txtSpliter;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtFilterComment;
        private System.Windows.Forms.CheckBox chkFilterComment;
        private System.Windows.Forms.TextBox txtFilterLine;
        private System.Windows.Forms.CheckBox chkFilterLine;
        private System.Windows.Forms.TextBox txtFilterPunc;
        private System.Windows.Forms.CheckBox chkFilterPuncs;
        private System.Windows.Forms.TextBox txtFilterName;
        private System.Windows.Forms.CheckBox chkFilterName;
        private System.Windows.Forms.TabPage ReplaceSetting;
        private System.Windows.Forms.Button btnClearNameReplace;
        private System.Windows.Forms.Button btnClearPuncReplace;
        public System.Windows.Forms.CheckBox chkDefaultNameReplace;
        public System.Windows.Forms.CheckBox chkDefaultPuncReplace;
        public System.Windows.Forms.DataGridView listNameReplace;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNameOri;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNameReplaced;
        public System.Windows.Forms.DataGridView listPuncReplace;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPuncOri;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPuncReplaced;
        private System.Windows.Forms.Button btnNameDel;
        private System.Windows.Forms.Button btnNameAdd;
        private System.Windows.Forms.Button btnPuncDel;
        private System.Windows.Forms.Button btnPuncAdd;
        public System.Windows.Forms.CheckBox chkNameReplace;
        public System.Windows.Forms.CheckBox chkPuncReplace;
        public System.Windows.Forms.CheckBox chkDefaultFilter;
        public System.Windows.Forms.CheckBox chkPuncSplit;
        private System.Windows.Forms.CheckBox chkFilterInner;
    }
}
