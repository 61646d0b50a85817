/*
 * Checks the settings dialog and the settings file against the real MainForm. It covers each
 * settings menu opening its own tab, OK applying values and writing them, values read back at a
 * later start, the default buttons, the replacement grids, and the context-menu items that add a
 * selection to a filter or replacer or take it out. Tests that need a restart dispose one App and
 * start another on the same folder, so MainForm reads the file the first one left. Popup selects
 * text on a real line and shows the context menu, so its items take their caption and enabled
 * state from that selection.
 */
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ScriTra2.Tests
{
    public class SettingsTests
    {
        const string Script = ";scene 1\n春香「おはよう。」\n美咲「今日はいい天気だね。」\n";

        static void Ok(App app)
        {
            // OK both applies the values and writes the settings file.
            app.Options.btnSettingOK.PerformClick();
            Application.DoEvents();
        }

        static string Settings(App app) { return File.ReadAllText(app.Setting); }

        [Fact]
        public void EachSettingsMenuOpensItsTabAndOkWritesAndAppliesTheSettings()
        {
            using (var app = new App())
            {
                var menus = new[] { "setmenuSettings", "setmenuColors", "setmenuFilters", "setmenuReplace" };
                // Menus and tabs pair by index; Default is enabled only on the filter and replace
                // tabs, 2 and 3, and Cancel hides the dialog.
                for (int tab = 0; tab < 4; tab++)
                {
                    app.Click(menus[tab]);
                    Assert.True(app.Options.Visible);
                    Assert.Equal(tab, app.Options.tabSetting.SelectedIndex);
                    Assert.Equal(tab >= 2, app.Options.btnDefault.Enabled);
                    app.Options.Field<Button>("btnSettingCancel").PerformClick();
                    Assert.False(app.Options.Visible);
                }
                app.Click("setmenuFilters");
                // Closing the window also leaves it hidden, and the same Options object keeps
                // working below.
                app.Options.Close();
                Assert.False(app.Options.Visible);

                app.Click("setmenuSettings");
                // Output encoding index 2 is Shift_JIS, written as its code page 932.
                app.Options.cmbCodingOut.SelectedIndex = 2;
                app.Options.LineColor = Color.Green;
                app.Options.FilterComment = "#";
                app.Options.EnableFilterComments = true;
                app.Options.chkDefaultFilter.Checked = true;
                Ok(app);
                Assert.False(app.Options.Visible);
                Assert.Equal(Encoding.GetEncoding("shift_jis"), app.Src.CodingOut);
                Assert.Equal(Color.Green.ToArgb(), app.Src.ColorLines.ToArgb());
                Assert.Equal("#", app.Src.Filter_Comments);
                // The file holds each value: the code page, the line colour as its ARGB number
                // under Normal, and the comment filter.
                string written = Settings(app);
                Assert.Contains("out=932", written);
                Assert.Contains("Normal=" + Color.Green.ToArgb(), written);
                Assert.Contains("comments=#", written);
            }
        }

        [Fact]
        public void GeneralSettingsAreReadBackAtTheNextStart()
        {
            string dir;
            using (var app = new App())
            {
                dir = app.Dir;
                string script = app.Write("a.txt", Script);
                app.Open(script);
                app.Click("setmenuSettings");
                app.Options.chkAutoSave.Checked = true;
                // An interval of 5 becomes 300000 ms, that is 5 × 60 × 1000, so the number counts
                // minutes.
                app.Options.numAutoSaveInterval.Value = 5;
                app.Options.chkAutoLoad.Checked = true;
                app.Options.chkQuitSave.Checked = true;
                app.Options.cmbCodingIn.SelectedIndex = 1;
                Ok(app);
                var timer = app.Field<Timer>("Timer_AutoSave");
                Assert.True(timer.Enabled);
                Assert.Equal(300000, timer.Interval);
            }
            // The second App on the same folder must read the file the first one wrote.
            using (var app = new App(dir))
            {
                Assert.True(app.Options.chkAutoSave.Checked);
                Assert.Equal(5, app.Options.numAutoSaveInterval.Value);
                Assert.Equal(300000, app.Field<Timer>("Timer_AutoSave").Interval);
                Assert.True(app.Options.chkQuitSave.Checked);
                Assert.Equal(1, app.Options.cmbCodingIn.SelectedIndex);
                // Auto-load reopens a.txt at start, and no message box or other form may appear.
                Assert.True(app.Src.IsFileOpened);
                Assert.Equal(Path.Combine(dir, "a.txt"), app.Src.FileOnEdit);
                Assert.Empty(app.Messages);
            }
        }

        [Fact]
        public void DefaultButtonRestoresTheSavedFiltersAndReplacements()
        {
            using (var app = new App())
            {
                app.Click("setmenuFilters");
                app.Options.FilterComment = "#";
                app.Options.EnableFilterComments = true;
                // OK with the default checkboxes on stores the comment filter and the rule 。 to .
                // as the defaults.
                app.Options.chkDefaultFilter.Checked = true;
                app.Options.tabSetting.SelectedIndex = 3;
                app.Options.Field<Button>("btnPuncAdd").PerformClick();
                app.Options.listPuncReplace.Rows[0].SetValues("。", ".");
                app.Options.chkDefaultPuncReplace.Checked = true;
                Ok(app);

                app.Click("setmenuFilters");
                app.Options.FilterComment = "//";
                // Default puts back the stored comment filter over the unsaved "//".
                app.Options.btnDefault.PerformClick();
                Assert.Equal("#", app.Options.FilterComment);
                app.Options.tabSetting.SelectedIndex = 3;
                app.Options.listPuncReplace.Rows.Clear();
                // On the replace tab, Default refills the emptied grid with the one stored row.
                app.Options.btnDefault.PerformClick();
                Assert.Equal(1, app.Options.listPuncReplace.Rows.Count);
                Assert.Equal(".", app.Options.listPuncReplace.Rows[0].Cells["colPuncReplaced"].Value);
            }
        }

        [Fact]
        public void ReplaceGridButtonsAddDeleteAndClearRows()
        {
            using (var app = new App())
            {
                app.Click("setmenuReplace");
                var grid = app.Options.listNameReplace;
                // Two adds give two rows, and Delete removes the selected second one.
                app.Options.Field<Button>("btnNameAdd").PerformClick();
                app.Options.Field<Button>("btnNameAdd").PerformClick();
                Assert.Equal(2, grid.Rows.Count);
                grid.Rows[1].Selected = true;
                app.Options.Field<Button>("btnNameDel").PerformClick();
                Assert.Equal(1, grid.Rows.Count);
                // Clear asks first: answered No the row stays, answered Yes the grid empties; App
                // repeats its last answer, so each is queued just before its click.
                app.Answers.Enqueue(DialogResult.No);
                app.Options.Field<Button>("btnClearNameReplace").PerformClick();
                Assert.Equal(1, grid.Rows.Count);
                app.Answers.Enqueue(DialogResult.Yes);
                app.Options.Field<Button>("btnClearNameReplace").PerformClick();
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        static void Popup(App app, int line, int start, int length)
        {
            // Selects length characters from offset start on a real line and shows popupMenu over
            // the text box; DoEvents lets its items update from the selection.
            app.Text.Select(app.Box.LineDatas[line].FirstCharIndex + start, length);
            app.Field<ContextMenuStrip>("popupMenu").Show(app.Text, new Point(5, 5));
            Application.DoEvents();
        }

        [Fact]
        public void ContextMenuAddsAndRemovesTheSelectionInFiltersAndReplacers()
        {
            using (var app = new App())
            {
                app.Open(app.Write("a.txt", Script));
                // Offset 2 is 「: the click adds it to the punctuation filter, and the next popup
                // offers to remove it (从标点过滤器中删除).
                Popup(app, 1, 2, 1);
                app.Click("addtoPuncFilter");
                Assert.Equal("「", app.Src.Filter_Puncs);
                Popup(app, 1, 2, 1);
                Assert.Equal("从标点过滤器中删除\"「\"", app.Field<ToolStripMenuItem>("addtoPuncFilter").Text);
                app.Click("addtoPuncFilter");
                Assert.Equal("", app.Src.Filter_Puncs);

                // Offset 7 is 。; the input box answered with "." adds the pair, and
                // ReplaceRules_Puncs lists original and replacement in turn.
                Popup(app, 1, 7, 1);
                app.InputText = ".";
                app.Click("addtoPuncReplace");
                Assert.Equal(new[] { "。", "." }, app.Src.ReplaceRules_Puncs);
                Popup(app, 1, 7, 1);
                Assert.Equal("从标点替换器中删除\"。\"", app.Field<ToolStripMenuItem>("addtoPuncReplace").Text);
                app.Click("addtoPuncReplace");
                Assert.Empty(app.Src.ReplaceRules_Puncs);

                // Two characters cannot be a punctuation mark, so that item is disabled while the
                // name items take 春香.
                Popup(app, 1, 0, 2);
                Assert.False(app.Field<ToolStripMenuItem>("addtoPuncFilter").Enabled);
                app.Click("addtoNameFilter");
                Assert.Equal("春香", app.Src.Filter_Names);
                Popup(app, 1, 0, 2);
                Assert.Equal("从人名过滤器中删除\"春香\"", app.Field<ToolStripMenuItem>("addtoNameFilter").Text);
                app.Click("addtoNameFilter");
                Assert.Equal("", app.Src.Filter_Names);

                // The selection 春香 is still in place; adding a name replacement also puts both
                // names into the name filter, joined by |.
                app.InputText = "Haruka";
                app.Click("addtoNameReplace");
                Assert.Equal(new[] { "春香", "Haruka" }, app.Src.ReplaceRules_Names);
                Assert.Equal("春香|Haruka", app.Src.Filter_Names);
                Popup(app, 1, 0, 2);
                app.Click("addtoNameReplace");
                Assert.Empty(app.Src.ReplaceRules_Names);

                // Only a whole name leaves the name filter, and only an original leaves a replacer,
                // with its replacement.
                Popup(app, 1, 1, 1);
                // The two clicks on 香 leave 春香|Haruka unchanged, since 香 is not taken for the
                // entry 春香.
                app.Click("addtoNameFilter");
                Popup(app, 1, 1, 1);
                app.Click("addtoNameFilter");
                Assert.Equal("春香|Haruka", app.Src.Filter_Names);
                // With to left null, App answers no input box.
                void Replace(string menu, int line, int start, int length, string to = null)
                {
                    Popup(app, line, start, length);
                    app.InputText = to;
                    app.Click(menu);
                }
                // The rules become 」 to 。 and 。 to .; the third call on 。 removes only the rule
                // whose original is 。, leaving 」 and 。.
                Replace("addtoPuncReplace", 1, 8, 1, "。");
                Replace("addtoPuncReplace", 1, 7, 1, ".");
                Replace("addtoPuncReplace", 1, 7, 1);
                Assert.Equal(new[] { "」", "。" }, app.Src.ReplaceRules_Puncs);
                // Likewise 春香 to 美咲 and 美咲 to Misaki; removing on 美咲 keeps 春香 to 美咲.
                Replace("addtoNameReplace", 1, 0, 2, "美咲");
                Replace("addtoNameReplace", 2, 0, 2, "Misaki");
                Replace("addtoNameReplace", 2, 0, 2);
                Assert.Equal(new[] { "春香", "美咲" }, app.Src.ReplaceRules_Names);
            }
        }

        [Fact]
        public void OkOnAFreshStartLeavesASettingsFileTheNextStartReads()
        {
            string dir;
            using (var app = new App())
            {
                dir = app.Dir;
                // With no settings file at start, Default and OK must still write a file, spliter
                // line included, that the next start reads without any message box.
                app.Click("setmenuFilters");
                app.Options.btnDefault.PerformClick();
                Ok(app);
                Assert.Contains("spliter=|", Settings(app));
            }
            using (var app = new App(dir))
            {
                Assert.Equal('|', app.Options.Spliter);
                Assert.Empty(app.Messages);
            }
        }

        [Fact]
        public void OkWithAnEmptyDefaultGridDropsTheSavedRules()
        {
            // The settings text holds a Punc Replacement section with its default flag True and
            // one rule.
            using (var app = new App(null, "<Punc Replacement>\nTrue\n。|.\n"))
            {
                app.Click("setmenuReplace");
                Assert.True(app.Options.chkDefaultPuncReplace.Checked);
                // Emptying the grid and pressing OK must drop the whole section from the file.
                app.Answers.Enqueue(DialogResult.Yes);
                app.Options.Field<Button>("btnClearPuncReplace").PerformClick();
                Ok(app);
                Assert.DoesNotContain("<Punc Replacement>", Settings(app));
            }
        }

        [Fact]
        public void MaximisedWindowStaysRemembered()
        {
            // A remembered maximised window turns the remember-position checkbox on at start.
            using (var app = new App(null, "<General Setting>\nWindowPosition=Max\n</General Setting>\n"))
            {
                Assert.True(app.Options.chkRememberPosition.Checked);
                app.Click("setmenuSettings");
                Ok(app);
                // Without a window manager the window cannot be maximised here, so the position
                // is written as numbers; the line must not be dropped.
                Assert.Contains("WindowPosition=", Settings(app));
            }
        }

        [Fact]
        public void LastFileAndWindowAreRecordedWhenTheProgramCloses()
        {
            string dir;
            using (var app = new App())
            {
                dir = app.Dir;
                app.Open(app.Write("a.txt", Script));
                app.Click("setmenuSettings");
                app.Options.chkAutoLoad.Checked = true;
                app.Options.chkRememberPosition.Checked = true;
                Ok(app);
                // Exiting through the menu must record the file open at that moment, b.txt, and
                // the moved window, so the next start reopens b.txt at (40, 30).
                app.Open(app.Write("b.txt", Script));
                app.Form.Location = new Point(40, 30);
                app.Click("filemenuExit");
                Assert.False(app.Form.Visible);
            }
            using (var app = new App(dir))
            {
                Assert.Equal(Path.Combine(dir, "b.txt"), app.Src.FileOnEdit);
                Assert.Equal(new Point(40, 30), app.Form.Location);
            }
        }

        [Fact]
        public void FilterTurnedOffStaysOffWhenTheFileIsOpenedAgain()
        {
            using (var app = new App())
            {
                string script = app.Write("a.txt", Script);
                app.Open(script);
                app.Click("setmenuFilters");
                // The comment filter is set but switched off, then saved and closed; reopening the
                // file must keep it off.
                app.Options.FilterComment = ";";
                app.Options.EnableFilterComments = false;
                Ok(app);
                app.Click("filemenuSave");
                app.Click("filemenuClose");
                app.Open(script);
                Assert.False(app.Src.EnableFilterComments);
            }
        }

        [Fact]
        public void NameFilterKnowsOnlyWholeEntries()
        {
            using (var app = new App())
            {
                app.Open(app.Write("a.txt", Script));
                app.Click("setmenuFilters");
                // The name filter is entered as 春 香 with a space; 美咲 is not in it, so the popup
                // offers to add it (添加…到人名过滤器).
                app.Options.FilterName = "春 香";
                app.Options.EnableFilterNames = true;
                Ok(app);
                Popup(app, 2, 0, 2);
                Assert.Equal("添加\"美咲\"到人名过滤器", app.Field<ToolStripMenuItem>("addtoNameFilter").Text);
                app.InputText = "Misaki";
                // The replacement 美咲 to Misaki appends both names, and the spaced entry comes back
                // as 春香.
                app.Click("addtoNameReplace");
                Assert.Equal("春香|美咲|Misaki", app.Src.Filter_Names);
            }
        }
    }
}
