namespace ScriTra2
{
	partial class MainForm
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
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.MainMenu = new System.Windows.Forms.MenuStrip();
			this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.filemenuOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.filemenuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.filemenuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.filemenuClose = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.filemenuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuTran = new System.Windows.Forms.ToolStripMenuItem();
			this.transmenu_Start = new System.Windows.Forms.ToolStripMenuItem();
			this.transmenu_Next = new System.Windows.Forms.ToolStripMenuItem();
			this.transmenu_Previous = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.ForceRebuild = new System.Windows.Forms.ToolStripMenuItem();
			this.ForceReColor = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.setmenuWrap = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.setmenuFolding = new System.Windows.Forms.ToolStripMenuItem();
			this.blockDefine = new System.Windows.Forms.ToolStripMenuItem();
			this.blockRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.setmenuColors = new System.Windows.Forms.ToolStripMenuItem();
			this.setmenuFilters = new System.Windows.Forms.ToolStripMenuItem();
			this.setmenuReplace = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.setmenuSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.helpmenuManual = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.helpmenuAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.Timer_AutoSave = new System.Windows.Forms.Timer(this.components);
			this.popupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addtoPuncFilter = new System.Windows.Forms.ToolStripMenuItem();
			this.addtoPuncReplace = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.addtoNameFilter = new System.Windows.Forms.ToolStripMenuItem();
			this.addtoNameReplace = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.popupMenuSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.SrcBox = new ScriTra2.ScriptExtracter();
			this.tranmenuDirectEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.MainMenu.SuspendLayout();
			this.popupMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainMenu
			// 
			this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuTran,
            this.menuSetting,
            this.menuHelp});
			this.MainMenu.Location = new System.Drawing.Point(0, 0);
			this.MainMenu.Name = "MainMenu";
			this.MainMenu.Size = new System.Drawing.Size(368, 25);
			this.MainMenu.TabIndex = 1;
			this.MainMenu.Text = "menuStrip1";
			// 
			// menuFile
			// 
			this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filemenuOpen,
            this.filemenuSave,
            this.filemenuSaveAs,
            this.filemenuClose,
            this.toolStripSeparator1,
            this.filemenuExit});
			this.menuFile.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuFile.Name = "menuFile";
			this.menuFile.Size = new System.Drawing.Size(58, 21);
			this.menuFile.Text = "文件(&F)";
			// 
			// filemenuOpen
			// 
			this.filemenuOpen.Name = "filemenuOpen";
			this.filemenuOpen.Size = new System.Drawing.Size(193, 22);
			this.filemenuOpen.Text = "打开(&O)         Ctrl+O";
			this.filemenuOpen.Click += new System.EventHandler(this.filemenuOpen_Click);
			// 
			// filemenuSave
			// 
			this.filemenuSave.Name = "filemenuSave";
			this.filemenuSave.Size = new System.Drawing.Size(193, 22);
			this.filemenuSave.Text = "保存(&S)          Ctrl+S";
			this.filemenuSave.Click += new System.EventHandler(this.filemenuSave_Click);
			// 
			// filemenuSaveAs
			// 
			this.filemenuSaveAs.Name = "filemenuSaveAs";
			this.filemenuSaveAs.Size = new System.Drawing.Size(193, 22);
			this.filemenuSaveAs.Text = "另存为...";
			this.filemenuSaveAs.Click += new System.EventHandler(this.filemenuSaveAs_Click);
			// 
			// filemenuClose
			// 
			this.filemenuClose.Name = "filemenuClose";
			this.filemenuClose.Size = new System.Drawing.Size(193, 22);
			this.filemenuClose.Text = "关闭(&C)";
			this.filemenuClose.Click += new System.EventHandler(this.filemenuClose_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(190, 6);
			// 
			// filemenuExit
			// 
			this.filemenuExit.Name = "filemenuExit";
			this.filemenuExit.Size = new System.Drawing.Size(193, 22);
			this.filemenuExit.Text = "退出(&X)";
			this.filemenuExit.Click += new System.EventHandler(this.filemenuExit_Click);
			// 
			// menuTran
			// 
			this.menuTran.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tranmenuDirectEdit,
            this.toolStripSeparator8,
            this.transmenu_Start,
            this.transmenu_Next,
            this.transmenu_Previous,
            this.toolStripSeparator5,
            this.ForceRebuild,
            this.ForceReColor});
			this.menuTran.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuTran.Name = "menuTran";
			this.menuTran.Size = new System.Drawing.Size(59, 21);
			this.menuTran.Text = "翻译(&T)";
			// 
			// transmenu_Start
			// 
			this.transmenu_Start.Name = "transmenu_Start";
			this.transmenu_Start.Size = new System.Drawing.Size(295, 22);
			this.transmenu_Start.Text = "从光标处新建翻译起点(&S)            Ctrl+E";
			// 
			// transmenu_Next
			// 
			this.transmenu_Next.Name = "transmenu_Next";
			this.transmenu_Next.Size = new System.Drawing.Size(295, 22);
			this.transmenu_Next.Text = "跳转到下一行(&N)         Ctrl+PageDown";
			// 
			// transmenu_Previous
			// 
			this.transmenu_Previous.Name = "transmenu_Previous";
			this.transmenu_Previous.Size = new System.Drawing.Size(295, 22);
			this.transmenu_Previous.Text = "编辑上一行(&P)                 Ctrl+PageUp";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(292, 6);
			// 
			// ForceRebuild
			// 
			this.ForceRebuild.Name = "ForceRebuild";
			this.ForceRebuild.Size = new System.Drawing.Size(295, 22);
			this.ForceRebuild.Text = "强制重建分词表";
			this.ForceRebuild.Click += new System.EventHandler(this.tramenu_ForceRebuild_Click);
			// 
			// ForceReColor
			// 
			this.ForceReColor.Name = "ForceReColor";
			this.ForceReColor.Size = new System.Drawing.Size(295, 22);
			this.ForceReColor.Text = "强制重新上色";
			this.ForceReColor.Click += new System.EventHandler(this.ForceReColor_Click);
			// 
			// menuSetting
			// 
			this.menuSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setmenuWrap,
            this.toolStripSeparator4,
            this.setmenuFolding,
            this.setmenuColors,
            this.setmenuFilters,
            this.setmenuReplace,
            this.toolStripSeparator2,
            this.setmenuSettings});
			this.menuSetting.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuSetting.Name = "menuSetting";
			this.menuSetting.Size = new System.Drawing.Size(59, 21);
			this.menuSetting.Text = "设置(&S)";
			// 
			// setmenuWrap
			// 
			this.setmenuWrap.Checked = true;
			this.setmenuWrap.CheckOnClick = true;
			this.setmenuWrap.CheckState = System.Windows.Forms.CheckState.Checked;
			this.setmenuWrap.Name = "setmenuWrap";
			this.setmenuWrap.Size = new System.Drawing.Size(221, 22);
			this.setmenuWrap.Text = "自动换行(&W)         Ctrl+W";
			this.setmenuWrap.Click += new System.EventHandler(this.setmenuWrap_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(218, 6);
			// 
			// setmenuFolding
			// 
			this.setmenuFolding.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blockDefine,
            this.blockRemove});
			this.setmenuFolding.Name = "setmenuFolding";
			this.setmenuFolding.Size = new System.Drawing.Size(221, 22);
			this.setmenuFolding.Text = "折叠区(&F)";
			// 
			// blockDefine
			// 
			this.blockDefine.Name = "blockDefine";
			this.blockDefine.Size = new System.Drawing.Size(209, 22);
			this.blockDefine.Text = "定义折叠区(&D)     Ctrl+F";
			// 
			// blockRemove
			// 
			this.blockRemove.Name = "blockRemove";
			this.blockRemove.Size = new System.Drawing.Size(209, 22);
			this.blockRemove.Text = "移除折叠区(&R)     Ctrl+R";
			// 
			// setmenuColors
			// 
			this.setmenuColors.Name = "setmenuColors";
			this.setmenuColors.Size = new System.Drawing.Size(221, 22);
			this.setmenuColors.Text = "颜色(&C)...";
			this.setmenuColors.Click += new System.EventHandler(this.setmenuColors_Click);
			// 
			// setmenuFilters
			// 
			this.setmenuFilters.Name = "setmenuFilters";
			this.setmenuFilters.Size = new System.Drawing.Size(221, 22);
			this.setmenuFilters.Text = "过滤器(&I)...";
			this.setmenuFilters.Click += new System.EventHandler(this.setmenuFilters_Click);
			// 
			// setmenuReplace
			// 
			this.setmenuReplace.Name = "setmenuReplace";
			this.setmenuReplace.Size = new System.Drawing.Size(221, 22);
			this.setmenuReplace.Text = "自动替换(&R)...";
			this.setmenuReplace.Click += new System.EventHandler(this.setmenuReplace_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(218, 6);
			// 
			// setmenuSettings
			// 
			this.setmenuSettings.Name = "setmenuSettings";
			this.setmenuSettings.Size = new System.Drawing.Size(221, 22);
			this.setmenuSettings.Text = "系统设置(&O)";
			this.setmenuSettings.Click += new System.EventHandler(this.setmenuSettings_Click);
			// 
			// menuHelp
			// 
			this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpmenuManual,
            this.toolStripSeparator3,
            this.helpmenuAbout});
			this.menuHelp.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuHelp.Name = "menuHelp";
			this.menuHelp.Size = new System.Drawing.Size(61, 21);
			this.menuHelp.Text = "帮助(&H)";
			// 
			// helpmenuManual
			// 
			this.helpmenuManual.Name = "helpmenuManual";
			this.helpmenuManual.Size = new System.Drawing.Size(153, 22);
			this.helpmenuManual.Text = "使用方法(&M)...";
			this.helpmenuManual.Click += new System.EventHandler(this.helpmenuManual_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(150, 6);
			// 
			// helpmenuAbout
			// 
			this.helpmenuAbout.Name = "helpmenuAbout";
			this.helpmenuAbout.Size = new System.Drawing.Size(153, 22);
			this.helpmenuAbout.Text = "关于(&A)...";
			this.helpmenuAbout.Click += new System.EventHandler(this.helpmenuAbout_Click);
			// 
			// Timer_AutoSave
			// 
			this.Timer_AutoSave.Tick += new System.EventHandler(this.Timer_AutoSave_Tick);
			// 
			// popupMenu
			// 
			this.popupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addtoPuncFilter,
            this.addtoPuncReplace,
            this.toolStripSeparator6,
            this.addtoNameFilter,
            this.addtoNameReplace,
            this.toolStripSeparator7,
            this.popupMenuSetting});
			this.popupMenu.Name = "popupMenu";
			this.popupMenu.Size = new System.Drawing.Size(171, 126);
			this.popupMenu.Opening += new System.ComponentModel.CancelEventHandler(this.popupMenu_Opening);
			// 
			// addtoPuncFilter
			// 
			this.addtoPuncFilter.Name = "addtoPuncFilter";
			this.addtoPuncFilter.Size = new System.Drawing.Size(170, 22);
			this.addtoPuncFilter.Text = "添加到标点过滤器";
			this.addtoPuncFilter.Click += new System.EventHandler(this.addtoPuncFilter_Click);
			// 
			// addtoPuncReplace
			// 
			this.addtoPuncReplace.Name = "addtoPuncReplace";
			this.addtoPuncReplace.Size = new System.Drawing.Size(170, 22);
			this.addtoPuncReplace.Text = "添加到标点替换器";
			this.addtoPuncReplace.Click += new System.EventHandler(this.addtoPuncReplace_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(167, 6);
			// 
			// addtoNameFilter
			// 
			this.addtoNameFilter.Name = "addtoNameFilter";
			this.addtoNameFilter.Size = new System.Drawing.Size(170, 22);
			this.addtoNameFilter.Text = "添加到人名过滤器";
			this.addtoNameFilter.Click += new System.EventHandler(this.addtoNameFilter_Click);
			// 
			// addtoNameReplace
			// 
			this.addtoNameReplace.Name = "addtoNameReplace";
			this.addtoNameReplace.Size = new System.Drawing.Size(170, 22);
			this.addtoNameReplace.Text = "添加到人名替换器";
			this.addtoNameReplace.Click += new System.EventHandler(this.addtoNameReplace_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(167, 6);
			// 
			// popupMenuSetting
			// 
			this.popupMenuSetting.Name = "popupMenuSetting";
			this.popupMenuSetting.Size = new System.Drawing.Size(170, 22);
			this.popupMenuSetting.Text = "过滤器与替换设置";
			this.popupMenuSetting.Click += new System.EventHandler(this.setmenuFilters_Click);
			// 
			// SrcBox
			// 
			this.SrcBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.SrcBox.CodingIn = null;
			this.SrcBox.CodingOut = null;
			this.SrcBox.ColorActive = System.Drawing.Color.Red;
			this.SrcBox.ColorComment = System.Drawing.Color.Gray;
			this.SrcBox.ColorHighLight = System.Drawing.Color.Blue;
			this.SrcBox.ColorLines = System.Drawing.Color.Black;
			this.SrcBox.EnableFilterComments = true;
			this.SrcBox.EnableFilterInnerScripts = true;
			this.SrcBox.EnableFilterLines = false;
			this.SrcBox.EnableFilterNames = false;
			this.SrcBox.EnableFilterPuncs = true;
			this.SrcBox.Filter_Comments = ";";
			this.SrcBox.Filter_Lines = null;
			this.SrcBox.Filter_Names = null;
			this.SrcBox.Filter_Puncs = "。、";
			this.SrcBox.Location = new System.Drawing.Point(1, 25);
			this.SrcBox.Name = "SrcBox";
			this.SrcBox.ReadOnly = true;
			this.SrcBox.Size = new System.Drawing.Size(366, 299);
			this.SrcBox.TabIndex = 0;
			this.SrcBox.WordWrap = true;
			// 
			// tranmenuDirectEdit
			// 
			this.tranmenuDirectEdit.CheckOnClick = true;
			this.tranmenuDirectEdit.Name = "tranmenuDirectEdit";
			this.tranmenuDirectEdit.Size = new System.Drawing.Size(295, 22);
			this.tranmenuDirectEdit.Text = "直接编辑全文";
			this.tranmenuDirectEdit.Click += new System.EventHandler(this.tranmenuDirectEdit_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(292, 6);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(368, 325);
			this.Controls.Add(this.SrcBox);
			this.Controls.Add(this.MainMenu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.MainMenu;
			this.Name = "MainForm";
			this.Text = "ScriTra2";
			this.Activated += new System.EventHandler(this.MainForm_Activated);
			this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.MainMenu.ResumeLayout(false);
			this.MainMenu.PerformLayout();
			this.popupMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private ScriptExtracter SrcBox;
		private System.Windows.Forms.MenuStrip MainMenu;
		private System.Windows.Forms.ToolStripMenuItem menuFile;
		private System.Windows.Forms.ToolStripMenuItem filemenuOpen;
		private System.Windows.Forms.ToolStripMenuItem filemenuSave;
		private System.Windows.Forms.ToolStripMenuItem filemenuClose;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem filemenuExit;
		private System.Windows.Forms.ToolStripMenuItem menuSetting;
		private System.Windows.Forms.ToolStripMenuItem setmenuFilters;
		private System.Windows.Forms.ToolStripMenuItem setmenuColors;
		private System.Windows.Forms.ToolStripMenuItem menuTran;
		private System.Windows.Forms.ToolStripMenuItem menuHelp;
		private System.Windows.Forms.ToolStripMenuItem helpmenuManual;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem helpmenuAbout;
		private System.Windows.Forms.ToolStripMenuItem setmenuWrap;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem setmenuFolding;
		private System.Windows.Forms.ToolStripMenuItem blockDefine;
		private System.Windows.Forms.ToolStripMenuItem blockRemove;
		private System.Windows.Forms.ToolStripMenuItem transmenu_Start;
		private System.Windows.Forms.ToolStripMenuItem transmenu_Next;
		private System.Windows.Forms.ToolStripMenuItem transmenu_Previous;
		private System.Windows.Forms.ToolStripMenuItem setmenuReplace;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem setmenuSettings;
		private System.Windows.Forms.Timer Timer_AutoSave;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem ForceRebuild;
		private System.Windows.Forms.ToolStripMenuItem ForceReColor;
		private System.Windows.Forms.ContextMenuStrip popupMenu;
		private System.Windows.Forms.ToolStripMenuItem addtoPuncFilter;
		private System.Windows.Forms.ToolStripMenuItem addtoNameFilter;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem addtoPuncReplace;
		private System.Windows.Forms.ToolStripMenuItem addtoNameReplace;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem popupMenuSetting;
		private System.Windows.Forms.ToolStripMenuItem filemenuSaveAs;
		private System.Windows.Forms.ToolStripMenuItem tranmenuDirectEdit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;


		/// <summary>
		/// 热键编码
		/// </summary>
		private class HotKeys
		{
			[System.Runtime.InteropServices.DllImport("user32", EntryPoint = "RegisterHotKey")]
			public static extern bool RegisterHotKey(System.IntPtr hWnd, int id, KeyModifiers fsModifies, System.Windows.Forms.Keys vk);

			[System.Runtime.InteropServices.DllImport("user32", EntryPoint = "UnregisterHotKey")]
			public static extern bool UnregisterHotKey(System.IntPtr hWnd, int id);

			[System.Flags]
			public enum KeyModifiers : int
			{
				None = 0,
				Alt = 1,
				Ctrl = 2,
				Shift = 4,
				WindowsKey = 8
			}
		}
	}
}
