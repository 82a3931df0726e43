using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Cydemex.DirectAccess;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Execution;
using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.Execution.Macro.Dialog;
using Cydemex.DirectAccess.Execution.Macro.ManualInput;
using Cydemex.DirectAccess.UI;
using Cydemex.DirectAccess.UI.CommandDetails;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    /// <summary>
    /// Each macro family: the tag its dialog writes into the phrase, and what the macro gives at
    /// expansion, through MacroFactory and IMacro.Execute.
    /// </summary>
    public class MacroTests
    {
        private static readonly MacroFactory Factory = new MacroFactory();

        /// <summary>
        /// Builds the macro's tag as the insert-macro path writes it (default value, then the
        /// dialog's context), then runs the macro on that context as the engine does.
        /// </summary>
        private static string Expand(string macroName, string argument, params string[] parameters)
        {
            IMacro macro = Factory.GetAssociatedMacro(macroName);
            MacroContext ctx = Context(macro, argument, parameters);
            Assert.StartsWith("<", macro.AddMacroWrapperTag(ctx.ToPlainString()));
            using (var context = new CommandExecutionContext { Data = ctx.ToPlainString() })
            {
                return macro.Execute(context).DataProcessed;
            }
        }

        [Fact]
        public void TextMacros_ChangeCaseTrimAndReplace()
        {
            Assert.Equal("<tolower>arg=Hello</tolower>", Factory.GetAssociatedMacro("lower").AddMacroWrapperTag("Hello"));
            Assert.Equal("hello world", Expand("lower", "Hello World"));
            Assert.Equal("HELLO", Expand("upper", "Hello"));
            Assert.Equal("Hello there", Expand("upperfirst", "hello there"));
            Assert.Equal("a b", Expand("trim", "  a b \r\n"));
            Assert.Equal("Hello There", Expand("replace", "Hello World", ReplaceMacro.PARAM_FIND, "World", ReplaceMacro.PARAM_REPLACE, "There"));
        }

        [Fact]
        public void ValueMacros_AsciiCalcRandomEnvironmentDate()
        {
            Assert.Equal("A", Expand("ascii", "65"));
            Assert.Equal("36", Expand("calc", "12*3="));
            Assert.Equal("7", Expand("random", "7 7"));
            Environment.SetEnvironmentVariable("MACRO_TEST_VAR", "from env");
            Assert.Equal("from env", Expand("env", "MACRO_TEST_VAR"));
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), Expand("time", "yyyy-MM-dd"));
            Assert.Equal("2024-01-31", Expand("time", "yyyy-MM-dd", InsertDateTimeMacro.PARAM_FIXEDDATE, "20240131"));
            Assert.Equal("2024-01-20", Expand("time", "yyyy-MM-dd", InsertDateTimeMacro.PARAM_FIXEDDATE, "20240131", InsertDateTimeMacro.PARAM_SHIFT, "-11d"));
        }

        /// <summary>
        /// A macro with its own parameters inside a parameter value stays whole: its delimiters
        /// don't split the outer parameters.
        /// </summary>
        [Fact]
        public void EmbeddedMacroInAParameterValue_KeepsTheOuterParameters()
        {
            var ctx = new MacroContext("Hello [*||find=~time[yyyy [*||shift=1d]]^||replace=There]");

            Assert.Equal("Hello", ctx.Argument);
            Assert.Equal("~time[yyyy [*||shift=1d]]^", ctx.GetParameterValue("find"));
            Assert.Equal("There", ctx.GetParameterValue("replace"));
        }

        [Fact]
        public void IncludeFile_InsertsTheFileText()
        {
            string file = Path.Combine(Path.GetTempPath(), "include-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "included text");
            try
            {
                Assert.Equal("included text", Expand("file", file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ClipboardMacros_SetThenGetThenInsert()
        {
            Assert.Equal(string.Empty, Expand("clipboardset", "copied by a phrase"));
            Assert.Equal("copied by a phrase", Expand("clipboardget", string.Empty));
            Assert.Equal("copied by a phrase", Expand("clipboard", Macros.ArgumentValue_Clipboard_Here));
        }

        [Fact]
        public void ActivateWindow_BringsTheNamedWindowToFront()
        {
            using (var target = new Form { Text = "Macro target window" })
            using (var other = new Form { Text = "Other window" })
            {
                target.Show();
                other.Show();
                Application.DoEvents();
                IMacro macro = Factory.GetAssociatedMacro("activatewindow");
                using (var context = new CommandExecutionContext { Data = "target window" })
                {
                    Assert.Equal(string.Empty, macro.Execute(context).DataProcessed);
                    Assert.Equal(target.Handle, context.LastFocusedWindow);
                }
            }
        }

        [Fact]
        public void ActionMacros_WaitAndRun()
        {
            var watch = Stopwatch.StartNew();
            Expand("wait", "300");
            Assert.True(watch.ElapsedMilliseconds >= 300);

            string folder = Path.Combine(Path.GetTempPath(), "run-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                Expand("run", "/bin/sh", RunMacro.PARAM_PARAMETERS, "-c \"echo ran > ran.txt\"", RunMacro.PARAM_RUNIN, folder);
                string marker = Path.Combine(folder, "ran.txt");
                for (int i = 0; i < 50 && !File.Exists(marker); i++) Thread.Sleep(100);
                Assert.True(File.Exists(marker));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void WrongArgument_IsRefusedWithItsMessage()
        {
            string log = Path.Combine(Path.GetTempPath(), "macro-log-" + Guid.NewGuid().ToString("N") + ".log");
            LogLibrary.Logger.Init("test", true, false, log, "10240");
            try
            {
                Assert.Null(Expand("random", "10 1"));
                Assert.Equal(string.Empty, Expand("ascii", "not a number"));
                string text = File.ReadAllText(log);
                Assert.Contains("Invalid numbers given", text);
                Assert.Contains("The value is not a whole number", text);
            }
            finally
            {
                LogLibrary.Logger.Init("test", false, false, null, "10240");
                File.Delete(log);
            }
        }

        [Fact]
        public void MacroDialogs_OpenWithTheirResources()
        {
            string[] names = { "lower", "upper", "upperfirst", "trim", "replace", "run", "web", "mail", "activatewindow",
                "manualinput", "inputform", "clipboardset", "clipboard", "calc", "keystrokes", "ascii", "wait", "random",
                "env", "file", "time", "image", "extract" };
            foreach (string name in names)
            {
                IMacro macro = Factory.GetAssociatedMacro(name);
                using (var dialog = macro.GetEditingDialog())
                {
                    Assert.NotNull(dialog);
                    dialog.SetMacroContext(new MacroContext(macro.GetDefaultValue(string.Empty)));
                    var form = (Form)dialog;
                    form.Show();
                    Application.DoEvents();
                    form.Hide();
                }
            }
        }

        /// <summary>
        /// The fill-in dialog: its Tab, new-line and select buttons write the placeholders their
        /// captions name, and a field saved with OK as "As is" opens again as "As is".
        /// </summary>
        [Fact]
        public void FillInDialog_ButtonsWriteTheirPlaceholders_AndAsIsOpensAgainAsIs()
        {
            IMacro macro = Factory.GetAssociatedMacro("manualinput");
            var ctx = new MacroContext(macro.GetDefaultValue(string.Empty));
            // Opens the dialog on the field, answer acting on it and closing it.
            Action<Action<FormManualInput>> open = answer =>
            {
                using (var dialog = (FormManualInput)macro.GetEditingDialog())
                {
                    dialog.SetMacroContext(ctx);
                    Dialogs.WhenOpen<FormManualInput>(d => { answer(d); return true; });
                    dialog.ShowDialog();
                }
            };
            string written = null;
            open(d =>
            {
                if (!Dialogs.Field<Control>(d, "groupAdvanced").Visible)
                    Dialogs.Field<DevExpress.XtraEditors.SimpleButton>(d, "buttonMoreLess").PerformClick();
                Dialogs.Field<DevExpress.XtraEditors.CheckEdit>(d, "checkEmptyText").Checked = true;
                var memo = Dialogs.Field<TextBox>(d, "memoEmptyText");
                foreach (string name in new[] { "buttonDefaultTab", "buttonMultiNewLine", "buttonEmptyTextSelect", "buttonEmptyTextNewLine" })
                {
                    memo.Select(memo.TextLength, 0);
                    Dialogs.Field<DevExpress.XtraEditors.SimpleButton>(d, name).PerformClick();
                }
                written = string.Join(" ", new[] { "textDefaultSeparator", "textMultiSeparator", "memoEmptyText" }.Select(name => Dialogs.Field<Control>(d, name).Text));
                Dialogs.Field<DevExpress.XtraEditors.LookUpEdit>(d, "lookUpSelectionType").EditValue = ManualInputSelectionTypes.asis;
                d.DialogResult = DialogResult.OK;
            });
            object reopenedType = null;
            open(d =>
            {
                reopenedType = Dialogs.Field<DevExpress.XtraEditors.LookUpEdit>(d, "lookUpSelectionType").EditValue;
                d.DialogResult = DialogResult.Cancel;
            });
            Assert.Equal("{tab} {nl} {select}{newline}", written);
            Assert.Equal(ManualInputSelectionTypes.asis, reopenedType);
        }
    

        /// <summary>
        /// The main window behind the licence check, as RealMain starts it, on a database with the
        /// phrases "greet" and "sig" ("Best regards"); build gets the manager's phrase editor showing
        /// "greet" (emptied) and fills it through the editor's insert-macro entries. Then the pad,
        /// emptied with the focus in it, gets before and "greet" typed, answer gets the forms the
        /// expansion opens, and the pad must end up holding expected (and answered say so).
        /// </summary>
        private static void BuildInTheEditorAndTypeInTheTestPad(Action<CommandDisplayDetailsControl> build, Action answer, string expected, string before = "", Func<bool> answered = null)
        {
            string dir = Path.Combine(Path.GetTempPath(), "macro-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            ConfigurationManager.CustomConfigPath = dir;
            string db = Path.Combine(dir, "phrases.db");
            AsRealMain.CreatePhrasesDatabase(db, "greet", "-", "sig", "Best regards");

            // The edition as the start leaves it before ValidateLicense (an earlier test may have
            // left the standard edition's evaluation set).
            bool evaluatingStandard = Start.IsEvaluatingStandardVersion;
            Start.IsEvaluatingStandardVersion = false;
            var form = AsRealMain.OpenMainWindow(new CommandLineParameters { Filename = db });
            try
            {
                object manager = Dialogs.Field<object>(form, "_globalMgr");
                var editor = Dialogs.Field<CommandDisplayDetailsControl>(manager, "_commandDetailsControl");
                editor.DisplayData(Dialogs.Field<DataFacade>(manager, "m_DataFacade").GetCommands().Single(c => c.Short == "greet"));
                editor.SetText(string.Empty);
                build(editor);
                editor.Save();

                var pad = Dialogs.Field<Control>(form, "_memoEdit1");
                pad.Focus();
                pad.Text = string.Empty;
                answer();
                Keyboard.Type(pad, before + "greet\n");
                answered = answered ?? (() => true);
                var watch = Stopwatch.StartNew();
                while ((pad.Text.TrimEnd() != expected || !answered()) && watch.ElapsedMilliseconds < 20000)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.Equal(expected, pad.Text.TrimEnd());
                Assert.True(answered());
            }
            finally
            {
                AsRealMain.CloseMainWindow(form);
                Start.IsEvaluatingStandardVersion = evaluatingStandard;
                ConfigurationManager.CustomConfigPath = null;
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }

        /// <summary>
        /// The editor's insert-macro entry: the manager opens the macro's dialog, which answer
        /// fills and closes with OK, and the tag goes in at the caret, put at the end first (Mono's
        /// box puts the caret back where it was when the dialog took the focus).
        /// </summary>
        private static void InsertMacro<T>(CommandDisplayDetailsControl editor, string macroName, Action<T> answer) where T : Form
        {
            var box = Dialogs.Field<RichTextBox>(editor, "richEditControl");
            box.Select(box.TextLength, 0);
            Dialogs.WhenOpen<T>(d => { answer(d); d.DialogResult = DialogResult.OK; return true; });
            Dialogs.Call(editor, "RequestInsertMacro", macroName);
            box.Select(box.TextLength, 0);
        }

        /// <summary>
        /// A phrase built through the upper-case, fill-in and date
        /// dialogs expands in the test pad to the right text once the fill-in form is answered; the
        /// date dialog's shift of a week and two days moves the date nine days on.
        /// </summary>
        [Fact]
        public void PhraseBuiltThroughTheMacroDialogs_ExpandsInTheTestPadAfterTheFillIn()
        {
            BuildInTheEditorAndTypeInTheTestPad(editor =>
            {
                InsertMacro<FormSingleArgument>(editor, "upper", d => Dialogs.Field<Control>(d, "memoEdit").Text = "dear");
                editor.InsertText(" ");
                InsertMacro<FormManualInput>(editor, "manualinput", d => { });
                editor.InsertText(", ");
                InsertMacro<FormChooseDate>(editor, "time", d =>
                {
                    Dialogs.Field<Control>(d, "textEditFormat").Text = "yyyy-MM-dd";
                    Dialogs.Field<DevExpress.XtraEditors.SpinEdit>(d, "spinEditWeeks").Value = 1;
                    Dialogs.Field<DevExpress.XtraEditors.SpinEdit>(d, "spinEditDays").Value = 2;
                });
                Assert.StartsWith("<toupper>arg=dear</toupper> <MInput>", Dialogs.Field<RichTextBox>(editor, "richEditControl").Text);
            }, () => Dialogs.WhenOpen<FormManualInputExecution>(d =>
            {
                d.Controls.OfType<ManualInputControl>().Single().InputControl.Text = "Alice";
                d.DialogResult = DialogResult.OK;
                return true;
            }), "DEAR Alice, " + DateTime.Now.AddDays(9).ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// Insert phrase and extract-and-send through their dialogs: the phrase "sig" is
        /// inserted by its abbreviation, and the fields picked in the extract form are sent with
        /// the keystroke tag between them.
        /// </summary>
        [Fact]
        public void InsertPhraseAndExtract_ThroughTheirDialogs_ExpandInTheTestPad()
        {
            BuildInTheEditorAndTypeInTheTestPad(editor =>
            {
                InsertMacro<FormInsertPhrase>(editor, "insertcommand", d => Dialogs.Field<Control>(d, "cboPhraseShortName").Text = "sig");
                editor.InsertText(", ");
                InsertMacro<FormStructuredData>(editor, "extract", d => Dialogs.Field<DevExpress.XtraEditors.ComboBoxEdit>(d, "cboSource").SelectedItem = Constant.SourceActiveDocument);
            }, () => Dialogs.WhenOpen<FormStructuredDataExecution>(d =>
            {
                Dialogs.Field<Control>(d, "memoEdit2").Text = "Ann||Smith";
                d.DialogResult = DialogResult.OK;
                return true;
            }), "Best regards, AnnSmith");
        }

        /// <summary>
        /// The input form with two fill-in fields after it: one form asks for both, and the answers
        /// go in at the caret in the phrase's order, after the text typed before the abbreviation
        /// (the pad, emptied with the focus in it, would select all of it when the form gives the
        /// focus back).
        /// </summary>
        [Fact]
        public void InputForm_AsksForBothFields_AndTheTextGoesInAfterWhatWasTyped()
        {
            BuildInTheEditorAndTypeInTheTestPad(editor =>
            {
                InsertMacro<FormInput>(editor, "inputform", d => { });
                InsertMacro<FormManualInput>(editor, "manualinput", d => Dialogs.Field<Control>(d, "textDescription").Text = "Name");
                editor.InsertText(", thanks from ");
                InsertMacro<FormManualInput>(editor, "manualinput", d => Dialogs.Field<Control>(d, "textDescription").Text = "City");
            }, () => Dialogs.WhenOpen<FormManualInputExecution>(d =>
            {
                var fields = new[] { "miControl0", "miControl1" }.SelectMany(name => d.Controls.Find(name, true)).OfType<ManualInputControl>().ToList();
                if (fields.Count != 2)
                    return false;
                fields[0].InputControl.Text = "Alice";
                fields[1].InputControl.Text = "Paris";
                d.DialogResult = DialogResult.OK;
                return true;
            }), "Dear Alice, thanks from Paris", "Dear ");
        }

        /// <summary>
        /// Keystrokes with a repeat count and a program that can't be started, through their
        /// dialogs: Backspace three times after "abcdef" leaves "abc", then the run's failure is
        /// told in a message box and nothing more is typed.
        /// </summary>
        [Fact]
        public void KeystrokeRepeat_AndAFailedRunSaysSo_InTheTestPad()
        {
            string path = "/nonexistent/program-" + Guid.NewGuid().ToString("N");
            string told = null;
            BuildInTheEditorAndTypeInTheTestPad(editor =>
            {
                editor.InsertText("abcdef");
                InsertMacro<FormSpecialKey>(editor, "keystrokes", d =>
                {
                    var combo = Dialogs.Field<DevExpress.XtraEditors.ComboBoxEdit>(d, "cboSpecialKey");
                    combo.SelectedItem = combo.Properties.Items.OfType<Cydemex.DirectAccess.Configuration.Keyboard.SpecialKeyData>().First(k => k.Keycode == (int)Keys.Back);
                    Dialogs.Field<DevExpress.XtraEditors.SpinEdit>(d, "TextBoxSpin").Value = 3;
                });
                InsertMacro<FormRun>(editor, "run", d => Dialogs.Field<Control>(Dialogs.Field<Control>(d, "launchApplicationDetailsControl"), "txtTargetFolder").Text = path);
                editor.InsertText("not typed");
            }, () => Dialogs.WhenOpen<Form>(box =>
            {
                told = Dialogs.Field<string>(box, "msgbox_text");
                box.Close();
                return true;
            }, box => box.GetType().DeclaringType == typeof(MessageBox)), "abc", answered: () => told != null);
            Assert.Equal(string.Format(Strings.CannotLaunch, path), told);
        }

        /// <summary>The macro's context as its dialog fills it: its default value, the argument, then the parameters given.</summary>
        private static MacroContext Context(IMacro macro, string argument, string[] parameters)
        {
            var ctx = new MacroContext(macro.GetDefaultValue(argument)) { Argument = argument };
            for (int i = 0; i < parameters.Length; i += 2)
                ctx.SetParameterValue(parameters[i], parameters[i + 1]);
            return ctx;
        }

        /// <summary>The macro's tag as its dialog writes it.</summary>
        private static string Tag(string macroName, string argument, params string[] parameters)
        {
            IMacro macro = Factory.GetAssociatedMacro(macroName);
            return macro.AddMacroWrapperTag(Context(macro, argument, parameters).ToPlainString());
        }

        /// <summary>
        /// A phrase of many macros, each result pasted on its own through the clipboard: every
        /// result goes in at the caret in the phrase's order (a paste that wrapped the pad's line
        /// left the caret before it, so all that followed went in before it).
        /// </summary>
        [Fact]
        public void ManyMacroResults_GoInAtTheCaretInThePhrasesOrder()
        {
            string file = Path.Combine(Path.GetTempPath(), "include-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "included text line");
            string[] tags =
            {
                Tag("lower", "Hello WORLD"), Tag("upper", "Hello"), Tag("upperfirst", "hello there"), "[" + Tag("trim", "  a b  ") + "]",
                Tag("replace", "Hello World", ReplaceMacro.PARAM_FIND, "World", ReplaceMacro.PARAM_REPLACE, "There"), Tag("ascii", "65"),
                Tag("calc", "12*3="), Tag("random", "3 3"), Tag("env", "HOME"), Tag("time", "yyyy-MM-dd"),
                Tag("time", "yyyy-MM-dd", InsertDateTimeMacro.PARAM_FIXEDDATE, "20240131", InsertDateTimeMacro.PARAM_SHIFT, "2d"), Tag("file", file)
            };
            try
            {
                BuildInTheEditorAndTypeInTheTestPad(editor => editor.InsertText(string.Join("#", tags)), () => { },
                    string.Join("#", "hello world", "HELLO", "Hello there", "[a b]", "Hello There", "A", "36", "3",
                        Environment.GetEnvironmentVariable("HOME"), DateTime.Now.ToString("yyyy-MM-dd"), "2024-02-02", "included text line"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Opens the macro's dialog as the editor's insert-macro path does (a context from the
        /// macro's default), lets fill set its fields, answers OK, and returns the tag it inserts.
        /// </summary>
        private static string TagFromDialog<T>(string macroName, Action<T> fill) where T : Form
        {
            IMacro macro = Factory.GetAssociatedMacro(macroName);
            var ctx = new MacroContext(macro.GetDefaultValue(string.Empty));
            using (var dialog = macro.GetEditingDialog())
            {
                dialog.SetMacroContext(ctx);
                var form = (T)dialog;
                form.Shown += (s, e) => { fill(form); form.DialogResult = DialogResult.OK; };
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }
            return macro.AddMacroWrapperTag(ctx.ToPlainString());
        }

        /// <summary>Runs the phrase through the engine into a focused text box, as a typed abbreviation does.</summary>
        private static string ExpandInPad(string phrase)
        {
            using (var pad = new Form { Text = "pad" })
            {
                var box = new TextBox { Multiline = true, Width = 300 };
                pad.Controls.Add(box);
                pad.Show();
                box.Focus();
                Application.DoEvents();
                var engine = new ExecutionEngine(Factory, new ExecutionScanner(Factory));
                engine.Execute(phrase, new CommandExecutionContext { CommandToExecute = new Command { Short = "t", Expansion = phrase } }, PhraseFormatTypes.Plain);
                var watch = Stopwatch.StartNew();
                while (watch.ElapsedMilliseconds < 300)
                    Application.DoEvents();
                return box.Text;
            }
        }

        /// <summary>
        /// The action macros' dialogs write tags that act at expansion: keystrokes reach
        /// the window, a website is started (the program's log names what it starts), an e-mail
        /// goes to MAPI (which answers that there is no mail client), and an image goes into an
        /// HTML phrase as its picture (a plain phrase's image goes through the clipboard, which
        /// holds no picture under Mono; a rich text one needs GdipEmfToWmfBits, which Mono's
        /// libgdiplus lacks).
        /// </summary>
        [Fact]
        public void ActionMacros_TheirDialogsTags_ActAtExpansion()
        {
            string dir = Path.Combine(Path.GetTempPath(), "actions-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string log = Path.Combine(dir, "macro.log");
            LogLibrary.Logger.Init("test", true, false, log, "10240");
            var settings = ConfigurationManager.Instance().GeneralConfigInfo;
            bool mailto = settings.UseMailto, outlook = settings.UseOutlook;
            settings.UseMailto = false;
            settings.UseOutlook = false;
            try
            {
                string keys = TagFromDialog<FormSpecialKey>("keystrokes", d =>
                {
                    var combo = Dialogs.Field<DevExpress.XtraEditors.ComboBoxEdit>(d, "cboSpecialKey");
                    combo.SelectedItem = combo.Properties.Items.OfType<Cydemex.DirectAccess.Configuration.Keyboard.SpecialKeyData>().First(k => k.Keycode == (int)Keys.Back);
                });
                Assert.Equal("xy", ExpandInPad("xyz" + keys));

                string web = TagFromDialog<FormWeb>("web", d => Dialogs.Field<Control>(Dialogs.Field<Control>(d, "websiteDetailsControl"), "memoEdit1").Text = "example.invalid/page");
                ExpandInPad(web);
                Assert.Contains("FILE: = \"http://example.invalid/page\"", File.ReadAllText(log));

                string mail = TagFromDialog<FormMail>("mail", d =>
                {
                    var details = Dialogs.Field<Control>(d, "emailDetailsControl");
                    Dialogs.Field<Control>(details, "txtTo").Text = "bob@example.com";
                    Dialogs.Field<Control>(details, "txtSubject").Text = "Hello";
                });
                ExpandInPad(mail);
                for (int i = 0; i < 50 && !File.ReadAllText(log).Contains("MAPI Error Return"); i++) Thread.Sleep(100);
                Assert.Contains("Error Code: 2", File.ReadAllText(log));

                string image = Path.Combine(dir, "dot.png");
                using (var bitmap = new System.Drawing.Bitmap(3, 2))
                    bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
                string imageTag = TagFromDialog<FormInsertImage>("image", d => Dialogs.Field<Control>(d, "txtPath").Text = image);
                var engine = new ExecutionEngine(Factory, new ExecutionScanner(Factory)) { TestingMode = true };
                engine.Execute("see " + imageTag, new CommandExecutionContext(), PhraseFormatTypes.Html);
                Assert.Equal("see <img src=\"" + image + "\" />", engine.TestingInsertedString);
            }
            finally
            {
                LogLibrary.Logger.Init("test", false, false, null, "10240");
                settings.UseMailto = mailto;
                settings.UseOutlook = outlook;
                Directory.Delete(dir, true);
            }
        }
    }
}
