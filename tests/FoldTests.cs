/*
 * Drives the real editor through App to check code folding, script hiding, rebuilding,
 * recolouring, word wrap, direct editing, the original-text tooltip and the global hotkeys. Each
 * test writes a script into a fresh folder and opens it. It acts through menu clicks, button
 * presses, or calls to a control's protected handlers by reflection. It then reads back the text
 * box lines, each real line's LineDatas entry, and the number and glyph labels of the gutter. Row,
 * Glyph and ClickGlyph map a real line to the gutter row that shows its number, so they only work
 * for lines that are not folded away.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ScriTra2.Tests
{
    public class FoldTests
    {
        // Runs with nothing to translate become the regions 0-4 and 5-7.
        const string Script = "「一行目。」\n;注释一\n[bg storage=a]\n;注释三\n;メモ四\n「二行目です。」\n;注释六\n;注释七\n「三行目。」\n「四行目。」";

        static App Open(string script = Script)
        {
            // Starts from a settings file holding the text TranslateTests.Filters returns.
            var app = new App(null, TranslateTests.Filters());
            // Write stores the script in gb18030 by default, and Open answers the file dialog of
            // the file menu with its path.
            app.Open(app.Write("a.txt", script));
            return app;
        }

        static int Row(App app, int line)
        {
            Label[] numbers = app.Box.Field<Label[]>("LineNumber");
            for (int i = 0; i < numbers.Length; i++)
                if (numbers[i].Visible && numbers[i].Text == (line + 1).ToString())
                    return i;
            throw new InvalidOperationException("line " + line + " has no number");
        }

        /// <summary>
        /// The tests expect "-" on an open region start, "+" on a folded one and "└" on an end
        /// line.
        /// </summary>
        static string Glyph(App app, int line) { return app.Box.Field<Label[]>("LineControl")[Row(app, line)].Text; }

        static void ClickGlyph(App app, int line, string handler = "OnClick")
        {
            // Calls the label's protected OnClick or OnDoubleClick by reflection, as a mouse click
            // on the glyph would, then lets queued messages run.
            app.Box.Field<Label[]>("LineControl")[Row(app, line)].Call(handler, EventArgs.Empty);
            Application.DoEvents();
        }

        static void Select(App app, int from, int to)
        {
            int start = app.Box.LineDatas[from].FirstCharIndex;
            // Runs from the first character of line from up to and including the first character
            // of line to, so the selection reaches into both lines; Select(app, 5, 5) selects one
            // character.
            app.Text.Select(start, app.Box.LineDatas[to].FirstCharIndex + 1 - start);
        }

        /// <summary>
        /// The tests read a FirstCharIndex of int.MaxValue as a line that is folded away and has no
        /// place in the text box.
        /// </summary>
        static bool Hidden(App app, int line) { return app.Box.LineDatas[line].FirstCharIndex == int.MaxValue; }

        static void Hotkey(App app, int id)
        {
            // 0x0312 is the Windows WM_HOTKEY message; the hotkey id goes in WParam and the
            // message goes straight to the form's WndProc.
            app.Form.Call("WndProc", Message.Create(app.Form.Handle, 0x0312, (IntPtr)id, IntPtr.Zero));
            Application.DoEvents();
        }

        [Fact]
        public void FoldAllAndBackKeepsTheText()
        {
            using (var app = Open())
            {
                Assert.Equal("-", Glyph(app, 0));
                Assert.Equal("└", Glyph(app, 4));
                app.Press("btnFoldAll");
                Assert.Equal("展开所有", app.Src.Field<Button>("btnFoldAll").Text);
                Assert.Equal(new[] { "「一行目。」", "「二行目です。」", "「三行目。」", "「四行目。」" }, app.Text.Lines);
                Assert.Equal("+", Glyph(app, 0));
                Assert.Equal("9", app.Box.Field<Label[]>("LineNumber")[2].Text);
                app.Press("btnFoldAll");
                Assert.Equal(Script.Split('\n'), app.Text.Lines);
                app.Text.Select(app.Box.LineDatas[1].FirstCharIndex, 1);
                Assert.Equal(Color.Gray.ToArgb(), app.Text.SelectionColor.ToArgb());
            }
        }

        [Fact]
        public void GlyphClickAndDoubleClickFoldTheirRegion()
        {
            using (var app = Open())
            {
                ClickGlyph(app, 5);
                Assert.True(Hidden(app, 7));
                Assert.False(Hidden(app, 1));
                ClickGlyph(app, 5);
                Assert.Equal(Script.Split('\n'), app.Text.Lines);
                ClickGlyph(app, 2, "OnDoubleClick");
                Assert.True(Hidden(app, 2));
                Assert.False(Hidden(app, 6));
                // A double click comes after a click, which has already toggled a start line.
                ClickGlyph(app, 0);
                // The click has reopened region 0-4, and the double click must not fold it again.
                ClickGlyph(app, 0, "OnDoubleClick");
                Assert.Equal(Script.Split('\n'), app.Text.Lines);
                // A double click on an end line folds its own region, not all of them.
                ClickGlyph(app, 7, "OnDoubleClick");
                Assert.True(Hidden(app, 7));
                Assert.False(Hidden(app, 1));
            }
        }

        [Fact]
        public void DefineAndRemoveRegionsFromTheMenu()
        {
            using (var app = Open())
            {
                Select(app, 8, 9);
                app.Click("blockDefine");
                Assert.Empty(app.Messages);
                Assert.Equal(LineNumType.FoldingStart, app.Box.LineDatas[8].LType);
                Assert.Equal(LineNumType.FoldingEnd, app.Box.LineDatas[9].LType);
                // With only the caret on the end of an existing region, blockDefine folds that
                // region instead of defining one.
                app.Caret(9);
                app.Click("blockDefine");
                Assert.True(Hidden(app, 9));
                app.Caret(8);
                app.Click("blockRemove");
                Assert.False(Hidden(app, 9));
                Select(app, 8, 9);
                app.Click("blockRemove");
                Assert.Equal(LineNumType.Normal, app.Box.LineDatas[8].LType);
                Assert.Equal(LineNumType.Normal, app.Box.LineDatas[9].LType);

                // A folded region is removed from its start line.
                app.Caret(5);
                app.Click("blockDefine");
                Select(app, 5, 5);
                app.Text.Select(app.Text.SelectionStart, 2);
                app.Click("blockRemove");
                Assert.Equal(Script.Split('\n'), app.Text.Lines);
                Assert.Equal(LineNumType.Normal, app.Box.LineDatas[7].LType);
            }
        }

        [Fact]
        public void RegionsThatCrossAreRefusedAndEndLinesFindTheirOwnStart()
        {
            using (var app = Open())
            {
                Select(app, 3, 6);
                app.Click("blockDefine");
                Assert.Equal(new[] { "定义出错，请检查选择范围是否存在区块交叉或越界！" }, app.Messages);
                Assert.Equal(LineNumType.FoldingAera, app.Box.LineDatas[3].LType);

                // Lines 6-7 of the region 5-7 become the region, which then ends where it did.
                Select(app, 6, 7);
                app.Click("blockDefine");
                Assert.Single(app.Messages);
                Assert.Equal(LineNumType.Normal, app.Box.LineDatas[5].LType);
                Assert.Equal(LineNumType.FoldingStart, app.Box.LineDatas[6].LType);
                app.Caret(7);
                app.Click("blockDefine");
                Assert.True(Hidden(app, 7));
                Assert.False(Hidden(app, 1));
            }
        }

        [Fact]
        public void NestedRegionsFoldInsideTheirParent()
        {
            using (var app = Open())
            {
                Select(app, 2, 3);
                app.Click("blockDefine");
                app.Press("btnFoldAll");
                ClickGlyph(app, 0);
                Assert.Equal(new[] { "「一行目。」", ";注释一", "[bg storage=a]", ";メモ四", "「二行目です。」", "「三行目。」", "「四行目。」" }, app.Text.Lines);
                Assert.Equal("+", Glyph(app, 2));
                Assert.Equal("└", Glyph(app, 4));
                Assert.Equal(4, Row(app, 5));

                app.Caret(8);
                app.Click("transmenu_Start");
                app.Src.TranslateBox.Text = "第三行。";
                app.Press("btnSubmit");
                Assert.Equal("「第三行。」", app.Text.Lines[5]);
                Assert.Equal("「四行目。」", app.Text.Lines[6]);
                // Removing the inner region from its end line leaves the outer one.
                app.Press("btnFoldAll");
                Select(app, 3, 3);
                app.Text.Select(app.Text.SelectionStart, 2);
                app.Click("blockRemove");
                Assert.Equal(LineNumType.FoldingStart, app.Box.LineDatas[0].LType);
                Assert.Equal(LineNumType.FoldingEnd, app.Box.LineDatas[4].LType);
                Assert.NotEqual(LineNumType.FoldingStart, app.Box.LineDatas[2].LType);
                Assert.Equal(Script.Replace("三行目", "第三行").Split('\n'), app.Text.Lines);
            }
            // Unfolding a region above a folded one that holds a folded region keeps all its lines
            // hidden.
            using (var app = Open("「一行目。」\n;一\n;二\n;三\n「二行目。」\n;四\n;五\n;六\n;七\n「三行目。」"))
            {
                Select(app, 6, 7);
                app.Click("blockDefine");
                app.Press("btnFoldAll");
                ClickGlyph(app, 0);
                Assert.True(Hidden(app, 8));
                Assert.Equal(5, Row(app, 9));
            }
        }

        [Fact]
        public void HideAndShowTheScriptAfterScrolling()
        {
            var text = new StringBuilder();
            for (int i = 0; i < 6; i++) text.Append(Script).Append('\n');
            using (var app = Open(text.ToString()))
            {
                app.Caret(50);
                app.Text.ScrollToCaret();
                Application.DoEvents();
                // Hiding leaves only the bare sentences without brackets, makes the box read-only
                // and changes the caption to "显示脚本" (show script).
                app.Press("btnHideInner");
                Assert.Equal("显示脚本", app.Src.Field<Button>("btnHideInner").Text);
                Assert.Equal(new[] { "一行目。", "二行目です。", "三行目。", "四行目。" }, new List<string>(app.Text.Lines).GetRange(0, 4));
                Assert.True(app.Text.ReadOnly);
                app.Caret(8);
                app.Click("transmenu_Start");
                app.Src.TranslateBox.Text = "第三行。";
                app.Press("btnSubmit");
                Assert.Equal("第三行。", app.Text.Lines[2]);
                app.Caret(40);
                app.Text.ScrollToCaret();
                Application.DoEvents();
                app.Press("btnHideInner");
                Assert.Equal("隐藏脚本", app.Src.Field<Button>("btnHideInner").Text);
                string[] shown = text.ToString().Split('\n');
                shown[8] = "「第三行。」";
                Assert.Equal(shown, app.Text.Lines);
            }
        }

        [Fact]
        public void RebuildRecolourWrapDirectEditAndTooltip()
        {
            using (var app = Open())
            {
                // ForceRebuild on folded text gives back all lines and resets the caption, and the
                // next press folds again.
                app.Press("btnFoldAll");
                app.Click("ForceRebuild");
                Assert.Equal(Script.Split('\n'), app.Text.Lines);
                Assert.Equal("折叠所有", app.Src.Field<Button>("btnFoldAll").Text);
                app.Press("btnFoldAll");
                Assert.True(Hidden(app, 1));
                app.Press("btnFoldAll");
                app.Text.Select(app.Box.LineDatas[1].FirstCharIndex, 1);
                app.Text.SelectionColor = Color.Red;
                app.Click("ForceReColor");
                app.Text.Select(app.Box.LineDatas[1].FirstCharIndex, 1);
                Assert.Equal(Color.Gray.ToArgb(), app.Text.SelectionColor.ToArgb());

                // Wrapping starts on; the menu turns it off and hotkey 253876 turns it back on.
                Assert.True(app.Src.WordWrap);
                app.Click("setmenuWrap");
                Assert.False(app.Src.WordWrap);
                Hotkey(app, 253876);
                Assert.True(app.Src.WordWrap);

                app.Click("tranmenuDirectEdit");
                Assert.False(app.Text.ReadOnly);
                Assert.False(app.Src.btnRebuild.Enabled);
                app.Caret(9);
                app.Text.SelectedText = "「新しい行。」\n";
                Assert.True(app.Src.btnRebuild.Enabled);
                app.Press("btnRebuild");
                Assert.False(app.Src.btnRebuild.Enabled);
                Assert.Equal("「新しい行。」", app.Box.LineDatas[9].IntactText);
                // Showing the script again gives direct editing back.
                app.Press("btnHideInner");
                app.Press("btnHideInner");
                Assert.False(app.Text.ReadOnly);
                Assert.False(app.Src.btnRebuild.Enabled);
                // The menu item toggles, so a second click makes the box read-only again.
                app.Click("tranmenuDirectEdit");
                Assert.True(app.Text.ReadOnly);

                Select(app, 4, 5);
                app.Text.Call("OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 200, 100, 0));
                Assert.Equal("二行目です。", app.Src.Field<ToolTip>("ToolTipOri").Field<Control>("tooltip_window").Text);
            }
        }

        [Fact]
        public void EachHotkeyRunsItsMenuJob()
        {
            using (var app = Open())
            {
                // Each hotkey id is checked by the effect asserted after it; this one opens b.txt
                // through the file dialog, which App answers with DialogPath.
                string other = app.Write("b.txt", "「別のファイル。」\n");
                app.DialogPath = other;
                Hotkey(app, 253874);
                Assert.Equal(other, app.Src.FileOnEdit);
                app.Caret(0);
                Hotkey(app, 253877);
                Assert.Equal("別のファイル。", app.Src.TranslateBox.Text);
                app.Src.TranslateBox.Text = "另一个文件。";
                // Submitting puts the edited sentence back inside the original brackets.
                Hotkey(app, 253881);
                Assert.Equal("「另一个文件。」", app.Text.Lines[0]);
                Hotkey(app, 253875);
                // The save writes b_translated.txt into the same folder, read back here as
                // gb18030.
                Assert.Contains("另一个文件", File.ReadAllText(Path.Combine(app.Dir, "b_translated.txt"), Encoding.GetEncoding("gb18030")));

                app.Open(Path.Combine(app.Dir, "a.txt"));
                app.Caret(5);
                Hotkey(app, 253877);
                Hotkey(app, 253882);
                Assert.Equal("三行目。", app.Src.TranslateBox.Text);
                Hotkey(app, 253883);
                Assert.Equal("二行目です。", app.Src.TranslateBox.Text);
                app.Caret(0);
                Hotkey(app, 253884);
                Assert.True(Hidden(app, 1));
                Hotkey(app, 253885);
                Assert.False(Hidden(app, 1));
                // Wrapping was on, so this id turns it off.
                Hotkey(app, 253876);
                Assert.False(app.Src.WordWrap);
            }
        }
    }
}
