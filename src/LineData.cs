/*
 * Holds per-line data for a text view with folding: a linked line number, the line's first
 * character index, a folded length, a line kind, a folded flag, folding text and the original
 * text. Both constructors start a line as Normal with FoldingText null.
 */
using System.Text;

namespace ScriTra2
{
    /// <summary>行番号を持つ</summary>
    public class LineData
    {
        #region "プロパティ"
        /// <summary>リンク先の行番号</summary>
        public int LinkedLineNum { get; set; }
        /// <summary>行の最初の文字番号</summary>
        public int FirstCharIndex { get; set; }
        /// <summary>折りたたまれた行の長さ</summary>
        public int LineLength { get; set; }
        /// <summary>折りたたみテキストが入る場合は[FoldingStart]<br>がセットされる。</summary>
        public LineNumType LType;
        /// <summary>折りたたみ行の折りたたみ始めの行か？</summary>
        public bool IsFolded { get; set; }
        /// <summary>折りたたみ部分を現したテキスト</summary>
        public System.Text.StringBuilder FoldingText;
        /// <summary>本来の行の内容</summary>
        public string IntactText { get; set; }
        #endregion "プロパティ"

        #region "コンストラクタ"
        public LineData()
        {
            LinkedLineNum = 0;
            LType = LineNumType.Normal;
            FoldingText = null;
        }
        /// <summary>
        /// Differs from the parameterless constructor only in LinkedLineNum, which takes LineNum
        /// instead of 0; IntactText stays null.
        /// </summary>
        public LineData(int LineNum)
        {
            LinkedLineNum = LineNum;
            LType = LineNumType.Normal;
            FoldingText = null;
        }
        #endregion "コンストラクタ"

    }

    /// <summary>LineDataの行番号の種類</summary>
    /// <remarks>今の所、　Normal: 普通の行　FoldingStart: 折りたたみ始め行</remarks>
    public enum LineNumType
    {
        /// <summary>
        /// Default kind, set by both constructors.
        /// </summary>
        Normal,
        FoldingStart,
        FoldingEnd,
        FoldingAera,
    }
}
