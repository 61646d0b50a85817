/*
 * Hosts the ScriptExtracter editor (SrcBox) and keeps one SettingForm (Options) that carries
 * settings three ways: the GlobalSetting.sci file, the Default* snapshot fields, and the live
 * editor. On load, ReadDefaultSetting parses the file into Options and SaveDefaultSettings copies
 * the groups marked as default into the Default* fields. SetCustomSetting then pushes Options into
 * SrcBox, and ReadCustomSettings pulls the editor's state back into Options. While the window is
 * active, Ctrl hotkeys are registered and routed through WndProc to the same handlers the menus
 * use. The editor's context menu adds the selected text to, or removes it from, the punctuation
 * and name filters and the replacement lists.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace ScriTra2
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// 自动加载的文件
		/// </summary>
		string AutoLoadFile = null;
		/// <summary>
		/// 默认标点替换
		/// </summary>
		string DefaultPR = null;
		/// <summary>
		/// 默认标点替换是否开启
		/// </summary>
		bool DefaultPREnable = false;
		/// <summary>
		/// 默认人名替换
		/// </summary>
		string DefaultNR = null;
		/// <summary>
		/// 默认人名替换是否开启
		/// </summary>
		bool DefaultNREnable = false;
		/// <summary>
		/// 分隔符
		/// </summary>
		char DefaultSpliter;
		/// <summary>
		/// 注释过滤符
		/// </summary>
		string DefaultComment = null;
		/// <summary>
		/// 行过滤符
		/// </summary>
		string DefaultLine = null;
		/// <summary>
		/// 标点过滤符
		/// </summary>
		string DefaultPunc = null;
		/// <summary>
		/// 人名过滤符
		/// </summary>
		string DefaultName = null;
		/// <summary>
		/// 内部脚本是否分析
		/// </summary>
		bool DefaultInner = false;
		/// <summary>
		/// 是否按照标点分割
		/// </summary>
		bool DefaultSplitPunc = false;

		/// <summary>
		/// 从右键菜单传入的已选中的内容字符串
		/// </summary>
		string SelectedKeywords = null;
		/// <summary>
		/// 是否添加标点过滤器
		/// </summary>
		bool IsAddPuncFilter = false;
		/// <summary>
		/// 是否添加人名过滤器
		/// </summary>
		bool IsAddNameFilter = false;
		/// <summary>
		/// 是否添加标点替换
		/// </summary>
		bool IsAddPuncReplace = false;
		/// <summary>
		/// 是否添加人名替换
		/// </summary>
		bool IsAddNameReplace = false;

		/// <summary>
		/// 设置窗体实例
		/// </summary>
		SettingForm Options = new SettingForm();
		/// <summary>
		/// 全局设置文档
		/// </summary>
		public string SettingFileN = Application.StartupPath + @"\GlobalSetting.sci";


		/// <summary>
		/// 构造
		/// </summary>
		public MainForm()
		{
			// Options is created by its field initializer before this body runs. DefaultSpliter
			// therefore starts with the dialog's separator even when no settings file later
			// supplies one.
			InitializeComponent();
			DefaultSpliter = Options.Spliter;
		}


		/// <summary>
		/// 注册快捷键
		/// </summary>
		private void RegisterHotKeys()
		{
			// Each id here must match a case in WndProc and a call in UnregisterHotKeys. The
			// return value is not checked, so a combination that cannot be registered simply never
			// fires.
			HotKeys.RegisterHotKey(this.Handle, 253874, HotKeys.KeyModifiers.Ctrl, Keys.O);
			HotKeys.RegisterHotKey(this.Handle, 253875, HotKeys.KeyModifiers.Ctrl, Keys.S);
			HotKeys.RegisterHotKey(this.Handle, 253876, HotKeys.KeyModifiers.Ctrl, Keys.W);
			HotKeys.RegisterHotKey(this.Handle, 253877, HotKeys.KeyModifiers.Ctrl, Keys.E);
			HotKeys.RegisterHotKey(this.Handle, 253881, HotKeys.KeyModifiers.Ctrl, Keys.Return);
			HotKeys.RegisterHotKey(this.Handle, 253882, HotKeys.KeyModifiers.Ctrl, Keys.PageDown);
			HotKeys.RegisterHotKey(this.Handle, 253883, HotKeys.KeyModifiers.Ctrl, Keys.PageUp);
			HotKeys.RegisterHotKey(this.Handle, 253884, HotKeys.KeyModifiers.Ctrl, Keys.F);
			HotKeys.RegisterHotKey(this.Handle, 253885, HotKeys.KeyModifiers.Ctrl, Keys.R);
		}


		/// <summary>
		/// 撤消快捷键
		/// </summary>
		private void UnregisterHotKeys()
		{
			// Called from Deactivate and FormClosed. RegisterHotKey keys are system-wide, so they
			// are released whenever this window loses activation and registered again in
			// Activated.
			HotKeys.UnregisterHotKey(this.Handle, 253874);
			HotKeys.UnregisterHotKey(this.Handle, 253875);
			HotKeys.UnregisterHotKey(this.Handle, 253876);
			HotKeys.UnregisterHotKey(this.Handle, 253877);
			HotKeys.UnregisterHotKey(this.Handle, 253881);
			HotKeys.UnregisterHotKey(this.Handle, 253882);
			HotKeys.UnregisterHotKey(this.Handle, 253883);
			HotKeys.UnregisterHotKey(this.Handle, 253884);
			HotKeys.UnregisterHotKey(this.Handle, 253885);
		}


		/// <summary>
		/// 处理快捷键
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// 0x0312 is the Win32 WM_HOTKEY message, and WParam carries the id given to
			// RegisterHotKey.
			if (m.Msg == 0x0312)
			{
				switch (m.WParam.ToInt32())
				{
					// The handlers receive null sender and args, so any handler reached from here
					// must not use them.
					case 253874: filemenuOpen_Click(null, null); break;
					case 253875: filemenuSave_Click(null, null); break;
					case 253876: setmenuWrap.PerformClick(); break;
					case 253877: SrcBox.StartTrans(null, null); break;
					// Ctrl+Return and Ctrl+PageDown both submit the current line.
					case 253881: SrcBox.btnSubmit_Click(null, null); break;
					case 253882: SrcBox.btnSubmit_Click(null, null); break;
					case 253883: SrcBox.btnBack_Click(null, null); break;
					case 253884: SrcBox.DefineBlock(null, null); break;
					case 253885: SrcBox.DeleteBlock(null, null); break;
					default: break;
				}
			}

			// Every message, hotkey or not, still goes to the base form for default processing.
			base.WndProc(ref m);
		}


		/// <summary>
		/// 载入全局默认配置
		/// </summary>
		private void ReadDefaultSetting()
		{
			// With no settings file, nothing here runs, not even SaveDefaultSettings, so the
			// Default* strings stay null. Sections start with a tag line. Only General Setting has
			// a closing tag; every other section is a fixed run of lines read in order right after
			// its tag, so their order must match WriteDefaultSettings.
			if (File.Exists(SettingFileN))
			{
				using (StreamReader sr = new StreamReader(SettingFileN))
				{
					while (!sr.EndOfStream)
					{
						string str = sr.ReadLine();
						if (string.Compare(str, "<General Setting>", true) == 0)
						{
							while (!sr.EndOfStream)
							{
								str = sr.ReadLine();

								//读取常规配置
								if (str.Contains("AutoSave"))
								{
									str = str.Remove(0, "AutoSave=".Length);
									int interval = int.Parse(str);
									if (interval > 0)
									{
										Options.chkAutoSave.Checked = true;
										Options.numAutoSaveInterval.Value = interval;
										// The interval is in minutes. For example, a stored 5 gives
										// 300000 ms.
										Timer_AutoSave.Enabled = true; Timer_AutoSave.Interval = interval * 60000;
									}
									else
									{
										// A stored 0, which WriteDefaultSettings writes when
										// auto-save is off, or any negative value turns the timer
										// off.
										Options.chkAutoSave.Checked = false; Timer_AutoSave.Enabled = false;
									}
								}
								else if (str.Contains("AutoLoad"))
								{
									// The AutoLoad line is written only when auto-load is on. An
									// empty value leaves AutoLoadFile null, and File.Exists(null)
									// in MainForm_Load is false.
									str = str.Remove(0, "AutoLoad=".Length);
									if (!string.IsNullOrWhiteSpace(str))
									{
										AutoLoadFile = str;
										Options.chkAutoLoad.Checked = true;
									}
									else
									{
										Options.chkAutoLoad.Checked = false;
									}
								}
								else if (str.Contains("WindowPosition"))
								{
									str = str.Remove(0, "WindowPosition=".Length);
									// The box starts unchecked and is checked only for four
									// comma-separated numbers or "Max". For example,
									// "100,50,800,600" sets Left 100, Top 50, Width 800 and Height
									// 600; "100,50" changes nothing.
									Options.chkRememberPosition.Checked = false;
									if (!string.IsNullOrWhiteSpace(str))
									{
										string[] winpos = str.Split(',');
										if (winpos.Length > 3)
										{
											this.Left = int.Parse(winpos[0]);
											this.Top = int.Parse(winpos[1]);
											this.Width = int.Parse(winpos[2]);
											this.Height = int.Parse(winpos[3]);
											Options.chkRememberPosition.Checked = true;
										}
										else if (string.Compare(str, "Max", true) == 0)
										{
											WindowState = FormWindowState.Maximized;
											Options.chkRememberPosition.Checked = true;
										}
									}
								}
								else if (str.Contains("QuitSave"))
								{
									// bool.ToString in the writer produces "True" or "False", so
									// finding "True" anywhere on the line is enough.
									Options.chkQuitSave.Checked = str.Contains("True");
								}
								else if (string.Compare(str, "</General Setting>", true) == 0)
									break;
							}
						}

						//读取默认编码
						else if (string.Compare(str, "<Encoding>", true) == 0)
						{
							// The section must be an "in=" line followed by an "out=" line, each
							// holding a code page number compared as text. A number matching none
							// of the three leaves that combo unchanged. Any exception, such as a
							// missing line, resets both combos to index 0.
							try
							{
								str = sr.ReadLine().Remove(0, "in=".Length);
								if (str == Encoding.GetEncoding("gb18030").CodePage.ToString())
									Options.cmbCodingIn.SelectedIndex = 0;
								else if (str == Encoding.GetEncoding("big5").CodePage.ToString())
									Options.cmbCodingIn.SelectedIndex = 1;
								else if (str == Encoding.GetEncoding("shift_jis").CodePage.ToString())
									Options.cmbCodingIn.SelectedIndex = 2;
								str = sr.ReadLine().Remove(0, "out=".Length);
								if (str == Encoding.GetEncoding("gb18030").CodePage.ToString())
									Options.cmbCodingOut.SelectedIndex = 0;
								else if (str == Encoding.GetEncoding("big5").CodePage.ToString())
									Options.cmbCodingOut.SelectedIndex = 1;
								else if (str == Encoding.GetEncoding("shift_jis").CodePage.ToString())
									Options.cmbCodingOut.SelectedIndex = 2;
							}
							catch
							{
								MessageBox.Show("读取默认编码错误！");
								Options.cmbCodingIn.SelectedIndex = 0;
								Options.cmbCodingOut.SelectedIndex = 0;
							}
						}

						//读取默认颜色配置
						else if (string.Compare(str, "<Colors>", true) == 0)
						{
							// The four lines are read in the order Normal, Comment, Editing,
							// Active, each as a signed ARGB integer from Color.ToArgb. For
							// example, opaque black is stored as -16777216. If a line fails, the
							// colors read before it stay in Options but SrcBox is left untouched,
							// because it is updated only after all four reads.
							try
							{
								str = sr.ReadLine().Remove(0, "Normal=".Length);
								Options.LineColor = Color.FromArgb(int.Parse(str));
								str = sr.ReadLine().Remove(0, "Comment=".Length);
								Options.CommentColor = Color.FromArgb(int.Parse(str));
								str = sr.ReadLine().Remove(0, "Editing=".Length);
								Options.EditingColor = Color.FromArgb(int.Parse(str));
								str = sr.ReadLine().Remove(0, "Active=".Length);
								Options.ActiveColor = Color.FromArgb(int.Parse(str));
								//应用颜色到编辑界面
								SrcBox.ColorLines = Options.LineColor;
								SrcBox.ColorComment = Options.CommentColor;
								SrcBox.ColorHighLight = Options.EditingColor;
								SrcBox.ColorActive = Options.ActiveColor;
							}
							catch
							{
								MessageBox.Show("读取颜色配置错误！");
							}
						}

						//读取默认行过滤规则
						else if (string.Compare(str, "<Filters>", true) == 0)
						{
							try
							{
								// The writer stores a disabled filter as an empty string, so each
								// Enable flag below is rebuilt as "text is not blank" rather than
								// read from a separate line. If a later read throws, this box
								// stays checked while some fields keep their earlier values.
								Options.chkDefaultFilter.Checked = true;//设置为默认，下面的设置改为自动处理
								str = sr.ReadLine().Trim().Remove(0, "spliter=".Length);
								Options.Spliter = str[0];
								str = sr.ReadLine().Remove(0, "comments=".Length);
								Options.FilterComment = str.Trim();
								Options.EnableFilterComments = !string.IsNullOrWhiteSpace(Options.FilterComment);
								str = sr.ReadLine().Remove(0, "lines=".Length);
								Options.FilterLine = str.Trim();
								Options.EnableFilterLines = !string.IsNullOrWhiteSpace(Options.FilterLine);
								str = sr.ReadLine().Remove(0, "puncs=".Length);
								Options.FilterPunc = str.Trim();
								Options.EnableFilterPuncs = !string.IsNullOrWhiteSpace(Options.FilterPunc);
								str = sr.ReadLine().Remove(0, "names=".Length);
								Options.FilterName = str.Trim();
								Options.EnableFilterNames = !string.IsNullOrWhiteSpace(Options.FilterName);
								str = sr.ReadLine().Remove(0, "inner=".Length);
								// The comparison ignores case; any value other than "True" gives
								// false.
								Options.EnableFilterInner = (string.Compare(str.Trim(), "True", true) == 0);
								str = sr.ReadLine().Remove(0, "SplitWithPuncs=".Length);
								Options.UsingPuncForSplit = (string.Compare(str.Trim(), "True", true) == 0);
							}
							catch
							{
								MessageBox.Show("读取过滤器出错！");
							}
						}

						//读取标点符号替换设置
						else if (string.Compare(str, "<Punc Replacement>", true) == 0)
						{
							// The grid is cleared before the try block, so a failure leaves
							// whatever rows were added before it. The second line alternates text
							// to replace and replacement, separated by '|', with no escaping. For
							// example, "。|.|、|," gives rows (。, .) and (、, ,). An odd count makes
							// i + 1 run past the array; the exception is caught and the default
							// box stays unchecked.
							Options.listPuncReplace.Rows.Clear();
							try
							{
								str = sr.ReadLine();
								Options.chkPuncReplace.Checked = str.Contains("True");
								str = sr.ReadLine();
								string[] rplpunc = str.Split('|');
								for (int i = 0; i < rplpunc.Length; i += 2)
									Options.listPuncReplace.Rows.Add(rplpunc[i], rplpunc[i + 1]);
								Options.chkDefaultPuncReplace.Checked = true;
							}
							catch
							{
								MessageBox.Show("读取标点替换设置出错！");
							}
						}

						//读取人名替换设置
						else if (string.Compare(str, "<Name Replacement>", true) == 0)
						{
							Options.listNameReplace.Rows.Clear();
							try
							{
								str = sr.ReadLine();
								Options.chkNameReplace.Checked = str.Contains("True");
								str = sr.ReadLine();
								string[] rplname = str.Split('|');
								for (int i = 0; i < rplname.Length; i += 2)
									Options.listNameReplace.Rows.Add(rplname[i], rplname[i + 1]);
								Options.chkDefaultNameReplace.Checked = true;
							}
							catch
							{
								MessageBox.Show("读取人名替换设置出错！");
							}
						}
					}
					sr.Close();
				}

				// Only groups whose default box was checked above are copied. The filter box is
				// checked at the start of its section, and the replacement boxes only after their
				// lists load completely.
				SaveDefaultSettings();
			}//使用默认配置结束
		}


		/// <summary>
		/// 保存副本默认设置用于加载
		/// </summary>
		private void SaveDefaultSettings()
		{
			//过滤器设置
			if (Options.chkDefaultFilter.Checked)
			{
				// Disabled filters are stored as "" so that the reader and LoadDefaultSettings can
				// rebuild each Enable flag as "not blank". A group whose default box is unchecked
				// keeps its previous snapshot.
				DefaultSpliter = Options.Spliter;
				if (Options.EnableFilterComments) DefaultComment = string.Copy(Options.FilterComment);
				else DefaultComment = "";
				if (Options.EnableFilterLines) DefaultLine = string.Copy(Options.FilterLine);
				else DefaultLine = "";
				if (Options.EnableFilterPuncs) DefaultPunc = string.Copy(Options.FilterPunc);
				else DefaultPunc = "";
				if (Options.EnableFilterNames) DefaultName = string.Copy(Options.FilterName);
				else DefaultName = "";
				DefaultInner = Options.EnableFilterInner;
				DefaultSplitPunc = Options.UsingPuncForSplit;
			}

			//标点符号替换
			if (Options.chkDefaultPuncReplace.Checked)
			{
				DefaultPREnable = Options.chkPuncReplace.Checked;
				StringBuilder tSB = new StringBuilder();
				for (int i = 0; i < Options.listPuncReplace.Rows.Count; i++)
				{
					// Concatenating a null cell with '|' yields just the separator, so an empty
					// cell round-trips as an empty string.
					tSB.Append((string)Options.listPuncReplace.Rows[i].Cells["colPuncOri"].Value + '|');
					tSB.Append((string)Options.listPuncReplace.Rows[i].Cells["colPuncReplaced"].Value + '|');
				}
				// The trailing '|' is dropped. Rows (a,b),(c,d) build "a|b|c|d|", which becomes
				// "a|b|c|d". Math.Max keeps an empty grid from asking for length -1.
				DefaultPR = string.Copy(tSB.ToString(0, Math.Max(0, tSB.Length - 1)));
			}

			//人名替换
			if (Options.chkDefaultNameReplace.Checked)
			{
				DefaultNREnable = Options.chkNameReplace.Checked;
				StringBuilder tSB = new StringBuilder();
				for (int i = 0; i < Options.listNameReplace.Rows.Count; i++)
				{
					tSB.Append((string)Options.listNameReplace.Rows[i].Cells["colNameOri"].Value + '|');
					tSB.Append((string)Options.listNameReplace.Rows[i].Cells["colNameReplaced"].Value + '|');
				}
				DefaultNR = string.Copy(tSB.ToString(0, Math.Max(0, tSB.Length - 1)));
			}
		}


		/// <summary>
		/// 加载默认设置
		/// </summary>
		private void LoadDefaultSettings(object sender, EventArgs e)
		{
			// Only the dialog is changed; the editor is not affected until OK calls SaveSettings.
			// Tab 2 holds the filters and tab 3 the replacements. Other tabs do nothing, and the
			// menu handlers disable btnDefault when opening tabs 0 and 1.
			switch (Options.tabSetting.SelectedIndex)
			{
				case 2://过滤器
					Options.chkDefaultFilter.Checked = true;
					Options.Spliter = DefaultSpliter;
					Options.FilterComment = DefaultComment;
					Options.EnableFilterComments = !string.IsNullOrWhiteSpace(DefaultComment);
					Options.FilterLine = DefaultLine;
					Options.EnableFilterLines = !string.IsNullOrWhiteSpace(DefaultLine);
					Options.FilterPunc = DefaultPunc;
					Options.EnableFilterPuncs = !string.IsNullOrWhiteSpace(DefaultPunc);
					Options.FilterName = DefaultName;
					Options.EnableFilterNames = !string.IsNullOrWhiteSpace(DefaultName);
					Options.EnableFilterInner = DefaultInner;
					Options.UsingPuncForSplit = DefaultSplitPunc;
					break;

				case 3://替换
					// A blank snapshot leaves the current grid and checkboxes as they are instead
					// of clearing them.
					if (!string.IsNullOrWhiteSpace(DefaultPR))
					{
						Options.listPuncReplace.Rows.Clear();
						try
						{
							Options.chkPuncReplace.Checked = DefaultPREnable;
							string[] rplpunc = DefaultPR.Split('|');
							for (int i = 0; i < rplpunc.Length; i += 2)
								Options.listPuncReplace.Rows.Add(rplpunc[i], rplpunc[i + 1]);
							Options.chkDefaultPuncReplace.Checked = true;
						}
						catch
						{
							MessageBox.Show("读取标点替换设置出错！");
						}
					}

					//人名替换
					if (!string.IsNullOrWhiteSpace(DefaultNR))
					{
						Options.listNameReplace.Rows.Clear();
						try
						{
							Options.chkNameReplace.Checked = DefaultNREnable;
							string[] rplname = DefaultNR.Split('|');
							for (int i = 0; i < rplname.Length; i += 2)
								Options.listNameReplace.Rows.Add(rplname[i], rplname[i + 1]);
							Options.chkDefaultNameReplace.Checked = true;
						}
						catch
						{
							MessageBox.Show("读取人名替换设置出错！");
						}
					}

					break;
			}
		}


		/// <summary>
		/// 写入默认配置
		/// </summary>
		private void WriteDefaultSettings()
		{
			// The file is written under a random name in the current directory and then copied
			// over SettingFileN. An exception while writing therefore leaves the previous settings
			// file intact.
			string TmpFileName = Path.GetRandomFileName();
			using (FileStream fs = File.Create(TmpFileName))
			using (StreamWriter sw = new StreamWriter(fs))
			{
				//写入基本配置
				sw.WriteLine("<General Setting>");
				// The general, encoding and color sections come from Options. The filter and
				// replacement sections come from the Default* snapshot, not from the editor's
				// current state.
				if (Options.chkAutoSave.Checked)
					sw.WriteLine("AutoSave={0}", Options.numAutoSaveInterval.Value);
				else sw.WriteLine("AutoSave=0");
				if (Options.chkAutoLoad.Checked)
					sw.WriteLine("AutoLoad={0}", SrcBox.FileOnEdit);
				if (Options.chkRememberPosition.Checked)
				{
					if (this.WindowState == FormWindowState.Maximized)
						sw.WriteLine("WindowPosition=Max");
					else
						sw.WriteLine("WindowPosition={0},{1},{2},{3}", this.Left, this.Top, this.Width, this.Height);
				}
				sw.WriteLine("QuitSave={0}", Options.chkQuitSave.Checked);
				sw.WriteLine("</General Setting>");

				//写入编码配置
				sw.WriteLine("<Encoding>");
				// Index 0 maps to gb18030, 1 to big5 and 2 to shift_jis, the same mapping used by
				// the reader and by SetCustomSetting. The value is stored as a code page number.
				switch (Options.cmbCodingIn.SelectedIndex)
				{
					case 0: sw.WriteLine("in={0}", Encoding.GetEncoding("gb18030").CodePage); break;
					case 1: sw.WriteLine("in={0}", Encoding.GetEncoding("big5").CodePage); break;
					case 2: sw.WriteLine("in={0}", Encoding.GetEncoding("shift_jis").CodePage); break;
				}
				switch (Options.cmbCodingOut.SelectedIndex)
				{
					case 0: sw.WriteLine("out={0}", Encoding.GetEncoding("gb18030").CodePage); break;
					case 1: sw.WriteLine("out={0}", Encoding.GetEncoding("big5").CodePage); break;
					case 2: sw.WriteLine("out={0}", Encoding.GetEncoding("shift_jis").CodePage); break;
				}

				//写入颜色配置
				sw.WriteLine("<Colors>");
				sw.WriteLine("Normal={0}", Options.LineColor.ToArgb());
				sw.WriteLine("Comment={0}", Options.CommentColor.ToArgb());
				sw.WriteLine("Editing={0}", Options.EditingColor.ToArgb());
				sw.WriteLine("Active={0}", Options.ActiveColor.ToArgb());

				//写入过滤器设置
				sw.WriteLine("<Filters>");
				// These seven lines must stay in this order; the reader consumes them positionally
				// after "<Filters>".
				sw.WriteLine("spliter={0}", DefaultSpliter);
				sw.WriteLine("comments={0}", DefaultComment);
				sw.WriteLine("lines={0}", DefaultLine);
				sw.WriteLine("puncs={0}", DefaultPunc);
				sw.WriteLine("names={0}", DefaultName);
				sw.WriteLine("inner={0}", DefaultInner);
				sw.WriteLine("SplitWithPuncs={0}", DefaultSplitPunc);

				//写入标点符号替换配置
				if (!string.IsNullOrWhiteSpace(DefaultPR))
				{
					// A blank rule string omits the whole section. On the next read, the grid and
					// its checkboxes then keep their earlier state.
					sw.WriteLine("<Punc Replacement>");
					sw.WriteLine(DefaultPREnable.ToString());
					sw.WriteLine(DefaultPR);
				}

				//写入人名替换配置
				if (!string.IsNullOrWhiteSpace(DefaultNR))
				{
					sw.WriteLine("<Name Replacement>");
					sw.WriteLine(DefaultNREnable.ToString());
					sw.WriteLine(DefaultNR);
				}

				sw.Close();
			}

			// The third argument allows overwriting an existing settings file.
			File.Copy(TmpFileName, SettingFileN, true);
			File.Delete(TmpFileName);
		}


		/// <summary>
		/// 读取当前配置设置
		/// </summary>
		private void ReadCustomSettings()
		{
			// Copies the editor's live settings into the dialog, then sets the "default" boxes by
			// comparing them with the Default* snapshot. All text comparisons ignore case. A null
			// snapshot string differs from any non-null editor value, so with no settings file, a
			// ";" comment filter unchecks the filter box. This method only unchecks the filter box
			// and never checks it.
			try
			{
				Options.Spliter = SrcBox.Spliter;
				Options.UsingPuncForSplit = SrcBox.SplitPuncs;
				Options.EnableFilterComments = SrcBox.EnableFilterComments;
				Options.EnableFilterLines = SrcBox.EnableFilterLines;
				Options.EnableFilterPuncs = SrcBox.EnableFilterPuncs;
				Options.EnableFilterNames = SrcBox.EnableFilterNames;
				Options.EnableFilterInner = SrcBox.EnableFilterInnerScripts;
				Options.FilterComment = SrcBox.Filter_Comments;
				Options.FilterLine = SrcBox.Filter_Lines;
				Options.FilterName = SrcBox.Filter_Names;
				Options.FilterPunc = SrcBox.Filter_Puncs;
				if (string.Compare(DefaultComment, SrcBox.Filter_Comments, true) != 0 ||
					string.Compare(DefaultLine, SrcBox.Filter_Lines, true) != 0 ||
					string.Compare(DefaultPunc, SrcBox.Filter_Puncs, true) != 0 ||
					string.Compare(DefaultName, SrcBox.Filter_Names, true) != 0 ||
					DefaultInner != SrcBox.EnableFilterInnerScripts ||
					DefaultSpliter != SrcBox.Spliter ||
					DefaultSplitPunc != SrcBox.SplitPuncs )
				{
					Options.chkDefaultFilter.Checked = false;
				}

				//读取替换设置
				Options.chkPuncReplace.Checked = SrcBox.AutoReplace_Puncs;
				Options.chkNameReplace.Checked = SrcBox.AutoReplace_Names;
				// ReplaceRules_Puncs is a flat list of alternating text to replace and
				// replacement. It is rebuilt here into the same "a|b|c|d" form that
				// SaveDefaultSettings makes, so it can be compared with DefaultPR. An odd count
				// throws inside the loop and lands in the catch.
				StringBuilder tSB = new StringBuilder();
				Options.listPuncReplace.Rows.Clear();
				if (SrcBox.ReplaceRules_Puncs.Count > 0)
				{
					for (int i = 0; i < SrcBox.ReplaceRules_Puncs.Count; i += 2)
					{
						Options.listPuncReplace.Rows.Add(SrcBox.ReplaceRules_Puncs[i], SrcBox.ReplaceRules_Puncs[i + 1]);
						tSB.Append(SrcBox.ReplaceRules_Puncs[i] + "|" + SrcBox.ReplaceRules_Puncs[i + 1] + "|");
					}
				}
				// An empty rule list yields "", and string.Compare(null, "") is not 0. A null
				// DefaultPR therefore leaves this box unchecked even when both lists are empty.
				Options.chkDefaultPuncReplace.Checked = DefaultPREnable == SrcBox.AutoReplace_Puncs &&
					string.Compare(DefaultPR, tSB.ToString(0, Math.Max(0, tSB.Length - 1)), true) == 0;
				tSB.Clear();
				Options.listNameReplace.Rows.Clear();
				if (SrcBox.ReplaceRules_Names.Count > 0)
				{
					for (int i = 0; i < SrcBox.ReplaceRules_Names.Count; i += 2)
					{
						Options.listNameReplace.Rows.Add(SrcBox.ReplaceRules_Names[i], SrcBox.ReplaceRules_Names[i + 1]);
						tSB.Append(SrcBox.ReplaceRules_Names[i] + "|" + SrcBox.ReplaceRules_Names[i + 1] + "|");
					}
				}
				Options.chkDefaultNameReplace.Checked = DefaultNREnable == SrcBox.AutoReplace_Names &&
					string.Compare(DefaultNR, tSB.ToString(0, Math.Max(0, tSB.Length - 1)), true) == 0;

				//编码设置
				if (SrcBox.CodingIn == Encoding.GetEncoding("gb18030"))
					Options.cmbCodingIn.SelectedIndex = 0;
				else if (SrcBox.CodingIn == Encoding.GetEncoding("big5"))
					Options.cmbCodingIn.SelectedIndex = 1;
				else if (SrcBox.CodingIn == Encoding.GetEncoding("shift_jis"))
					Options.cmbCodingIn.SelectedIndex = 2;
				//输出
				if (SrcBox.CodingOut == Encoding.GetEncoding("gb18030"))
					Options.cmbCodingOut.SelectedIndex = 0;
				else if (SrcBox.CodingOut == Encoding.GetEncoding("big5"))
					Options.cmbCodingOut.SelectedIndex = 1;
				else if (SrcBox.CodingOut == Encoding.GetEncoding("shift_jis"))
					Options.cmbCodingOut.SelectedIndex = 2;
			}
			catch
			{
				MessageBox.Show("读入配置失败！");
			}
		}


		/// <summary>
		/// 应用编辑器中设置
		/// </summary>
		private void SetCustomSetting()
		{
			// Pushes the dialog into the editor in this order: encodings, filters, colors,
			// replacement lists, and then SetFilterStatus once every field is set. An exception
			// stops the sequence, and the steps already done stay applied.
			try
			{
				//编码设置 输入
				switch (Options.cmbCodingIn.SelectedIndex)
				{
					// An unselected or unknown index falls back to gb18030 for both input and
					// output.
					case 0:
						SrcBox.CodingIn = Encoding.GetEncoding("gb18030"); break;
					case 1:
						SrcBox.CodingIn = Encoding.GetEncoding("big5"); break;
					case 2:
						SrcBox.CodingIn = Encoding.GetEncoding("shift_jis"); break;
					default:
						SrcBox.CodingIn = Encoding.GetEncoding("gb18030"); break;
				}
				//输出
				switch (Options.cmbCodingOut.SelectedIndex)
				{
					case 0:
						SrcBox.CodingOut = Encoding.GetEncoding("gb18030"); break;
					case 1:
						SrcBox.CodingOut = Encoding.GetEncoding("big5"); break;
					case 2:
						SrcBox.CodingOut = Encoding.GetEncoding("shift_jis"); break;
					default:
						SrcBox.CodingOut = Encoding.GetEncoding("gb18030"); break;
				}

				//应用行过滤规则
				SrcBox.Spliter = Options.Spliter;
				SrcBox.Filter_Comments = Options.FilterComment;
				SrcBox.Filter_Lines = Options.FilterLine;
				SrcBox.Filter_Puncs = Options.FilterPunc;
				SrcBox.Filter_Names = Options.FilterName;
				SrcBox.EnableFilterComments = Options.EnableFilterComments;
				SrcBox.EnableFilterLines = Options.EnableFilterLines;
				SrcBox.EnableFilterPuncs = Options.EnableFilterPuncs;
				SrcBox.EnableFilterNames = Options.EnableFilterNames;
				SrcBox.EnableFilterInnerScripts = Options.EnableFilterInner;
				SrcBox.SplitPuncs = Options.UsingPuncForSplit;
				//应用颜色到编辑界面
				SrcBox.ColorComment = Options.CommentColor;
				SrcBox.ColorLines = Options.LineColor;
				SrcBox.ColorHighLight = Options.EditingColor;
				SrcBox.ColorActive = Options.ActiveColor;

				//应用标点符号替换设置
				SrcBox.AutoReplace_Puncs = Options.chkPuncReplace.Checked;
				// Each list is cleared and rebuilt from its grid as flat pairs, two entries per
				// row.
				SrcBox.ReplaceRules_Puncs.Clear();
				for (int i = 0; i < Options.listPuncReplace.Rows.Count; i++)
				{
					SrcBox.ReplaceRules_Puncs.Add((string)Options.listPuncReplace.Rows[i].Cells["colPuncOri"].Value);
					SrcBox.ReplaceRules_Puncs.Add((string)Options.listPuncReplace.Rows[i].Cells["colPuncReplaced"].Value);
				}

				//应用人名替换设置
				SrcBox.AutoReplace_Names = Options.chkNameReplace.Checked;
				SrcBox.ReplaceRules_Names.Clear();
				for (int i = 0; i < Options.listNameReplace.Rows.Count; i++)
				{
					SrcBox.ReplaceRules_Names.Add((string)Options.listNameReplace.Rows[i].Cells["colNameOri"].Value);
					SrcBox.ReplaceRules_Names.Add((string)Options.listNameReplace.Rows[i].Cells["colNameReplaced"].Value);
				}

				SrcBox.SetFilterStatus();
			}
			catch
			{
				MessageBox.Show("应用配置失败！");
			}
		}


		#region 事件代理
		/// <summary>
		/// 打开文件
		/// </summary>
		private void filemenuOpen_Click(object sender, EventArgs e)
		{
			//调出文件打开对话框
			OpenFileDialog dialog = new OpenFileDialog();
			// The dialog result is not checked. Cancel leaves FileName empty, so nothing is
			// loaded.
			dialog.Filter = "Original File (*.txt)|*.txt|All Files (*.*)|*.*";
			dialog.ShowDialog();
			if (!string.IsNullOrWhiteSpace(dialog.FileName))
			{
				SrcBox.LoadFile(dialog.FileName);
				//读取配置
				ReadCustomSettings();
			}
		}


		/// <summary>
		/// 保存
		/// </summary>
		private void filemenuSave_Click(object sender, EventArgs e)
		{
			// Lines waiting for a rebuild are rebuilt before saving. SaveAs passes a file name to
			// SaveAll instead of null.
			if (SrcBox.btnRebuild.Enabled)
				SrcBox.RebuildLines();
			SrcBox.SaveAll(null);
		}


		/// <summary>
		/// 加载翻译事件
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			//订阅事件代理
			transmenu_Start.Click += new EventHandler(SrcBox.StartTrans);
			// These menu items have no Click handler in the designer. They are hooked to the same
			// SrcBox methods that WndProc calls for their hotkeys.
			transmenu_Next.Click += new EventHandler(SrcBox.btnSubmit_Click);
			transmenu_Previous.Click += new EventHandler(SrcBox.btnBack_Click);
			// The dialog instance lives as long as this form, so its OK and Default buttons are
			// subscribed once here.
			Options.btnSettingOK.Click += new EventHandler(SaveSettings);
			Options.btnDefault.Click += new EventHandler(LoadDefaultSettings);
			blockDefine.Click += new EventHandler(SrcBox.DefineBlock);
			blockRemove.Click += new EventHandler(SrcBox.DeleteBlock);
			//将右键菜单挂到编辑界面
			SrcBox.TranslateBox.ContextMenuStrip = popupMenu;
			// Both editor areas share popupMenu, and its Opening handler reads the selection
			// through SrcBox.GetSelectedText.
			SrcBox.DisplayAera.TextZone.ContextMenuStrip = popupMenu;

			//载入常规配置
			ReadDefaultSetting();
			SetCustomSetting();

			//自动打开文件
			if (File.Exists(AutoLoadFile))
			{
				// Settings are read and pushed into the editor before any file is auto-loaded.
				// Afterwards, ReadCustomSettings refreshes the dialog from the editor.
				SrcBox.LoadFile(AutoLoadFile);
			}

			ReadCustomSettings();

			//注册快捷键
			RegisterHotKeys();
		}


		/// <summary>
		/// 打开或关闭自动换行
		/// </summary>
		private void setmenuWrap_Click(object sender, EventArgs e)
		{
			// With CheckOnClick, Checked is already toggled when Click fires. The Ctrl+W hotkey
			// uses PerformClick, so it takes this same path.
			SrcBox.WordWrap = setmenuWrap.Checked;
		}


		/// <summary>
		/// 保存设置
		/// </summary>
		private void SaveSettings(Object sender, EventArgs e)
		{
			// Order matters: the snapshot is taken before the file is written, because the filter
			// and replacement sections come from Default*. The interval is in minutes, so 10
			// becomes 600000 ms.
			Options.Hide();
			//保存副本设置
			SaveDefaultSettings();
			//写入配置
			WriteDefaultSettings();
			//应用当前配置设置
			SetCustomSetting();
			Timer_AutoSave.Interval = (int)Options.numAutoSaveInterval.Value * 60000;
			Timer_AutoSave.Enabled = Options.chkAutoSave.Checked;
			//上色
			if (SrcBox.ReColor)
				SrcBox.ColorAll();
		}


		/// <summary>
		/// 关闭文件
		/// </summary>
		private void filemenuClose_Click(object sender, EventArgs e)
		{
			// Clear runs whichever answer is chosen; only Yes saves first.
			if (MessageBox.Show("关闭前保存？", "提问", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				SrcBox.SaveAll(null);
			}

			SrcBox.Clear();
		}


		/// <summary>
		/// 打开设置选项卡
		/// </summary>
		private void setmenuSettings_Click(object sender, EventArgs e)
		{
			//若非前台还未显示
			if (!Options.Visible)
			{
				//重新读取当前配置设置
				ReadCustomSettings();
				// The dialog is refreshed only when it is hidden, so open edits are not
				// overwritten. Tab 0 is the general page; the Default button stays off because
				// LoadDefaultSettings handles only tabs 2 and 3.
				Options.tabSetting.SelectedIndex = 0;
				Options.btnDefault.Enabled = false;
				Options.Show(); Options.Focus();
			}
		}


		/// <summary>
		/// 打开替换器选项卡
		/// </summary>
		private void setmenuReplace_Click(object sender, EventArgs e)
		{
			if (!Options.Visible)
			{
				ReadCustomSettings();
				// Tab 3 holds the replacement lists, which LoadDefaultSettings can restore, so
				// Default is enabled.
				Options.tabSetting.SelectedIndex = 3;
				Options.btnDefault.Enabled = true;
				Options.Show();
				Options.Focus();
			}
		}


		/// <summary>
		/// 打开过滤器选项卡
		/// </summary>
		private void setmenuFilters_Click(object sender, EventArgs e)
		{
			if (!Options.Visible)
			{
				ReadCustomSettings();
				// Tab 2 holds the filters; LoadDefaultSettings restores them from the snapshot.
				Options.tabSetting.SelectedIndex = 2;
				Options.btnDefault.Enabled = true;
				Options.Show();
				Options.Focus();
			}
		}


		/// <summary>
		/// 打开颜色选项卡
		/// </summary>
		private void setmenuColors_Click(object sender, EventArgs e)
		{
			if (!Options.Visible)
			{
				ReadCustomSettings();
				// Tab 1 holds the colors, which LoadDefaultSettings does not handle.
				Options.tabSetting.SelectedIndex = 1;
				Options.btnDefault.Enabled = false;
				Options.Show();
				Options.Focus();
			}
		}


		/// <summary>
		/// 退出
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The question is asked only when quit-save is off and a file is open. Cancel keeps
			// the form open. In every other case, SaveAll runs without asking.
			if (!Options.chkQuitSave.Checked && SrcBox.IsFileOpened)
			{
				switch (MessageBox.Show("退出前保存文件？", "提示", MessageBoxButtons.YesNoCancel))
				{
					case DialogResult.Cancel: e.Cancel = true; break;
					case DialogResult.Yes: SrcBox.SaveAll(null); e.Cancel = false; break;
					case DialogResult.No: e.Cancel = false; break;
					default: break;
				}
			}
			else
				SrcBox.SaveAll(null);
		}


		/// <summary>
		/// 强制重建
		/// </summary>
		private void tramenu_ForceRebuild_Click(object sender, EventArgs e)
		{
			// Colors are reapplied after the line table is rebuilt.
			SrcBox.RebuildLines();
			SrcBox.ColorAll();
		}


		/// <summary>
		/// 取消快捷键
		/// </summary>
		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Settings are written on close only if they include something that changes during a
			// session: the last file or the window placement.
			UnregisterHotKeys();
			//记录最后编辑的文件和窗口位置
			if (Options.chkAutoLoad.Checked || Options.chkRememberPosition.Checked)
				WriteDefaultSettings();
		}


		/// <summary>
		/// 定时保存响应
		/// </summary>
		private void Timer_AutoSave_Tick(object sender, EventArgs e)
		{
			// The interval comes from the settings in minutes, converted to milliseconds in
			// ReadDefaultSetting and SaveSettings.
			SrcBox.SaveAll(null);
		}


		/// <summary>
		/// 强制重新上色
		/// </summary>
		private void ForceReColor_Click(object sender, EventArgs e)
		{
			SrcBox.ColorAll();
		}


		/// <summary>
		/// 退出
		/// </summary>
		private void filemenuExit_Click(object sender, EventArgs e)
		{
			Close();
		}


		/// <summary>
		/// 菜单弹出时检查所选的文本内容并适当开启过滤和替换选项
		/// </summary>
		private void popupMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Stores the selection and the IsAdd* flags, which the four click handlers read
			// afterwards. They rely on this having run for the same selection. A blank selection
			// disables all four items.
			SelectedKeywords = SrcBox.GetSelectedText();
			if (string.IsNullOrWhiteSpace(SelectedKeywords))
			{
				addtoNameFilter.Enabled = false;
				addtoNameReplace.Enabled = false;
				addtoPuncFilter.Enabled = false;
				addtoPuncReplace.Enabled = false;
			}
			else
			{
				addtoNameFilter.Enabled = true;
				addtoNameReplace.Enabled = true;
				//判断所选内容是否为标点
				if (SelectedKeywords.Length > 1 && SelectedKeywords != "……")
				{
					// The punctuation items apply only to a single character or to "……". For "……",
					// only its first character is checked against the filter and the rules.
					addtoPuncFilter.Enabled = false;
					addtoPuncReplace.Enabled = false;
				}
				else
				{
					//确认是否存在于过滤器中
					if (SrcBox.Filter_Puncs.IndexOf(SelectedKeywords[0]) >= 0)
					{
						// Filter_Puncs is a plain character string, so membership is a single
						// IndexOf on the first selected character.
						addtoPuncFilter.Text = "从标点过滤器中删除\"" + SelectedKeywords + "\"";
						IsAddPuncFilter = false;
					}
					else
					{
						addtoPuncFilter.Text = "添加\"" + SelectedKeywords + "\"到标点过滤器";
						IsAddPuncFilter = true;
					}
					//确认是否存在于替换器中
					addtoPuncReplace.Text = "添加\"" + SelectedKeywords + "\"到标点替换器";
					IsAddPuncReplace = true;
					// Only even indexes, which hold text to replace, are compared, and only by
					// their first character.
					for (int i = 0; i < SrcBox.ReplaceRules_Puncs.Count; i += 2)
					{
						if (SelectedKeywords[0] == SrcBox.ReplaceRules_Puncs[i][0])
						{
							addtoPuncReplace.Text = "从标点替换器中删除\"" + SelectedKeywords + "\"";
							IsAddPuncReplace = false;
							break;
						}
					}

					addtoPuncFilter.Enabled = true;
					addtoPuncReplace.Enabled = true;
				}
				//处理人名
				string namepure = SelectedKeywords.Trim().Replace(" ", "").Replace("\n", "").Replace("\u3000", "");
				// Spaces, line feeds and ideographic spaces (U+3000) are stripped, so " A B\n" is
				// looked up as "AB". The click handler applies the same cleanup.
				if (NameFilterIndex(namepure) >= 0)
				{
					addtoNameFilter.Text = "从人名过滤器中删除\"" + namepure + "\"";
					IsAddNameFilter = false;
				}
				else
				{
					addtoNameFilter.Text = "添加\"" + namepure + "\"到人名过滤器";
					IsAddNameFilter = true;
				}
				// Name replacement uses the raw selection, matched exactly and case-sensitively
				// against each text to replace.
				addtoNameReplace.Text = "添加\"" + SelectedKeywords + "\"到人名替换器";
				IsAddNameReplace = true;
				for (int i = 0; i < SrcBox.ReplaceRules_Names.Count; i += 2)
				{
					if (string.Compare(SelectedKeywords, SrcBox.ReplaceRules_Names[i]) == 0)
					{
						addtoNameReplace.Text = "从人名替换器中删除\"" + SelectedKeywords + "\"";
						IsAddNameReplace = false;
						break;
					}
				}
			}
		}
		#endregion

		#region 右键操作事件
		/// <summary>
		/// 右键菜单添加删除标点过滤
		/// </summary>
		private void addtoPuncFilter_Click(object sender, EventArgs e)
		{
			// Removal uses Replace, so every occurrence of the selected string in Filter_Puncs is
			// deleted.
			if (IsAddPuncFilter)
				SrcBox.Filter_Puncs += SelectedKeywords;
			else
				SrcBox.Filter_Puncs = SrcBox.Filter_Puncs.Replace(SelectedKeywords, "");
		}


		/// <summary>
		/// Where the whole entry Name starts in SrcBox.Filter_Names, or -1. Filter_Names is one
		/// string joined by the separator; with a separator added at both ends, a whole entry
		/// stands between two separators. For example, with ',' and "A,Bob,C": ",C," is found at
		/// 6 in ",A,Bob,C,", where "C" starts in "A,Bob,C".
		/// </summary>
		private int NameFilterIndex(string Name)
		{
			// Uses Options.Spliter. SetCustomSetting and ReadCustomSettings copy this value to and
			// from SrcBox.Spliter, which keeps the two in step.
			string spl = Options.Spliter.ToString();
			return (spl + SrcBox.Filter_Names + spl).IndexOf(spl + Name + spl);
		}


		/// <summary>
		/// 右键菜单添加删除人名过滤器
		/// </summary>
		private void addtoNameFilter_Click(object sender, EventArgs e)
		{
			// Adding to an empty list stores the name alone, without a leading separator.
			string nametrim = SelectedKeywords.Trim().Replace(" ", "").Replace("\n", "").Replace("\u3000", "");
			if (IsAddNameFilter)
			{
				if (string.IsNullOrWhiteSpace(SrcBox.Filter_Names))
					SrcBox.Filter_Names = nametrim;
				else
					SrcBox.Filter_Names += (Options.Spliter.ToString() + nametrim);
			}
			else
			{
				// Each whole entry that matches is removed with one adjoining separator: the one
				// before it, or the one after it when the match is at the start. For example,
				// "A,Bob,C" minus "Bob" gives Remove(1, 4) = "A,C". The loop repeats until no match
				// remains.
				int i = NameFilterIndex(nametrim);
				while (i >= 0)
				{
					if (i == 0)
					{
						// Math.Min covers a name that is the only entry and has no separator after
						// it. For example, "Bob" becomes Remove(0, min(4, 3)), giving "".
						SrcBox.Filter_Names = SrcBox.Filter_Names.Remove(0, Math.Min(nametrim.Length + 1, SrcBox.Filter_Names.Length));
					}
					else
					{
						SrcBox.Filter_Names = SrcBox.Filter_Names.Remove(i - 1, nametrim.Length + 1);
					}

					i = NameFilterIndex(nametrim);
				}
			}
		}


		/// <summary>
		/// 右键菜单添加删除标点替换
		/// </summary>
		private void addtoPuncReplace_Click(object sender, EventArgs e)
		{
			if (IsAddPuncReplace)
			{
				// InputBox returns an empty string when cancelled, and that value is what gets
				// stored as the replacement.
				string ori = Microsoft.VisualBasic.Interaction.InputBox("你要把标点" + SelectedKeywords + "替换成什么？", "", "");
				// Both the text to replace and its replacement are added to Filter_Puncs if
				// absent, so the punctuation filter knows both characters.
				SrcBox.ReplaceRules_Puncs.Add(SelectedKeywords);
				if (!SrcBox.Filter_Puncs.Contains(SelectedKeywords))
					SrcBox.Filter_Puncs += SelectedKeywords;
				SrcBox.ReplaceRules_Puncs.Add(ori);
				if (!SrcBox.Filter_Puncs.Contains(ori))
					SrcBox.Filter_Puncs += ori;
			}
			else
			{
				// Pairs are removed until no original (even index) equals the selection; a
				// replacement that equals it is passed over.
				int i = SrcBox.ReplaceRules_Puncs.IndexOf(SelectedKeywords);
				while (i >= 0)
				{
					// For the list [。, ., 、, 。, 。, !] and the selection "。": index 0 removes a
					// pair, leaving [、, 。, 。, !]. The next match at 1 is odd, so the search moves
					// to 2. The match at 2 removes a pair, leaving [、, 。], and no match remains.
					if (i % 2 == 0)
						SrcBox.ReplaceRules_Puncs.RemoveRange(i, 2);
					else
						i++;
					i = SrcBox.ReplaceRules_Puncs.IndexOf(SelectedKeywords, i);
				}
			}
		}


		/// <summary>
		/// 右键菜单添加删除人名替换
		/// </summary>
		private void addtoNameReplace_Click(object sender, EventArgs e)
		{
			if (IsAddNameReplace)
			{
				string ori = Microsoft.VisualBasic.Interaction.InputBox("你要把人名" + SelectedKeywords + "替换成什么？", "", "");
				SrcBox.ReplaceRules_Names.Add(SelectedKeywords);
				// Cleaned the same way as in popupMenu_Opening, so the filter entry matches what
				// the menu showed.
				string namepure = SelectedKeywords.Trim().Replace(" ", "").Replace("\n", "").Replace("\u3000", "");
				// The name is appended only if it is not already listed.
				if (NameFilterIndex(namepure) < 0)
				{
					if (string.IsNullOrWhiteSpace(SrcBox.Filter_Names))
						SrcBox.Filter_Names = namepure;
					else
						SrcBox.Filter_Names += (Options.Spliter.ToString() + namepure);
				}
				SrcBox.ReplaceRules_Names.Add(ori);
				// The replacement is also added to the name filter, cleaned the same way, unless
				// it is already listed.
				namepure = ori.Trim().Replace(" ", "").Replace("\n", "").Replace("\u3000", "");
				if (NameFilterIndex(namepure) < 0)
				{
					if (string.IsNullOrWhiteSpace(SrcBox.Filter_Names))
						SrcBox.Filter_Names = namepure;
					else
						SrcBox.Filter_Names += (Options.Spliter.ToString() + namepure);
				}
			}
			else
			{
				// As for punctuation, only an original and its replacement are removed.
				int i = SrcBox.ReplaceRules_Names.IndexOf(SelectedKeywords);
				while (i >= 0)
				{
					// An even index marks a text to replace, and RemoveRange takes it together
					// with its replacement.
					if (i % 2 == 0)
						SrcBox.ReplaceRules_Names.RemoveRange(i, 2);
					else
						i++;
					i = SrcBox.ReplaceRules_Names.IndexOf(SelectedKeywords, i);
				}
			}
		}
		#endregion

		/// <summary>
		/// 另存为
		/// </summary>
		private void filemenuSaveAs_Click(object sender, EventArgs e)
		{
			// The chosen path is compared with the source file as exact text. A path differing
			// only in case or form is not caught by this check.
			if (!SrcBox.IsFileOpened) return;
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "All files (*.*)|*.*";
			dialog.ShowDialog();
			if (!string.IsNullOrWhiteSpace(dialog.FileName))
			{
				if (dialog.FileName == SrcBox.OriFileN)
				{
					MessageBox.Show("不允许覆盖源文件！");
					return;
				}

				SrcBox.SaveAll(dialog.FileName);
			}
		}


		/// <summary>
		/// 非本窗口取消快捷键
		/// </summary>
		private void MainForm_Deactivate(object sender, EventArgs e)
		{
			// Releases the system-wide keys so the Ctrl shortcuts reach other applications while
			// this window is inactive.
			UnregisterHotKeys();
		}


		/// <summary>
		/// 获得焦点后注册快捷键
		/// </summary>
		private void MainForm_Activated(object sender, EventArgs e)
		{
			// Pairs with Deactivate; registering again for an id this window already holds simply
			// fails, because the result is not checked.
			RegisterHotKeys();
		}


		/// <summary>
		/// 浏览手册
		/// </summary>
		private void helpmenuManual_Click(object sender, EventArgs e)
		{
			// The manual is opened through the shell's file association from the program's folder.
			System.Diagnostics.Process.Start(Application.StartupPath + @"\ScriTra2Manual.doc");
		}


		/// <summary>
		/// 关于
		/// </summary>
		private void helpmenuAbout_Click(object sender, EventArgs e)
		{
			MessageBox.Show("关于……没有啥好关于的");
		}

		private void tranmenuDirectEdit_Click(object sender, EventArgs e)
		{
			// CheckOnClick has already toggled the item. When SrcBox.InnerFilted is set, the check
			// is forced off, so the text zone stays read-only.
			if (SrcBox.InnerFilted)
				tranmenuDirectEdit.Checked = false;
			SrcBox.DisplayAera.TextZone.ReadOnly = !tranmenuDirectEdit.Checked;
		}
	}
}
