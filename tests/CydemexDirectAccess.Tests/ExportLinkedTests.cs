using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Cydemex.DirectAccess;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Converters.Utility;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI;
using Cydemex.DirectAccess.UI.Events;
using Cydemex.DirectAccess.UI.CommandViewer;
using Cydemex.DirectAccess.UI.Glossary;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    /// <summary>
    /// Export (wizard's DoExport to XML and CSV) and a linked glossary kept in step with its file,
    /// through the main window's manager, started behind the licence check.
    /// </summary>
    public class ExportLinkedTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "exl-" + Guid.NewGuid().ToString("N"));
        private readonly ConfigurationManager _config;
        private readonly DataFacade _facade;
        private readonly FormGlobal _form;
        private readonly GlobalManager _manager;

        public ExportLinkedTests()
        {
            Directory.CreateDirectory(_dir);
            ConfigurationManager.CustomConfigPath = _dir;
            using (var phraseMan = new PhraseManager())
            {
                Assert.False(phraseMan.IsLicensed());
            }
            _config = ConfigurationManager.Instance();
            Assert.True(_config.LoadConfigData());
            _facade = _config.DataFacade;
            _facade.CreateNewDatabase(Path.Combine(_dir, "phrases.db"));
            AsRealMain.ReadProgramConfig();
            // A window closed earlier in this process stopped the timers; a start has them running.
            GlobalManager.StopAllTimers = false;
            _form = new FormGlobal();
            _form.Show();
            _form.OpenFile(Path.Combine(_dir, "phrases.db"));
            Application.DoEvents();
            _manager = (GlobalManager)typeof(FormGlobal).GetField("_globalMgr", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_form);
        }

        public void Dispose()
        {
            _form.CloseApplication(false);
            _form.Dispose();
            _facade.CloseDB();
        }

        private object Call(string method, params object[] args)
        {
            return typeof(GlobalManager).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_manager, args);
        }

        private Glossary NewGlossary(string name, params string[] shortAndText)
        {
            var glossary = _facade.NewGlossary();
            CommandFactory.Instance().InitializeGlossary(glossary, GlossaryTypes.Text, name, null);
            for (int i = 0; i < shortAndText.Length; i += 2)
            {
                var command = _facade.NewCommand();
                command.Short = shortAndText[i];
                command.Expansion = shortAndText[i + 1];
                glossary.Commands.Add(command);
            }
            return glossary;
        }

        private void Export(List<IGlossary> glossaries, bool csv, string target)
        {
            // The wizard's glossary choice; EC is the current glossary whose type the export takes.
            typeof(GlobalManager).GetField("m_IntendedGlossaryForNewCommand", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_manager, glossaries[0]);
            var args = new DataExportEventArgs { ExportAsCsv = csv, ElementTypeToExport = ExportTypes.CommandsInsideGlossary, Target = target };
            Call("DoExport", glossaries, new List<ICommandInfo>(), args);
        }

        [Fact]
        public void TwoGlossariesExportedToXmlAndCsvHoldTheirPhrases()
        {
            // The zip takes the temp folder's files matching the name, so the names are unique.
            string suffix = Guid.NewGuid().ToString("N");
            var first = NewGlossary("First" + suffix, "brb", "be right back", "ty", "thank you");
            var second = NewGlossary("Second" + suffix, "omw", "on my way");

            // XML: several glossaries go into the target folder, one file each, zipped with the
            // program's password; each file is opened here.
            Export(new List<IGlossary> { first, second }, false, _dir);
            foreach (var glossary in new[] { first, second })
            {
                var zip = new ZipFile(Path.Combine(_dir, glossary.GlossaryName + ".xml")) { Password = Strings.CommandPackPassword };
                XDocument doc;
                using (zip)
                using (var stream = zip.GetInputStream(zip.GetEntry(glossary.GlossaryName + ".xml")))
                    doc = XDocument.Load(stream);
                var expansions = doc.Descendants(Strings.Xml_expansion).Select(e => e.Value).ToList();
                Assert.Equal(glossary.Commands.Select(c => c.Expansion).OrderBy(t => t), expansions.OrderBy(t => t));
            }

            // CSV: one glossary a file, a header row first, read back with FileHelpers.
            foreach (var glossary in new[] { first, second })
            {
                string file = Path.Combine(_dir, glossary.GlossaryName + ".csv");
                Export(new List<IGlossary> { glossary }, true, file);
                var engine = new FileHelpers.DelimitedFileEngine(typeof(CsvDataFormat));
                engine.Options.Delimiter = _config.GeneralConfigInfo.CsvSeparator;
                var records = engine.ReadFile(file).Cast<CsvDataFormat>().Skip(1).ToList();
                Assert.Equal(glossary.Commands.Select(c => c.Short + "=" + c.Expansion).OrderBy(t => t),
                             records.Select(r => r.Short + "=" + r.DescriptionText).OrderBy(t => t));
            }
        }

        private void Click(string item)
        {
            Dialogs.Field<BarItem>(_form, item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>The phrase list of the window: abbreviation=text of each row, sorted.</summary>
        private string[] Shown()
        {
            var list = Dialogs.Field<CommandsViewerStandardControl>(_form, "_commandsViewerStandardControl");
            var grid = (GridView)Dialogs.Field<GridControl>(list, "gridCommands").MainView;
            return Enumerable.Range(0, grid.RowCount).Select(r => (ICommandInfo)grid.GetRow(r)).Select(c => c.Short + "=" + c.Expansion).OrderBy(t => t).ToArray();
        }

        [Fact]
        public void SharedGlossaryIsLinkedToItsFileAndItsRefreshTakesTheFileChange()
        {
            string file = Path.Combine(_dir, "team.csv");
            File.WriteAllText(file, "Hello there,ht,\r\nGood morning,gm,\r\n");
            var tree = (GlossaryControl)Dialogs.Field<IGlossaryControl>(_manager, "m_GlossaryAutosuggestControl");

            // Sharing ▸ Export shared, its file dialog answered: a glossary named after the file,
            // linked to it and listed in the tree, shows the file's phrases.
            Dialogs.WhenFileDialogOpen(file);
            Click("barButtonItem88");
            var glossary = tree.GetGlossaries().Single(g => g.GlossaryName == "team");
            Assert.True(glossary.IsLinked);
            Assert.Equal((short)LinkedGlossaryMergeTypes.MergeOldUpdateDuplicates, glossary.LinkMergeMode);
            Assert.Equal(new[] { "gm=Good morning", "ht=Hello there" }, Shown());

            // Changed outside: one phrase edited, one removed, one added. The glossary menu's
            // Refresh replaces the old phrases (DeleteAllOld), so only the file's phrases remain.
            File.WriteAllText(file, "Hello there again,ht,\r\nSee you,sy,\r\n");
            tree.SetFocusedItem(glossary);
            Click("barButtonItem46");
            Assert.Equal(new[] { "ht=Hello there again", "sy=See you" }, Shown());
        }

        /// <summary>Export shared to team.csv, then the file changed later on (its write time 5 s on).</summary>
        private void SharedThenChanged(string changed)
        {
            string file = Path.Combine(_dir, "team.csv");
            File.WriteAllText(file, "Hello there,ht,\r\n");
            Dialogs.WhenFileDialogOpen(file);
            Click("barButtonItem88");
            Assert.Equal(new[] { "ht=Hello there" }, Shown());
            File.WriteAllText(file, changed);
            File.SetLastWriteTime(file, DateTime.Now.AddSeconds(5));
        }

        [Fact]
        public void GetAllChangesRefreshesALinkedGlossaryWhoseFileChanged()
        {
            // Auto-update off (its ribbon toggle), so only the button can take the change.
            Click("barButtonItem116");
            Assert.False(_config.GeneralConfigInfo.AutoUpdateLinked);
            SharedThenChanged("Third text,tt,\r\n");
            Click("barButtonItem114");
            Assert.Equal(new[] { "tt=Third text" }, Shown());
        }

        [Fact]
        public void AutoUpdateTakesTheChangeOfALinkedFileOnTheTimersTick()
        {
            Assert.True(_config.GeneralConfigInfo.AutoUpdateLinked);
            SharedThenChanged("Fourth text,ft,\r\n");
            // The manager's timer looks every 6 s.
            var until = DateTime.Now.AddSeconds(20);
            while (DateTime.Now < until && !Shown().SequenceEqual(new[] { "ft=Fourth text" }))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Assert.Equal(new[] { "ft=Fourth text" }, Shown());
        }
    }
}
