/*
 * Lets a user translate a script line by line. LoadFile reads the source into OriFile, opens or
 * creates a translated copy shown in DisplayAera, and fills WordTable. WordTable has one entry per
 * line, splitting it into translatable pieces (runs of wide characters) and the gaps between them;
 * entries come from the rules file's split table or from Filter_Line and LineExtract. Filter or
 * text changes enable btnRebuild, and RebuildLines redoes the table. GetLine turns an entry into
 * the text offered for editing, Replace writes typed pieces back, the colour methods walk the same
 * entries, and SaveSR stores settings and table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;

namespace ScriTra2
{
    public partial class ScriptExtracter : UserControl
    {
        /// <summary>
        /// Separator used for every list here: the filter key lists, the split-table rows SaveSR
        /// writes and LoadFile reads, and the pieces of an edited line. In an edited line, spaces
        /// and (with SplitPuncs) listed marks are turned into it before Replace splits on it.
        /// </summary>
        public Char Spliter = '|';
        /// <summary>
        /// When true and Filter_Puncs is not blank, each listed mark typed in TranslateBox also
        /// separates pieces: btnSubmit_Click turns the marks into Spliter and CountEditPosition
        /// counts them.
        /// </summary>
        public Boolean SplitPuncs = true;

        /// <summary>
        /// Real line index whose pieces are in OriTextDisplay and TranslateBox, or -1 for none.
        /// TranslateBox_TextChanged does nothing while it is negative, and btnSubmit_Click starting
        /// from -1 moves to the first translatable line.
        /// </summary>
        private int LineOnEdit = -1;
        /// <summary>
        /// True while DisplayAera shows the reduced view built by btnHideInner_Click, where each
        /// line with pieces is shown as GetLine output. Replace, ColorLine and HighColorLine then
        /// lay out marks instead of the stored gaps.
        /// </summary>
        public Boolean InnerFilted = false;
        /// <summary>
        /// TextZone's ReadOnly before the reduced view made it read-only; showing the full text
        /// again restores it.
        /// </summary>
        private Boolean ReadOnlyBeforeFilted = true;
        /// <summary>
        /// Set by LoadFile only after the translated text has loaded into DisplayAera; most public
        /// methods return early while it is false.
        /// </summary>
        public Boolean IsFileOpened = false;

        /// <summary>
        /// Flat list of from/to pairs: an even index holds the text to find and the next index its
        /// replacement. Replace applies them to gap entries when AutoReplace_Puncs is on, and
        /// LoadFile and SaveSR read and write them joined by '|'.
        /// </summary>
        public List<string> ReplaceRules_Puncs = new List<string>();
        /// <summary>
        /// Same pair layout. Replace applies these to each newly typed piece and, under "G", to the
        /// leading gap when AutoReplace_Names is on.
        /// </summary>
        public List<string> ReplaceRules_Names = new List<string>();

        /// <summary>
        /// True only once every WordTable entry has been filled. The edit, colour and table-saving
        /// paths check it before reading WordTable, and RebuildLines and LoadFile clear it while
        /// they work.
        /// </summary>
        private bool SuccessLoadTable = false;

        /// <summary>
        /// Switches for applying the replacement pairs inside Replace; each is stored in the rules
        /// file as the line after its replacement section header.
        /// </summary>
        public Boolean AutoReplace_Puncs = false;
        public Boolean AutoReplace_Names = false;

        /// <summary>
        /// Set by a colour setter when the colour actually changes, and cleared at the start of
        /// ColorAll.
        /// </summary>
        public Boolean ReColor = false;

        /// <summary>
        /// Area around the mouse point where the tooltip was last refreshed; ToolTip_Show ignores
        /// moves inside it, so the tip is not rebuilt on every pixel. It starts as the single point
        /// (0,0).
        /// </summary>
        private Rectangle CurrentToolTip = new Rectangle(0, 0, 1, 1);

        /// <summary>
        /// Off-screen box holding the source text read with CodingIn. Its Lines are indexed by the
        /// same real line index as the translated lines, to fill OriTextDisplay and the tooltip.
        /// </summary>
        private RichTextBox OriFile = new RichTextBox();

        /// <summary>
        /// Paths of the source file, of the translated copy that DisplayAera edits, and of the
        /// rules file holding settings and the split table. LoadFile sets all three, and SaveAll
        /// may point TraFileN elsewhere.
        /// </summary>
        public string OriFileN;
        public string TraFileN;
        public string SplitRuleN;

        public ScriptExtracter()
        {
            // The designer controls must exist before any property here is used, since the filter
            // setters touch btnRebuild and most members use DisplayAera.
            InitializeComponent();
        }

        /// <summary>
        /// Returns the source path, not the path of the translated copy being edited.
        /// </summary>
        public string FileOnEdit
        {
            get { return OriFileN; }
        }

        /// <summary>
        /// Sets the edit lock on the displayed text and sets the background to the window colour
        /// either way. While it is true, TextZone_TextChanged does not flag a rebuild, and
        /// RebuildLines keeps LineDatas instead of reading lines from the text again.
        /// </summary>
        public bool ReadOnly
        {
            get { return DisplayAera.TextZone.ReadOnly; }
            set
            {
                DisplayAera.TextZone.ReadOnly = value;
                DisplayAera.TextZone.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Caret position mapped by DisplayAera to a real line index, so folded blocks do not shift
        /// it; TransFromCurrentLine uses it to pick the line to edit.
        /// </summary>
        public int CurrentLine
        {
            get { return DisplayAera.GetRealLineFromCharIndex(DisplayAera.TextZone.SelectionStart); }
        }

        public bool WordWrap
        {
            get
            {
                return DisplayAera.TextZone.WordWrap;
            }
            set
            {
                DisplayAera.TextZone.WordWrap = value;
                // Wrapping changes where display lines fall, so the numbering beside the text is
                // redrawn.
                DisplayAera.RefreshLineNumber();
            }
        }

        private Color _ColorComment;
        /// <summary>
        /// Colour for gaps, marks and the tail of a line. Like the three colour properties below,
        /// setting a different value only stores it and sets ReColor; nothing is repainted until
        /// ColorAll runs.
        /// </summary>
        public Color ColorComment
        {
            get { return _ColorComment; }
            set
            {
                if (_ColorComment != value)
                {
                    _ColorComment = value;
                    ReColor = true;
                }
            }
        }

        private Color _ColorLines;
        /// <summary>
        /// Colour for translatable pieces when ColorLine repaints a line at rest.
        /// </summary>
        public Color ColorLines
        {
            get { return _ColorLines; }
            set
            {
                if (_ColorLines != value)
                {
                    _ColorLines = value;
                    ReColor = true;
                }
            }
        }

        private Color _ColorHighLight;
        /// <summary>
        /// Colour for pieces of the line on edit other than the active one, in HighColorLine and
        /// HighColorOriLine.
        /// </summary>
        public Color ColorHighLight
        {
            get { return _ColorHighLight; }
            set
            {
                if (_ColorHighLight != value)
                {
                    _ColorHighLight = value;
                    ReColor = true;
                }
            }
        }

        private Color _ColorActive;
        /// <summary>
        /// Colour for the piece under the caret in TranslateBox, picked by the block number
        /// TranslateBox_TextChanged derives from CountEditPosition.
        /// </summary>
        public Color ColorActive
        {
            get { return _ColorActive; }
            set
            {
                if (_ColorActive != value)
                {
                    _ColorActive = value;
                    ReColor = true;
                }
            }
        }

        /// <summary>
        /// 过滤器
        /// </summary>
        private string _CommentFilter;
        /// <summary>
        /// Spliter-separated keys. Filter_Line skips a line, trimmed and stripped of U+3000, when a
        /// key's first occurrence starts it or ends it.
        /// </summary>
        public String Filter_Comments
        {
            get { return _CommentFilter; }
            set
            {
                // The comparison is case-sensitive, as matching is, so a change in letter case alone
                // stores the new text and flags a rebuild.
                if (String.Compare(_CommentFilter, value, false) != 0)
                {
                    _CommentFilter = value;
                    btnRebuild.Enabled = true;
                }
            }
        }

        private string _LineFilter;
        /// <summary>
        /// Spliter-separated keys. With the line filter on, Filter_Line accepts only lines that
        /// start or end with one of them, tested after the comment keys.
        /// </summary>
        public String Filter_Lines
        {
            get { return _LineFilter; }
            set
            {
                if (String.Compare(_LineFilter, value, false) != 0)
                {
                    _LineFilter = String.Copy(value);
                    btnRebuild.Enabled = true;
                }
            }
        }

        private string _PuncFilter;
        /// <summary>
        /// Characters treated as marks, one per character and not split on Spliter. Filter_Punc
        /// moves them into gaps, Filter_End ends a piece at them, GetPuncs reports them and
        /// btnSubmit_Click turns them into separators.
        /// </summary>
        public String Filter_Puncs
        {
            get { return _PuncFilter; }
            set
            {
                if (String.Compare(_PuncFilter, value, false) != 0)
                {
                    _PuncFilter = value;
                    btnRebuild.Enabled = true;
                }
            }
        }

        private string _NameFilter;
        /// <summary>
        /// Spliter-separated name keys that Filter_Name looks for at the start of a stripped line.
        /// </summary>
        public String Filter_Names
        {
            get { return _NameFilter; }
            set
            {
                if (value != null)
                {
                    // Whitespace and line breaks are removed, and the stripped value is compared
                    // and stored, as names are matched against stripped lines. A null value is
                    // ignored.
                    String tempstr = value.Replace("\n", "").Replace("　", "").Replace(" ", "").Replace("\t", "");
                    if (String.Compare(_NameFilter, tempstr, false) != 0)
                    {
                        _NameFilter = tempstr;
                        btnRebuild.Enabled = true;
                    }
                }
            }
        }

        private Boolean _EnableFilterComments;
        /// <summary>
        /// Each switch below, like the filter texts above, enables btnRebuild when its value
        /// changes, because WordTable was built under the old settings; RebuildLines and LoadFile
        /// turn it off again.
        /// </summary>
        public Boolean EnableFilterComments
        {
            get { return _EnableFilterComments; }
            set
            {
                if (_EnableFilterComments != value)
                {
                    _EnableFilterComments = value;
                    btnRebuild.Enabled = true;
                }
            }
        }

        private Boolean _EnableFilterLines;
        public Boolean EnableFilterLines
        {
            get { return _EnableFilterLines; }
            set
            {
                if (_EnableFilterLines != value)
                {
                    _EnableFilterLines = value;
                    btnRebuild.Enabled = true;
                }
            }
        }

        private Boolean _EnableFilterPuncs;
        public Boolean EnableFilterPuncs
        {
            get { return _EnableFilterPuncs; }
            set
            {
                if (_EnableFilterPuncs != value)
                {
                    _EnableFilterPuncs = value;
                    btnRebuild.Enabled = true;
                }
            }
        }

        private Boolean _EnableFilterNames;
        public Boolean EnableFilterNames
        {
            get { return _EnableFilterNames; }
            set
            {
                if (_EnableFilterNames != value)
                {
                    _EnableFilterNames = value;
                    btnRebuild.Enabled = true;
                }
            }
        }

        private Boolean _InnerFilter;
        /// <summary>
        /// When on, a piece stops at the first narrow character (Filter_InnerScript and
        /// Filter_End), so narrow text inside a run of wide characters ends up in a gap rather than
        /// in the piece to translate.
        /// </summary>
        public Boolean EnableFilterInnerScripts
        {
            get { return _InnerFilter; }
            set
            {
                if (value != _InnerFilter)
                {
                    _InnerFilter = value;
                    btnRebuild.Enabled = true;
                }
            }
        }

        //用以构建分词表
        List<string>[] WordTable;

        /// <summary>
        /// Tells whether any character needs two or more bytes in UTF-8, i.e. lies outside ASCII.
        /// "ab" has 2 bytes for 2 characters and gives false; one accented letter adds a byte and
        /// gives true. "Wide" in the methods below means this test applied to one character at a
        /// time.
        /// </summary>
        public static bool ContainWideChar(string testStr)
        {
            if (Encoding.UTF8.GetByteCount(testStr) == testStr.Length)
            {
                return false;
            }

            return true;
        }

        private Int32 Filter_Line(Int32 StartLine)
        {
            // -1 means no line found; RebuildLines and LoadFile then give every remaining line a
            // no-piece entry.
            if (StartLine < 0 || StartLine >= DisplayAera.LineDatas.Length)
            {
                return -1;
            }

            int SearchedLine = StartLine;
            int LineMax = DisplayAera.LineDatas.Length;

            int SearchedPosition = 0;
            String LineSearched = "";

            String[] CommentStrings = null;
            Boolean IsComment = false;

            String[] LineStrings = null;
            Boolean IsLine = false;

            // A blank filter text leaves its key array null, which skips that test even when its
            // switch is on.
            if (!String.IsNullOrWhiteSpace(Filter_Comments))
            {
                CommentStrings = Filter_Comments.Split(new char[] { Spliter });
            }

            if (!String.IsNullOrWhiteSpace(Filter_Lines))
            {
                LineStrings = Filter_Lines.Split(new char[] { Spliter });
            }

            while (SearchedLine < LineMax)
            {
                // Surrounding whitespace and every U+3000 are removed before matching, so
                // indentation does not stop a key from matching at the start.
                LineSearched = String.Copy(DisplayAera.LineDatas[SearchedLine].IntactText.Trim().Replace("　", ""));
                if (EnableFilterComments && CommentStrings != null)
                {
                    IsComment = false;
                    foreach (String str in CommentStrings)
                    {
                        // A key counts only by its first occurrence, at index 0 or ending exactly
                        // at the line's end. With key "//", "// note" and "x //" match, while "a
                        // // b" does not.
                        SearchedPosition = LineSearched.IndexOf(str);
                        if (SearchedPosition == 0 || SearchedPosition == LineSearched.Length - str.Length)
                        {
                            IsComment = true;
                            break;
                        }
                    }

                    if (IsComment)//是注释
                    {
                        SearchedLine++;
                        continue;
                    }
                }

                if (EnableFilterLines && LineStrings != null)
                {
                    IsLine = false;

                    foreach (String str in LineStrings)
                    {
                        SearchedPosition = LineSearched.IndexOf(str);
                        if (SearchedPosition == 0 || SearchedPosition == LineSearched.Length - str.Length)
                        {
                            IsLine = true;
                            break;
                        }
                    }

                    // With the line filter on, a line matching no key is skipped just as a comment
                    // is.
                    if (!IsLine)
                    {
                        SearchedLine++;
                        continue;
                    }
                }

                // A line that passes both filters is returned only if it has a wide character;
                // plain ASCII lines are passed over.
                if (ContainWideChar(LineSearched))
                    break;
                SearchedLine++;
            }

            if (SearchedLine >= LineMax)
            {
                return -1;
            }
            else
            {
                return SearchedLine;
            }
        }

        /// <summary>
        /// Returns the index of the first wide character other than U+3000, or -1 when there is
        /// none. LineExtract uses it to move the narrow lead-in, of the line or of what follows a
        /// piece, into the gap. For "ab" followed by two wide letters it returns 2.
        /// </summary>
        private Int32 Filter_DBC(string strRaw)
        {
            if (!ContainWideChar(strRaw))
            {
                return -1;
            }

            int CharSearched = 0;
            int CharMax = strRaw.Length;

            while (CharSearched < CharMax)
            {
                if (Encoding.UTF8.GetByteCount(strRaw[CharSearched].ToString()) >= 2 && strRaw[CharSearched] != '　')
                {
                    break;
                }
                CharSearched++;
            }

            if (CharSearched >= CharMax)
            {
                return -1;
            }
            else
            {
                return CharSearched;
            }
        }

        /// <summary>
        /// Returns how many leading characters belong to a gap when marks are filtered. Listed
        /// marks, narrow characters and U+3000 are skipped up to the first wide, unlisted
        /// character. 0 means the filter is off or blank, or the text already starts at such a
        /// character; -1 means none is left, so the rest holds nothing to translate. With '「'
        /// listed, "「" followed by a wide letter gives 1.
        /// </summary>
        private Int32 Filter_Punc(string strRaw)
        {
            if (!EnableFilterPuncs || String.IsNullOrWhiteSpace(Filter_Puncs))
            {
                return 0;
            }

            int CharSearched = 0;
            int CharMax = strRaw.Length;

            while (CharSearched < CharMax)
            {
                if (Filter_Puncs.IndexOf(strRaw[CharSearched]) == -1)
                {
                    if (Encoding.UTF8.GetByteCount(strRaw[CharSearched].ToString()) >= 2 && strRaw[CharSearched] != '　')
                    {
                        break;
                    }
                }

                CharSearched++;
            }

            if (CharSearched >= CharMax)
            {
                return -1;
            }

            String RemainingText = String.Copy(strRaw.Substring(CharSearched, CharMax - CharSearched));
            if (!ContainWideChar(RemainingText))
            {
                return -1;
            }

            return CharSearched;
        }

        /// <summary>
        /// Applies when the line, with spaces, tabs and U+3000 removed, starts with a name key. It
        /// returns the index just past the first occurrence of the key's last character in the
        /// unstripped line, but only if the next character is narrow, U+3000 or '「'. Otherwise it
        /// returns 0, or -1 when the key runs to the end of the line. Example: key "Tom:" on "Tom :
        /// hi" matches "Tom:hi". The scan stops at ':' (index 4) and the next character is a space,
        /// so the result is 5.
        /// </summary>
        private Int32 Filter_Name(string strRaw)
        {
            int CharSearched = 0;
            int CharMax = strRaw.Length;
            string strStripped = String.Copy(strRaw.Replace(" ", "").Replace("\t", "").Replace("　", ""));

            if (EnableFilterNames && !String.IsNullOrWhiteSpace(Filter_Names))
            {
                String[] HeadKeys = Filter_Names.Split(new char[] { Spliter });
                foreach (String str in HeadKeys)
                {
                    if (!String.IsNullOrWhiteSpace(str) && strStripped.IndexOf(str) == 0)
                    {
                        // The scan looks only for the key's last character, in the unstripped
                        // line, so spaces inside the name are walked past.
                        while (CharSearched < CharMax && strRaw[CharSearched] != str[str.Length - 1]) { CharSearched++; }
                        CharSearched++;
                        if (CharSearched >= CharMax)
                        {
                            return -1;
                        }
                        // The name goes to the gap only when what follows it is narrow, U+3000 or
                        // '「'; a wide letter right after it gives 0, leaving the text whole for
                        // the piece.
                        if (Encoding.UTF8.GetByteCount(strRaw[CharSearched].ToString()) < 2 || strRaw[CharSearched] == '　' || strRaw[CharSearched] == '「')
                            return CharSearched;
                        else
                            return 0;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// With the inner-script filter on, returns the length of the leading run of wide
        /// characters, with U+3000 counted as wide. With it off, returns the whole length, so
        /// Filter_End alone decides where the piece ends.
        /// </summary>
        private Int32 Filter_InnerScript(string strRaw)
        {
            int StrLength = strRaw.Length;
            int CharSearched = StrLength;

            if (EnableFilterInnerScripts)
            {
                CharSearched = 0;
                while (CharSearched < StrLength && Encoding.UTF8.GetByteCount(
                    strRaw[CharSearched].ToString()) >= 2)
                { CharSearched++; }
            }

            return CharSearched;
        }

        /// <summary>
        /// Returns the length of the leading run of wide characters. The run ends before U+3000, or
        /// before a listed mark when the punctuation filter is on and not blank. With the inner-script
        /// filter on it also ends before a narrow character; with it off, narrow characters between
        /// wide ones stay inside the run, which ends after its last wide character.
        /// </summary>
        private Int32 Filter_End(string strRaw)
        {
            int CharSearched = 0;
            int RunEnd = 0;
            // RunEnd moves only on wide characters, so narrow characters passed with the filter
            // off drop out again when no wide one follows. For wide, narrow, wide, narrow it
            // returns 3.
            while (CharSearched < strRaw.Length)
            {
                if (EnableFilterPuncs && !String.IsNullOrWhiteSpace(Filter_Puncs) && Filter_Puncs.IndexOf(strRaw[CharSearched]) != -1)
                    break;
                if (Encoding.UTF8.GetByteCount(strRaw[CharSearched].ToString()) < 2 || strRaw[CharSearched] == '　')
                {
                    if (EnableFilterInnerScripts || strRaw[CharSearched] == '　')
                        break;
                }
                else
                    RunEnd = CharSearched + 1;
                CharSearched++;
            }
            return RunEnd;
        }

        private Encoding _CodingIn;
        public Encoding CodingIn
        {
            get
            {
                return _CodingIn;
            }
            set
            {
                if (_CodingIn != value)
                {
                    // Once a source text is held under the old encoding, it is encoded with it,
                    // converted and decoded with the new one, so the text in OriFile is carried
                    // across. Characters the new encoding cannot hold come back as its fallback
                    // text. The first assignment, with no old encoding, only stores the value.
                    if (OriFile != null && _CodingIn != null && value != null)
                    {
                        OriFile.Text = value.GetString(Encoding.Convert(_CodingIn, value, _CodingIn.GetBytes(OriFile.Text)));
                    }
                    _CodingIn = value;
                }
            }
        }

        private Encoding _CodingOut;
        public Encoding CodingOut
        {
            get
            {
                return _CodingOut;
            }
            set
            {
                if (_CodingOut != value)
                {
                    // A new output encoding goes to DisplayAera, then the table is rebuilt and
                    // repainted; both calls return at once while IsFileOpened is false.
                    _CodingOut = value;
                    DisplayAera.CodePage = _CodingOut;
                    RebuildLines();
                    ColorAll();
                }
            }
        }

        /// <summary>
        /// Splits one line into its WordTable entry. Entry 0 is a tag: "G" when the line begins
        /// with a gap, followed by gap, piece, gap, piece and so on; "L" when it begins with a
        /// piece, followed by piece, gap, piece and so on. A line with no piece becomes "G" plus
        /// the whole line. The entry must be null on entry, since the null checks below decide
        /// whether a tag is still to be added.
        /// </summary>
        private void LineExtract(int LineNum)
        {
            if (!IsFileOpened || LineNum < 0 || LineNum >= DisplayAera.LineDatas.Length)
            {
                return;
            }

            // Example, writing n for a narrow character, w for a wide one and p for a listed mark,
            // with marks filtered and names and inner scripts off: "nnwwpww" gives
            // "G","nn","ww","p","ww", while "wwpww" gives "L","ww","p","ww".
            StringBuilder LineRemaining = new StringBuilder(DisplayAera.LineDatas[LineNum].IntactText);
            int CutPosition = 0;
            StringBuilder GPart = new StringBuilder();

            // First cut: the narrow lead-in. A line with no wide character at all is stored whole
            // as a single gap.
            CutPosition = Filter_DBC(LineRemaining.ToString());
            if (CutPosition < 0)
            {
                WordTable[LineNum] = new List<string>();
                WordTable[LineNum].Add("G");
                WordTable[LineNum].Add(DisplayAera.TextZone.Lines[DisplayAera.LineDatas[LineNum].LinkedLineNum]);
                return;
            }

            GPart.Append(LineRemaining.ToString(0, CutPosition));
            LineRemaining.Remove(0, CutPosition);

            // Marks right after the lead-in join the same gap; -1 means nothing translatable is
            // left.
            if (EnableFilterPuncs)
            {
                CutPosition = Filter_Punc(LineRemaining.ToString());
                if (CutPosition < 0)
                {
                    WordTable[LineNum] = new List<string>();
                    WordTable[LineNum].Add("G");
                    WordTable[LineNum].Add(DisplayAera.TextZone.Lines[DisplayAera.LineDatas[LineNum].LinkedLineNum]);
                    return;
                }
                if (CutPosition > 0)
                {
                    GPart.Append(LineRemaining.ToString(0, CutPosition));
                    LineRemaining.Remove(0, CutPosition);
                }
            }

            //根据人名开头词语推测
            if (EnableFilterNames)
            {
                // A name prefix found by Filter_Name joins the gap; 0 or -1 leave the text as it
                // is, so the loop still runs.
                CutPosition = Filter_Name(LineRemaining.ToString());
                if (CutPosition > 0)
                {
                    GPart.Append(LineRemaining.ToString(0, CutPosition));
                    LineRemaining.Remove(0, CutPosition);
                }
            }

            // Each pass adds the gap gathered so far and then one piece, removing both from
            // LineRemaining. The loop ends when the text runs out, or when a cut finds no wide
            // character left, in which case the remainder is added as a closing gap.
            while (LineRemaining.Length > 0)
            {
                CutPosition = Filter_DBC(LineRemaining.ToString());
                if (CutPosition < 0)
                {
                    //没有可以切出的成分，但是可能已经有成分了,如：□□　……
                    if (WordTable[LineNum] == null)//没有成分，则创建一个成分表
                    {
                        WordTable[LineNum] = new List<string>();
                        WordTable[LineNum].Add("G");
                        WordTable[LineNum].Add(DisplayAera.TextZone.Lines[DisplayAera.LineDatas[LineNum].LinkedLineNum]);
                        return;
                    }
                    // The remainder goes in as the last gap, so the entry ends with a gap rather
                    // than a piece.
                    WordTable[LineNum].Add(LineRemaining.ToString());
                    return;
                }
                if (CutPosition > 0)
                {
                    GPart.Append(LineRemaining.ToString(0, CutPosition));
                    LineRemaining.Remove(0, CutPosition);
                }

                if (EnableFilterPuncs)//过滤标点
                {
                    CutPosition = Filter_Punc(LineRemaining.ToString());
                    if (CutPosition < 0)
                    {
                        if (WordTable[LineNum] == null)//没有成分，则创建一个成分表
                        {
                            WordTable[LineNum] = new List<string>();
                            WordTable[LineNum].Add("G");
                            WordTable[LineNum].Add(DisplayAera.TextZone.Lines[DisplayAera.LineDatas[LineNum].LinkedLineNum]);
                            return;
                        }
                        WordTable[LineNum].Add(LineRemaining.ToString());
                        return;
                    }
                    if (CutPosition > 0)
                    {
                        GPart.Append(LineRemaining.ToString(0, CutPosition));
                        LineRemaining.Remove(0, CutPosition);
                    }
                }

                // Only the first pass can meet a null entry, so the tag is fixed here: a non-empty
                // lead-in gives "G" followed by that gap, an empty one gives "L" with no gap
                // entry.
                if (GPart.Length > 0)
                {
                    if (WordTable[LineNum] == null)
                    {
                        WordTable[LineNum] = new List<string>();
                        WordTable[LineNum].Add("G");
                    }
                    WordTable[LineNum].Add(GPart.ToString());
                }
                else
                {
                    if (WordTable[LineNum] == null)
                    {
                        //只有Comments和Lines的情况下，也应添加
                        WordTable[LineNum] = new List<string>();
                        WordTable[LineNum].Add("L");
                    }
                }
                
                //过滤尾巴
                if (EnableFilterInnerScripts)
                {
                    // Filter_InnerScript first limits the candidate (to the leading wide run when
                    // on), then Filter_End trims it to the piece; only the piece's length is
                    // removed, so the rest starts the next gap.
                    CutPosition = Filter_InnerScript(LineRemaining.ToString());
                }
                else
                {
                    CutPosition = LineRemaining.ToString().Length;
                }
                GPart = new StringBuilder(LineRemaining.ToString(0, CutPosition));
                CutPosition = Filter_End(GPart.ToString());
                WordTable[LineNum].Add(GPart.ToString(0, CutPosition));
                LineRemaining.Remove(0, CutPosition);
                GPart.Clear();
            }
        }

        /// <summary>
        /// Rebuilds WordTable for the whole text under the current filters and saves it to the
        /// rules file. Meanwhile the text box is read-only, which stops TextZone_TextChanged from
        /// flagging another rebuild, and disabled, which keeps the user out while
        /// Application.DoEvents lets the window repaint.
        /// </summary>
        public void RebuildLines()
        {
            if (!IsFileOpened)
            {
                return;
            }

            bool OldState = DisplayAera.TextZone.ReadOnly;

            DisplayAera.TextZone.ReadOnly = true;
            DisplayAera.TextZone.Enabled = false;

            // An edit in progress is dropped, since its pieces may not match the new table.
            TranslateBox.Clear();
            OriTextDisplay.Clear();
            LineOnEdit = -1;

            // Everything is unfolded first, so each display line is again the real line with the
            // same index; the loops below rely on that.
            DisplayAera.UnFold(-1, false);
            btnFoldAll.Text = "折叠所有";

            // Cleared so ColorAll and the edit paths leave the table alone until it is complete
            // again.
            SuccessLoadTable = false;

            String OldLabelText = String.Copy(labFileName.Text);

            if (!OldState)//只读表示只读文件
            {
                labFileName.Text = "重建行数组中...";
                //再次读取
                DisplayAera.LineDatas = new LineData[DisplayAera.TextZone.Lines.Length];

                for (int x = 0; x < DisplayAera.TextZone.Lines.Length; x++)
                {
                    // DoEvents keeps the window responsive during long loops; the disabled text
                    // box means typing cannot change the lines being read.
                    Application.DoEvents();
                    DisplayAera.LineDatas[x] = new LineData(x);
                    if (DisplayAera.LineDatas[x] == null)
                    {
                        MessageBox.Show("生成新行号出错！");
                        return;
                    }
                    DisplayAera.LineDatas[x].IntactText = String.Copy(DisplayAera.TextZone.Lines[x]);
                    if (x == 0)
                    {
                        DisplayAera.LineDatas[x].FirstCharIndex = 0;
                    }
                    else
                    {
                        // A line starts where the previous one started plus its length plus one
                        // for the line break: lines "ab" and "cde" start at 0 and 3.
                        DisplayAera.LineDatas[x].FirstCharIndex =
                            DisplayAera.LineDatas[x - 1].FirstCharIndex + DisplayAera.LineDatas[x - 1].LineLength + 1;
                    }

                    DisplayAera.LineDatas[x].LineLength = DisplayAera.TextZone.Lines[x].Length;
                }
            }

            int LineMax = DisplayAera.LineDatas.Length;

            WordTable = new List<string>[LineMax];

            if (WordTable == null)
            {
                return;
            }

            // Lstart is the first line still without an entry, and LNow is the next line with text
            // to extract.
            int Lstart = 0;
            int LNow = 0;

            try
            {
                btnRebuild.Enabled = false;

                for (int x = 0; x < LineMax; x++)
                {
                    DisplayAera.LineDatas[x].LType = LineNumType.Normal;
                }

                while (LNow < LineMax)
                {
                    Application.DoEvents();
                    labFileName.Text = "正在处理第 " + LNow.ToString() + " 行";
                    // Filter_Line finds the next line to split; -1 means none is left, so every
                    // remaining line gets a no-piece entry and the loop ends.
                    LNow = Filter_Line(Lstart);
                    if (LNow < 0)
                    {
                        LNow = LineMax;
                    }

                    if (Lstart < LNow)
                    {
                        DisplayAera.DefineFoldingAera(Math.Max(0, Lstart - 1), LNow - 1);
                        for (int x = Lstart; x < LNow; x++)
                        {
                            WordTable[x] = new List<string>();
                            WordTable[x].Add("G");
                            WordTable[x].Add(DisplayAera.LineDatas[x].IntactText);
                        }
                    }

                    // When LNow equals LineMax it is out of range, and LineExtract returns at
                    // once.
                    LineExtract(LNow);

                    Lstart = LNow + 1;
                }
            }
            catch
            {
                // On failure the table stays marked incomplete and the text lock is undone.
                MessageBox.Show("初始化分词表错误");
                DisplayAera.TextZone.ReadOnly = OldState;
                DisplayAera.TextZone.Enabled = true;
                return;
            }

            SuccessLoadTable = true;
            //额外建立一个分词表防止意外
            SaveSR(true);
            // The label showed progress; its earlier text comes back only after a successful
            // rebuild.
            labFileName.Text = String.Copy(OldLabelText);
            DisplayAera.TextZone.ReadOnly = OldState;
            DisplayAera.TextZone.Enabled = true;
        }

        /// <summary>
        /// Opens a source file, or its translated copy or rules file, which are mapped back to the
        /// source name. It reads settings from the rules file, reads the source with CodingIn,
        /// creates the translated copy in CodingOut if missing and loads it into DisplayAera. It
        /// then fills WordTable from the split table or through the filters. Returns false when the
        /// file is missing, DisplayAera cannot load the copy, or building the table fails.
        /// </summary>
        public bool LoadFile(string FileName)
        {
            if (!File.Exists(FileName))
            {
                return false;
            }

            // The file open so far is let go first, so that reading the new rules (the CodingOut
            // setter among them) does not rebuild or save its table under the new names.
            IsFileOpened = false;
            string Extension = Path.GetExtension(FileName);

            // "a_translated.txt" and "a_splitrules.txt" both map back to "a.txt", which gives
            // TraFileN "a_translated.txt" and SplitRuleN "a_splitrules.txt". If the mapped name
            // does not exist, the chosen file itself is taken as source.
            OriFileN = FileName.Replace("_translated.", ".").Replace("_splitrules.", ".");
            if (!File.Exists(OriFileN))
            {
                OriFileN = FileName;
            }

            TraFileN = OriFileN.Replace(Extension, "_translated" + Extension);
            SplitRuleN = OriFileN.Replace(Extension, "_splitrules" + Extension);

            // First pass over the rules file, for settings only. Split-table rows are read here
            // too, but they match no section header and are passed over.
            if (File.Exists(SplitRuleN))
            {
                using (StreamReader SR = new StreamReader(SplitRuleN))
                {
                    labFileName.Text = "正在读取配置...";
                    //两个文件跟过滤器
                    while (!(SR.EndOfStream))
                    {
                        Application.DoEvents();
                        String line = SR.ReadLine().Trim();
                        // <Files> holds an "ori=" and a "tra=" line; each path is taken only if
                        // that file exists, otherwise the derived name stays.
                        if (String.Compare(line, "<Files>", true) == 0)
                        {
                            try
                            {
                                line = SR.ReadLine().Remove(0, "ori=".Length);
                                if (File.Exists(line)) { OriFileN = line; }
                                line = SR.ReadLine().Remove(0, "tra=".Length);
                                if (File.Exists(line)) { TraFileN = line; }
                            }
                            catch { MessageBox.Show("读取文件名出错！"); }
                        }
                        else if (String.Compare(line, "<Encodings>", true) == 0)
                        {
                            // <Encodings> holds code page numbers after "in=" and "out="; if
                            // reading fails, whichever encoding is still unset falls back to
                            // GB18030.
                            try
                            {
                                line = SR.ReadLine();
                                CodingIn = Encoding.GetEncoding(int.Parse(line.Remove(0, "in=".Length)));
                                line = SR.ReadLine();
                                CodingOut = Encoding.GetEncoding(int.Parse(line.Remove(0, "out=".Length)));
                            }
                            catch
                            {
                                if (CodingIn == null) { CodingIn = Encoding.GetEncoding("gb18030"); }
                                if (CodingOut == null) { CodingOut = Encoding.GetEncoding("gb18030"); }
                                MessageBox.Show("读取编码出错！");
                            }
                        }
                        else if (String.Compare(line, "<Filters>", true) == 0)
                        {
                            // The lines come in a fixed order: spliter, comments, lines, puncs,
                            // names, inner, SplitWithPuncs. A failure partway keeps the values
                            // read before it.
                            try
                            {//"spliter="
                                line = SR.ReadLine().Trim();
                                // Only the last character is taken, so "spliter=|" gives '|'.
                                Spliter = line[line.Length - 1];
                                line = SR.ReadLine().Remove(0, "comments=".Length);
                                // These go through the properties, which may enable btnRebuild;
                                // LoadFile disables it again once the table is ready.
                                Filter_Comments = line.Trim();
                                EnableFilterComments = !(String.IsNullOrWhiteSpace(Filter_Comments));
                                line = SR.ReadLine().Remove(0, "lines=".Length);
                                Filter_Lines = line.Trim();
                                EnableFilterLines = !(String.IsNullOrWhiteSpace(Filter_Lines));
                                line = SR.ReadLine().Remove(0, "puncs=".Length);
                                Filter_Puncs = line.Trim();
                                EnableFilterPuncs = !(String.IsNullOrWhiteSpace(Filter_Puncs));
                                line = SR.ReadLine().Remove(0, "names=".Length);
                                Filter_Names = line.Trim();
                                EnableFilterNames = !(String.IsNullOrWhiteSpace(Filter_Names));
                                line = SR.ReadLine().Remove(0, "inner=".Length);
                                EnableFilterInnerScripts = String.Compare(line.Trim(), "True", true) == 0;
                                line = SR.ReadLine().Remove(0, "SplitWithPuncs=".Length);
                                SplitPuncs = String.Compare(line.Trim(), "true", true) == 0;
                            }
                            catch { MessageBox.Show("读取过滤器出错！"); }
                        }
                        else if (String.Compare(line, "<Punc Replacement>", true) == 0)
                        {
                            //标点替换
                            ReplaceRules_Puncs.Clear();
                            try
                            {
                                line = SR.ReadLine();
                                // The first line holds the switch, taken as on whenever it
                                // contains "True"; the next line holds the pairs.
                                AutoReplace_Puncs = line.Contains("True");
                                line = SR.ReadLine();
                                // The rule line holds from/to pairs joined by a literal '|', not
                                // Spliter, so rule texts must not contain '|'. An odd count throws
                                // on RuleTexts[i + 1]; the pairs read so far are kept.
                                String[] RuleTexts = line.Split(new char[] { '|' });
                                for (int i = 0; i < RuleTexts.Length; i += 2)
                                {
                                    ReplaceRules_Puncs.Add(RuleTexts[i]);
                                    ReplaceRules_Puncs.Add(RuleTexts[i + 1]);
                                }
                            }
                            catch { MessageBox.Show("读取标点替换设置出错！"); }
                        }
                        else if (String.Compare(line, "<Name Replacement>", true) == 0)
                        {
                            //人名替换
                            ReplaceRules_Names.Clear();
                            try
                            {
                                line = SR.ReadLine();
                                AutoReplace_Names = line.Contains("True");
                                line = SR.ReadLine();
                                String[] RuleTexts = line.Split(new char[] { '|' });
                                for (int i = 0; i < RuleTexts.Length; i += 2)
                                {
                                    ReplaceRules_Names.Add(RuleTexts[i]);
                                    ReplaceRules_Names.Add(RuleTexts[i + 1]);
                                }
                            }
                            catch { MessageBox.Show("读取人名替换设置出错！"); }
                        }
                    }
                    SR.Close();
                }
            }
            else
            {
                // Without a rules file, encodings left from an earlier file are kept; only unset
                // ones default to GB18030.
                if (CodingIn == null) { CodingIn = Encoding.GetEncoding("gb18030"); }
                if (CodingOut == null) { CodingOut = Encoding.GetEncoding("gb18030"); }
            }

            //先根据输入编码读取源文件
            using (StreamReader SR = new StreamReader(OriFileN, CodingIn))
            {
                // OriFile's lines are later looked up by the same real line index as the
                // translated lines.
                OriFile.Text = SR.ReadToEnd();
                SR.Close();
            }

            //然后创建翻译文件
            if (!File.Exists(TraFileN))
            {
                // A missing translated file starts as the source text written out in CodingOut.
                using (FileStream FS = File.Create(TraFileN))
                {
                    using (StreamWriter SW = new StreamWriter(FS, CodingOut))
                    {
                        SW.Write(OriFile.Text);
                        SW.Close();
                    }
                    FS.Close();
                }
            }

            // DisplayAera reads the copy with CodingOut, and only after that does the control
            // count as open.
            DisplayAera.CodePage = CodingOut;
            labFileName.Text = "正在读取文件...";
            if (!DisplayAera.LoadFile(TraFileN))
            {
                return false;
            }
            IsFileOpened = true;

            int LineMax = DisplayAera.LineDatas.Length;
            WordTable = new List<string>[LineMax];

            if (WordTable == null)
            {
                return false;
            }

            int Lstart = 0;
            int LNow = 0;
            //二合一进行；

            SuccessLoadTable = false;

            // Second pass over the rules file: skip to <Split Table> and rebuild entries from its
            // rows.
            if (File.Exists(SplitRuleN))
            {
                using (StreamReader SR = new StreamReader(SplitRuleN))
                {
                    labFileName.Text = "正在读取分词表...";
                    try
                    {
                        while (!SR.EndOfStream)
                        {
                            if (String.Compare(SR.ReadLine().Trim(), "<Split Table>", true) == 0)
                            {
                                break;
                            }
                        }
                        // Reading stops at the end of the file, at the closing tag, or once every
                        // line has an entry.
                        while (!SR.EndOfStream && Lstart < LineMax)
                        {
                            Application.DoEvents();
                            String line = String.Copy(SR.ReadLine());
                            // At the closing tag, every line after the last row gets a no-piece
                            // entry.
                            if (string.Compare(line,"</Split Table>",true)==0)
                            {
                                for (int x = Lstart; x < LineMax; x++)
                                {
                                    WordTable[x] = new List<string>();
                                    WordTable[x].Add("G");
                                    WordTable[x].Add(DisplayAera.LineDatas[x].IntactText);
                                }
                                break;
                            }
                            String[] nums = line.Trim().Split(new char[] { Spliter });
                            // The line index is clamped to the last line, so a row beyond the end
                            // of the file cannot index past it.
                            LNow = Math.Min(int.Parse(nums[0]), LineMax - 1);

                            // SaveSR writes no rows for no-piece lines, so the lines between rows
                            // are restored as such and folded, as RebuildLines does.
                            if (Lstart < LNow)
                            {
                                DisplayAera.DefineFoldingAera(Math.Max(0, Lstart - 1), LNow - 1);
                                for (int x = Lstart; x < LNow; x++)
                                {
                                    WordTable[x] = new List<string>();
                                    WordTable[x].Add("G");
                                    WordTable[x].Add(DisplayAera.LineDatas[x].IntactText);
                                }
                            }

                            StringBuilder Remaining = new StringBuilder(DisplayAera.TextZone.Lines[DisplayAera.LineDatas[LNow].LinkedLineNum]);
                            WordTable[LNow] = new List<string>();
                            WordTable[LNow].Add(nums[1]);
                            for (int x = 2; x < nums.Length; x++)
                            {
                                // Each length is cut from the front of what remains, so the pieces
                                // and gaps rebuild the line in order.
                                int TNow = int.Parse(nums[x]);
                                WordTable[LNow].Add(Remaining.ToString(0, TNow));
                                Remaining.Remove(0, TNow);
                            }

                            Lstart = LNow + 1;
                        }

                        if (Lstart < LineMax)
                        {
                            // Lines after the last row are folded as one block; their entries come
                            // from the closing-tag branch.
                            DisplayAera.DefineFoldingAera(Math.Max(0, Lstart - 1), LineMax - 1);
                        }

                        SuccessLoadTable = true;
                        SR.Close();
                    }
                    catch
                    {
                        MessageBox.Show("读取分词表出错！");
                        SuccessLoadTable = false;
                        // The row that failed is dropped, so the rebuild below extracts that line
                        // anew instead of adding to its half-read entry.
                        if (LNow >= Lstart)
                            WordTable[LNow] = null;
                    }
                }
            }

            if (!SuccessLoadTable)
            {//若是加载分词表出错的话，重新建立
                // Runs without a rules file or after a failed read. It continues from Lstart and
                // LNow, so rows read before a failure are kept and only later lines are extracted.
                try
                {
                    while (LNow < LineMax)
                    {
                        Application.DoEvents();

                        labFileName.Text = "正在处理第 " + LNow.ToString() + " 行";
                        LNow = Filter_Line(Lstart);
                        if (LNow < 0)
                        {
                            LNow = LineMax;
                        }

                        if (Lstart < LNow)
                        {
                            DisplayAera.DefineFoldingAera(Math.Max(0, Lstart - 1), LNow - 1);
                            for (int x = Lstart; x < LNow; x++)
                            {
                                WordTable[x] = new List<string>();
                                WordTable[x].Add("G");
                                WordTable[x].Add(DisplayAera.LineDatas[x].IntactText);
                            }
                        }

                        LineExtract(LNow);

                        Lstart = LNow + 1;
                    }

                    SuccessLoadTable = true;
                }
                catch
                {
                    MessageBox.Show("创建分词表错误");
                    SuccessLoadTable = false;
                    return false;
                }
            }

            // The label now shows the source path, and btnRebuild is cleared because the table
            // matches the settings just read, undoing any flag the filter setters raised.
            labFileName.Text = String.Copy(OriFileN);
            btnRebuild.Enabled = false;
            ColorAll();
            DisplayAera.RefreshLineNumber();

            return true;
        }

        /// <summary>
        /// Writes the displayed translated text to TraFileN, first redirecting TraFileN to
        /// DesFileName when one is given. It then writes the rules file with the split table, which
        /// records the new path.
        /// </summary>
        public void SaveAll(String DesFileName = null)
        {
            if (!IsFileOpened)
            {
                return;
            }

            if (String.IsNullOrWhiteSpace(OriFileN) || String.IsNullOrWhiteSpace(TraFileN) || String.IsNullOrWhiteSpace(SplitRuleN))
                return;

            if (!String.IsNullOrWhiteSpace(DesFileName))
            {
                TraFileN = String.Copy(DesFileName);
            }

            DisplayAera.SaveFile(TraFileN);

            //保存分词表
            if (!SaveSR(true)) { MessageBox.Show("保存分词表出错！"); };
        }

        /// <summary>
        /// Writes settings and replacement pairs to SplitRuleN in the section order LoadFile reads,
        /// plus the split table when SaveSplitTable is true and the table is complete. Returns
        /// false only when no file is open.
        /// </summary>
        public bool SaveSR(bool SaveSplitTable = false)
        {
            if (!IsFileOpened)
            {
                return false;
            }
            //这对文件确实需要额外保存，因为如果需要另存，则只改变TraFileN
            String RandomFileName = Path.GetRandomFileName();
            // The content goes first to a randomly named file in the current directory and is then
            // copied over SplitRuleN, so an exception while writing leaves the previous rules file
            // as it was.
            using (FileStream FS = File.Create(RandomFileName))
            {
                using (StreamWriter SW = new StreamWriter(FS))
                {
                    SW.WriteLine("<Files>");
                    SW.WriteLine("ori={0}", OriFileN);
                    SW.WriteLine("tra={0}", TraFileN);
                    SW.WriteLine("<Encodings>");
                    // Code page numbers are stored, which LoadFile passes to Encoding.GetEncoding.
                    SW.WriteLine("in={0}", CodingIn.CodePage);
                    SW.WriteLine("out={0}", CodingOut.CodePage);
                    SW.WriteLine("<Filters>");
                    SW.WriteLine("spliter={0}", Spliter);
                    // A filter that is off is written empty, since LoadFile derives each switch
                    // from non-blank text.
                    SW.WriteLine("comments={0}", EnableFilterComments ? Filter_Comments : "");
                    SW.WriteLine("lines={0}", EnableFilterLines ? Filter_Lines : "");
                    SW.WriteLine("puncs={0}", EnableFilterPuncs ? Filter_Puncs : "");
                    SW.WriteLine("names={0}", EnableFilterNames ? Filter_Names : "");
                    SW.WriteLine("inner={0}", EnableFilterInnerScripts);
                    SW.WriteLine("SplitWithPuncs={0}", SplitPuncs);

                    if (ReplaceRules_Puncs.Count > 0)
                    {
                        //保存标点替换设置
                        SW.WriteLine("<Punc Replacement>");
                        SW.WriteLine(AutoReplace_Puncs.ToString());
                        //保存所有标点替换设置至表格
                        StringBuilder RuleList = new StringBuilder();
                        for (int i = 0; i < ReplaceRules_Puncs.Count; i++)
                        {
                            RuleList.Append(ReplaceRules_Puncs[i] + "|");
                        }
                        // Each text was followed by '|', and the last one is dropped, giving
                        // "a|b|c|d" for two pairs.
                        SW.WriteLine(RuleList.ToString(0, RuleList.Length - 1));
                    }

                    if (ReplaceRules_Names.Count > 0)
                    {
                        //保存人名替换设置
                        SW.WriteLine("<Name Replacement>");
                        SW.WriteLine(AutoReplace_Names.ToString());
                        //保存所有人名替换设置至表格
                        StringBuilder RuleList = new StringBuilder();
                        for (int i = 0; i < ReplaceRules_Names.Count; i++)
                        {
                            RuleList.Append(ReplaceRules_Names[i] + "|");
                        }
                        SW.WriteLine(RuleList.ToString(0, RuleList.Length - 1));
                    }

                    //表开始
                    if (SaveSplitTable && SuccessLoadTable)
                    {
                        SW.WriteLine("<Split Table>");
                        for (int x = 0; x < WordTable.Length; x++)
                        {
                            // No-piece entries are skipped; LoadFile restores every line without a
                            // row as one.
                            if (WordTable[x][0] == "G" && WordTable[x].Count < 3)
                            {
                                continue;
                            }
                            StringBuilder TableLine =
                             new StringBuilder(x.ToString() + Spliter.ToString() + WordTable[x][0]);
                            for (int y = 1; y < WordTable[x].Count; y++)
                            {
                                TableLine.Append(Spliter.ToString() + WordTable[x][y].Length.ToString());
                            }
                            SW.WriteLine(TableLine.ToString());
                        }
                        SW.WriteLine("</Split Table>");
                    }
                    SW.Close();
                    
                }
                FS.Close();
                File.Copy(RandomFileName, SplitRuleN, true);
                File.Delete(RandomFileName);
            }
            return true;
        }

        private void ScriptExtracter_Load(object sender, EventArgs e)
        {
            // Hooks DisplayAera's text box: a double-click starts editing the caret's line, mouse
            // moves show source tooltips, and text edits flag a rebuild.
            DisplayAera.TextZone.MouseDoubleClick += StartTrans;
            DisplayAera.TextZone.MouseMove += ToolTip_Show;
            DisplayAera.TextZone.TextChanged += TextZone_TextChanged;
        }

        private int CountLetter(String OriStr,Char CountingChar)
        {
            int Rst = 0;
            for (int i = 0; i < OriStr.Length; i++)
            {
                if (OriStr[i] == CountingChar)
                    Rst++;
            }
            return Rst;
        }

        #region TextAreaControl

        /// <summary>
        /// Cuts LineText into its translatable pieces using the entry's gaps, returning null when
        /// the table or entry is missing. Under "G" the leading gap's length is removed from the
        /// front; then each later gap's first occurrence in what remains is replaced by Spliter,
        /// and the result is split on it. Under "L" the gaps sit at even indexes from 2 and nothing
        /// is cut from the front. An entry ending in a gap yields a trailing empty piece.
        /// </summary>
        private string[] GetLines(int LineNum, string LineText)//获取文本的翻译者可分割部分
        {
            if (!IsFileOpened || WordTable == null || !SuccessLoadTable || LineNum < 0 || LineNum >= WordTable.Length || WordTable[LineNum] == null)
            {
                return null;
            }
            //保留第一个，方便存储
            StringBuilder TranslatingPart = new StringBuilder(LineText);
            int Position, i, i2;
            if (WordTable[LineNum][0] == "G")
            {
                // Example: entry "G","nn","ww","p","ww" with text "nnwwpww" leaves "wwpww", which
                // becomes "ww|ww", giving "ww" and "ww".
                TranslatingPart.Remove(0, WordTable[LineNum][1].Length);
                for (i = 3; i < WordTable[LineNum].Count; i += 2)
                {
                    Position = TranslatingPart.ToString().IndexOf(WordTable[LineNum][i]);
                    if (Position >= 0)
                    {
                        TranslatingPart.Replace(WordTable[LineNum][i], Spliter.ToString(),
                            Position, WordTable[LineNum][i].Length);
                    }
                }
            }
            else
            {
                for (i2 = 2; i2 < WordTable[LineNum].Count; i2 += 2)
                {
                    Position = TranslatingPart.ToString().IndexOf(WordTable[LineNum][i2]);
                    if (Position >= 0)
                    {
                        TranslatingPart.Replace(WordTable[LineNum][i2], Spliter.ToString(),
                            Position, WordTable[LineNum][i2].Length);
                    }
                }
            }
            return TranslatingPart.ToString().Split(new Char[] { Spliter });
        }

        /// <summary>
        /// Returns one mark per gap in entry order. For each gap it adds the first character of
        /// Filter_Puncs, taken in that string's order, found anywhere in the gap, or " " when none
        /// is. Under "G" the list starts with the leading gap's mark; for "G","nn","ww","p","ww" it
        /// is " " then "p".
        /// </summary>
        private List<String> GetPuncs(int LineNum)
        {
            if (!IsFileOpened || WordTable == null || !SuccessLoadTable || LineNum < 0 || LineNum >= WordTable.Length)
            {
                return null;
            }

            List<String> LineSigns = new List<string>();
            int i,i2,i3;
            if (WordTable[LineNum][0] == "G")
            {
                for (i = 1; i < WordTable[LineNum].Count; i += 2)
                {
                    for (i2 = 0; i2 < Filter_Puncs.Length; i2++)
                    {
                        if (WordTable[LineNum][i].IndexOf(Filter_Puncs[i2]) >= 0)
                        {
                            if (Filter_Puncs[i2] == '…')
                            {
                                // "……" is reported as one mark when the pair is found anywhere
                                // in the piece. btnSubmit and CountEditPosition also treat the
                                // pair as a single separator.
                                if (WordTable[LineNum][i].IndexOf("……") >= 0)
                                {
                                    LineSigns.Add("……");
                                    break;
                                }
                            }
                            LineSigns.Add(Filter_Puncs[i2].ToString());
                            break;
                        }
                    }
                    if (i2 >= Filter_Puncs.Length)
                    {
                        LineSigns.Add(" ");
                    }
                }
            }
            else
            {
                for (i3 = 2; i3 < WordTable[LineNum].Count; i3 += 2)
                {
                    for (i2 = 0; i2 < Filter_Puncs.Length; i2++)
                    {
                        if (WordTable[LineNum][i3].IndexOf(Filter_Puncs[i2]) >= 0)
                        {
                            if (Filter_Puncs[i2] == '…')
                            {
                                if (WordTable[LineNum][i3].IndexOf("……") >= 0)
                                {
                                    LineSigns.Add("……");
                                    break;
                                }
                            }
                            LineSigns.Add(Filter_Puncs[i2].ToString());
                            break;
                        }
                    }
                    if (i2 >= Filter_Puncs.Length)
                    {
                        LineSigns.Add(" ");
                    }
                }
            }

            return LineSigns;
        }

        /// <summary>
        /// Builds the text offered for editing: the translatable pieces, each followed by the mark
        /// of the gap after it, with gaps whose mark is blank adding nothing. Under "G" the list
        /// starts with the gap before the first piece, which is not shown, so the gap after piece i
        /// is gap i + 1.
        /// </summary>
        private string GetLine(int LineNum, string LineText)
        {
            string[] LineStrings = GetLines(LineNum, LineText);
            List<String> LineSigns = GetPuncs(LineNum);
            if (LineStrings == null)
            {
                return null;
            }
            StringBuilder LineTrans = new StringBuilder();
            // Lead skips the leading gap's mark under "G". With pieces "ww","ww" and marks " ","p"
            // the result is "wwpww": the mark after the second piece is blank, so nothing is
            // added.
            int Lead = WordTable[LineNum][0] == "G" ? 1 : 0;

            for (int i = 0; i < LineStrings.Length; i++)
            {
                LineTrans.Append(LineStrings[i]);
                if (i + Lead < LineSigns.Count && !String.IsNullOrWhiteSpace(LineSigns[i + Lead]))
                    LineTrans.Append(LineSigns[i + Lead]);
            }

            return LineTrans.ToString();
        }

        /// <summary>
        /// Searches forward from StartLineNum, inclusive, for an unfolded line with something to
        /// translate: any tag other than "G", or "G" with more than the single leading gap. Returns
        /// -1 when none is left.
        /// </summary>
        private int GetNextTransLine(int StartLineNum)
        {
            if (!IsFileOpened || !SuccessLoadTable || StartLineNum < 0 || StartLineNum >= WordTable.Length)
            {
                return -1;
            }

            for (int i = StartLineNum; i < WordTable.Length; i++)
            {
                if (DisplayAera.LineDatas[i].FirstCharIndex == int.MaxValue)//折叠行
                {
                    continue;
                }
                if (String.Compare(WordTable[i][0], "G") != 0 || WordTable[i].Count > 2)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Same test as GetNextTransLine, searching backward from StartLineNum inclusive.
        /// </summary>
        private int GetPreTransLine(int StartLineNum)
        {
            if (!IsFileOpened || !SuccessLoadTable || StartLineNum < 0 || StartLineNum >= WordTable.Length)
            {
                return -1;
            }

            for (int i = StartLineNum; i >= 0; i--)
            {
                if (DisplayAera.LineDatas[i].FirstCharIndex == int.MaxValue)//折叠行
                {
                    continue;
                }
                if (WordTable[i][0] != "G" || WordTable[i].Count > 2)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Repaints one displayed line in its resting colours by walking its entry and moving
        /// Position through the text: pieces get ColorLines, and gaps (full view) or marks (reduced
        /// view) get ColorComment. Folded lines and -1 return at once, so callers may pass
        /// LineOnEdit before any line is on edit.
        /// </summary>
        private void ColorLine(int LineNum)
        {
            if (!IsFileOpened || WordTable == null || !SuccessLoadTable || DisplayAera.LineDatas==null || LineNum < 0 || 
                LineNum >= WordTable.Length  || DisplayAera.LineDatas[LineNum].FirstCharIndex == int.MaxValue)
            {
                return;
            }

            String LineText = DisplayAera.LineDatas[LineNum].IntactText;

            RichTextBox ColorTextZone = DisplayAera.TextZone;

            string[] LineStrings = GetLines(LineNum, LineText);
            List<String> LineSigns = GetPuncs(LineNum);

            // Position starts at the line's first character in the display text, and each coloured
            // span advances it by its length, so the spans must add up to the text actually shown.
            int Position = DisplayAera.LineDatas[LineNum].FirstCharIndex;
            int InnerPosition;
            if (WordTable[LineNum][0] == "G")
            {
                for (int i = 0; i < LineStrings.Length; i++)
                {
                    // Under "G" the gap before piece i sits at entry 2i+1: entry 1 for the first
                    // piece, 3 for the second.
                    InnerPosition = i * 2 + 1;

                    if (!InnerFilted)
                    {
                        if (InnerPosition < WordTable[LineNum].Count)
                        {
                            ColorTextZone.Select(Position, WordTable[LineNum][InnerPosition].Length);
                            ColorTextZone.SelectionColor = ColorComment;
                            Position += WordTable[LineNum][InnerPosition].Length;
                        }
                    }
                    else
                    {
                        // The reduced view leaves out the leading gap, so a mark comes only before
                        // the later pieces.
                        if (i > 0 && i < LineSigns.Count && !String.IsNullOrWhiteSpace(LineSigns[i]))
                        {
                            ColorTextZone.Select(Position, LineSigns[i].Length);
                            ColorTextZone.SelectionColor = ColorComment;
                            Position += LineSigns[i].Length;
                        }
                    }

                    // Blank pieces, such as the empty one after a closing gap, are neither
                    // coloured nor stepped over.
                    if (!String.IsNullOrWhiteSpace(LineStrings[i]))
                    {
                        ColorTextZone.Select(Position, LineStrings[i].Length);
                        ColorTextZone.SelectionColor = ColorLines;
                        Position += LineStrings[i].Length;
                    }
                }
            }
            else
            {
                for (int i = 0; i < LineStrings.Length; i++)
                {
                    if (!String.IsNullOrWhiteSpace(LineStrings[i]))
                    {
                        ColorTextZone.Select(Position, LineStrings[i].Length);
                        ColorTextZone.SelectionColor = ColorLines;
                        Position += LineStrings[i].Length;

                        if (!InnerFilted)
                        {
                            // Under "L" the gap after piece i sits at entry 2i+2.
                            if (2 * i + 2 < WordTable[LineNum].Count)
                            {
                                ColorTextZone.Select(Position, WordTable[LineNum][2 * i + 2].Length);
                                ColorTextZone.SelectionColor = ColorComment;
                                Position += WordTable[LineNum][2 * i + 2].Length;
                            }
                        }
                        else
                        {
                            if (i < LineSigns.Count && !String.IsNullOrWhiteSpace(LineSigns[i]))
                            {
                                ColorTextZone.Select(Position, LineSigns[i].Length);
                                ColorTextZone.SelectionColor = ColorComment;
                                Position += LineSigns[i].Length;
                            }
                        }
                    }
                }
            }

            //补全最后的空位福利——补全方式较为特殊，可能会有失误。
            ColorTextZone.Select(Position, Math.Max(0, ColorTextZone.Lines[DisplayAera.LineDatas[LineNum].LinkedLineNum].Length -
                Position + DisplayAera.LineDatas[LineNum].FirstCharIndex));
            // The span selected above is the rest of the display line after Position: its length
            // minus the part already walked, floored at 0. A 7-character line walked to offset 5
            // leaves 2.
            ColorTextZone.SelectionColor = ColorComment;
            // Setting the length back to 0 leaves no selection showing after the repaint.
            ColorTextZone.SelectionLength = 0;
        }

        /// <summary>
        /// Same walk as ColorLine for the line on edit, but pieces get ColorHighLight and the piece
        /// numbered ActiveBlock, counting from 1, gets ColorActive. ActiveBlock 0 marks no piece as
        /// active.
        /// </summary>
        private void HighColorLine(int LineNum, int ActiveBlock)
        {
            if (!IsFileOpened || WordTable == null || !SuccessLoadTable || LineNum<0 || DisplayAera.LineDatas == null || LineNum >= WordTable.Length 
                || DisplayAera.LineDatas[LineNum].FirstCharIndex == int.MaxValue)
            {
                return;
            }

            RichTextBox ColorTextZone = DisplayAera.TextZone;

            String LineText = DisplayAera.LineDatas[LineNum].IntactText;

            string[] LineStrings = GetLines(LineNum, LineText);
            List<String> LineSigns = GetPuncs(LineNum);

            int Position = DisplayAera.LineDatas[LineNum].FirstCharIndex;
            int InnerPosition;

            if (WordTable[LineNum][0] == "G")
            {
                for (int i = 0; i < LineStrings.Length; i++)
                {
                    InnerPosition = i * 2 + 1;
                    if (!InnerFilted)
                    {
                        if (InnerPosition < WordTable[LineNum].Count)
                        {
                            ColorTextZone.Select(Position, WordTable[LineNum][InnerPosition].Length);
                            ColorTextZone.SelectionColor = ColorComment;
                            Position += WordTable[LineNum][InnerPosition].Length;
                        }
                    }
                    else
                    {
                        // The reduced view leaves out the leading gap, so a mark comes only before
                        // the later pieces.
                        if (i > 0 && i < LineSigns.Count && !String.IsNullOrWhiteSpace(LineSigns[i]))
                        {
                            ColorTextZone.Select(Position, LineSigns[i].Length);
                            ColorTextZone.SelectionColor = ColorComment;
                            Position += LineSigns[i].Length;
                        }
                    }

                    if (!String.IsNullOrWhiteSpace(LineStrings[i]))
                    {
                        ColorTextZone.Select(Position, LineStrings[i].Length);
                        if (i == ActiveBlock - 1)
                        {
                            ColorTextZone.SelectionColor = ColorActive;
                        }
                        else
                        {
                            ColorTextZone.SelectionColor = ColorHighLight;
                        }
                        Position += LineStrings[i].Length;
                    }
                }
                // Under "G" the method returns here, so the rest of the line after the last piece
                // keeps its colour.
                return;
            }
            else
            {
                for (int i = 0; i < LineStrings.Length; i++)
                {
                    if (!String.IsNullOrWhiteSpace(LineStrings[i]))
                    {
                        ColorTextZone.Select(Position, LineStrings[i].Length);
                        if (i == ActiveBlock - 1)
                        {
                            ColorTextZone.SelectionColor = ColorActive;
                        }
                        else
                        {
                            ColorTextZone.SelectionColor = ColorHighLight;
                        }
                        Position += LineStrings[i].Length;

                        if (!InnerFilted)
                        {
                            if (2 * i + 2 < WordTable[LineNum].Count)
                            {
                                ColorTextZone.Select(Position, WordTable[LineNum][2 * i + 2].Length);
                                ColorTextZone.SelectionColor = ColorComment;
                                Position += WordTable[LineNum][2 * i + 2].Length;
                            }
                        }
                        else
                        {
                            if (i < LineSigns.Count && !String.IsNullOrWhiteSpace(LineSigns[i]))
                            {
                                ColorTextZone.Select(Position, LineSigns[i].Length);
                                ColorTextZone.SelectionColor = ColorComment;
                                Position += LineSigns[i].Length;
                            }
                        }
                    }
                }
            }

            //补全最后的空位福利——补全方式较为特殊，可能会有失误。
            ColorTextZone.Select(Position, Math.Max(0, ColorTextZone.Lines[DisplayAera.LineDatas[LineNum].LinkedLineNum].Length -
                Position + DisplayAera.LineDatas[LineNum].FirstCharIndex));
            ColorTextZone.SelectionColor = ColorComment;
            ColorTextZone.SelectionLength = 0;
        }

        /// <summary>
        /// Colours OriTextDisplay, which holds GetLine output for the source line: the pieces with
        /// the marks between them, starting at offset 0. Pieces follow the same active and
        /// highlight rule as HighColorLine, and marks get ColorComment.
        /// </summary>
        private void HighColorOriLine(int LineNum, int ActiveBlock)
        {
            if (!IsFileOpened || WordTable == null || !SuccessLoadTable || LineNum < 0 || LineNum >= WordTable.Length || 
                DisplayAera.LineDatas[LineNum].FirstCharIndex == int.MaxValue)
            {
                return;
            }
            //左侧原文区域无需考虑中断，全部上色就行

            RichTextBox ColorTextZone = OriTextDisplay;
            // The source line is looked up by the same real line index as the translated one.
            String LineText = OriFile.Lines[LineNum];

            string[] LineStrings = GetLines(LineNum, LineText);
            List<String> LineSigns = GetPuncs(LineNum);

            int Position = 0;

            //带有过滤器的时候不用判断N侧，N侧一定被过滤
            if (WordTable[LineNum][0] == "G")
            {
                for (int i = 0; i < LineStrings.Length; i++)
                {
                    // Under "G" mark i follows piece i−1, so it is coloured before piece i; the
                    // mark after the last piece is not coloured here.
                    if (i > 0 && i < LineSigns.Count && !String.IsNullOrWhiteSpace(LineSigns[i]))
                    {
                        ColorTextZone.Select(Position, LineSigns[i].Length);
                        ColorTextZone.SelectionColor = ColorComment;
                        Position += LineSigns[i].Length;
                    }
                    if (!String.IsNullOrWhiteSpace(LineStrings[i]))
                    {
                        ColorTextZone.Select(Position, LineStrings[i].Length);
                        if (i == ActiveBlock - 1)
                        {
                            ColorTextZone.SelectionColor = ColorActive;
                        }
                        else
                        {
                            ColorTextZone.SelectionColor = ColorHighLight;
                        }
                        Position += LineStrings[i].Length;
                    }
                }
            }
            else
            {
                for (int i = 0; i < LineStrings.Length; i++)
                {
                    if (!String.IsNullOrWhiteSpace(LineStrings[i]))
                    {
                        ColorTextZone.Select(Position, LineStrings[i].Length);
                        if (i == ActiveBlock - 1)
                        {
                            ColorTextZone.SelectionColor = ColorActive;
                        }
                        else
                        {
                            ColorTextZone.SelectionColor = ColorHighLight;
                        }

                        Position += LineStrings[i].Length;

                        if (i < LineSigns.Count && !String.IsNullOrWhiteSpace(LineSigns[i]))
                        {
                            ColorTextZone.Select(Position, LineSigns[i].Length);
                            ColorTextZone.SelectionColor = ColorComment;
                            Position += LineSigns[i].Length;
                        }
                    }
                }
            }
            //原文区域不需补全
        }

        /// <summary>
        /// 彩色化所有行
        /// </summary>
        public void ColorAll()
        {
            if (DisplayAera.LineDatas == null || WordTable == null || !IsFileOpened || !SuccessLoadTable)
                return;
            // If the text box had focus, focus moves to TranslateBox while colouring and comes
            // back afterwards.
            bool IsFocused = DisplayAera.TextZone.Focused;
            String OldLabelText = labFileName.Text;
            labFileName.Text = "正在上色...";
            if (IsFocused)
            {//防止快速上色
                TranslateBox.Focus();
            }
            DisplayAera.TextZone.Enabled = false;
            // ReColor is cleared before painting, so a colour changed during the repaint sets it
            // again.
            ReColor = false;
            try
            {

                // The caret's real line is kept, and the caret returns to that line's start after
                // the many Select calls.
                int i = DisplayAera.GetRealLineFromCharIndex(DisplayAera.TextZone.SelectionStart);
                for (int x = 0; x < DisplayAera.LineDatas.Length; x++)
                {
                    Application.DoEvents();
                    // Folded lines have no place in the display text and are skipped.
                    if (DisplayAera.LineDatas[x].FirstCharIndex != int.MaxValue)
                    {
                        ColorLine(x);
                    }
                }
                // Called with nulls to repaint the line on edit in its highlight colours, over the
                // resting colours just laid down.
                TranslateBox_TextChanged(null, null);

                DisplayAera.TextZone.SelectionStart = DisplayAera.LineDatas[i].FirstCharIndex;
                if (IsFocused)
                    DisplayAera.TextZone.Focus();

                labFileName.Text = String.Copy(OldLabelText);
            }
            finally
            {
                DisplayAera.TextZone.Enabled = true;
            }
        }

        /// <summary>
        /// Handler for double-clicks in the text box, wired in ScriptExtracter_Load.
        /// </summary>
        public void StartTrans(object sender, EventArgs e)//双击翻译处转换行为
        {
            TransFromCurrentLine();
        }

        /// <summary>
        /// Moves editing to the caret's line unless it already is the line on edit, so a second
        /// double-click keeps what was typed. The old line is repainted in resting colours first;
        /// ColorLine ignores -1.
        /// </summary>
        private void TransFromCurrentLine()//右-中对未翻译文本的提取
        {
            int SelectingLine = CurrentLine;
            if (LineOnEdit != SelectingLine)
            {
                ColorLine(LineOnEdit);
                LineOnEdit = SelectingLine;
                DisplayAera.ScrollToMiddle(LineOnEdit);
                // Both boxes get GetLine output, pieces joined by their marks; filling
                // TranslateBox raises its TextChanged handler, which highlights the new line.
                OriTextDisplay.Text = GetLine(LineOnEdit, OriFile.Lines[LineOnEdit]);
                TranslateBox.Text = GetLine(LineOnEdit, DisplayAera.LineDatas[LineOnEdit].IntactText);
                TranslateBox.SelectAll();
                TranslateBox.Focus();
            }
        }

        #endregion

        //Tools
        //由输入的文本得到的“翻译”行
        private void Replace(int LineNum, String LineText)
        {
            // Writes the pieces of LineText, split on Spliter, into the entry's piece slots in
            // order; a missing or blank piece keeps the old text. Nothing changes for a blank
            // LineText, a folded line or an incomplete table.
            if (!SuccessLoadTable || LineNum < 0 || LineNum >= DisplayAera.LineDatas.Length || LineText == null ||
                String.IsNullOrWhiteSpace(LineText) || DisplayAera.LineDatas[LineNum].FirstCharIndex == int.MaxValue)
            {
                return;
            }

            string[] LineStrings = LineText.Split(new char[] { Spliter });
            StringBuilder NewLineText = new StringBuilder();
            LineData StartLine = DisplayAera.LineDatas[LineNum];
            int TransNum;

            // Under "G" the pieces sit at entries 2, 4 and so on, as piece number i/2 − 1. Entry
            // "G","g0","p1","g1","p2" with LineText "x|y" becomes "G","g0","x","g1","y".
            if (WordTable[LineNum][0] == "G")
            {
                // The name pairs are applied to the leading gap on every call, whether or not new
                // text was typed.
                if (AutoReplace_Names)
                {
                    for (int i = 0; i < ReplaceRules_Names.Count; i += 2)
                    {
                        WordTable[LineNum][1] = WordTable[LineNum][1].Replace(ReplaceRules_Names[i], ReplaceRules_Names[i + 1]);
                    }
                }
                for (int i = 2; i < WordTable[LineNum].Count; i += 2)
                {
                    TransNum = i / 2 - 1;
                    if (TransNum < LineStrings.Length && !String.IsNullOrWhiteSpace(LineStrings[TransNum]))
                    {
                        WordTable[LineNum][i] = String.Copy(LineStrings[TransNum]);
                        if (AutoReplace_Names)
                        {
                            for (int j = 0; j < ReplaceRules_Names.Count; j += 2)
                            {
                                WordTable[LineNum][i] = WordTable[LineNum][i].Replace(ReplaceRules_Names[j], ReplaceRules_Names[j + 1]);
                            }
                        }
                    }

                    // Under "G" the punctuation rules rewrite the non-translatable piece just
                    // before each translatable item, and the closing one after the last item.
                    if (AutoReplace_Puncs)
                    {
                        for (int j = 0; j < ReplaceRules_Puncs.Count; j += 2)
                        {
                            WordTable[LineNum][i - 1] = WordTable[LineNum][i - 1].Replace(ReplaceRules_Puncs[j], ReplaceRules_Puncs[j + 1]);
                            // i + 2 equal to Count means piece i is followed only by the closing
                            // gap, which is rewritten too.
                            if (i + 2 == WordTable[LineNum].Count)
                                WordTable[LineNum][i + 1] = WordTable[LineNum][i + 1].Replace(ReplaceRules_Puncs[j], ReplaceRules_Puncs[j + 1]);
                        }
                    }
                }
            }
            else
            {
                // Under "L" the pieces sit at entries 1, 3 and so on, as piece number (i − 1)/2,
                // and the punctuation pairs rewrite the gap after each piece.
                for (int i = 1; i < WordTable[LineNum].Count; i += 2)
                {
                    TransNum = (i - 1) / 2;
                    if (TransNum < LineStrings.Length && !String.IsNullOrWhiteSpace(LineStrings[TransNum]))
                    {
                        WordTable[LineNum][i] = String.Copy(LineStrings[TransNum]);
                        if (AutoReplace_Names)
                        {
                            for (int j = 0; j < ReplaceRules_Names.Count; j += 2)
                            {
                                WordTable[LineNum][i] = WordTable[LineNum][i].Replace(ReplaceRules_Names[j], ReplaceRules_Names[j + 1]);
                            }
                        }
                    }

                    if (AutoReplace_Puncs && i + 1 < WordTable[LineNum].Count)
                    {
                        for (int j = 0; j < ReplaceRules_Puncs.Count; j += 2)
                        {
                            WordTable[LineNum][i+1] = WordTable[LineNum][i+1].Replace(ReplaceRules_Puncs[j], ReplaceRules_Puncs[j + 1]);
                        }
                    }
                }
            }

            // The new line text is every entry after the tag, joined in order.
            for (int i = 1; i < WordTable[LineNum].Count; i++)
            {
                NewLineText.Append(WordTable[LineNum][i]);
            }

            StartLine.IntactText = String.Copy(NewLineText.ToString());

            // The whole display line is selected and replaced with the full text or, in the
            // reduced view, with its GetLine output.
            DisplayAera.TextZone.Select(StartLine.FirstCharIndex, DisplayAera.TextZone.Lines[StartLine.LinkedLineNum].Length);

            //根据过滤情况进行替换
            if (InnerFilted)
            {
                DisplayAera.TextZone.SelectedText = GetLine(LineNum, StartLine.IntactText);
            }
            else
            {
                DisplayAera.TextZone.SelectedText = StartLine.IntactText;
            }

            ColorLine(LineNum);
            //更新翻译区总长度
            StartLine.LineLength = DisplayAera.TextZone.Lines[DisplayAera.LineDatas[LineNum].LinkedLineNum].Length;

            // The line's length has changed, so the start offsets of the later lines are
            // recomputed from this one.
            DisplayAera.Reset1stIndexOfFollowingLines(LineNum);
        }

        //Events

        private void btnHideInner_Click(object sender, EventArgs e)
        {
            // Toggles the reduced view, and needs a complete table. Showing it runs a pending
            // rebuild, replaces lines that have pieces by their GetLine output while other lines
            // stay whole, locks the text and folds every block. Hiding it brings each line's
            // IntactText back and restores the lock to what it was.
            if (!IsFileOpened || WordTable == null || !SuccessLoadTable)
            {
                return;
            }

            StringBuilder DataGet = new StringBuilder();

            DisplayAera.TextZone.Enabled = false;
            // Unfolding first makes display lines and real lines coincide, so index x in
            // TextZone.Lines below is line x.
            DisplayAera.UnFold(-1, false);
            if (!InnerFilted)
            {
                // A stale table would give wrong pieces, so a pending rebuild runs before the view
                // is built.
                if (btnRebuild.Enabled)
                    RebuildLines();

                for (int i = 0; i < WordTable.Length; i++)
                {
                    if (WordTable[i][0] == "G" && WordTable[i].Count < 3)
                    {
                        DataGet.Append(DisplayAera.LineDatas[i].IntactText + '\n');
                    }
                    else
                    {
                        DataGet.Append(GetLine(i, DisplayAera.LineDatas[i].IntactText) + '\n');
                    }
                }
                ReadOnlyBeforeFilted = DisplayAera.TextZone.ReadOnly;
                // ReadOnly is set before the text is replaced, so TextZone_TextChanged does not
                // flag a rebuild and the reduced text cannot be typed into.
                DisplayAera.TextZone.ReadOnly = true;
                // The final '\n' is dropped so the text has exactly one line per entry.
                DisplayAera.TextZone.Text = String.Copy(DataGet.ToString(0, DataGet.Length - 1));

                for (int x = 0; x < WordTable.Length; x++)
                {
                    DisplayAera.LineDatas[x].LineLength =
                        DisplayAera.TextZone.Lines[x].Length;
                }
                DisplayAera.Reset1stIndexOfFollowingLines(0);

                DisplayAera.Fold(-1, false);
                btnFoldAll.Text = "展开所有";
                InnerFilted = true;
                btnHideInner.Text = "显示脚本";

                ColorAll();
            }
            else
            {
                DisplayAera.UnFold(-1, false);
                btnFoldAll.Text = "折叠所有";
                for (int x = 0; x < WordTable.Length; x++)
                {
                    // IntactText holds the full line, kept current by Replace, so it rebuilds the
                    // full view.
                    DataGet.Append(DisplayAera.LineDatas[x].IntactText + "\n");
                    DisplayAera.LineDatas[x].LineLength = DisplayAera.LineDatas[x].IntactText.Length;
                }
                DisplayAera.TextZone.Text = String.Copy(DataGet.ToString(0, DataGet.Length - 1));
                // Restored only once the full text is back, so that text does not flag a rebuild.
                DisplayAera.TextZone.ReadOnly = ReadOnlyBeforeFilted;

                DisplayAera.Reset1stIndexOfFollowingLines(0);
                //恢复了
                InnerFilted = false;
                btnHideInner.Text = "隐藏脚本";

                ColorAll();
            }
            DisplayAera.TextZone.Enabled = true;
        }

        private void btnFoldAll_Click(object sender, EventArgs e)
        {
            if (!IsFileOpened)
            {
                return;
            }

            DisplayAera.TextZone.Enabled = false;
            // The button caption doubles as the state: one caption folds every block, the other
            // unfolds them.
            if (String.Compare(btnFoldAll.Text,"折叠所有",false)==0)
            {//改为折叠所有
                DisplayAera.Fold(-1,true);
                // Re-highlights the line on edit; HighColorLine does nothing when that line has
                // been folded away.
                TranslateBox_TextChanged(null, null);
                btnFoldAll.Text = "展开所有";
            }
            else
            {
                DisplayAera.UnFold(-1, true);
                // The unfolded lines come back as plain text, so every line is coloured again.
                ColorAll();
                btnFoldAll.Text = "折叠所有";
            }
            DisplayAera.TextZone.Enabled = true;
        }


        /// <summary>
        /// Counts separators in EditingText, which TranslateBox_TextChanged passes as the text
        /// before the caret. Spaces always count, and with SplitPuncs and a non-blank Filter_Puncs
        /// so does each listed mark, with each "……" pair counted once. With '…' listed, "a b…c"
        /// gives 2 and "a……b" gives 1, matching how btnSubmit_Click turns them into Spliter.
        /// </summary>
        private int CountEditPosition(string EditingText)
        {
            int CPos = 0;
            CPos = CountLetter(EditingText, ' ');
            if (SplitPuncs && !String.IsNullOrWhiteSpace(Filter_Puncs))
            {
                for (int i = 0; i < Filter_Puncs.Length; i++)
                {
                    CPos += CountLetter(EditingText, Filter_Puncs[i]);

                    if (Filter_Puncs[i] == '…')
                    {
                        // Each pair was counted as two marks just above; subtracting the number of
                        // non-overlapping pairs counts it once.
                        int TwoDot = Regex.Matches(EditingText, "……").Count;
                        CPos -= TwoDot;
                    }
                }
            }

            return CPos;
        }

        /// <summary>
        /// Wired to text changes, selection changes, clicks and key presses of TranslateBox, so the
        /// highlight follows the caret. An empty box gives block 0, no active piece, and a caption
        /// for moving on instead of replacing.
        /// </summary>
        private void TranslateBox_TextChanged(object sender, EventArgs e)
        {
            if (LineOnEdit < 0)
            {
                return;
            }
            // The block number is the separator count before the caret plus one: with the caret
            // after "ab cd", one space gives block 2, the second piece.
            int EditPosition = CountEditPosition(TranslateBox.Text.Substring(0, TranslateBox.SelectionStart))+1;
            int LineNum = LineOnEdit + 1;
            if (String.IsNullOrEmpty(TranslateBox.Text))
            {
                btnSubmit.Text = "下一句";
                TranslateStatus.Text = "正在编辑第 " + LineNum.ToString() + " 行";
                HighColorLine(LineOnEdit, 0);
                HighColorOriLine(LineOnEdit, 0);
            }
            else
            {
                btnSubmit.Text = "替换";
                TranslateStatus.Text = "正在编辑第 " + LineNum.ToString() + " 行第 " + EditPosition.ToString() + " 个分词";
                HighColorLine(LineOnEdit, EditPosition);
                HighColorOriLine(LineOnEdit, EditPosition);
            }
        }

        /// <summary>
        /// Replaces the line on edit with the typed pieces and moves to the next translatable line.
        /// With LineOnEdit at -1, Replace and ColorLine return at once and GetNextTransLine(0)
        /// picks the first translatable line, so this also starts editing. After the last line
        /// LineOnEdit becomes -1 and the boxes keep their text.
        /// </summary>
        public void btnSubmit_Click(object sender, EventArgs e)
        {
            if (!IsFileOpened || WordTable == null || !SuccessLoadTable)
            {
                return;
            }
            if (LineOnEdit < WordTable.Length)
            {
                // Line breaks are dropped and each space becomes Spliter.
                StringBuilder newline = new StringBuilder(TranslateBox.Text.Replace("\n", "").Replace(' ', Spliter));
                if (SplitPuncs && !String.IsNullOrWhiteSpace(Filter_Puncs))
                {
                    String TempStr=String.Copy(newline.ToString());
                    // "……" pairs are replaced before single marks, so a pair makes one separator.
                    // With '。' listed, "aa bb。cc" becomes "aa|bb|cc".
                    if (Filter_Puncs.IndexOf('…') >= 0)
                    {
                        TempStr = String.Copy(TempStr.Replace("……", Spliter.ToString()));
                    }
                    for (int i = 0; i < Filter_Puncs.Length; i++)
                    {
                        TempStr = String.Copy(TempStr.Replace(Filter_Puncs[i], Spliter));
                    }
                    newline=new StringBuilder(TempStr);
                }
                //执行替换
                Replace(LineOnEdit, newline.ToString());

                ColorLine(LineOnEdit);
                LineOnEdit = GetNextTransLine(LineOnEdit + 1);
                if (LineOnEdit >= 0 && LineOnEdit < WordTable.Length)
                {
                    DisplayAera.ScrollToMiddle(LineOnEdit);
                    OriTextDisplay.Text = GetLine(LineOnEdit, OriFile.Lines[LineOnEdit]);
                    TranslateBox.Text = String.Copy(GetLine(LineOnEdit,DisplayAera.LineDatas[LineOnEdit].IntactText));
                    TranslateBox.SelectAll();
                    TranslateBox.Focus();
                }
            }
        }

        public void btnBack_Click(object sender, EventArgs e)
        {
            if (!IsFileOpened || WordTable == null || !SuccessLoadTable)
            {
                return;
            }

            if (LineOnEdit > 0 && LineOnEdit < WordTable.Length)
            {
                ColorLine(LineOnEdit);
                LineOnEdit = GetPreTransLine(LineOnEdit - 1);
                if (LineOnEdit >= 0)
                {
                    DisplayAera.ScrollToMiddle(LineOnEdit);
                    OriTextDisplay.Text = GetLine(LineOnEdit, OriFile.Lines[LineOnEdit]);
                    TranslateBox.Text = String.Copy(GetLine(LineOnEdit, DisplayAera.LineDatas[LineOnEdit].IntactText)); 
                    TranslateBox.SelectAll();
                    TranslateBox.Focus();
                }
            }
        }

        private void TranslateBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key presses refresh the highlight too; the handler uses neither argument.
            TranslateBox_TextChanged(sender, null);
        }

        private void TraContainer_DoubleClick(object sender, EventArgs e)
        {
            // Double-click toggles the source pane: collapsed to 0, which Panel1MinSize 0 allows,
            // or restored to half the height.
            if (TraContainer.SplitterDistance > 0)
            {
                TraContainer.SplitterDistance = 0;
            }
            else
            {
                TraContainer.SplitterDistance = TraContainer.ClientSize.Height / 2;
            }
        }

        /// <summary>
        /// On mouse moves over the text box, shows for 10 seconds the source pieces of every line
        /// the selection touches, one GetLine result per line with blank ones left out. With no
        /// selection, no open file or an incomplete table it hides the tip.
        /// </summary>
        private void ToolTip_Show(object sender, MouseEventArgs e)
        {
            if (!IsFileOpened || !SuccessLoadTable || DisplayAera.TextZone.SelectionLength == 0)
            {
                ToolTipOri.Hide(DisplayAera.TextZone);
                return;
            }

            // Moves inside the last refresh area, or with the left button held as while dragging
            // out a selection, leave the tip as it is.
            if (CurrentToolTip.Contains(e.Location) || e.Button == MouseButtons.Left)
            {
                return;
            }

            ToolTipOri.Hide(DisplayAera.TextZone);

            // Both ends are mapped to real lines, so folded blocks do not throw off which source
            // lines are shown.
            int LineOnTip = DisplayAera.GetRealLineFromCharIndex(DisplayAera.TextZone.SelectionStart);
            // SelectionStart + the selected length - 1 is the last selected character, so a
            // selection that ends at the end of a line does not reach into the next one. The length
            // is taken from SelectedText, as Mono's SelectionLength counts each line break twice.
            int FinalLine = DisplayAera.GetRealLineFromCharIndex(DisplayAera.TextZone.SelectionStart + DisplayAera.TextZone.SelectedText.Length - 1);

            StringBuilder TipStrings = new StringBuilder();
            for (int i = LineOnTip; i <= FinalLine; i++)
            {
                // OriFile is indexed by the real line index.
                String GetStr = GetLine(i, OriFile.Lines[i]);
                if (!String.IsNullOrWhiteSpace(GetStr))
                    TipStrings.Append(GetStr + '\n');
            }
            if (!String.IsNullOrWhiteSpace(TipStrings.ToString()))
            {
                ToolTipOri.Show(TipStrings.ToString(0, TipStrings.Length - 1), DisplayAera.TextZone, e.Location, 10000);
            }

            // The next refresh waits until the mouse leaves an 80×80 box whose corner is 20 pixels
            // up and left of this point.
            CurrentToolTip = new Rectangle(e.X - 20, e.Y - 20, 80, 80);
        }

        public void Clear()
        {
            // Empties the display and both boxes and marks no file open; WordTable, the file names
            // and the settings are left as they are.
            LineOnEdit = -1;
            DisplayAera.TextZone.Clear();
            TranslateBox.Clear();
            OriTextDisplay.Clear();
            labFileName.Text = "没有打开文件";
            IsFileOpened = false;
            DisplayAera.RefreshLineNumber();
        }

        /// <summary>
        /// With no selection it folds the block at the caret's line. With a selection it defines a
        /// new block from the first to the last selected line, and shows an error when DisplayAera
        /// rejects it.
        /// </summary>
        public void DefineBlock(object sender, EventArgs e)
        {
            if (!IsFileOpened)
            {
                return;
            }
            int TopLine = DisplayAera.GetRealLineFromCharIndex(DisplayAera.TextZone.SelectionStart);
            if (DisplayAera.TextZone.SelectionLength == 0)
            {//长度为0，对当前行折叠
                DisplayAera.Fold(TopLine, true);
                return;
            }
            //长度不为0则设置新折叠区（Mono 的 SelectionLength 把换行算作两个字符，故用 SelectedText 的长度）
            int EndLine = DisplayAera.GetRealLineFromCharIndex(DisplayAera.TextZone.SelectionStart + DisplayAera.TextZone.SelectedText.Length - 1);

            if (!DisplayAera.DefineFoldingAera(TopLine, EndLine))
            {
                MessageBox.Show("定义出错，请检查选择范围是否存在区块交叉或越界！");
                return;
            }

            DisplayAera.RefreshLineNumber();
        }

        /// <summary>
        /// With no selection it unfolds the block at the caret's line; with one, it removes the
        /// block definition at the first selected line.
        /// </summary>
        public void DeleteBlock(object sender, EventArgs e)
        {
            if (!IsFileOpened)
            {
                return;
            }

            int TopLine = DisplayAera.GetRealLineFromCharIndex(DisplayAera.TextZone.SelectionStart);
            if (DisplayAera.TextZone.SelectionLength == 0)
            {
                DisplayAera.UnFold(TopLine, true);
                return;
            }

            DisplayAera.RemoveFoldingAera(TopLine);

            DisplayAera.RefreshLineNumber();
        }

        private void btnRebuild_EnabledChanged(object sender, EventArgs e)
        {
            // Red with white text marks a pending rebuild; the normal control colours return once
            // the table is rebuilt.
            if (btnRebuild.Enabled)
            {
                btnRebuild.BackColor = Color.Red;
                btnRebuild.ForeColor = Color.White;
            }
            else
            {
                btnRebuild.BackColor = DefaultBackColor;
                btnRebuild.ForeColor = DefaultForeColor;
            }
        }

        private void TextZone_TextChanged(object sender, EventArgs e)
        {
            // Only edits to editable text mark the table stale; RebuildLines and
            // btnHideInner_Click hold ReadOnly true while the text is rewritten, so those changes
            // pass unflagged.
            if (!DisplayAera.TextZone.ReadOnly)
            {
                btnRebuild.Enabled = true;
            }
        }

        /// <summary>
        /// Returns the selection of TranslateBox when it has focus, otherwise that of the script
        /// text.
        /// </summary>
        public String GetSelectedText()
        {
            if (TranslateBox.Focused)
            {
                return TranslateBox.SelectedText;
            }
            else
            {
                return DisplayAera.TextZone.SelectedText;
            }
        }

        /// <summary>
        /// Shows the switches as two rows of four letters, with a dash for each one that is off.
        /// The first row is comments, lines, puncs and names; the second is inner scripts,
        /// SplitPuncs, punctuation replacement and name replacement. With all on it reads "CLPN"
        /// over "ISRR".
        /// </summary>
        public void SetFilterStatus()
        {
            StringBuilder result = new StringBuilder();
            if (EnableFilterComments) { result.Append("C"); }
            else { result.Append("-"); }
            if (EnableFilterLines) { result.Append("L"); }
            else { result.Append("-"); }
            if (EnableFilterPuncs) { result.Append("P"); }
            else { result.Append("-"); }
            if (EnableFilterNames) { result.Append("N\n"); }
            else { result.Append("-\n"); }
            if (EnableFilterInnerScripts) { result.Append("I"); }
            else { result.Append("-"); }
            if (SplitPuncs) { result.Append("S"); }
            else { result.Append("-"); }
            if (AutoReplace_Puncs) { result.Append("R"); }
            else { result.Append("-"); }
            if (AutoReplace_Names) { result.Append("R"); }
            else { result.Append("-"); }

            lblFilterStatus.Text = result.ToString();
        }

        private void btnRebuild_Click(object sender, EventArgs e)
        {
            // Applies pending filter changes: the table is rebuilt, then repainted, since the old
            // colours follow the old pieces.
            RebuildLines();
            ColorAll();
        }
    }
}
