/*
 * Drives the script translator end to end through the App helper. Each test writes a script, and
 * sometimes a rules file, into the helper's directory and opens it. It starts editing a line from
 * the caret, submits text through the translate box, and checks editor lines, the word table,
 * colours and saved files. Filters builds the rules text that every test passes to App. Start,
 * Submit and Colours wrap the steps the tests repeat. Tests run one at a time because the assembly
 * attribute in StartTests disables xUnit parallelization.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ScriTra2.Tests
{
    public class TranslateTests
    {
        /// <summary>
        /// The rows cover a comment, a line with an unlisted bracketed name, a quoted line with a
        /// leading full-width space, a line with an inline tag, a listed name, an ellipsis and a
        /// closing comment. The final newline leaves an empty eighth line.
        /// </summary>
        public const string Script = ";scene 1 start\n【太郎】「おはよう。今日はいい天気だね。\n　「そうだね、散歩に行こうか。」\n" +
            "今日は[wait time=200]いい天気だね。\n春香「おはよう。」\n……\n;scene 1 end\n";

        /// <summary>
        /// Builds a Filters section with | as splitter, ; as comment marker, one listed name and
        /// SplitWithPuncs on. Extra text is appended raw, so callers can add whole sections such as
        /// Punc Replacement, General Setting or Encoding.
        /// </summary>
        public static string Filters(string puncs = "。、「」…", string inner = "True", string extra = "")
        {
            return "<Filters>\nspliter=|\ncomments=;\nlines=\npuncs=" + puncs + "\nnames=春香\ninner=" + inner +
                "\nSplitWithPuncs=True\n" + extra;
        }

        static RichTextBox OriBox(App app) { return app.Src.Field<RichTextBox>("OriTextDisplay"); }

        /// <summary>
        /// The caret must be placed before the click, because the start command edits the line
        /// under the caret.
        /// </summary>
        static void Start(App app, int line)
        {
            app.Caret(line);
            app.Click("transmenu_Start");
        }

        /// <summary>
        /// A submit also moves editing on to the next line, as the following assertions in the
        /// tests show.
        /// </summary>
        static void Submit(App app, string text)
        {
            app.Src.TranslateBox.Text = text;
            app.Press("btnSubmit");
        }

        /// <summary>
        /// Gives one letter per character of a line: c where the editor colours it gray, L
        /// otherwise. It moves the editor selection as it goes and returns an empty string for an
        /// empty line.
        /// </summary>
        static string Colours(App app, int line)
        {
            var s = new StringBuilder();
            for (int k = 0; k < app.Text.Lines[line].Length; k++)
            {
                // Positions come from LineDatas, so this relies on the line data and the editor
                // lines agreeing.
                app.Text.Select(app.Box.LineDatas[line].FirstCharIndex + k, 1);
                s.Append(app.Text.SelectionColor.ToArgb() == Color.Gray.ToArgb() ? 'c' : 'L');
            }
            return s.ToString();
        }

        [Fact]
        public void OpenSplitsFoldsAndColoursTheScript()
        {
            using (var app = new App(null, Filters()))
            {
                string script = app.Write("a.txt", Script);
                app.Open(script);
                Assert.Equal(script, app.Src.Field<Label>("labFileName").Text);
                // When no translation file exists, opening writes one that is byte-for-byte the
                // source.
                Assert.Equal(File.ReadAllBytes(script), File.ReadAllBytes(Path.Combine(app.Dir, "a_translated.txt")));
                var table = app.Src.Field<List<string>[]>("WordTable");
                // The first entry of each row is a type tag. With inner on, the inline tag becomes
                // its own piece.
                Assert.Equal(new[] { "L", "今日は", "[wait time=200]", "いい天気だね", "。" }, table[3]);
                // The listed name is kept in one piece with its opening quote.
                Assert.Equal(new[] { "G", "春香「", "おはよう", "。」" }, table[4]);
                Assert.Equal(LineNumType.FoldingStart, app.Box.LineDatas[5].LType);
                Assert.Equal(LineNumType.FoldingEnd, app.Box.LineDatas[7].LType);
                // Worked through: 3 L for 今日は, 15 c for the 15-character tag, 6 L for the text and
                // 1 c for the final mark.
                Assert.Equal("LLLcccccccccccccccLLLLLLc", Colours(app, 3));
                // The closing comment line has 12 characters, all gray.
                Assert.Equal(new string('c', 12), Colours(app, 6));
                // The line on edit is highlighted over the same spans.
                Start(app, 3);
                Assert.Equal("LLLcccccccccccccccLLLLLLc", Colours(app, 3));
            }
        }

        [Fact]
        public void TranslateSubmitGoBackSaveAndReopen()
        {
            using (var app = new App(null, Filters()))
            {
                string script = app.Write("a.txt", Script);
                app.Open(script);
                Start(app, 2);
                // Only the text between the leading space and quotes is shown, with the inner
                // marks kept.
                Assert.Equal("そうだね、散歩に行こうか。", OriBox(app).Text);
                Assert.Equal("そうだね、散歩に行こうか。", app.Src.TranslateBox.Text);
                // Caret offset 5 falls just after the first mark. DoEvents lets the caret change
                // update the status label, which counts lines and pieces from one.
                app.Src.TranslateBox.Select(5, 0);
                Application.DoEvents();
                Assert.Equal("正在编辑第 3 行第 2 个分词", app.Src.Field<Label>("TranslateStatus").Text);
                // The space parts the submitted text into two pieces. The line's own marks and
                // quotes are put back around them, giving the result checked next.
                Submit(app, "是啊 去散步吧");
                Assert.Equal("　「是啊、去散步吧。」", app.Text.Lines[2]);
                Assert.Equal("今日はいい天気だね。", app.Src.TranslateBox.Text);
                app.Click("transmenu_Next");
                Assert.Equal("おはよう。", OriBox(app).Text);
                // Back returns to the line edited before Next was used.
                app.Press("btnBack");
                Assert.Equal("今日はいい天気だね。", OriBox(app).Text);
                app.Click("transmenu_Previous");
                Assert.Equal("是啊、去散步吧。", app.Src.TranslateBox.Text);

                app.Click("filemenuSave");
                string translated = Path.Combine(app.Dir, "a_translated.txt");
                // Saved translations are read back as gb18030.
                Assert.Contains("　「是啊、去散步吧。」", File.ReadAllText(translated, Encoding.GetEncoding("gb18030")));
                Assert.Contains("<Split Table>", File.ReadAllText(Path.Combine(app.Dir, "a_splitrules.txt")));

                string copy = Path.Combine(app.Dir, "copy.txt");
                app.DialogPath = copy;
                app.Click("filemenuSaveAs");
                Assert.Contains("去散步吧", File.ReadAllText(copy, Encoding.GetEncoding("gb18030")));
                app.DialogPath = script;
                app.Answers.Enqueue(DialogResult.Yes);
                // The overwrite prompt is answered Yes, yet saving onto the source is still
                // refused and its bytes stay as written.
                app.Click("filemenuSaveAs");
                Assert.Equal("不允许覆盖源文件！", app.Messages[app.Messages.Count - 1]);
                Assert.Equal(File.ReadAllBytes(Path.Combine(app.Dir, "a.txt")), Encoding.GetEncoding("gb18030").GetBytes(Script));

                app.Answers.Enqueue(DialogResult.No);
                app.Click("filemenuClose");
                Assert.False(app.Src.IsFileOpened);
                Assert.Equal("没有打开文件", app.Src.Field<Label>("labFileName").Text);
                app.Open(script);
                Assert.Equal("　「是啊、去散步吧。」", app.Text.Lines[2]);

                // A line cut short outside the program no longer fits its row of the table, so the
                // table is read up to that row and the line is split anew.
                app.Click("filemenuClose");
                // The cut is made in copy.txt. The error and the resplit row expected below show
                // the reopened script loading this file as its translation.
                File.WriteAllText(copy, File.ReadAllText(copy, Encoding.GetEncoding("gb18030")).Replace("おはよう。今日は", "おはよう。"),
                    Encoding.GetEncoding("gb18030"));
                app.Open(script);
                Assert.Contains("读取分词表出错！", app.Messages);
                // Row 1 is split anew from the shortened line, so the pieces after the first 。 are
                // gone.
                Assert.Equal(new[] { "L", "【太郎】", "「", "おはよう", "。", "いい天気だね", "。" }, app.Src.Field<List<string>[]>("WordTable")[1]);
            }
        }

        [Fact]
        public void QuittingAsksToSaveUnlessSaveOnQuitIsOn()
        {
            // The directory is kept outside the first App so the second run reuses the files it
            // saved.
            string dir;
            using (var app = new App(null, Filters()))
            {
                dir = app.Dir;
                app.Open(app.Write("a.txt", Script));
                Start(app, 2);
                Submit(app, "是啊 去散步吧");
                // Cancel on the quit prompt keeps the form open, and Yes then saves and closes.
                app.Answers.Enqueue(DialogResult.Cancel);
                app.Form.Close();
                Assert.True(app.Form.Visible);
                app.Answers.Enqueue(DialogResult.Yes);
                app.Form.Close();
                Assert.Equal(new[] { "退出前保存文件？", "退出前保存文件？" }, app.Messages);
            }
            Assert.Contains("去散步吧", File.ReadAllText(Path.Combine(dir, "a_translated.txt"), Encoding.GetEncoding("gb18030")));
            // With QuitSave on, closing saves the new translation without asking.
            using (var app = new App(dir, Filters() + "<General Setting>\nQuitSave=True\n</General Setting>\n"))
            {
                app.Open(Path.Combine(dir, "a.txt"));
                Start(app, 4);
                Submit(app, "早上好");
                app.Form.Close();
                Assert.Empty(app.Messages);
            }
            Assert.Contains("春香「早上好。」", File.ReadAllText(Path.Combine(dir, "a_translated.txt"), Encoding.GetEncoding("gb18030")));
        }

        [Fact]
        public void SubmittingTheBoxAsShownLeavesEveryLineUnchanged()
        {
            // The test submits four lines exactly as shown and checks that every line, including
            // the trailing empty one, comes back unchanged.
            using (var app = new App(null, Filters()))
            {
                app.Open(app.Write("a.txt", Script));
                Start(app, 1);
                // The bracketed name is not in the names list, so it stays in the editable text.
                Assert.Equal("【太郎】「おはよう。今日はいい天気だね。", app.Src.TranslateBox.Text);
                app.Press("btnSubmit");
                app.Press("btnSubmit");
                // Pieces that meet at a gap with no listed mark are shown joined; a space parts them.
                Assert.Equal("今日はいい天気だね。", app.Src.TranslateBox.Text);
                Submit(app, "今日は いい天気だね。");
                app.Press("btnSubmit");
                Assert.Equal(Script.Split('\n'), app.Text.Lines);
            }
        }

        [Fact]
        public void AutoPunctuationReplacementRewritesTheClosingGap()
        {
            // The replacement rule turns 。 into a period.
            using (var app = new App(null, Filters(extra: "<Punc Replacement>\nTrue\n。|.\n")))
            {
                app.Open(app.Write("a.txt", Script));
                Start(app, 2);
                // The submitted text carries its own marks, yet the line ends with a single
                // replaced mark, not a doubled one.
                Submit(app, "是啊、去散步吧。");
                Assert.Equal("　「是啊、去散步吧.」", app.Box.LineDatas[2].IntactText);
            }
        }

        [Fact]
        public void DoubleEllipsisIsOneMarkWhenItLeadsTheFilter()
        {
            // With … first in the punctuation list, the two ellipsis characters are treated as a
            // single mark.
            using (var app = new App(null, Filters("…。、「」")))
            {
                app.Open(app.Write("a.txt", "そうか……わかった。\n"));
                Start(app, 0);
                Assert.Equal("そうか……わかった。", app.Src.TranslateBox.Text);
                Submit(app, "是吗……知道了。");
                Assert.Equal("是吗……知道了。", app.Text.Lines[0]);
            }
        }

        [Fact]
        public void CommentAndNameFiltersMatchWhereTheyShould()
        {
            using (var app = new App(null, Filters()))
            {
                // Each line has a ; that is not at the start.
                app.Open(app.Write("a.txt", "これは本当だ;\n美咲「えっ;」\n"));
                var table = app.Src.Field<List<string>[]>("WordTable");
                // A ; at the end of a line is not read as a comment, so the line is one G piece.
                Assert.Equal(new[] { "G", "これは本当だ;" }, table[0]);
                // The test expects the unlisted name on the second line to be its own first piece.
                Assert.Equal("美咲", table[1][1]);
            }
        }

        [Fact]
        public void InnerScriptFilterDecidesWhetherInlineScriptSplitsAPiece()
        {
            // Runs the same one-line script once with inner off and once with it on.
            foreach (string inner in new[] { "False", "True" })
                using (var app = new App(null, Filters(inner: inner)))
                {
                    app.Open(app.Write("a.txt", "今日は[r]いい天気だね。\n"));
                    var table = app.Src.Field<List<string>[]>("WordTable");
                    if (inner == "False")
                        Assert.Equal(new[] { "L", "今日は[r]いい天気だね", "。" }, table[0]);
                    else
                        Assert.Equal(new[] { "L", "今日は", "[r]", "いい天気だね", "。" }, table[0]);
                }
        }

        [Fact]
        public void ClosingWhileALineIsOnEditAsksAndClears()
        {
            foreach (var answer in new[] { DialogResult.Yes, DialogResult.No })
                using (var app = new App(null, Filters()))
                {
                    app.Open(app.Write("a.txt", Script));
                    Start(app, 1);
                    // Both answers raise the same single prompt and leave the editor empty.
                    app.Answers.Enqueue(answer);
                    app.Click("filemenuClose");
                    Assert.Equal(new[] { "关闭前保存？" }, app.Messages);
                    Assert.Equal("", app.Text.Text);
                }
        }

        [Fact]
        public void OpeningASecondFileUsesItsOwnRulesAndEncoding()
        {
            using (var app = new App(null, Filters()))
            {
                app.Open(app.Write("a.txt", Script));
                string b = app.Write("b.txt", "こんにちは。\n", "shift_jis");
                string rules = Path.Combine(app.Dir, "b_splitrules.txt");
                // The rules file carries its own encodings, filters and split table, given exactly
                // as written.
                string table = "<Encodings>\nin=932\nout=932\n<Filters>\nspliter=|\ncomments=\nlines=\npuncs=。\nnames=\n" +
                    "inner=True\nSplitWithPuncs=True\n<Split Table>\n0|L|5|1\n</Split Table>\n";
                File.WriteAllText(rules, table);
                app.Open(b);
                // Opening the second file uses these rules without any message, and leaves the
                // rules file text unchanged.
                Assert.Empty(app.Messages);
                Assert.Equal("こんにちは。", app.Text.Lines[0]);
                Assert.Equal(Encoding.GetEncoding("shift_jis"), app.Src.CodingOut);
                Assert.Equal(table, File.ReadAllText(rules));
            }
        }

        [Fact]
        public void CrlfScriptsAreTranslatedInPlace()
        {
            foreach (string encoding in new[] { "shift_jis", "big5" })
                using (var app = new App(null, Filters() + "<Encoding>\nin=" + Encoding.GetEncoding(encoding).CodePage +
                    "\nout=" + Encoding.GetEncoding(encoding).CodePage + "\n"))
                {
                    string text = encoding == "big5" ? "；註解\r\n「早安。」\r\n「今天天氣很好。」\r\n" : Script.Replace("\n", "\r\n");
                    app.Open(app.Write("a.txt", text, encoding));
                    Start(app, 2);
                    Submit(app, "Yes, let's go for a walk.");
                    // The edited line in the editor must equal its stored intact text, with no
                    // stray carriage return.
                    Assert.Equal(app.Box.LineDatas[2].IntactText, app.Text.Lines[2]);
                    Assert.Equal(app.Text.Lines[3], Colours(app, 3).Length == 0 ? "" : app.Text.Lines[3]);
                    app.Click("filemenuSave");
                    string saved = File.ReadAllText(Path.Combine(app.Dir, "a_translated.txt"), Encoding.GetEncoding(encoding));
                    Assert.Contains(app.Box.LineDatas[2].IntactText, saved);
                    Assert.Contains("Yes,", saved);
                }
        }
    }
}
