using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cydemex.DirectAccess;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI;
using Cydemex.DirectAccess.UI.ClipHistory;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    /// <summary>
    /// Through the main window and its GlobalManager: an abbreviation that several phrases share,
    /// typed in the test pad and confirmed, lists them in the suggestion list (FormAutosuggest); the
    /// arrow key moves in the list and the confirm key, a number key or a double-click inserts the
    /// chosen phrase in place of the typed abbreviation. A clipboard history entry saved as a phrase lands in the glossary.
    /// </summary>
    public partial class AutosuggestClipboardTests
    {
        /// <summary>
        /// The main window on the test's database, behind the licence check as RealMain creates it,
        /// with an enabled autosuggest glossary holding the given phrases (abbreviation, text, ...).
        /// </summary>
        /// <summary>The phrase is sent from the manager's execution thread: the pad holds the text once it has run.</summary>
        private static void AssertPadHolds(Control pad, string text)
        {
            var watch = Stopwatch.StartNew();
            while (pad.Text != text && watch.ElapsedMilliseconds < 5000)
                Application.DoEvents();
            Assert.Equal(text, pad.Text);
        }

        private FormGlobal OpenMainWindow(params string[] phrases)
        {
            var glossary = _facade.NewGlossary();
            glossary.GlossaryName = "Mail";
            glossary.GlossaryType = (int)GlossaryTypes.Autosuggest;
            glossary.IsEnabled = true;
            for (int i = 0; i < phrases.Length; i += 2)
                glossary.Commands.Add(new Command { Short = phrases[i], Expansion = phrases[i + 1], PhraseFormat = PhraseFormatTypes.Plain });
            _facade.SaveChanges();
            _facade.CloseDB();
            AsRealMain.SetStart("CommandLineData", new CommandLineParameters { Filename = Path.Combine(_dir, "phrases.db") });
            using (var phraseMan = new PhraseManager())
            {
                Assert.False(phraseMan.IsLicensed());
            }
            Assert.True(_config.LoadConfigData());
            AsRealMain.ReadProgramConfig();
            // Other runs on this machine may have the conflicting expander's process up: its alert
            // (a modal dialog at start) is not what these tests are about.
            _config.GeneralConfigInfo.ShowPhraseExpressAlert = false;
            var form = new FormGlobal();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Queues a key message for the control, as the keyboard does, and runs the messages a while.</summary>
        private static void Post(Control to, int message, int key)
        {
            Keyboard.Post(to, message, key);
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 100)
                Application.DoEvents();
        }

        [Fact]
        public void AbbreviationOfSeveralPhrasesListsThemAndTheChosenOneIsInserted()
        {
            FormGlobal form = OpenMainWindow("br", "be right back", "br", "bring the tea");
            try
            {
                var pad = Dialogs.Field<MemoEdit>(form, "_memoEdit1");
                pad.Focus();
                Application.DoEvents();

                foreach (char c in "br")
                    Post(pad, 0x0102, c);
                Post(pad, 0x0100, (int)Keys.Return);

                var popup = Dialogs.Field<FormAutosuggest>(form, "_autocompleteForm");
                Assert.True(popup.Visible);
                var list = popup.Controls.OfType<AutosuggestMatchControl>().Single();
                var rows = (List<ICommandInfo>)Dialogs.Field<DevExpress.XtraGrid.GridControl>(list, "gridMatches").DataSource;
                Assert.Equal(new[] { "be right back", "bring the tea" }, rows.Select(r => r.Expansion));
                Assert.Equal("be right back", popup.GetFocusedItem().Expansion);
                Assert.Equal(list.GetHeightForRows(2), popup.ClientSize.Height);

                Post(pad, 0x0100, (int)Keys.Down);
                Assert.Equal("bring the tea", popup.GetFocusedItem().Expansion);
                Post(pad, 0x0100, (int)Keys.Return);
                AssertPadHolds(pad, "bring the tea");
            }
            finally
            {
                AsRealMain.CloseMainWindow(form);
            }
        }

        /// <summary>
        /// The list after a calculation, then after "br": the result, a number key's row and a
        /// double-clicked row go in after what was typed (the pad, emptied with the focus in it,
        /// would select all of it when the list gives the focus back), and the list hides after
        /// each pick and after Escape.
        /// </summary>
        [Fact]
        public void NumberKeyDoubleClickAndEscapeOnTheList()
        {
            FormGlobal form = OpenMainWindow("br", "be right back", "br", "bring the tea", "br", "brown bread");
            try
            {
                var pad = Dialogs.Field<MemoEdit>(form, "_memoEdit1");
                pad.Focus();
                pad.Text = string.Empty;
                Keyboard.Type(pad, "a 12*3=");
                Post(pad, 0x0100, (int)Keys.Return);
                var popup = Dialogs.Field<FormAutosuggest>(form, "_autocompleteForm");
                var manager = Dialogs.Field<GlobalManager>(form, "_globalMgr");
                // The phrase is sent from the manager's execution thread, which runs one at a time.
                Action<string> awaitPad = text =>
                {
                    var watch = Stopwatch.StartNew();
                    while ((pad.Text != text || Dialogs.Field<System.Threading.Thread>(manager, "m_ExecutionThread").IsAlive) && watch.ElapsedMilliseconds < 5000)
                        Application.DoEvents();
                    Assert.Equal(text, pad.Text);
                    Assert.False(popup.Visible);
                };
                awaitPad("a 36");

                Keyboard.Type(pad, " br");
                Post(pad, 0x0100, (int)Keys.Return);
                Post(pad, 0x0100, (int)Keys.D2);
                awaitPad("a 36 bring the tea");

                Keyboard.Type(pad, " br");
                Post(pad, 0x0100, (int)Keys.Return);
                var rows = popup.Controls.OfType<AutosuggestMatchControl>().Single().Controls.OfType<GridControl>().Single().Controls.OfType<DataGridView>().Single();
                var row3 = rows.GetRowDisplayRectangle(2, false);
                var point = new System.Drawing.Point(row3.Left + row3.Width / 2, row3.Top + row3.Height / 2);
                Assert.True(popup.ClientRectangle.Contains(popup.PointToClient(rows.PointToScreen(point))));
                // A double-click's messages there: down, up, double-click, up.
                foreach (int message in new[] { 0x0201, 0x0202, 0x0203, 0x0202 })
                    Keyboard.Post(rows, message, message == 0x0202 ? 0 : 1, point.Y << 16 | point.X);
                awaitPad("a 36 bring the tea brown bread");

                Keyboard.Type(pad, " br");
                Post(pad, 0x0100, (int)Keys.Return);
                Assert.True(popup.Visible);
                Post(pad, 0x0100, (int)Keys.Escape);
                awaitPad("a 36 bring the tea brown bread br");
            }
            finally
            {
                AsRealMain.CloseMainWindow(form);
            }
        }

        /// <summary>
        /// Options' OK registers the clipboard viewer again; the expansion's paste that follows
        /// must not send the window its own clipboard message without end (which overflowed the
        /// stack), and an abbreviation in capitals gives its phrase in capitals.
        /// </summary>
        [Fact]
        public void AfterOptionsOkAnAbbreviationInCapitalsIsExpanded()
        {
            FormGlobal form = OpenMainWindow("btw", "by the way");
            try
            {
                Dialogs.WhenOpen<Cydemex.DirectAccess.UI.Forms.FormOptions>(options =>
                {
                    Dialogs.Field<SimpleButton>(options, "btnOK").PerformClick();
                    return true;
                });
                Dialogs.Field<DevExpress.XtraBars.BarItem>(form, "barButtonItem58").PerformClick();
                var pad = Dialogs.Field<MemoEdit>(form, "_memoEdit1");
                pad.Focus();
                Keyboard.Type(pad, "BTW\n");
                AssertPadHolds(pad, "BY THE WAY");
            }
            finally
            {
                AsRealMain.CloseMainWindow(form);
            }
        }

        /// <summary>The add-selected-text hotkey of the options (Ctrl+Alt+T), typed in the test pad, makes a phrase of the pad's selection.</summary>
        [Fact]
        public void AddSelectedTextHotkeyTypedInThePadMakesAPhraseOfTheSelection()
        {
            FormGlobal form = OpenMainWindow();
            try
            {
                _editor.Hide();
                var facade = Dialogs.Field<DataFacade>(Dialogs.Field<GlobalManager>(form, "_globalMgr"), "m_DataFacade");
                var pad = Dialogs.Field<MemoEdit>(form, "_memoEdit1");
                pad.Focus();
                Keyboard.Type(pad, "call me back");
                pad.SelectAll();

                Keyboard.Press(pad, Keys.Control | Keys.Alt | Keys.T);
                Func<bool> made = () => facade.GetGlossaries().ToList().SelectMany(g => g.Commands.Cast<Command>()).Any(c => c.Expansion == "call me back");
                for (var watch = Stopwatch.StartNew(); !made() && watch.ElapsedMilliseconds < 3000; )
                    Application.DoEvents();

                Assert.True(made());
            }
            finally
            {
                AsRealMain.CloseMainWindow(form);
            }
        }

        [Fact]
        public void HistoryEntrySavedAsAPhraseIsInTheGlossary()
        {
            FormGlobal form = OpenMainWindow();
            try
            {
                var history = Dialogs.Field<ClipboardHistoryControl>(form, "_clipHistoryControl");
                var facade = Dialogs.Field<DataFacade>(Dialogs.Field<GlobalManager>(form, "_globalMgr"), "m_DataFacade");
                facade.AddClipboardItem("meeting at noon");
                history.ClipboardEntryAdded();

                Dialogs.Field<ToolStripButton>(history, "_btnSaveAsPhrase").PerformClick();
                Application.DoEvents();

                Assert.Contains("meeting at noon", facade.GetGlossaries().ToList().SelectMany(g => g.Commands.Cast<Command>()).Select(c => c.Expansion));
            }
            finally
            {
                AsRealMain.CloseMainWindow(form);
            }
        }
    }
}
