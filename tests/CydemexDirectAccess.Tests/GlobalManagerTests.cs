using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cydemex.DirectAccess;
using Cydemex.DirectAccess.Abbreviation;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI;
using Cydemex.DirectAccess.UI.CommandDetails;
using Cydemex.DirectAccess.UI.CommandViewer;
using Cydemex.DirectAccess.UI.Glossary;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    /// <summary>
    /// The main window and its GlobalManager, as the program joins them, started behind the licence
    /// check: database files and glossaries driven from the window's menu items. File menu:
    /// bbMenuItemEditDetails Open, barStaticItem1 Reload, bbMenuItemSimple Close, barButtonItem5 New,
    /// barButtonItem18 Exit. Glossaries: barButtonItem27 New, barButtonItem52 New group,
    /// barButtonItem47 Rename, barButtonItem48 Delete, barButtonItem108 Delete group, bbMacroStart
    /// Move up, bbMacroExecList Move to, barButtonItem9 Active, barButtonItem28 Collapse all,
    /// barButtonItem37 Expand all. Phrases: barButtonItem39 Run, barButtonItem118 Edit last phrase.
    /// </summary>
    public class GlobalManagerTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "gm-" + Guid.NewGuid().ToString("N"));

        public GlobalManagerTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // The settings name this test's databases as the last ones open: a later start must not look for them.
            var config = ConfigurationManager.Instance();
            config.DataFacade.CloseDB();
            config.GeneralConfigInfo.RecentDocuments = string.Empty;
            config.GeneralConfigInfo.HasOpenDocument = false;
            config.SaveConfigData();
            Directory.Delete(_dir, true);
        }

        private static void Click(FormGlobal form, string item)
        {
            Dialogs.Field<BarItem>(form, item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>The file menu's New or Open, its file dialog (with the program's filter) answered with the path.</summary>
        private static void FileChosen(FormGlobal form, string path, bool isNew)
        {
            Dialogs.WhenFileDialogOpen(path);
            Click(form, isNew ? "barButtonItem5" : "bbMenuItemEditDetails");
        }

        private static void AnswerMessage(DialogResult answer)
        {
            Dialogs.WhenOpen<Form>(box => { box.DialogResult = answer; return true; }, f => f.GetType().Name == "MessageBoxForm");
        }

        /// <summary>Types the name into the glossary tree's open editor, as after New or Rename.</summary>
        private static void TypeName(GlossaryControl tree, string name)
        {
            var treeList = Dialogs.Field<TreeList>(tree, "treeGlossaries");
            var grid = treeList.Controls.OfType<DataGridView>().Single();
            Assert.True(grid.IsCurrentCellInEditMode);
            grid.EditingControl.Text = name;
            treeList.CloseEditor();
            Application.DoEvents();
        }

        /// <summary>The application menu opened with the ribbon's menu button, and the database's entry in its recent files clicked.</summary>
        private static void OpenRecent(FormGlobal form, string path)
        {
            var menu = Dialogs.Field<ApplicationMenu>(form, "_applicationMenu");
            Dialogs.Field<ToolStripDropDownButton>(Dialogs.Field<RibbonControl>(form, "_ribbon"), "appButton").ShowDropDown();
            Application.DoEvents();
            Assert.True(menu.Visible);
            var entry = Dialogs.Field<Control>(form, "_meDocNavigation").Controls.OfType<AppMenuFileLabel>().Single(l => (string)l.Tag == path);
            Dialogs.Call(entry, "OnClick", EventArgs.Empty);
            Application.DoEvents();
            Assert.False(menu.Visible);
        }

        private static string[] Names(GlossaryControl tree)
        {
            return tree.GetGlossaries().Select(g => g.GlossaryName).OrderBy(n => n).ToArray();
        }

        /// <summary>The tree's rows: each glossary, and each of its groups after its name and a slash.</summary>
        internal static string[] Shown(GlossaryControl tree)
        {
            Func<DevExpress.XtraTreeList.Nodes.TreeListNode, string> name = node => ((IGlossary)node.Tag).GlossaryName;
            return Dialogs.Field<TreeList>(tree, "treeGlossaries").Nodes
                          .SelectMany(n => new[] { name(n) }.Concat(n.Nodes.Select(g => name(n) + "/" + name(g)))).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void NewDatabaseGlossariesAndGroupsAreThereAfterReopeningFromTheRecentFiles()
        {
            string db = Path.Combine(_dir, "phrases.db");
            var facade = ConfigurationManager.Instance().DataFacade;
            using (var form = AsRealMain.OpenMainWindow())
            {
                var manager = Dialogs.Field<GlobalManager>(form, "_globalMgr");
                var tree = (GlossaryControl)Dialogs.Field<IGlossaryControl>(manager, "m_GlossaryAutosuggestControl");
                // The welcome screen shows while no database is open.
                var welcome = Dialogs.Field<Control>(form, "_gettingStartedControl");
                Assert.True(welcome.Visible);

                FileChosen(form, db, true);
                Assert.True(facade.IsOpen);
                Assert.False(welcome.Visible);
                string first = Assert.Single(Names(tree));

                Click(form, "barButtonItem27");
                TypeName(tree, "Work");
                Click(form, "barButtonItem52");
                TypeName(tree, "Mail");
                Assert.Equal("Work", tree.GetFocusedtem().Parent.GlossaryName);

                Click(form, "bbMenuItemSimple");
                Assert.False(facade.IsOpen);
                Assert.Null(tree.GetGlossaries());
                Assert.True(welcome.Visible);

                OpenRecent(form, db);
                Assert.Equal(new[] { "Mail", "Work", first }.OrderBy(n => n), Names(tree));
                Assert.False(welcome.Visible);

                tree.SetFocusedItem(tree.GetGlossaries().Single(g => g.GlossaryName == "Work"));
                Click(form, "barButtonItem47");
                TypeName(tree, "Office");
                tree.SetFocusedItem(tree.GetGlossaries().Single(g => g.GlossaryName == "Mail"));
                AnswerMessage(DialogResult.Yes);
                Click(form, "barButtonItem108");
                tree.SetFocusedItem(tree.GetGlossaries().Single(g => g.GlossaryName == first));
                AnswerMessage(DialogResult.Yes);
                Click(form, "barButtonItem48");

                Assert.Equal(new[] { "Office" }, Names(tree));
                Click(form, "bbMenuItemSimple");
                OpenRecent(form, db);
                Assert.Equal(new[] { "Office" }, Names(tree));
                Assert.Empty(tree.GetGlossaries().Single().Groups);

                // A recent file that is gone is reported, and nothing is open.
                Click(form, "bbMenuItemSimple");
                File.Delete(db);
                bool reported = false;
                Dialogs.WhenOpen<Form>(box => { reported = true; box.DialogResult = DialogResult.OK; return true; }, f => f.GetType().Name == "MessageBoxForm");
                OpenRecent(form, db);
                Assert.True(reported);
                Assert.False(facade.IsOpen);
                Assert.Null(tree.GetGlossaries());
                form.CloseApplication(false);
            }
        }

        /// <summary>A database file with glossary "Work" (phrases "sig" and "hi", group "Mail") and glossary "Home".</summary>
        private string CreateDatabase()
        {
            string path = Path.Combine(_dir, "phrases.db");
            var facade = new DataFacade();
            facade.CreateNewDatabase(path);
            facade.OpenDatabase(path);
            var work = facade.NewGlossary();
            work.GlossaryName = "Work";
            work.GlossaryType = (int)GlossaryTypes.Autosuggest;
            work.IsEnabled = true;
            work.Commands.Add(new Command { Short = "sig", Expansion = "Best regards", PhraseFormat = PhraseFormatTypes.Plain });
            work.Commands.Add(new Command { Short = "hi", Expansion = "Hello there", PhraseFormat = PhraseFormatTypes.Plain });
            work.Groups.Add(new Glossary(GlossaryTypes.Autosuggest) { GlossaryName = "Mail" });
            var home = facade.NewGlossary();
            home.GlossaryName = "Home";
            home.GlossaryType = (int)GlossaryTypes.Autosuggest;
            home.IsEnabled = true;
            home.Priority = 1;
            facade.SaveChanges();
            facade.CloseDB();
            return path;
        }

        [Fact]
        public void DatabaseOpenAtExitIsSavedClosedAndOpenAgainAtTheNextStart()
        {
            string db = CreateDatabase();
            string other = Path.Combine(_dir, "other.db");
            AsRealMain.CreatePhrasesDatabase(other);
            var facade = ConfigurationManager.Instance().DataFacade;
            using (var form = AsRealMain.OpenMainWindow())
            {
                var manager = Dialogs.Field<GlobalManager>(form, "_globalMgr");
                var tree = (GlossaryControl)Dialogs.Field<IGlossaryControl>(manager, "m_GlossaryAutosuggestControl");
                FileChosen(form, other, false);
                FileChosen(form, db, false);
                Assert.Equal(db, facade.Filename);
                tree.SetFocusedItem(tree.GetGlossaries().Single(g => g.GlossaryName == "Mail"));
                AnswerMessage(DialogResult.Yes);
                Click(form, "barButtonItem108");
                Click(form, "barButtonItem18");
                Assert.False(form.Visible);
                Assert.False(facade.IsOpen);
                Assert.True(facade.IsDbProperlyClosed(db));
            }

            using (var form = AsRealMain.OpenMainWindow())
            {
                var manager = Dialogs.Field<GlobalManager>(form, "_globalMgr");
                var tree = (GlossaryControl)Dialogs.Field<IGlossaryControl>(manager, "m_GlossaryAutosuggestControl");
                Assert.True(facade.IsOpen);
                Assert.Equal(db, facade.Filename);
                Assert.Equal(new[] { "Home", "Work" }, Shown(tree));
                // The recent files, newest first (the menu lists its labels from the bottom up).
                Assert.Equal(new[] { db, other }, Dialogs.Field<Control>(form, "_meDocNavigation").Controls.OfType<AppMenuFileLabel>().Select(l => (string)l.Tag).Where(path => path == db || path == other).Reverse());

                var before = tree.GetGlossaries();
                Click(form, "barStaticItem1");
                Assert.NotSame(before, tree.GetGlossaries());
                Assert.Equal(new[] { "Home", "Work" }, Names(tree));
                form.CloseApplication(false);
            }
        }

        [Fact]
        public void GlossariesAreReorderedMovedAndSwitchedOffFromTheWindow()
        {
            string db = CreateDatabase();
            using (var form = AsRealMain.OpenMainWindow())
            {
                var manager = Dialogs.Field<GlobalManager>(form, "_globalMgr");
                var tree = (GlossaryControl)Dialogs.Field<IGlossaryControl>(manager, "m_GlossaryAutosuggestControl");
                var registered = Dialogs.Field<List<IGlossary>>(Dialogs.Field<object>(manager, "m_AbbreviationManager"), "glossaries");
                Func<string, IGlossary> glossary = name => tree.GetGlossaries().Single(g => g.GlossaryName == name);
                FileChosen(form, db, false);

                tree.SetFocusedItem(glossary("Home"));
                Click(form, "bbMacroStart");
                Assert.True(glossary("Home").Priority < glossary("Work").Priority);

                // The "Move to" menu lists the other glossaries when it opens.
                tree.SetFocusedItem(glossary("Mail"));
                var moveTo = Dialogs.Field<BarSubItem>(form, "bbMacroExecList");
                Dialogs.Call(form, "bbMacroExecList_CustomGetItemData", moveTo, EventArgs.Empty);
                moveTo.ItemLinks.Select(l => l.Item).Single(i => i.Caption == "Home").PerformClick();
                Assert.Equal("Home", glossary("Mail").Parent.GlossaryName);
                Assert.Equal(new[] { "Home", "Home/Mail", "Work" }, Shown(tree));
                var home = Dialogs.Field<TreeList>(tree, "treeGlossaries").Nodes.Single(n => n.HasChildren);
                Click(form, "barButtonItem28");
                Assert.False(home.Expanded);
                Click(form, "barButtonItem37");
                Assert.True(home.Expanded);

                tree.SetFocusedItem(glossary("Work"));
                Assert.Contains(glossary("Work"), registered);
                Click(form, "barButtonItem9");
                Assert.False(glossary("Work").IsEnabled);
                Assert.DoesNotContain(glossary("Work"), registered);

                var tabs = Dialogs.Field<XtraTabControl>(form, "_xtraTabControlViewContainer");
                tabs.SelectedTabPage = Dialogs.Field<XtraTabPage>(form, "_xtraTabPageClip");
                Application.DoEvents();
                Assert.Same(Dialogs.Field<IGlossaryControl>(manager, "_autocorrectGlossaryControl"), Dialogs.Field<IGlossaryControl>(manager, "_glossaryExplorer"));
                tabs.SelectedTabPage = Dialogs.Field<XtraTabPage>(form, "_xtraTabPageCmds");
                Application.DoEvents();
                Assert.Same(tree, Dialogs.Field<IGlossaryControl>(manager, "_glossaryExplorer"));

                Click(form, "bbMenuItemSimple");
                OpenRecent(form, db);
                Assert.True(glossary("Home").Priority < glossary("Work").Priority);
                Assert.Equal("Home", glossary("Mail").Parent.GlossaryName);
                Assert.False(glossary("Work").IsEnabled);
                form.CloseApplication(false);
            }
        }

        [Fact]
        public void PhraseRunFromTheWindowIsTheLastOneToEdit()
        {
            string db = CreateDatabase();
            var facade = ConfigurationManager.Instance().DataFacade;
            using (var form = AsRealMain.OpenMainWindow())
            {
                var manager = Dialogs.Field<GlobalManager>(form, "_globalMgr");
                var tree = (GlossaryControl)Dialogs.Field<IGlossaryControl>(manager, "m_GlossaryAutosuggestControl");
                var list = Dialogs.Field<ICommandsViewerControl>(manager, "_CommandsViewer");
                var details = Dialogs.Field<ICommandDisplayDetails>(manager, "_commandDetailsControl");
                var abbreviations = Dialogs.Field<IAbbreviationManager>(manager, "m_AbbreviationManager");
                FileChosen(form, db, false);
                tree.SetFocusedItem(tree.GetGlossaries().Single(g => g.GlossaryName == "Work"));
                Func<string, ICommandInfo> phrase = shortName => facade.GetCommands().Single(c => c.Short == shortName);

                // The test pad takes the typed abbreviations while it has the focus.
                var testPad = Dialogs.Field<Control>(form, "_memoEdit1");
                form.Activate();
                testPad.Focus();
                Application.DoEvents();
                Assert.True(abbreviations.TestPadFocused);

                list.SelectCommand(phrase("sig"));
                Click(form, "barButtonItem39");
                // The phrase is typed from its own thread, which asks the window's thread for help.
                var typing = Dialogs.Field<System.Threading.Thread>(manager, "m_ExecutionThread");
                for (var clock = System.Diagnostics.Stopwatch.StartNew(); typing.IsAlive && clock.ElapsedMilliseconds < 5000; System.Threading.Thread.Sleep(10))
                    Application.DoEvents();
                Assert.False(typing.IsAlive);
                Assert.Equal(phrase("sig").Id, Assert.Single(facade.GetUsageStats(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1))).AssociatedCommandId);

                list.SelectCommand(phrase("hi"));
                details.DisplayData(phrase("hi"));
                Click(form, "barButtonItem118");
                Assert.Same(phrase("sig"), details.GetSelection());
                Assert.Same(phrase("sig"), list.GetFocusedtem());

                ((Control)list).Focus();
                Application.DoEvents();
                Assert.False(abbreviations.TestPadFocused);
                form.CloseApplication(false);
            }
        }
    }
}
