/*
 * Wraps a rich text box with a gutter of label rows that show real line numbers and fold glyphs,
 * and folds regions of lines by cutting their text out of the box. LoadFile fills LineDatas with
 * one entry per file line, holding the line's full text, its character offset in the box and its
 * fold role; a line hidden inside a fold has offset int.MaxValue, which every search and walk
 * below treats as the hidden mark. DefineFoldingAera and RemoveFoldingAera set fold roles, and
 * Fold and UnFold cut and restore text and then rebuild the gutter through RefreshLineNumber.
 * Scroll, key, click and resize events rebuild the gutter too, and scrolling is also forwarded to
 * an optional Child control.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

namespace ScriTra2
{
    public partial class FoldingTextBox : UserControl
    {
        /*---------角色为窗体控件包括RichTextBox在内的成员定义-------*/
        //下面2条语句用于实现两个控件的滚动同步
        [DllImport("user32.dll")] private static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// Win32 scroll messages and scroll bar ids. A thumb-position message carries
        /// SB_THUMBPOSITION in its low word and the target position in its high word, built below
        /// as SB_THUMBPOSITION + 65536 * position, so position 10 gives 655364.
        /// </summary>
        private const int WM_HSCROLL = 0x0114, WM_VSCROLL = 0x0115, SB_HORZ = 0, SB_VERT = 1, SB_THUMBPOSITION = 4;

        //下面4条语句用于实现重绘时防止首部行号或其它控件因为一端的更改所引起的另一端的滚动而消失
        [DllImport("user32.dll", CharSet = CharSet.Auto)] private static extern int GetScrollPos(IntPtr hWnd, int nBar);
        /// <summary>
        /// WM_SETREDRAW turns drawing of the box off and on; the two EM_ constants read and write
        /// the rich edit notification mask, and StopRepaint and StartRepaint use all three
        /// together.
        /// </summary>
        private const int WM_SETREDRAW = 0x000B;
        private const int EM_GETEVENTMASK = 1083;
        private const int EM_SETEVENTMASK = 1093;
        /// <summary>
        /// Holds the mask between StopRepaint and StartRepaint, so the two calls must come in pairs
        /// and must not nest: a second StopRepaint would save the mask it had already cleared.
        /// </summary>
        private int eventMask;

        /// <summary>
        /// Set for the whole of RefreshLineNumber and cleared in its finally block; the resize,
        /// click and vertical scroll handlers skip their refresh while it is set, so label moves
        /// and scrolling caused by a refresh do not start another one.
        /// </summary>
        private bool RefreshLN_Lock = false;                 //此为刷新行号模块时的封锁，代表正在刷新，以免反复刷新
        
        /*-----角色为窗体控件包括RichTextBox在内的成员定义结束--------*/

        /*-------------角色为窗体的成员定义开始-------------*/
        public LineData[] LineDatas = null;                 //行数据，存储着折叠行信息，配合RefreshLineNumber()函数
        /// <summary>
        /// Pool of gutter rows, grown by RefreshLineNumber to the number of rows that fit and never
        /// shrunk; rows beyond the current need are only hidden. LineNumber[i] and LineControl[i]
        /// describe the same screen row, as both arrays are always created and resized together.
        /// </summary>
        private Label[] LineNumber;                         //行号数组，与RichTextBox的设定相对应
        private Label[] LineControl;                        //折叠符号，与LineNumber相对应
        /// <summary>
        /// Shared by every glyph label: FoldPointFont is used only for the + or - glyph on the
        /// first screen row of a fold start, and GlyphFont for every other glyph.
        /// </summary>
        private readonly Font GlyphFont = new Font("Calibri", 9, FontStyle.Regular);          //折叠符号的字体，各行共用
        private readonly Font FoldPointFont = new Font("Segoe Keycaps", 9, FontStyle.Regular); //折叠点符号的字体，各行共用
        /// <summary>
        /// Encoding used to read and write files, and the one ChangeCodePage converts from; it
        /// starts as GB18030.
        /// </summary>
        private Encoding _CodePage = Encoding.GetEncoding("gb18030");                 //文档的编码
        /*--------------角色为窗体的成员定义结束------------*/

        public FoldingTextBox()
        {
            // Creates the text box anchored on all sides at x = 62, leaving the strip on its left
            // for the gutter labels, which appear only with the first RefreshLineNumber call.
            InitializeComponent();
        }

        //角色为窗体的 RichTextBox 属性的定义
        public RichTextBox TextZone { get { return this.WorkingAera; } }
        /// <summary>
        /// Colours applied by RefreshLineNumber: the Highlight pair to the rows of the caret's real
        /// line, the plain pair to every other row.
        /// </summary>
        public Color LineNumberBackColor { get; set; }
        public Color LineNumberForeColor { get; set; }
        public Color LineNumberBackColorHighlight { get; set; }
        public Color LineNumberForeColorHighlight { get; set; }
        public Font LineNumberFont { get; set; }
        public bool ScrollLock { get; set; }                //控件滚动的角色为窗体布林成员，ScrollLock == false 时才允许滚动同步
        /// <summary>
        /// Target of scroll forwarding: vertical and horizontal scrolls and every key press in this
        /// box send the same thumb position on to Child's text box.
        /// </summary>
        public FoldingTextBox Child { get; set; }            //与其它FoldingRichTextBox对象进行同步

        //** 以下是停止重绘的函数
        private void StopRepaint()
        {
            // Drawing is turned off first, so the selection changes and text replacement done by
            // Fold or UnFold are not painted one step at a time.
            SendMessage(this.WorkingAera.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
            // The mask saved here is cleared while painting is stopped, and written back unchanged
            // by StartRepaint.
            eventMask = SendMessage(this.WorkingAera.Handle, EM_GETEVENTMASK, IntPtr.Zero, IntPtr.Zero);
            // With a zero mask the box raises no notifications, so handlers such as
            // WorkingAera_VScroll do not run in the middle of a fold.
            SendMessage(this.WorkingAera.Handle, EM_SETEVENTMASK, IntPtr.Zero, IntPtr.Zero);
        }

        //** 以下是恢复重绘的函数
        private void StartRepaint()
        {
            // The mask is restored before drawing resumes; Invalidate repaints the whole control,
            // and Fold and UnFold then refresh the box and the gutter themselves.
            SendMessage(this.WorkingAera.Handle, EM_SETEVENTMASK, IntPtr.Zero, (IntPtr)eventMask);
            SendMessage(this.WorkingAera.Handle, WM_SETREDRAW, (IntPtr)1, IntPtr.Zero);
            this.Invalidate();
        }
        
        /// <summary>
        /// Setting this property converts the loaded text instead of only storing the value; see
        /// ChangeCodePage.
        /// </summary>
        public Encoding CodePage
        {
            get { return _CodePage; }
            set { ChangeCodePage(value); }
        }

        /// <summary>
        /// Re-encodes the box text and every line's IntactText from the current encoding to NewEnc:
        /// each string is turned into bytes with the old encoding, Encoding.Convert maps those
        /// bytes to NewEnc, and NewEnc decodes them. Characters that either encoding cannot
        /// represent pass through that encoding's fallback, so they may come out changed. Before
        /// LoadFile, while LineDatas is null, only the field is replaced.
        /// </summary>
        protected virtual void ChangeCodePage(Encoding NewEnc)
        {
            // A null encoding is ignored, and so is the same Encoding object, which needs no
            // conversion.
            if (NewEnc == null || _CodePage == NewEnc)
                return;
            if (LineDatas == null)
            {
                _CodePage = NewEnc;
                return;
            }
            this.TextZone.Text = NewEnc.GetString(Encoding.Convert(_CodePage, NewEnc, _CodePage.GetBytes(this.TextZone.Text)));
            for (int i = 0; i < LineDatas.Length; i++)
            {
                LineDatas[i].IntactText = NewEnc.GetString(Encoding.Convert(_CodePage, NewEnc, _CodePage.GetBytes(LineDatas[i].IntactText)));
            }
            // _CodePage changes only after both conversions, because each of them still reads the
            // text with the old encoding.
            _CodePage = NewEnc;
        }

        /// <summary>
        /// A click on a glyph label toggles the region that starts on that row. The row's real line
        /// is found from a point 7 pixels below the label's top at x = 0 in the box, which lands
        /// inside the row since the label's Top was taken from that row's Y; a blank box or a line
        /// that is not a fold start leaves everything unchanged.
        /// </summary>
        private void LineNumber_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(WorkingAera.Text))
                return;
            Label CurrentCtrl = (Label)sender;
            int LinePos = GetRealLineFromCharIndex(WorkingAera.GetCharIndexFromPosition(new Point(0, CurrentCtrl.Top + 7)));
            if (CurrentCtrl == null || LineDatas[LinePos].LType != LineNumType.FoldingStart)
                return;
            // A folded start opens through UnFold and an open one closes through Fold; both
            // rebuild the gutter afterwards.
            if (LineDatas[LinePos].IsFolded)
                UnFold(LinePos);
            else
                Fold(LinePos);
        }

        //行号被双击时触发
        private void LineNumber_DoubleClick(object sender, EventArgs e)
        {
            // Both the number label and the glyph label of a row raise this handler, so double
            // clicking anywhere in the gutter beside a region's inner or end line closes the whole
            // region around it.
            if (string.IsNullOrWhiteSpace(WorkingAera.Text))
                return;
            Label CurrentCtrl = (Label)sender;
            int LinePos = GetRealLineFromCharIndex(WorkingAera.GetCharIndexFromPosition(new Point(0, CurrentCtrl.Top + 7)));
            if (CurrentCtrl == null || LineDatas[LinePos].LType == LineNumType.Normal)
                return;
            // On a start line the click before the double click has already toggled the region; on
            // an area or end line it folds the region BeginOfFoldingAera finds.
            if (LineDatas[LinePos].LType == LineNumType.FoldingStart)
                return;
            else
                Fold(BeginOfFoldingAera(LinePos));
        }

        //** 以下是RichTextBox下载文件 LoadFile() 函数
        //** 将文件放进此FoldingTextBox控件中，并设置好LineDatas信息
        //** 请勿在此函数中调用 RefreshLineNumber() 函数
        public bool LoadFile(string FileName)
        {
            // Returns false without changing anything when the file is missing; read errors
            // propagate as exceptions after the finally block has closed the reader. On success
            // the box holds the text and LineDatas has one entry per box line with consecutive
            // offsets.
            if (!File.Exists(FileName))
                return false;
            StreamReader DownFile = null;
            try
            {
                if (CodePage == null)
                    CodePage = Encoding.GetEncoding("gb18030");
                DownFile = new StreamReader(FileName, CodePage);
                // Each line break becomes one "\n", as the character offsets below count it.
                this.WorkingAera.Text = DownFile.ReadToEnd().Replace("\r\n", "\n");
                // Lines is read from the box after the text is set, so the entries follow the
                // box's own split of the normalized text.
                int Length = WorkingAera.Lines.Length;
                LineDatas = new LineData[Length];
                for (int i = 0; i < Length; i++)
                {
                    LineDatas[i] = new LineData(i);
                    if (LineDatas[i] == null)
                    {
                        MessageBox.Show("生成新行号出错！");
                        return false;
                    }
                    // IntactText keeps each line's full text, which stays in the entry even while
                    // a fold has removed the line from the box; SaveFile writes from these copies.
                    LineDatas[i].IntactText = string.Copy(WorkingAera.Lines[i]);
                    // Offsets count one character for each "\n" between lines: for "ab\ncde\nf"
                    // the three entries start at 0, 3 and 7.
                    if (i == 0)
                        LineDatas[i].FirstCharIndex = 0;
                    else
                        LineDatas[i].FirstCharIndex = LineDatas[i - 1].FirstCharIndex + LineDatas[i - 1].LineLength + 1;
                    // LineLength leaves out the "\n", which the offset sum above adds back as its
                    // + 1.
                    LineDatas[i].LineLength = WorkingAera.Lines[i].Length;
                }
            }
            finally
            {
                if (DownFile != null)
                    DownFile.Close();
            }
            return true;
        }

        //** 以下是RichTextBox保存文件 SaveFile() 函数
        //** 请勿在此函数中调用 RefreshLineNumber() 函数
        public bool SaveFile(string FileName)
        {
            // Writes the IntactText of every entry, hidden or not, in CodePage to a temporary
            // file, then copies it over FileName and deletes it; the box contents are not read, so
            // folded regions are saved in full. LineDatas must already be filled, as LoadFile
            // does.
            if (FileName == null)
                return false;
            // Path.GetRandomFileName returns a bare name, so the temporary file is created in the
            // current directory.
            string TmpFileName = Path.GetRandomFileName();
            using (FileStream NewFile = File.Create(TmpFileName)) 
            {
                using (StreamWriter Writer = new StreamWriter(NewFile, CodePage))
                {
                    // Every line but the last gets Environment.NewLine; the last is written only
                    // if not empty. Text "a\nb\n" splits into "a", "b", "" and is written as
                    // "a\r\nb\r\n", so a trailing newline is not doubled.
                    for (int i = 0; i < (LineDatas.Length - 1); i++)
                    {
                        Writer.WriteLine(LineDatas[i].IntactText);
                    }
                    if (!string.IsNullOrEmpty(LineDatas[LineDatas.Length - 1].IntactText))
                        Writer.WriteLine(LineDatas[LineDatas.Length - 1].IntactText);
                    // Writer and stream are both closed, which flushes the text, before File.Copy
                    // opens the temporary file.
                    Writer.Close();
                }
                NewFile.Close();
                // The true argument lets the copy replace an existing FileName.
                File.Copy(TmpFileName, FileName,true);
                File.Delete(TmpFileName);
            }
            return true;
        }
        
        //特别强调：GetScrollPos函数所返回的值是根据相对位置计算机，而该值随机而定
        //              无法确定它的起点位置也无法确定它的缩放比例（因此效率很低！！！）
        //          真正起作用的是SendMessage函数的参数wParam，它指定了滚动的位置
        //          一般而言wParam为4+65536*（预期位置：假设从0开始）

        //** 以下是返回真实光标所在位置 GetRealLineFromCharIndex() 函数
        public int GetRealLineFromCharIndex(int CharIndex)
        {
            // Maps an offset in the box to the entry whose line holds it by scanning down from the
            // last entry to the first one whose FirstCharIndex is not above the offset. Hidden
            // entries hold int.MaxValue, so they are always passed over, and an offset on the "\n"
            // left by a fold maps to the fold's start line. Example: offsets 0, 4, MaxValue, 9 and
            // CharIndex 6 give entry 1. An offset before every entry gives 0; -1 or a missing
            // LineDatas gives -1.
            if (LineDatas == null || CharIndex == -1) return -1;
            int Index = LineDatas.Length - 1;
            while(Index > 0 && LineDatas[Index].FirstCharIndex > CharIndex)
            {
                Index--;
            }
            return Index;
        }

        //** 以下是核心算法：根据帧数据刷新表示行号所需的屏显行号数据 RefreshLineNumber() 函数
        //** 此函数一次性地统一刷新表示行号的Label对象的数组的数据与内容
        //** 此函数开始运行后，一般来说，将使用函数 LoadFile() 导入的文件将以窗体第一首行为基础，在窗体中显示行号
        //**                                       以函数 SaveFile() 保存的文件将无折叠行数据并且最初的行号将被写出
        public void RefreshLineNumber()
        {
            // Rebuilds the whole gutter for the rows now on screen. Each screen row of the box is
            // mapped to its real line through GetRealLineFromCharIndex, so the numbers skip lines
            // hidden in folds and the continuation rows of a wrapped line show a blank number.
            // Nothing happens before LoadFile.
            if (LineDatas == null) return;
            RefreshLN_Lock = true;
            
            // The top-left point of the box gives the first character on screen, and the box line
            // that holds it, LineFrom, is the first row the gutter labels.
            int FirstCharIndex = this.WorkingAera.GetCharIndexFromPosition(new Point(0, 0));
            int CurrentLine = GetRealLineFromCharIndex(WorkingAera.SelectionStart);
            int LineFrom = WorkingAera.GetLineFromCharIndex(FirstCharIndex);
            int LineTo = WorkingAera.GetLineFromCharIndex(WorkingAera.Text.Length-1);
            // Rows to draw are the fewer of the lines left below the top row and the rows that fit
            // in the box's height. Example: a 151 pixel high box and a 12 pixel font fit 12.58
            // rows; with 99 lines left, Convert.ToInt32 rounds 12.58 to 13, so ArrayLength is 14.
            float Lines = Math.Min(LineTo - LineFrom, WorkingAera.ClientSize.Height / WorkingAera.Font.GetHeight());
            int ArrayLength = Convert.ToInt32(Lines) + 1;
            
            //首先判断是否已分配足够的行号数组的空间
            if (LineNumber == null)
            {
                // The first call makes both arrays at the needed size. Number labels are slightly
                // taller than the font and glyph labels are 20 by 14 pixels; double clicks on
                // either label go to LineNumber_DoubleClick and single clicks on the glyph to
                // LineNumber_Click, which both find the row's line from the label's position.
                LineNumber = new Label[ArrayLength];                      
                LineControl = new Label[ArrayLength];                       
                for(int i=0; i < LineNumber.Length; i++)                    
                {
                    LineNumber[i] = new Label();
                    LineControl[i] = new Label();
                    LineNumber[i].TextAlign = ContentAlignment.MiddleRight;
                    LineControl[i].TextAlign = ContentAlignment.MiddleCenter;
                    LineNumber[i].AutoSize = false;
                    LineControl[i].AutoSize = false;
                    LineControl[i].Width = 20;
                    LineControl[i].Height = 14;
                    LineNumber[i].Height = Convert.ToInt32(WorkingAera.Font.GetHeight()) + 2;
                    LineNumber[i].DoubleClick += new EventHandler(LineNumber_DoubleClick);
                    LineControl[i].DoubleClick += new EventHandler(LineNumber_DoubleClick);
                    LineControl[i].Click += new EventHandler(LineNumber_Click);
                    this.Controls.Add(LineNumber[i]);
                    this.Controls.Add(LineControl[i]);
                }
            }
            else
            {
                if(LineNumber.Length < ArrayLength)
                {
                    // Existing labels are kept and only the new tail is created, with the same
                    // setup as in the first call.
                    int OriLineBoxLength = LineNumber.Length;
                    Array.Resize<Label>(ref LineNumber,ArrayLength);
                    Array.Resize<Label>(ref LineControl,ArrayLength);
                    for (int i = OriLineBoxLength; i < LineNumber.Length; i++)
                    {
                        LineNumber[i] = new Label();
                        LineControl[i] = new Label();
                        LineNumber[i].TextAlign = ContentAlignment.MiddleRight;
                        LineControl[i].TextAlign = ContentAlignment.MiddleCenter;
                        LineNumber[i].AutoSize = false;
                        LineControl[i].AutoSize = false;
                        LineControl[i].Width = 20;
                        LineControl[i].Height = 14;
                        LineNumber[i].Height = Convert.ToInt32(WorkingAera.Font.GetHeight()) + 2;
                        LineNumber[i].DoubleClick += new EventHandler(LineNumber_DoubleClick);
                        LineControl[i].DoubleClick += new EventHandler(LineNumber_DoubleClick);
                        LineControl[i].Click += new EventHandler(LineNumber_Click);
                        this.Controls.Add(LineNumber[i]);
                        this.Controls.Add(LineControl[i]);
                    }
                }
                else
                {
                    // Surplus rows left from a taller view stay in the pool, hidden.
                    for (int i = ArrayLength; i < LineNumber.Length; i++)
                    {
                        LineNumber[i].Visible = false;
                        LineControl[i].Visible = false;
                    }
                }
            }

            //然后设置需要使用的行号数组元素把它显示出来
            for (int i = 0; i < ArrayLength; i++)
            {
                LineNumber[i].Visible = true;
                LineControl[i].Visible = true;
            }
            try
            {
                int TmpLine = -1;               //初始化虚拟的临时上-行号
                int LastTmpLine = -1;           //初始化虚拟的与TmpLine相对应的上-行号从而防止动态计算GetLineFromCharIndex和GetRealLineFromCharIndex
                int RealFirstIndex = 0;         //用于记录刷新表示行号所需数据的数组LineDatas中索引号
                LineNumber[0].Focus();
                for (int i = 0; i <= Lines; i++)
                {
                    // Screen row LineFrom + i is a line of the box, which may be a wrapped part of
                    // a real line. Past the box's last row GetFirstCharIndexFromLine returns -1,
                    // GetRealLineFromCharIndex passes that on, and the loop stops.
                    RealFirstIndex = WorkingAera.GetFirstCharIndexFromLine(LineFrom + i);
                    TmpLine = GetRealLineFromCharIndex(RealFirstIndex);
                    if (TmpLine == -1)
                        break;
                    // A row that maps to the same real line as the row above continues a wrapped
                    // line; its number becomes four spaces, which the glyph cases below test for.
                    if(TmpLine != LastTmpLine)
                        LineNumber[i].Text = (TmpLine + 1).ToString();
                    else
                        LineNumber[i].Text="    ";
                    LineData CurrentData = LineDatas[TmpLine];
                    LineControl[i].Font = GlyphFont;
                    switch (CurrentData.LType)
                    {
                        case LineNumType.Normal:
                            LineControl[i].Text = " ";
                            break;
                        case LineNumType.FoldingAera:
                            LineControl[i].Text = "│";
                            break;
                        // A fold start shows + when folded and - when open, on its first row only
                        // and in FoldPointFont; its continuation rows show │ so the bar runs on
                        // down into the region.
                        case LineNumType.FoldingStart:
                            if (LineNumber[i].Text != "    ")
                                LineControl[i].Font = FoldPointFont;
                            if (CurrentData.IsFolded)
                                LineControl[i].Text = "+";
                            else
                                LineControl[i].Text = "-";
                            if (LineNumber[i].Text == "    ")
                                LineControl[i].Text = "│";
                            break;
                        // For a wrapped end line the row above is switched to │, so only the end
                        // line's last row shows └; an unwrapped end line gets └ on its one row.
                        case LineNumType.FoldingEnd:
                            if (LineNumber[i].Text == "    ")
                                LineControl[i - 1].Text = "│";
                            LineControl[i].Text = "└";
                            break;
                    }
                    // Both labels sit 1 pixel below the row's top in the box; the glyph label ends
                    // where the box begins and the number label fills the strip from the left edge
                    // up to the glyph.
                    LineControl[i].Top = WorkingAera.GetPositionFromCharIndex(WorkingAera.GetFirstCharIndexFromLine(LineFrom + i)).Y + 1;
                    LineNumber[i].Top = LineControl[i].Top;
                    LineControl[i].Left = WorkingAera.Left - LineControl[i].Width;
                    LineNumber[i].Width = LineControl[i].Left;
                    LineNumber[i].Left = 0;
                    // Highlighting goes by real line, so every wrapped row of the caret's line is
                    // highlighted.
                    if (TmpLine == CurrentLine)
                    {
                        LineNumber[i].ForeColor = this.LineNumberForeColorHighlight;
                        LineNumber[i].BackColor = this.LineNumberBackColorHighlight;
                    }
                    else
                    {
                        LineNumber[i].ForeColor = this.LineNumberForeColor;
                        LineNumber[i].BackColor = this.LineNumberBackColor;
                    }
                    LastTmpLine = TmpLine;
                }
                WorkingAera.Focus();
            }
            catch
            {
                // An exception while filling rows is reported in a message box, and the rows
                // already drawn stay as they are; the finally block still clears RefreshLN_Lock.
                MessageBox.Show("刷新显示行号时出现未知错误");
            }
            finally
            {
                RefreshLN_Lock = false;
            }
        }

        //以下函数为判断传入行号的行是否为折叠区的起始行，若否，返回-1
        //      若是，则找出该折叠区的末尾行，并返回该值
        //      *请注意返回值并非是该折叠区的总行数
        //      *请注意，此函数不会考虑传入参数嵌套其它的折叠区的任何情况！
        private int EndOfFoldingAera(int BeginOfFoldingAera)
        {
            // Returns one past the end line of the region opened at the given line,
            // LineDatas.Length if no end closes it, or -1 for a bad index or an end line. Depth
            // starts at 1 below the start: for an open start, visible ends close and open nested
            // starts open, so a folded nested region, whose end is hidden, counts for neither; for
            // a folded start, everything below is hidden, so hidden ends and every start count.
            // Example: start 2, nested 3 to 5, end 7 gives 8.
            if (LineDatas == null || BeginOfFoldingAera < 0 || BeginOfFoldingAera >= LineDatas.Length || 
                LineDatas[BeginOfFoldingAera].LType == LineNumType.FoldingEnd)
                return -1;
            int Depth = 1;      //为1表示非嵌套模式，大于1则表示折叠嵌套的深度
            int TmpLine = BeginOfFoldingAera+1;
            do{
                if (LineDatas[TmpLine].LType == LineNumType.FoldingEnd)
                {
                    if (!LineDatas[BeginOfFoldingAera].IsFolded)
                    {
                        if (LineDatas[TmpLine].FirstCharIndex != int.MaxValue)
                            Depth -= 1;
                    }
                    else
                    {
                        if (LineDatas[TmpLine].FirstCharIndex == int.MaxValue)
                            Depth -= 1;
                    }
                }
                // Inside a folded start every start counts, since every end inside it is hidden.
                if (LineDatas[TmpLine].LType == LineNumType.FoldingStart && (!LineDatas[TmpLine].IsFolded || LineDatas[BeginOfFoldingAera].IsFolded))
                    Depth += 1;
                TmpLine++;
            }while(Depth>0 && TmpLine < LineDatas.Length);
            return TmpLine;
        }

        //以下函数为判断传入行号的行是否为折叠区的末尾行，若否，返回-1
        //      若是，则找出该折叠区的起始行，并返回该值
        //      *请注意返回值并非是该折叠区的总行数
        //      *请注意，此函数不会考虑传入参数嵌套其它的折叠区的任何情况！
        private int BeginOfFoldingAera(int EndOfFoldingAera)
        {
            // Returns the start of the innermost open region holding the given line, the line
            // itself when it is an open start, or -1 when no such start lies above. Walking upward
            // from depth 1, each visible end met opens a nested region to skip and each open start
            // closes one, so the answer is the open start reached at depth 0. A folded start is
            // never counted, so for a folded start line the search finds the region around it.
            // Example: start 1, nested 3 to 5, query 6 gives 1.
            if (LineDatas == null || EndOfFoldingAera < 0 || EndOfFoldingAera >= LineDatas.Length)
                return -1;
            if (LineDatas[EndOfFoldingAera].LType == LineNumType.FoldingStart && !LineDatas[EndOfFoldingAera].IsFolded)
                return EndOfFoldingAera;
            int Depth = 1;      //为1表示非嵌套模式，大于1则表示折叠嵌套的深度
            int TmpLine = EndOfFoldingAera;
            // An end line given here closes the region sought, so the walk starts above it.
            if (LineDatas[TmpLine].LType == LineNumType.FoldingEnd)
                TmpLine--;
            while (TmpLine >= 0)
            {
                // Hidden ends belong to folded regions, whose starts are not counted either.
                if (LineDatas[TmpLine].LType == LineNumType.FoldingEnd && LineDatas[TmpLine].FirstCharIndex != int.MaxValue)
                    Depth += 1;
                if (LineDatas[TmpLine].LType == LineNumType.FoldingStart && !LineDatas[TmpLine].IsFolded)
                    Depth -= 1;
                if (Depth == 0)
                    break;
                TmpLine--;
            }
            // When the walk runs off the top, TmpLine is -1, which is the no-start result.
            return TmpLine;
        }

        /// <summary>
        /// Recomputes FirstCharIndex for each entry after StartPoint from the one before it, as
        /// LoadFile does: previous offset + length + 1. At a folded start the walk jumps to the
        /// first line after its region, giving it the offset just past the start's "\n", and the
        /// hidden lines between keep int.MaxValue. StartPoint's own offset must already be right; a
        /// negative StartPoint does nothing.
        /// </summary>
        public void Reset1stIndexOfFollowingLines(int StartPoint)
        {
            if (StartPoint < 0)
                return;
            int TmpPos = StartPoint;
            while (TmpPos < LineDatas.Length - 1)
            {
                //判断该行是否是已折叠的文本
                if (LineDatas[TmpPos].LType == LineNumType.FoldingStart && LineDatas[TmpPos].IsFolded)
                {
                    int End = this.EndOfFoldingAera(TmpPos);
                    if (End < LineDatas.Length)
                        LineDatas[End].FirstCharIndex = LineDatas[TmpPos].FirstCharIndex + LineDatas[TmpPos].LineLength + 1;
                    TmpPos = End;
                }
                else
                {
                    TmpPos++;
                    LineDatas[TmpPos].FirstCharIndex = LineDatas[TmpPos - 1].FirstCharIndex + LineDatas[TmpPos - 1].LineLength + 1;
                }
            }
        }

        private void _Fold(int FoldPoint)
        {
            if (LineDatas == null || FoldPoint >= LineDatas.Length || FoldPoint < 0 || LineDatas[FoldPoint].LType == LineNumType.Normal )
                return;
            int CurrentLine = this.BeginOfFoldingAera(FoldPoint);
            //需要注意此函数本身并没有考虑折叠区嵌套问题，故如果传入的FoldPoint值无法找到与之相对应的BeginOfFoldingAera时将直接返回
            if (CurrentLine < 0)                
                return;
            //首先对折叠当前行的折叠文本区域进行字符串记录
            LineDatas[CurrentLine].FoldingText = new StringBuilder();
            if (LineDatas[CurrentLine].FoldingText == null)
                return;
            int End = this.EndOfFoldingAera(CurrentLine);

            //对该工作区进行覆盖处理
            int Volumn = 0;
            int Hidden = 0;
            // Lines already hidden by a nested fold are skipped: their text sits in the nested
            // start's FoldingText, while that start's line is still in the box and is cut here
            // with the rest.
            for (int i = CurrentLine + 1; i < End; i++)     //注意：这里使用的是 “<” 而不是 “<=”
                if (LineDatas[i].FirstCharIndex != int.MaxValue)
                {
                    Volumn = Volumn + LineDatas[i].LineLength+1;
                    LineDatas[i].FirstCharIndex = int.MaxValue;
                    Hidden++;
                }
            WorkingAera.Select(LineDatas[CurrentLine].FirstCharIndex + LineDatas[CurrentLine].LineLength,Volumn + 1);
            // The hidden lines are kept as plain text: Mono writes and pastes CJK text in RTF wrongly.
            LineDatas[CurrentLine].FoldingText.Append(WorkingAera.SelectedText);
            WorkingAera.SelectedText = "\n";
            LineDatas[CurrentLine].IsFolded = true;

            //对折叠点行号表示信息进行重新建立
            for (int i = End; i < this.LineDatas.Length; i++ )
                LineDatas[i].LinkedLineNum -= Hidden;

            //重新刷新函数之后的所有活跃行的起始偏移字符值
            if (End < LineDatas.Length)
            {
                // The first line after the region now follows the start's "\n" directly; the walk
                // then fixes all later offsets.
                LineDatas[End].FirstCharIndex = LineDatas[CurrentLine].FirstCharIndex + LineDatas[CurrentLine].LineLength + 1;
                Reset1stIndexOfFollowingLines(End);
            }
        }

        private void _UnFold(int FoldPoint)
        {
            // Reopens a folded start that has saved text; any other line is ignored. After the
            // text goes back into the box, offsets are recomputed from the start onward, which
            // gives the restored lines real offsets again while lines inside nested folded regions
            // stay hidden, and entries after the region regain the counted visible lines in
            // LinkedLineNum.
            if (LineDatas == null || FoldPoint >= LineDatas.Length || FoldPoint < 0 || 
                LineDatas[FoldPoint].LType != LineNumType.FoldingStart || !LineDatas[FoldPoint].IsFolded ||
                LineDatas[FoldPoint].FoldingText == null )
                return;
            int CurrentLine = FoldPoint;
            //重新设置选择起始位置
            WorkingAera.SelectionStart = LineDatas[CurrentLine].FirstCharIndex + LineDatas[CurrentLine].LineLength;
            //这样设置，力保选中内容是折叠行的后面一个字符
            WorkingAera.Select(WorkingAera.SelectionStart, 1);
            // The single "\n" left by _Fold is replaced by the saved text, which holds the removed
            // newlines and lines.
            WorkingAera.SelectedText = LineDatas[CurrentLine].FoldingText.ToString();
            LineDatas[CurrentLine].IsFolded = false;

            //重新刷新函数之后的所有活跃行的起始偏移字符值
            Reset1stIndexOfFollowingLines(CurrentLine);
    
            //由EndOfFoldingAera函数重新算出折叠行的末尾行，并根据此正确设置折叠点之后所有折叠行的起始行号
            int End = this.EndOfFoldingAera(CurrentLine);
            // Counts the lines visible inside the region again, the end line and nested folded
            // starts included, but not lines still inside nested folds.
            int Shown = 0;
            for (int i = CurrentLine + 1; i < End; i++)
                if (LineDatas[i].FirstCharIndex != int.MaxValue)
                    Shown++;
            for (int i = End; i < this.LineDatas.Length; i++)
                LineDatas[i].LinkedLineNum += Shown;
        }

        private void FoldCascade(int FoldPoint)
        {
            // Folds an open start together with each open region nested in it, innermost first:
            // every nested start is folded by recursion and the walk resumes after its region, and
            // then the start itself is folded. Because the inner folds come first, the outer
            // FoldingText holds the inner starts with their placeholders, so unfolding the outer
            // brings the inner regions back still closed.
            if (LineDatas == null || FoldPoint >= LineDatas.Length || FoldPoint < 0 ||
                LineDatas[FoldPoint].LType != LineNumType.FoldingStart )                
                return;

            // End is an entry index, not a text offset, so it stays valid while the nested folds
            // cut text.
            int End = this.EndOfFoldingAera(FoldPoint);
            //现假设某折叠区域为[...FoldPoint[<FoldPoint.1[ </FoldPoint.1]...<FoldPoint.k[ </FoldPoint.k].. ...]/FoldPoint]...
            //从开始点FoldPoint开始，如果遇到子折叠区就进行递归操作，否则遇到</FoldPoint.k]则执行终止操作
            //直到遇到最后一个折叠区的末尾点</FoldPoint>才执行终止操作，并将该区域所有折叠行折叠
            int i = FoldPoint + 1;
            while (i < End)
            {
                if (LineDatas[i].LType == LineNumType.FoldingStart && !LineDatas[i].IsFolded)
                {
                    FoldCascade(i);
                    // Once folded, the nested start makes EndOfFoldingAera count hidden ends,
                    // which gives the entry after its region.
                    i = this.EndOfFoldingAera(i);
                }
                else
                    i++;
            }
            this._Fold(FoldPoint);
        }

        ///* 对选中的某行进行折叠
        //*  当FoldPoint设为-1表示折叠所有折叠区
        //*  当FoldPoint设为0或其它某整数时，会折叠该行所在的最小级数的折叠区
        //*  该函数必须要带折叠点进去，它并不会自动查找折叠点，故用户需要执行如下语句
        //*                  int LinePos = GetRealLineFromCharIndex(WorkingAera.SelectionStart);
        //*                  Fold(LinePos);
        public void Fold(int FoldPoint, bool Dying = true)
        {
            // -1 cascades over every open top-level region, and any other value folds the
            // innermost open region holding that line. The text changes between StopRepaint and
            // StartRepaint, the caret goes back to the start of the line it was on if that line is
            // still visible, and the gutter is then rebuilt.
            if (LineDatas == null)                
                return;
            // The caret's real line is read before any text changes, since the fold moves the
            // offsets.
            int CurrentLine = GetRealLineFromCharIndex(WorkingAera.SelectionStart);

            //启用锁定防止重绘
            this.StopRepaint();
            if (FoldPoint == -1)
            {
                int i = 0;
                while (i < this.LineDatas.Length)
                {
                    //判断该行是否是未折叠的文本
                    if (LineDatas[i].LType == LineNumType.FoldingStart && !LineDatas[i].IsFolded)
                    {
                        FoldCascade(i);
                        i = this.EndOfFoldingAera(i);
                    }
                    else
                        i++;
                }
            }
            else
                this._Fold(FoldPoint);
            // If the caret's line went into the fold, the selection is not moved here.
            if (LineDatas[CurrentLine].FirstCharIndex != int.MaxValue)
                this.WorkingAera.SelectionStart = LineDatas[CurrentLine].FirstCharIndex;
            this.StartRepaint();
            this.WorkingAera.Refresh();
            this.RefreshLineNumber();
        }

        //**显示折叠行所隐藏语句的函数
        public void UnFold(int FoldPoint, bool Dying = true)
        {
            // Mirrors Fold: -1 opens every folded start in entry order, which also opens nested
            // folds, because each outer unfold brings its inner folded starts back still closed
            // and the loop reaches them later; any other value opens only that line, and only if
            // it is a folded start.
            if (LineDatas == null)
                return;
            int CurrentLine = GetRealLineFromCharIndex(WorkingAera.SelectionStart);

            //启用锁定防止重绘
            this.StopRepaint();
            if (FoldPoint == -1)
            {
                for (int i = 0; i < this.LineDatas.Length; i++)
                {
                    if (LineDatas[i].LType == LineNumType.FoldingStart && LineDatas[i].IsFolded)
                        _UnFold(i);
                }
            }
            else
                this._UnFold(FoldPoint);
            if (LineDatas[CurrentLine].FirstCharIndex != int.MaxValue)
                this.WorkingAera.SelectionStart = LineDatas[CurrentLine].FirstCharIndex;
            this.StartRepaint();
            this.WorkingAera.Refresh();
            this.RefreshLineNumber();
        }


        //** 以下是定义折叠行的函数，注意该函数不会调用任何刷新行号的函数！
        /* 该函数的返回值：
         * ture 表述成功将折叠语句处于可折叠状态
         * false 表示没有成功定义折叠语句为可打开状态，也表明折叠存在异常*/
        public bool DefineFoldingAera(int StartLine, int EndLine)
        {
            // Marks StartLine to EndLine as a fold region and returns whether it did; bad indexes,
            // an empty range, a start on an end line and an end on a start line are refused. When
            // StartLine already opens a region, that region's end moves to EndLine; when EndLine
            // already closes one, that region's start moves to StartLine; otherwise a new region
            // is made.
            if (this.LineDatas == null || StartLine < 0 || EndLine >= LineDatas.Length || EndLine <= StartLine ||
                LineDatas[StartLine].LType == LineNumType.FoldingEnd || LineDatas[EndLine].LType == LineNumType.FoldingStart)
                return false;

            int Depth = 0;
            // Open starts and ends strictly between must pair up, an end never before its start,
            // so the new region does not cut through an existing open region; otherwise nothing
            // changes.
            for (int i = StartLine + 1; i < EndLine; i++)
            {
                if (LineDatas[i].LType == LineNumType.FoldingStart && !LineDatas[i].IsFolded)
                    Depth++;
                if (LineDatas[i].LType == LineNumType.FoldingEnd)
                    Depth--;
                if (Depth < 0)
                    return false;
            }
            if (Depth != 0)
                return false;

            //此时 Head 肯定不是折叠末尾，而 End 肯定不是折叠起始
            //此时需要重新计算该语句块中的所有折叠内容是否有边界溢出现象
            //Head 为当前折叠语句块的边界1，这种情况下，Tail可能是效仿折叠语句块的末尾或其它任何可折叠语句块中的任意地方
            if (LineDatas[StartLine].LType == LineNumType.FoldingStart)
            {
                //而 End 如果是一个可折叠语句块的末尾，那么需要禁止操作，因为这样会进入类似于二值逻辑的逻辑
                if (LineDatas[EndLine].LType == LineNumType.FoldingEnd)
                    return false;

                // TmpPoint is the region's current end line.
                int TmpPoint = this.EndOfFoldingAera(StartLine) - 1;
                if (TmpPoint < 0)
                    return false;
                //End < EndOfChildren < Tail 考虑在EndOfChildren处设置FoldingAera，然后从EndOfChildren到End修正一些错位的行块
                if (TmpPoint < EndLine)
                {
                    // The region grows: the old end becomes an inner line, and Normal lines up to
                    // the new end join the region.
                    LineDatas[TmpPoint].LType = LineNumType.FoldingAera;
                    for (int i = TmpPoint + 1; i < EndLine; i++)
                    {
                        if(LineDatas[i].LType == LineNumType.Normal)
                            LineDatas[i].LType = LineNumType.FoldingAera;
                    }
                }
                //Tail <= EndOfChildren 即 Tail 在新定义的可折叠语句块中某个折叠语句块的中间或者最末行
                //在EndOfChildren处设置Normal，然后从Tail+1到EndOfChildren修正一些错位的行块
                else
                {
                    // The region shrinks: lines after the new end up to the old end go from
                    // FoldingAera back to Normal, any open nested region there is jumped over
                    // whole, and the old end becomes Normal.
                    int i = EndLine + 1;
                    while (i < TmpPoint)
                    {
                        if (LineDatas[i].LType == LineNumType.FoldingStart && !LineDatas[i].IsFolded)
                            i = EndOfFoldingAera(i);
                        else
                        {
                            if (LineDatas[i].LType == LineNumType.FoldingAera)
                                LineDatas[i].LType = LineNumType.Normal;
                            i++;
                        }
                    }
                    LineDatas[TmpPoint].LType = LineNumType.Normal;
                }
                LineDatas[EndLine].LType = LineNumType.FoldingEnd;
                return true;
            }
            
            //此时 Head 未与任何可折叠语句块越界，而 End 越界了该折叠语句块所位于的可折叠语句块的边界
            if (LineDatas[EndLine].LType == LineNumType.FoldingEnd)
            {
                //而 Head 如果是一个可折叠语句块的起始处，那么需要禁止操作，因为这样会进入类似于二值逻辑的逻辑
                if (LineDatas[StartLine].LType == LineNumType.FoldingStart)
                    return false;
                // TmpPoint is the current start of the region that EndLine closes.
                int TmpPoint = this.BeginOfFoldingAera(EndLine);
                if (TmpPoint < 0)
                    return false;
                //BeginOfParents < Head < End 说明起始行落在某个子可折叠语句块中，此时应将新定义的可折叠语句块设置为折叠始于该语句块
                //而 End 落在该子可折叠语句块的结尾处，新定义的可折叠语句块中所有行设置为FolidingAera，然后设定其中FoldingAera为Normal
                if (TmpPoint > StartLine)
                {
                    // The region grows upward: the old start becomes an inner line, and Normal
                    // lines from it up to StartLine join the region.
                    LineDatas[TmpPoint].LType = LineNumType.FoldingAera;
                    for (int i = TmpPoint - 1; i >= StartLine; i--)
                    {
                        if (LineDatas[i].LType == LineNumType.Normal)
                            LineDatas[i].LType = LineNumType.FoldingAera;
                    }
                }
                //先是 BeginOfParents < Head < End ，然后，TmpPoint <= Head ，即 Head 落在嵌套在该语句块里的一个子语句块的末处或最后一行
                //在TmpPoint处设置Normal，然后从EndOfChildren到Head-1修正一些错位的行块
                else
                {
                    // The region shrinks: lines from after the old start up to StartLine go from
                    // FoldingAera back to Normal, jumping over open nested regions, and the old
                    // start becomes Normal.
                    int i = TmpPoint + 1;
                    while (i < StartLine)
                    {
                        if (LineDatas[i].LType == LineNumType.FoldingStart && !LineDatas[i].IsFolded)
                            i = EndOfFoldingAera(i);
                        else
                        {
                            if (LineDatas[i].LType == LineNumType.FoldingAera)
                                LineDatas[i].LType = LineNumType.Normal;
                            i++;
                        }
                    }
                    LineDatas[TmpPoint].LType = LineNumType.Normal;
                }
                LineDatas[StartLine].LType = LineNumType.FoldingStart;
                LineDatas[StartLine].IsFolded = false;
                return true;
            }

            //考虑双方均不越界的情况，直接设置首行为折叠语句块起始处，中间行为折叠区，尾行为折叠末处 
            LineDatas[StartLine].LType = LineNumType.FoldingStart;
            LineDatas[StartLine].IsFolded = false;
            for (int i = StartLine + 1; i < EndLine; i++)
            {
                if (LineDatas[i].LType == LineNumType.Normal)
                    LineDatas[i].LType = LineNumType.FoldingAera;
            }
            LineDatas[EndLine].LType = LineNumType.FoldingEnd;
            return true;
        }

        //** 以下是取消当前语句块成为折叠区，注意该函数不会调用任何刷新行号的函数！
        public void RemoveFoldingAera(int StartLine)
        {
            // Turns the region holding StartLine back into Normal lines: its start, its end and
            // its inner FoldingAera lines, while open nested regions are jumped over and keep
            // their roles. A folded region is first opened through UnFold, which also rebuilds the
            // gutter, so its lines are back in the box before their roles change. Normal lines and
            // bad indexes are ignored.
            if (this.LineDatas == null || StartLine < 0 || StartLine >= LineDatas.Length || LineDatas[StartLine].LType == LineNumType.Normal)
                return;

            // A folded start is its own region's start, which BeginOfFoldingAera passes over.
            int TmpPoint = LineDatas[StartLine].LType == LineNumType.FoldingStart ? StartLine : this.BeginOfFoldingAera(StartLine);
            if (TmpPoint < 0)
                return;

            //折叠起始处为当前折叠语句块的起始位置
            if (LineDatas[TmpPoint].IsFolded)
                this.UnFold(TmpPoint);
            // End is read after the unfold, when the start is open and its end is visible again.
            int End = this.EndOfFoldingAera(TmpPoint);
            LineDatas[TmpPoint].LType = LineNumType.Normal;

            //折叠点起始语句和折叠点末尾语句之间的所有折叠语句需要修改设置为平常语句，而且需要跳过那些逻辑上被隐藏的折叠语句
            TmpPoint++;
            while(TmpPoint < End)
            {
                if (LineDatas[TmpPoint].LType == LineNumType.FoldingStart && !LineDatas[TmpPoint].IsFolded)
                    TmpPoint = this.EndOfFoldingAera(TmpPoint);
                else
                {
                    if (LineDatas[TmpPoint].LType == LineNumType.FoldingAera)
                        LineDatas[TmpPoint].LType = LineNumType.Normal;
                    TmpPoint++;
                }
            }
            // End is one past the end line, so this clears the end marker.
            LineDatas[End - 1].LType = LineNumType.Normal;
        }

        private void WorkingAera_VScroll(object sender, EventArgs e)
        {
            // Mono raises VScroll while a text set by code has emptied the box, when the caret
            // cannot be read; Windows sends no scroll event then.
            if (!RefreshLN_Lock && WorkingAera.TextLength > 0)
                RefreshLineNumber();
            // Forwarded on every vertical scroll, whether it came from the user or from a scroll
            // message sent by another control.
            if (Child != null)
                VSynchronize();
        }
        private void WorkingAera_HScroll(object sender, EventArgs e)
        {
            // A horizontal scroll does not change which rows are on screen, so only the Child is
            // kept in step.
            if (Child != null)
                HSynchronize();
        }

        #region Synchronize
        //** 以下是垂直滚动同步函数 VSynchronize()
        private void VSynchronize()
        {
            // Sends this box's vertical thumb position to Child's text box as a thumb-position
            // scroll, so position 10 goes out as 4 + 65536 * 10. ScrollLock stops the echo: when
            // Child's own Child points back here, the scroll it receives runs its VSynchronize,
            // which finds this control's ScrollLock set, clears it and sends nothing. When
            // Child.ScrollLock is already set, it is cleared and nothing is sent.
            try
            {
                if (!Child.ScrollLock)
                {
                    this.ScrollLock = true;
                    //首先找出WorkingAera当前的滚动位置
                    int CurrentPos = GetScrollPos(this.WorkingAera.Handle, SB_VERT);
                    //因为要向子窗口传送滚动消息，所以约定子窗口的第一全局行为滚动同步基准行，借此找出当前所需的滚动位置
                    SendMessage(Child.TextZone.Handle, WM_VSCROLL, (IntPtr)(SB_THUMBPOSITION + 65536 * CurrentPos), IntPtr.Zero);
                }
                else
                    Child.ScrollLock = false;
            }
            catch
            {
                MessageBox.Show("同步出错啦");
            }
        }

        //** 以下是水平滚动同步函数 HSynchronize()
        private void HSynchronize()
        {
            // Works like VSynchronize on the horizontal bar, but sends the position plus one:
            // position 10 goes out as 4 + 65536 * 11.
            try
            {
                if (!Child.ScrollLock)
                {
                    this.ScrollLock = true;
                    //首先找出WorkingAera当前的滚动位置
                    int CurrentPos = GetScrollPos(this.WorkingAera.Handle, SB_HORZ);
                    //因为要向子窗口传送滚动消息，所以约定子窗口的第一全局行为滚动同步基准行，借此找出当前所需的滚动位置
                    SendMessage(Child.TextZone.Handle, WM_HSCROLL, (IntPtr)(SB_THUMBPOSITION + 65536 * (CurrentPos+1)), IntPtr.Zero);
                    //子窗口会出现“光标跳动”的现象的地方在于这里，它执行水平滚动的时候，它会让光标跳动，而且还会出现到端时会光标跳过到最右边
                    //而且会发现无法再次滚动到光标位置的现象！
                }
                else
                    Child.ScrollLock = false;
            }
            catch
            {
                MessageBox.Show("同步出错啦");
            }
        }
        #endregion

        private void WorkingAera_KeyDown(object sender, KeyEventArgs e)
        {
           // Arrow and page keys move the caret or the view, so the gutter is rebuilt at once; any
           // key then syncs the Child in both directions, and the event is raised again as this
           // control's own KeyDown so its subscribers see keys typed in the box.
           if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown)
            {RefreshLineNumber();}
            if (Child != null)
            {
                VSynchronize();
                HSynchronize();
            }
            this.OnKeyDown(e);
        }

        private void WorkingAera_KeyUp(object sender, KeyEventArgs e)
        {
            // Repeats the key-down work on release, so the gutter and the Child match where the
            // caret ended up; the event is passed on as this control's KeyUp.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown)
                RefreshLineNumber();
            if (Child != null)
            {
                VSynchronize();
                HSynchronize();
            }
            this.OnKeyUp(e);
        }

        private void WorkingAera_Resize(object sender, EventArgs e)
        {
            // The box is anchored on all sides and resizes with the control, so the gutter is
            // rebuilt for the new number of rows that fit.
            if (!RefreshLN_Lock)
                RefreshLineNumber();
        }

        public delegate void LinePainter();

        public void ScrollToMiddle(int LineNum)
        {
            // LineNum is a real line, so it is bounded by LineDatas; a line hidden in a fold has no
            // place to scroll to.
            if (LineNum < 0 || LineDatas == null || LineNum >= LineDatas.Length || LineDatas[LineNum].FirstCharIndex == int.MaxValue)
                return;
            //首先获取LineNum在window中的开始的滚动Y值
            int BegLine, EndLine, Volumn, CurrentPos;
            // The pixel gap between the line's row and the row at half the box height is added to
            // the current vertical scroll position, with 0 as the floor. Example: the line at Y
            // 300, the middle row at Y 72 and scroll position 40 give 268, sent as 4 + 65536 *
            // 269.
            Point Point = WorkingAera.GetPositionFromCharIndex(LineDatas[LineNum].FirstCharIndex);
            BegLine = Point.Y;
            //然后获取window的整体Y滚动值的中间值，并与之做差
            EndLine = WorkingAera.GetPositionFromCharIndex(WorkingAera.GetCharIndexFromPosition(new Point(0, WorkingAera.Top + WorkingAera.Height/2))).Y;
            Volumn = BegLine - EndLine;
            //最后获取当前滚动的Y值，使之自增volumn（差值），当然设定滚动最小为0
            CurrentPos = GetScrollPos(WorkingAera.Handle, SB_VERT);
            CurrentPos = Math.Max(CurrentPos + Volumn, 0);
            //最后根据元组中的行所对应的位置出首字符位置，执行Select语句，以及向windows发送执行滚动操作的消息，使之滚到该首字符位置到中央中。
            WorkingAera.SelectionStart = LineDatas[LineNum].FirstCharIndex;
            SendMessage(WorkingAera.Handle, WM_VSCROLL, (IntPtr)(SB_THUMBPOSITION + 65536 * (CurrentPos + 1)), IntPtr.Zero);
        }

        private void WorkingAera_MouseClick(object sender, MouseEventArgs e)
        {
            // A click can move the caret to another line, so the gutter is rebuilt to move the
            // highlight; it is skipped while a refresh is already running.
            if (!RefreshLN_Lock)
                RefreshLineNumber();

        }
    }
}
