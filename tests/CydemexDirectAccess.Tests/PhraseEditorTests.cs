using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI.CommandDetails;
using Cydemex.DirectAccess.UI.CommandViewer;
using Cydemex.DirectAccess.UI.Events;
using Cydemex.DirectAccess.UI.Glossary;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    /// <summary>
    /// The phrase editor, the glossary tree and the phrase list on a real database (the editor's
    /// save request stores it here; the jobs through the window are in PhraseJobsTests).
    /// </summary>
    public class PhraseEditorTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "pe-" + Guid.NewGuid().ToString("N"));
        private readonly Form _host = new Form();

        public PhraseEditorTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            _host.Dispose();
            Directory.Delete(_dir, true);
        }

        /// <summary>Glossary "Work" with "sig" and "hi" and group "Mail" with "br"; glossary "Home".</summary>
        private string CreateDatabase(DataFacade facade)
        {
            var path = Path.Combine(_dir, "phrases.db");
            facade.CreateNewDatabase(path);
            facade.OpenDatabase(path);
            var work = facade.NewGlossary();
            work.GlossaryName = "Work";
            work.GlossaryType = (int)GlossaryTypes.Autosuggest;
            work.IsEnabled = true;
            var mail = new Glossary(GlossaryTypes.Autosuggest) { GlossaryName = "Mail" };
            work.Groups.Add(mail);
            work.Commands.Add(new Command { Short = "sig", Expansion = "Best regards", PhraseFormat = PhraseFormatTypes.Plain });
            work.Commands.Add(new Command { Short = "hi", Expansion = "Hello there", PhraseFormat = PhraseFormatTypes.Plain });
            var br = new Command { Short = "br", Expansion = "Bye", PhraseFormat = PhraseFormatTypes.Plain };
            work.Commands.Add(br);
            mail.CommandsInGroup.Add(br);
            var home = facade.NewGlossary();
            home.GlossaryName = "Home";
            home.GlossaryType = (int)GlossaryTypes.Autosuggest;
            home.Priority = 1;
            facade.SaveChanges();
            return path;
        }

        private T Host<T>(T control) where T : Control
        {
            control.Dock = DockStyle.Fill;
            _host.Controls.Add(control);
            _host.Show();
            Application.DoEvents();
            return control;
        }

        [Fact]
        public void ShowingAnotherPhraseSavesTheEditsOfTheFirst()
        {
            var facade = new DataFacade();
            CreateDatabase(facade);
            var editor = Host(new CommandDisplayDetailsControl());
            int saves = 0;
            editor.OnSaveRequest += (s, e) => { saves++; facade.SaveChanges(); };

            var hi = facade.GetCommands().Single(c => c.Short == "hi");
            editor.DisplayData(hi);
            editor.DisplayData(facade.GetCommands().Single(c => c.Short == "sig"));
            Assert.Equal(0, saves);

            editor.DisplayData(hi);
            editor.SetText("Hello everybody");
            editor.DisplayData(null);
            Assert.Equal(1, saves);
            Assert.Equal("Hello everybody", hi.Expansion);
            Assert.Null(editor.GetSelection());
            facade.CloseDB();
        }

        [Fact]
        public void GlossaryTreeListsGlossariesWithTheirGroups()
        {
            var facade = new DataFacade();
            CreateDatabase(facade);
            var tree = Host(new GlossaryControl(GlossaryTypes.Autosuggest));
            var changes = new List<GlossaryEventArgs>();
            tree.OnSelectedGlossaryChange += (s, e) => changes.Add(e);

            tree.AttachToDatasource(facade.ConvertToBindingList(facade.GetGlossaries().Where(g => !g.IsGroup)));
            Assert.Equal("Work", tree.GetFocusedtem().GlossaryName);
            Assert.Equal(3, changes.Last().NumItems);

            var mail = facade.GetGlossaries().Single(g => g.GlossaryName == "Mail");
            tree.SetFocusedItem(mail);
            Assert.Same(mail, changes.Last().FocusedItem);
            Assert.True(mail.IsGroup);

            tree.SelectAllGlossaries();
            Assert.True(changes.Last().HasSelectedAllGlossaries);
            Assert.Equal(new[] { "Work", "Home" }, tree.SelectedGlossaries().Select(g => g.GlossaryName));
            facade.CloseDB();
        }

        [Fact]
        public void PhraseListShowsTheGlossaryPhrasesAndFiltersThem()
        {
            var facade = new DataFacade();
            CreateDatabase(facade);
            var list = Host(new CommandsViewerStandardControl());
            SelectionEventArgs last = null;
            list.OnSelectionChange += (s, e) => last = e;

            var work = facade.GetGlossaries().Single(g => g.GlossaryName == "Work");
            list.AttachToDatasource(work.Commands.ToList(), false);
            list.SelectAll();
            Assert.Equal(new[] { "br", "hi", "sig" }, list.GetSelectedItems().Select(c => c.Short).OrderBy(s => s));
            Assert.Equal(3, last.ItemsCount);

            ((TextBoxBase)list.Controls.Find("txtFilter", true).Single()).Text = "regards";
            Assert.True(last.IsFiltered);
            Assert.Equal(1, last.ItemsCount);
            Assert.Equal("sig", list.GetFocusedtem().Short);
            facade.CloseDB();
        }
    }
}
