using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace ScriTra2.Tests
{
    /// <summary>
    /// Starts the real MainForm on a settings file in a folder of its own, and answers the
    /// message boxes and file dialogs that the program's handlers open.
    /// </summary>
    sealed class App : IDisposable
    {
        public readonly string Dir;
        public readonly MainForm Form;
        public readonly ScriptExtracter Src;
        public readonly SettingForm Options;
        public readonly List<string> Messages = new List<string>();
        /// <summary>What the next message boxes answer, in turn; the last one stays.</summary>
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>The path the next file dialog takes.</summary>
        public string DialogPath;
        /// <summary>What the next input box is answered with.</summary>
        public string InputText;
        readonly Timer answerer = new Timer { Interval = 50 };
        DialogResult last = DialogResult.No;

        static readonly string Root = Path.Combine(Path.GetTempPath(), "scritra-tests");

        static App()
        {
            if (Directory.Exists(Root)) Directory.Delete(Root, true);
            // Mono's file dialog reopens the folder it last showed, and shows a message box
            // when that folder is gone, as the ones of an earlier run are now.
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "mwf_config"));
        }

        public App(string dir = null, string settings = null)
        {
            Dir = dir ?? Path.Combine(Root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Directory.SetCurrentDirectory(Dir);
            if (settings != null)
                File.WriteAllText(Setting, settings);
            answerer.Tick += AnswerDialogs;
            answerer.Start();
            Form = new MainForm();
            Form.SettingFileN = Setting;
            Form.Show();
            Application.DoEvents();
            Src = Form.Field<ScriptExtracter>("SrcBox");
            Options = Form.Field<SettingForm>("Options");
        }

        public string Setting { get { return Path.Combine(Dir, "GlobalSetting.sci"); } }
        public FoldingTextBox Box { get { return Src.DisplayAera; } }
        public RichTextBox Text { get { return Src.DisplayAera.TextZone; } }
        public T Field<T>(string name) { return Form.Field<T>(name); }

        /// <summary>Clicks a menu item of the main form or of its context menu.</summary>
        public void Click(string item)
        {
            Field<ToolStripMenuItem>(item).PerformClick();
            Application.DoEvents();
        }

        public void Press(string button)
        {
            Src.Field<Button>(button).PerformClick();
            Application.DoEvents();
        }

        public string Write(string name, string text, string encoding = "gb18030")
        {
            string path = Path.Combine(Dir, name);
            File.WriteAllBytes(path, Encoding.GetEncoding(encoding).GetBytes(text));
            return path;
        }

        /// <summary>文件 > 打开, answering its file dialog with the path.</summary>
        public void Open(string path)
        {
            DialogPath = path;
            Click("filemenuOpen");
        }

        /// <summary>Puts the caret on a real line, as a click on it would.</summary>
        public void Caret(int line, int length = 0)
        {
            Text.Select(Box.LineDatas[line].FirstCharIndex, length);
        }

        void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                string type = open.GetType().Name;
                if (type == "MessageBoxForm")
                {
                    Messages.Add(open.Field<string>("msgbox_text"));
                    if (Answers.Count > 0) last = Answers.Dequeue();
                    open.DialogResult = last;
                }
                else if (open.GetType() == typeof(Form) && InputText != null)
                {
                    foreach (Control c in open.Controls)
                        if (c is TextBox) c.Text = InputText;
                    InputText = null;
                    foreach (Control c in open.Controls)
                        if (c is Button && c.Text == "OK") ((Button)c).PerformClick();
                }
                else if (type == "DialogForm")
                {
                    var dialog = open.Field<CommonDialog>("owner");
                    if (dialog is FileDialog && DialogPath != null)
                    {
                        dialog.Field<ComboBox>("fileNameComboBox").Text = DialogPath;
                        DialogPath = null;
                        // Clicked after this tick returns, so that a message box it opens is
                        // answered by a later tick.
                        Button button = dialog.Field<Button>("openSaveButton");
                        open.BeginInvoke((Action)button.PerformClick);
                    }
                    else
                        open.DialogResult = DialogResult.Cancel;
                }
                else if (!(open is MainForm) && !(open is SettingForm))
                {
                    Messages.Add(type);
                    open.Close();
                }
            }
        }

        public void Dispose()
        {
            Answers.Clear();
            last = DialogResult.No;
            Form.Close();
            Form.Dispose();
            answerer.Dispose();
            Application.DoEvents();
        }
    }

    static class Reflect
    {
        public static T Field<T>(this object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(this object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }
    }
}
