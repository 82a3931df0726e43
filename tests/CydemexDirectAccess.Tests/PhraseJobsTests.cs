using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cydemex.DirectAccess;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI;
using Cydemex.DirectAccess.UI.CommandDetails;
using Cydemex.DirectAccess.UI.CommandViewer;
using Cydemex.DirectAccess.UI.Glossary;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    /// <summary>
    /// The main window and its manager, created once for the phrase jobs behind the licence check,
    /// as RealMain does after ValidateLicense, on an empty database given on its command line.
    /// </summary>
    public sealed class PhraseJobsWindow : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "pj-" + Guid.NewGuid().ToString("N"));
        public readonly FormGlobal Form;

        public PhraseJobsWindow()
        {
            Directory.CreateDirectory(Dir);
            ConfigurationManager.CustomConfigPath = Dir;
            string empty = Path.Combine(Dir, "empty.db");
            new DataFacade().CreateNewDatabase(empty);
            Form = AsRealMain.OpenMainWindow(new CommandLineParameters { Filename = empty });
        }

        public void Dispose()
        {
            AsRealMain.CloseMainWindow(Form);
            ConfigurationManager.Instance().DataFacade.CloseDB();
            ConfigurationManager.CustomConfigPath = null;
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// The phrase jobs run from the main window, as the user runs them: its ribbon items, the
    /// glossary tree, the phrase list and the phrase editor. Each job opens its own database in
    /// the window and ends with it closed and opened again through the window.
    /// </summary>
    public class PhraseJobsTests : IClassFixture<PhraseJobsWindow>
    {
        private readonly string _dir;
        private readonly string _db;
        private readonly FormGlobal _form;

        public PhraseJobsTests(PhraseJobsWindow window)
        {
            _form = window.Form;
            _dir = window.Dir;

            // Setup: glossaries "Work" (two phrases) and "Home" (none).
            _db = Path.Combine(_dir, Guid.NewGuid().ToString("N") + ".db");
            var facade = new DataFacade();
            facade.CreateNewDatabase(_db);
            facade.OpenDatabase(_db);
            var work = NewGlossary(facade, "Work", 0);
            work.Commands.Add(new Command { Short = "hi", Expansion = "Hello there", PhraseFormat = PhraseFormatTypes.Plain });
            work.Commands.Add(new Command { Short = "ty", Expansion = "Thank you", PhraseFormat = PhraseFormatTypes.Plain, Icon = Picture() });
            NewGlossary(facade, "Home", 1);
            facade.SaveChanges();
            facade.CloseDB();
            _form.OpenFile(_db);
            Application.DoEvents();
        }

        private static byte[] Picture()
        {
            using (var bitmap = new System.Drawing.Bitmap(16, 16))
            using (var png = new MemoryStream())
            {
                bitmap.SetPixel(3, 3, System.Drawing.Color.Red);
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                return png.ToArray();
            }
        }

        private static Glossary NewGlossary(DataFacade facade, string name, int priority)
        {
            var glossary = facade.NewGlossary();
            glossary.GlossaryName = name;
            glossary.GlossaryType = (int)GlossaryTypes.Autosuggest;
            glossary.IsEnabled = true;
            glossary.Priority = priority;
            return glossary;
        }

        private object Manager
        {
            get { return Dialogs.Field<object>(_form, "_globalMgr"); }
        }

        private CommandsViewerStandardControl List
        {
            get { return Dialogs.Field<CommandsViewerStandardControl>(_form, "_commandsViewerStandardControl"); }
        }

        private GridView Grid
        {
            get { return (GridView)Dialogs.Field<DevExpress.XtraGrid.GridControl>(List, "gridCommands").MainView; }
        }

        private CommandDisplayDetailsControl Editor
        {
            get { return Dialogs.Field<CommandDisplayDetailsControl>(_form, "_cmdDetailsControl"); }
        }

        private void Click(string item)
        {
            Dialogs.Field<BarItem>(_form, item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Types into a field of the window (it takes the focus first).</summary>
        private static void Type(Control owner, string field, string text)
        {
            var box = Dialogs.Field<Control>(owner, field);
            box.Focus();
            Application.DoEvents();
            Assert.True(box.ContainsFocus, field);
            box.Text = text;
            Application.DoEvents();
        }

        /// <summary>Clicks a glossary in the tree.</summary>
        private void ShowGlossary(string name)
        {
            var tree = Dialogs.Field<TreeList>(Dialogs.Field<GlossaryControl>(Manager, "m_GlossaryAutosuggestControl"), "treeGlossaries");
            tree.FocusedNode = tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Single(n => ((IGlossary)n.Tag).GlossaryName == name);
            Application.DoEvents();
        }

        /// <summary>Clicks a phrase of the list.</summary>
        private void ClickPhrase(string shortText)
        {
            for (int row = 0; row < Grid.RowCount; row++)
                if (((ICommandInfo)Grid.GetRow(row)).Short == shortText)
                    Grid.FocusedRowHandle = row;
            Application.DoEvents();
        }

        private List<ICommandInfo> Rows()
        {
            return Enumerable.Range(0, Grid.RowCount).Select(r => (ICommandInfo)Grid.GetRow(r)).ToList();
        }

        private string[] Shown()
        {
            return Rows().Select(c => c.Short + "=" + c.ExpansionInPlainText).OrderBy(s => s).ToArray();
        }

        /// <summary>File ▸ Close, then the database opened again as the open dialog does.</summary>
        private void Reopen()
        {
            Click("bbMenuItemSimple");
            Assert.Equal(0, Grid.RowCount);
            _form.OpenFile(_db);
            Application.DoEvents();
        }

        [Fact]
        public void NewPhraseIsKeptWithTheDatabase()
        {
            ShowGlossary("Work");
            Click("bbPaste");
            Assert.Equal(3, Grid.RowCount);
            Assert.NotNull(Editor.GetSelection());

            // The user clicks into the text while the list's editor on the new row is open.
            var text = Dialogs.Field<Control>(Editor, "richEditControl");
            Keyboard.Click(text, new System.Drawing.Point(5, 5));
            Application.DoEvents();
            Application.DoEvents();
            Assert.True(text.Focused);
            Keyboard.Type(text, "Best regards");
            var abbreviation = Dialogs.Field<AbbreviationControl>(Editor, "abbreviationControl");
            Type(abbreviation, "txtShort", "sig");
            Type(abbreviation, "txtHint", "Closing");
            Dialogs.Field<BarItem>(Editor, "saveButtonItem").PerformClick();

            Reopen();
            ShowGlossary("Work");
            Assert.Equal(new[] { "hi=Hello there", "sig=Best regards", "ty=Thank you" }, Shown());
            ClickPhrase("sig");
            Assert.Equal("Closing", Editor.GetSelection().Hint);
        }

        /// <summary>
        /// A new phrase's abbreviation typed in the list's editor, then another phrase clicked: the
        /// abbreviation stays (the details panel wrote its old copy back).
        /// </summary>
        [Fact]
        public void AbbreviationTypedInTheListIsKept()
        {
            ShowGlossary("Work");
            Click("bbPaste");
            var grid = Dialogs.Field<DevExpress.XtraGrid.GridControl>(List, "gridCommands").Controls.OfType<DataGridView>().Single();
            Assert.True(grid.IsCurrentCellInEditMode);
            Keyboard.Type(grid.EditingControl, "zz");
            var row = grid.GetRowDisplayRectangle(Rows().FindIndex(c => c.Short == "hi"), false);
            Keyboard.Click(grid, new System.Drawing.Point(row.Left + row.Width / 2, row.Top + row.Height / 2));
            Application.DoEvents();
            Assert.Equal("hi", Editor.GetSelection().Short);
            Assert.Equal(new[] { "hi=Hello there", "ty=Thank you", "zz=" }, Shown());
        }

        [Fact]
        public void EditedTextAbbreviationHotkeyAndIconAreKept()
        {
            ShowGlossary("Work");
            ClickPhrase("hi");
            Assert.Equal("Hello there", Editor.GetSelection().Expansion);

            // The new text starts a program: the phrase gets a program icon in place of the
            // standard one.
            string run = "~run[/bin/sh]^";
            Type(Editor, "richEditControl", run);
            var abbreviation = Dialogs.Field<AbbreviationControl>(Editor, "abbreviationControl");
            Type(abbreviation, "txtShort", "sh");
            int hotkey = (int)(Keys.Control | Keys.Alt | Keys.F7);
            Dialogs.WhenOpen<Cydemex.DirectAccess.UI.Forms.FormHotkey>(dialog =>
            {
                Dialogs.Field<DevExpress.XtraEditors.CheckEdit>(dialog, "cbCTRL").Checked = true;
                Dialogs.Field<DevExpress.XtraEditors.CheckEdit>(dialog, "cbALT").Checked = true;
                var key = Dialogs.Field<DevExpress.XtraEditors.ComboBoxEdit>(dialog, "cbKeyCode");
                key.SelectedItem = key.Properties.Items.OfType<Cydemex.DirectAccess.Configuration.Keyboard.SpecialKeyData>().Single(k => k.Keycode == (int)Keys.F7);
                Dialogs.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btnOK").PerformClick();
                return true;
            });
            Dialogs.Field<DevExpress.XtraEditors.SimpleButton>(abbreviation, "btnHotkey").PerformClick();
            Dialogs.Field<BarItem>(Editor, "saveButtonItem").PerformClick();
            Assert.NotEqual(Command.DefaultImageIndex, Editor.GetSelection().ImageIndex);
            Assert.NotNull(Dialogs.Field<DevExpress.XtraEditors.PictureEdit>(abbreviation, "picIcon").Image);

            Reopen();
            ShowGlossary("Work");
            Assert.Equal(new[] { "sh=" + run, "ty=Thank you" }, Shown());
            ClickPhrase("sh");
            Assert.Equal(hotkey, Editor.GetSelection().Hotkey);
        }

        /// <summary>
        /// Tools ▸ Start application and Compose e-mail: each a new phrase and its macro's dialog,
        /// whose OK leaves the macro's tag in it.
        /// </summary>
        [Fact]
        public void StartApplicationAndComposeEmailItemsMakeTheirPhrases()
        {
            ShowGlossary("Home");
            Dialogs.WhenOpen<Cydemex.DirectAccess.Execution.Macro.Dialog.FormRun>(dialog =>
            {
                Dialogs.Field<Control>(Dialogs.Field<Control>(dialog, "launchApplicationDetailsControl"), "txtTargetFolder").Text = "/bin/true";
                dialog.DialogResult = DialogResult.OK;
                return true;
            });
            Click("barButtonItem82");
            Dialogs.WhenOpen<Cydemex.DirectAccess.Execution.Macro.Dialog.FormMail>(dialog =>
            {
                var to = Dialogs.Field<Control>(Dialogs.Field<Control>(dialog, "emailDetailsControl"), "txtTo");
                to.Focus();
                Keyboard.Type(to, "bob@example.com");
                dialog.DialogResult = DialogResult.OK;
                return true;
            });
            Click("barButtonItem84");
            Dialogs.Field<BarItem>(Editor, "saveButtonItem").PerformClick();

            Reopen();
            ShowGlossary("Home");
            Assert.Equal(new[] { "=<mail>arg=[*||to=bob@example.com]</mail>", "=<PExe>arg=/bin/true</PExe>" }, Shown());
        }

        /// <summary>The editor's Run types the phrase shown into the focused test pad.</summary>
        [Fact]
        public void EditorsRunInsertsThePhraseInTheTestPad()
        {
            ShowGlossary("Work");
            ClickPhrase("hi");
            var pad = Dialogs.Field<Control>(_form, "_memoEdit1");
            pad.Text = string.Empty;
            _form.Activate();
            pad.Focus();
            Dialogs.Field<BarItem>(Editor, "barButtonItem1").PerformClick();
            for (var clock = System.Diagnostics.Stopwatch.StartNew(); pad.Text != "Hello there" && clock.ElapsedMilliseconds < 5000; System.Threading.Thread.Sleep(10))
                Application.DoEvents();
            Assert.Equal("Hello there", pad.Text);
        }

        /// <summary>Change icon: the icon the picker offers is the phrase's, and kept with the database.</summary>
        [Fact]
        public void ChangedIconIsKeptWithTheDatabase()
        {
            ShowGlossary("Work");
            ClickPhrase("hi");
            Click("barButtonItem11");
            Assert.NotEqual(Command.DefaultImageIndex, Editor.GetSelection().ImageIndex);

            Reopen();
            ShowGlossary("Work");
            Assert.NotNull(Rows().Single(c => c.Short == "hi").Icon);
        }

        /// <summary>Answers the program's yes/no question with yes.</summary>
        private static void AnswerYes()
        {
            Dialogs.WhenOpen<Form>(box =>
            {
                box.DialogResult = DialogResult.Yes;
                return true;
            }, f => f.GetType().Name == "MessageBoxForm");
        }

        [Fact]
        public void DuplicatedMovedAndDeletedPhrasesAreWhatIsLeft()
        {
            ShowGlossary("Work");
            Click("barButtonItem10");
            Click("bbBackup");
            Assert.Equal(new[] { "hi=Hello there", "hi=Hello there", "ty=Thank you", "ty=Thank you" }, Shown());

            // One copy of "ty" goes to "Home" through the move-to menu.
            ClickPhrase("ty");
            var moveTo = Dialogs.Field<BarSubItem>(_form, "barButtonGroup1");
            var view = Dialogs.Field<List<ToolStripItem>>(moveTo, "Views").OfType<ToolStripDropDownItem>().First();
            view.ShowDropDown();
            moveTo.ItemLinks.Cast<BarItemLink>().Single(l => l.Caption == "Home").Item.PerformClick();
            view.HideDropDown();
            Application.DoEvents();
            Assert.Equal(new[] { "hi=Hello there", "hi=Hello there", "ty=Thank you" }, Shown());

            ClickPhrase("hi");
            AnswerYes();
            Click("barButtonItem12");
            Assert.Equal(new[] { "hi=Hello there", "ty=Thank you" }, Shown());

            Reopen();
            ShowGlossary("Work");
            Assert.Equal(new[] { "hi=Hello there", "ty=Thank you" }, Shown());
            ShowGlossary("Home");
            Assert.Equal(new[] { "ty=Thank you" }, Shown());
        }

        /// <summary>A deleted glossary's neighbour takes the focus in the tree, and its phrases are listed.</summary>
        [Fact]
        public void DeletedGlossaryLeavesTheFocusedOnesPhrasesListed()
        {
            ShowGlossary("Home");
            Assert.Empty(Shown());
            AnswerYes();
            Click("barButtonItem48");
            Assert.Equal(new[] { "hi=Hello there", "ty=Thank you" }, Shown());
        }

        /// <summary>
        /// Two new phrases, then the third of four deleted: the list shows the rest (Mono's grid
        /// threw moving its current cell off a removed row), and File ▸ Close closes the database.
        /// </summary>
        [Fact]
        public void DeletedPhraseLeavesTheRestListedAndCloseClosesTheDatabase()
        {
            ShowGlossary("Work");
            foreach (var phrase in new[] { "mob=Call me", "old=Obsolete text" })
            {
                Click("bbPaste");
                Type(Editor, "richEditControl", phrase.Split('=')[1]);
                Type(Dialogs.Field<AbbreviationControl>(Editor, "abbreviationControl"), "txtShort", phrase.Split('=')[0]);
                Dialogs.Field<BarItem>(Editor, "saveButtonItem").PerformClick();
            }
            ClickPhrase("old");
            AnswerYes();
            Click("barButtonItem12");
            string[] left = { "hi=Hello there", "mob=Call me", "ty=Thank you" };
            Assert.Equal(left, Shown());

            Click("bbMenuItemSimple");
            Assert.False(File.Exists(_db + ".open"));
            _form.OpenFile(_db);
            Application.DoEvents();
            ShowGlossary("Work");
            Assert.Equal(left, Shown());
        }

        [Fact]
        public void AbbreviationsClearedAndAssignedAndIconsResetForTheSelection()
        {
            ShowGlossary("Work");
            Click("barButtonItem10");
            Click("barButtonItem97");
            Assert.Equal(new[] { "=Hello there", "=Thank you" }, Shown());
            // The default abbreviation: the first letters of the text's words.
            Click("barButtonItem96");
            string[] assigned = { "ht=Hello there", "ty=Thank you" };
            Assert.Equal(assigned, Shown());

            // "ty" has a picture of its own; resetting the icons takes it away.
            Assert.Contains(Rows(), c => c.ImageIndex != Command.DefaultImageIndex);
            Click("barButtonItem53");
            Assert.All(Rows(), c => Assert.Equal(Command.DefaultImageIndex, c.ImageIndex));
            Reopen();
            ShowGlossary("Work");
            Assert.Equal(assigned, Shown());
            Assert.All(Rows(), c => Assert.Null(c.Icon));
        }

        private void Drop(DataObject data)
        {
            var grid = Dialogs.Field<DevExpress.XtraGrid.GridControl>(List, "gridCommands");
            Dialogs.Call(grid, "OnDragDrop", new DragEventArgs(data, 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy));
            Application.DoEvents();
        }

        [Fact]
        public void TextAndFilesDroppedOnTheListBecomePhrases()
        {
            ShowGlossary("Home");
            Drop(new DataObject(DataFormats.UnicodeText, "See you soon"));

            string notes = Path.Combine(_dir, "notes.txt");
            File.WriteAllText(notes, "meeting notes");
            Drop(new DataObject(DataFormats.FileDrop, new[] { notes }));

            // Text with formatting: the program asks whether to keep it; the user keeps it.
            var rich = new DataObject();
            rich.SetData(DataFormats.UnicodeText, "Bold move");
            rich.SetData(DataFormats.Rtf, @"{\rtf1 {\b Bold} move}");
            Dialogs.WhenOpen<Cydemex.DirectAccess.UI.Forms.FormClipboardFormatConfirm>(dialog =>
            {
                Dialogs.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btnRichText").PerformClick();
                return true;
            });
            Drop(rich);
            Assert.Equal(3, Rows().Count);

            Reopen();
            ShowGlossary("Home");
            var phrases = Rows();
            Assert.Equal(3, phrases.Count);
            Assert.Contains(phrases, c => c.Expansion == "See you soon");
            Assert.Contains(phrases, c => c.Expansion.Contains(notes));
            Assert.Contains(phrases, c => c.PhraseFormat == PhraseFormatTypes.Rtf && c.ExpansionInPlainText.Trim() == "Bold move");
        }
    }
}
