using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cydemex.DirectAccess;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Converters;
using Cydemex.DirectAccess.Converters.DocumentLearn;
using Cydemex.DirectAccess.Converters.XmlGlossary;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.Execution.Macro.ManualInput;
using Cydemex.DirectAccess.UI;
using Cydemex.DirectAccess.UI.Events;
using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.UI.Glossary;
using DevExpress.XtraWizard;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace CydemexDirectAccess.Tests
{
    public class ImportTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "imp-" + Guid.NewGuid().ToString("N"));

        public ImportTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private string WriteFile(string name, params string[] lines)
        {
            var path = Path.Combine(_dir, name);
            File.WriteAllText(path, string.Join(Environment.NewLine, lines));
            return path;
        }

        /// <summary>Runs the converter as the import wizard does and returns the phrases of the
        /// one glossary it makes, as abbreviation/text pairs.</summary>
        private static List<(string Short, string Text)> Import(AbstractConverter converter, string file)
        {
            converter.Filename = file;
            List<IGlossary> glossaries = converter.ExtractData(null);
            Assert.Single(glossaries);
            return glossaries[0].Commands.Select(c => (c.Short, c.Expansion)).ToList();
        }

        [Fact]
        public void AbbreviationExpansionFileGivesItsPhrasesAndHints()
        {
            var file = WriteFile("list.txt", "btw=by the way", "[Greeting]hi=Hello there", "on my way");
            var converter = new AbbExpansionConverter { Filename = file };

            var glossary = converter.ExtractData(null).Single();

            Assert.Equal("list.txt", glossary.GlossaryName);
            Assert.Equal(new[] { ("btw", "by the way"), ("hi", "Hello there"), ("omw", "on my way") },
                         glossary.Commands.Select(c => (c.Short, c.Expansion)));
            Assert.Equal("Greeting", glossary.Commands[1].Hint);
        }

        [Fact]
        public void InstantTextFileGivesItsTabSeparatedPhrases()
        {
            var file = WriteFile("it.txt", "[Instant Text]", "ty\tthank you", "brb\tbe right back", "x\tno");

            Assert.Equal(new[] { ("ty", "thank you"), ("brb", "be right back") }, Import(new InstantTextConverter(), file));
        }

        [Fact]
        public void TexterFileGivesItsAbbreviationAndTextPairsUpToTheApplicationPart()
        {
            var file = WriteFile("mine.texter", "My phrases", "#sig", "#Best regards\\nJohn", "#ty", "#thank you", "#.app", "#x", "#y");

            Assert.Equal(new[] { ("sig", "Best regards" + Environment.NewLine + "John"), ("ty", "thank you") },
                         Import(new TexterConverter(), file));
        }

        [Fact]
        public void SmartTypeAssistantFileGivesEachHeaderAndBody()
        {
            var file = WriteFile("sta.txt", "Header=sig", "Body=Best regards", "~", "Header = ty", "Body=thank you", "~", "Header=brb", "Body=be right back");

            Assert.Equal(new[] { ("sig", "Best regards"), ("ty", "thank you"), ("brb", "be right back") },
                         Import(new SmartTypeAssistantConverter(), file));
        }

        [Fact]
        public void TextExpanderFileGivesItsSnippetsWithLabelsAndAChoiceAsAListInput()
        {
            Func<string, string, string, string> snippet = (abbr, text, label) =>
                "<snippet><key>AltGetter</key><plainTextContents>" + abbr + "</plainTextContents>" +
                "<key>PlainTextGetter</key><plainTextContents>" + text + "</plainTextContents>" +
                "<key>LabelGetter</key><plainTextContents>" + label + "</plainTextContents></snippet>";
            var file = WriteFile("mine.textexpander", "<snippets>" + snippet("sig", "Best regards", "Signature") +
                                 snippet("col", "Colour: &lt;fillin type=\"choice\"/&gt;", "Colour") + "</snippets>");

            var commands = new TextExpanderConverter { Filename = file }.ExtractData(null).Single().Commands;

            Assert.Equal(new[] { ("sig", "Best regards", "Signature"), ("col", "Colour: <MInput>arg=[*||" + ManualInputMacro.PARAM_DISPLAY + "=" + ManualInputMacro.SELECTIONTYPE_LIST + "]</MInput>", "Colour") },
                         commands.Select(c => (c.Short, c.Expansion, c.Hint)));
            Assert.Throws<System.Xml.XmlException>(() => Import(new TextExpanderConverter(), WriteFile("plain.txt", "sig=Best regards")));
        }

        [Fact]
        public void TypePilotFileGivesItsItemsWithContinuationLines()
        {
            var file = WriteFile("mine.tpl", "[Letters]", "sig=Best regards", "John", "ty=thank you[rs:1]]");

            Assert.Equal(new[] { ("sig", "Best regards" + Environment.NewLine + "John"), ("ty", "thank you<" + AbstractMacro.MACRO_REPLACE + ">arg=1</" + AbstractMacro.MACRO_REPLACE + ">") },
                         Import(new TypePilotConverter(), file));
        }

        [Fact]
        public void ApplicationsListGivesARunPhraseForEachFileOnTheDesktop()
        {
            var desktop = Path.Combine(_dir, "Desktop");
            Directory.CreateDirectory(desktop);
            var notes = Path.Combine(desktop, "Notes.txt");
            File.WriteAllText(notes, "x");
            var saved = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            try
            {
                var command = new ApplicationsConverter().ExtractData(null).Single().Commands.Single(c => c.Expansion.Contains(notes));

                Assert.Equal("<PExe>arg=" + notes + "</PExe>", command.Expansion);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", saved);
            }
        }

        [Fact]
        public void WordAutocorrectGivesThePlainEntriesAsAutocorrectPhrases()
        {
            var word = new Word.Application();
            word.AutoCorrect.Entries.Add("teh", "the");
            word.AutoCorrect.Entries.Add("adn", "and");
            word.AutoCorrect.Entries.AddRichText("logo", "{\\rtf1 logo}");

            var glossary = new WordAutocorrectConverter().ExtractData(null).Single();

            Assert.Equal((int)GlossaryTypes.Autocorrect, glossary.GlossaryType);
            Assert.Equal(new[] { ("teh", "the"), ("adn", "and") }, glossary.Commands.Select(c => (c.Short, c.Expansion)));
        }

        [Fact]
        public void WordTemplateGivesItsAutotextEntriesAndAMissingTemplateFails()
        {
            var template = WriteFile("Letters.dotm", "");
            var word = new Word.Application();
            var entries = ((Word.Template)word.Documents.Add(template, null, null, null).AttachedTemplate).BuildingBlockEntries;
            entries.Add("addr", "Main Street 1");
            entries.Add("sig", "John Smith");

            var converter = new WordAutotextConverter { Filename = template };
            var glossary = converter.ExtractData(null).Single();

            Assert.Equal("Letters_dAx", glossary.GlossaryName);
            Assert.Equal(new[] { ("addr", "Main Street 1"), ("sig", "John Smith") }, glossary.Commands.Select(c => (c.Short, c.Expansion)));
            converter.Filename = Path.Combine(_dir, "missing.dotm");
            Assert.Throws<COMException>(() => converter.ExtractData(null));
        }

        [Fact]
        public void SpeedTypeAutohotkeyAndShortkeyFilesGiveTheirMultiLinePhrases()
        {
            var nl = Environment.NewLine;
            var speedType = WriteFile("st.txt", "[sig]", "Best regards", "John", "[ty]", "thank you");
            var autohotkey = WriteFile("mine.ahk", "; hotstrings", "::sig::Best regards`nJohn", "::ty::thank you");
            var shortkey = WriteFile("sk.txt", "<ITEM NAME>sig", "Best regards", "John", "<ITEM NAME>ty", "thank you");
            var autohotkeyWindows = Path.Combine(_dir, "windows.ahk");
            File.WriteAllText(autohotkeyWindows, "::sig::Best regards`nJohn\r\n::ty::thank you\r\n");

            var expected = new[] { ("sig", "Best regards" + nl + "John"), ("ty", "thank you") };
            Assert.Equal(expected, Import(new SpeedTypeConverter(), speedType));
            Assert.Equal(expected, Import(new AutohotkeyConverter(), autohotkey));
            Assert.Equal(expected, Import(new AutohotkeyConverter(), autohotkeyWindows));
            Assert.Equal(expected, Import(new ShortkeyConverter(), shortkey));
        }

        [Fact]
        public void SampleGlossaryExportedAsCommandPackImportsBackAndAPlainFileIsRefused()
        {
            var sample = new SamplePhrasesConverter { TextToImport = GeneratedAssets.sampleglossary }.ExtractData(null)[0];
            // Only zip entries named like this are found again on import (GlossaryConverter.LoadZipFile).
            var file = Path.Combine(_dir, "Sample." + Cydemex.DirectAccess.Constants.CpxDotXml);
            new GlossaryConverter().ExportSingleElement(sample, GlossaryTypes.Autosuggest, null, file);

            var imported = new CommandPackConverter { Filename = file }.ExtractData(null)[0];

            foreach (var glossary in new[] { sample, imported })
            {
                Assert.Equal("Sample phrases", glossary.GlossaryName);
                Assert.Equal(new[] { ("btw", "by the way"), ("ty", "Thank you"), ("br", "Best regards") },
                             glossary.Commands.Select(c => (c.Short, c.Expansion)).OrderBy(c => c.Item1 == "br"));
                var group = Assert.Single(glossary.Groups);
                Assert.Equal(("Mail", "br"), (group.GlossaryName, group.CommandsInGroup.Single().Short));
            }
            Assert.Throws<Cydemex.DirectAccess.Exceptions.ImportGlossaryFromFileException>(
                () => new GlossaryConverter { Filename = WriteFile("plain.txt", "btw=by the way") }.ExtractData(null));
        }

        [Fact]
        public void WindowsImportWizardTakesAVersion3GlossaryConvertedUpToTheCurrentVersion()
        {
            const string phrase = "<phrase><short>{0}</short><long>{1}</long><abbreviationCommand>{2}</abbreviationCommand></phrase>";
            var file = WriteFile("old.xml",
                "<glossary xmlns='http://schemas.example/DirectAccess.xsd' version='3'><folder><short>m</short>",
                string.Format(phrase, "brb", "be right back", 1), string.Format(phrase, "bad", "unknown command", 9), string.Format(phrase, "nm", "Name: ToUpper:smith:ToUpper", 1),
                "<folder><short>sig</short>", string.Format(phrase, "kr", "Kind regards", 1),
                "<folder><short>en</short>", string.Format(phrase, "ty", "Thank you", 1), "</folder></folder></folder></glossary>");

            ConfigurationManager.CustomConfigPath = _dir;
            string db = Path.Combine(_dir, "phrases.db");
            AsRealMain.CreatePhrasesDatabase(db);
            var form = AsRealMain.OpenMainWindow(new CommandLineParameters { Filename = db });
            Action<string, string, bool> importWithTheWizard = (path, name, linked) =>
            {
                Dialogs.WhenOpen<FormWizardImport>(wizard =>
                {
                    var controls = AllControls(wizard).ToList();
                    var steps = controls.OfType<WizardControl>().Single();
                    controls.OfType<DevExpress.XtraEditors.ListBoxControl>().Single().SelectedItem = Importer(controls, typeof(GlossaryConverter));
                    steps.GoNext();
                    controls.Single(c => c.Name == "txtFilename").Text = path;
                    steps.GoNext();
                    controls.Single(c => c.Name == "txtNewGlossaryName").Text = name;
                    ((DevExpress.XtraEditors.CheckEdit)controls.Single(c => c.Name == "chkLinked")).Checked = linked;
                    steps.GoNext();
                    return true;
                });
                // Tools ▸ Import wizard.
                Dialogs.Call(form, "OnTools_WizardImport", null, null);
            };
            try
            {
                importWithTheWizard(file, "Old", false);

                // The new glossary shows in the tree, and is in the file. A phrase whose command
                // can't be converted is dropped; a folder's folder moves up beside it, its
                // abbreviation prefixed with its parent's; an old inline macro becomes its tag.
                var manager = Dialogs.Field<object>(form, "_globalMgr");
                Assert.Contains("Old", GlobalManagerTests.Shown(Dialogs.Field<GlossaryControl>(manager, "m_GlossaryAutosuggestControl")));
                var facade = Dialogs.Field<DataFacade>(manager, "m_DataFacade");

                // A file kept linked that gives a glossary of another type than the one shown (its
                // groups go to a text glossary, its phrases to an autocorrect one): both are linked.
                var mixed = WriteFile("mixed.xml", "<directAccess version='7'><directAccess><commands><glossaryType>Autocorrect</glossaryType>" +
                    "<glossaryDescription>Mixed</glossaryDescription><command><short>teh</short><expansion>the</expansion></command><glossary><glossaryDescription>Mail</glossaryDescription>" +
                    "<command><short>br</short><expansion>Best regards</expansion></command></glossary></commands></directAccess></directAccess>");
                importWithTheWizard(mixed, "Mixed", true);
                Assert.Equal(new[] { true, true }, facade.GetGlossaries().ToList().Where(g => g.GlossaryName == "Mixed").Select(g => g.IsLinked));
                facade.OpenDatabase(db);
                var glossary = facade.GetGlossaries().ToList().Single(g => g.GlossaryName == "Old");
                Assert.Equal(new[] { ("brb", "be right back"), ("kr", "Kind regards"), ("nm", "Name: <toupper>arg=smith</toupper>"), ("ty", "Thank you") },
                             glossary.Commands.Select(c => (c.Short, c.Expansion)).OrderBy(c => c.Short));
                Assert.Equal(new[] { "sig: kr", "sig.en: ty" }, glossary.Groups.Select(g => g.Short + ": " + g.CommandsInGroup.Single().Short));
            }
            finally
            {
                AsRealMain.CloseMainWindow(form);
                ConfigurationManager.CustomConfigPath = null;
            }
            Assert.Throws<Cydemex.DirectAccess.Exceptions.ImportGlossaryFromFileException>(
                () => new GlossaryConverter { Filename = WriteFile("older.xml", "<glossary version='2' />") }.ExtractData(null));
        }

        [Fact]
        public void NewSampleDatabaseAndAnImportedFileLandInTheDatabaseThroughTheWindow()
        {
            ConfigurationManager.CustomConfigPath = _dir;
            // As at a first start, no database is open (an earlier test's window leaves its own open).
            ConfigurationManager.Instance().DataFacade.CloseDB();
            var form = AsRealMain.OpenMainWindow();
            try
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                var manager = typeof(FormGlobal).GetField("_globalMgr", flags).GetValue(form);
                // The welcome screen's "Create the sample database", its file dialog answered.
                string sample = Path.Combine(_dir, "sample.db");
                Dialogs.WhenFileDialogOpen(sample);
                ((Button)Dialogs.Field<Control>(form, "_gettingStartedControl").Controls["btnCreateSampleDatabase"]).PerformClick();
                // What the wizard hands over for a new glossary (WizardImportManager.ImportCommands).
                var file = WriteFile("mine.ahk", "::omw::on my way");
                var imported = new AutohotkeyConverter { Filename = file }.ExtractData(null).Single();
                var data = new GlossariesToImportData { CurrentGlossary = imported, SourceFilename = file };
                typeof(GlobalManager).GetMethod("ConvertAphrenceToCommands", flags).Invoke(manager, new object[] { form, new CommandImportDataEventArgs { GlossariesToImport = new List<GlossariesToImportData> { data } } });

                var tree = (GlossaryControl)typeof(GlobalManager).GetField("m_GlossaryAutosuggestControl", flags).GetValue(manager);
                Assert.Equal(new[] { "Sample phrases", "Sample phrases/Mail", "mine.ahk" + GlobalStrings.Autohotkey }.OrderBy(n => n), GlobalManagerTests.Shown(tree));
                var facade = (DataFacade)typeof(GlobalManager).GetField("m_DataFacade", flags).GetValue(manager);
                facade.OpenDatabase(sample);
                Assert.Equal(new[] { "Sample phrases: Best regards|Thank you|by the way", "mine.ahk" + GlobalStrings.Autohotkey + ": on my way" },
                             facade.GetGlossaries().ToList().Where(g => !g.IsGroup).OrderBy(g => g.Priority)
                                   .Select(g => g.GlossaryName + ": " + string.Join("|", g.Commands.Select(c => c.Expansion).OrderBy(t => t, StringComparer.Ordinal))));
            }
            finally
            {
                form.CloseApplication(false);
                form.Dispose();
                ConfigurationManager.CustomConfigPath = null;
            }
        }

        [Fact]
        public void DocumentsGiveTheirRepeatedPhraseWithAnAbbreviation()
        {
            var file = WriteFile("letter.txt", "Please confirm the delivery address.", "Please confirm the delivery address.", "Delivery today.", "Delivery today.", "Thanks");
            var results = new Dictionary<string, Occurrence>();
            var analyzer = new TextAnalyzer();
            using (var progress = new ProgressForm("", "", true, false))
                analyzer.AnalyzeFiles(new[] { file, WriteFile("notes.odt", "x") }, results, progress);

            var found = analyzer.GetDisplayData(true, true, 2, results);

            // Words first (shortest first), the whole sentence last; a phrase a longer one holds
            // with the same count is dropped, and so is a capitalized word that also occurs in
            // lowercase; what occurs once, and the unread file, give nothing.
            Assert.Equal(new[] { "Please", "confirm", "address", "delivery", "Delivery today" }, found.Take(5).Select(o => o.Phrase));
            Assert.Equal(("Please confirm the delivery address", 2, "pctda"), (found.Last().Phrase, found.Last().Frequency, found.Last().Abbreviation));
            Assert.DoesNotContain(found, o => o.Phrase == "confirm the" || o.Phrase == "Delivery" || o.Phrase == "Thanks");
        }

        [Fact]
        public void WizardImportsAnAbbreviationFileIntoANewGlossaryNamedInTheWizard()
        {
            var file = WriteFile("phrases.txt", "btw=by the way", "omw=on my way");
            using (var form = new FormWizardImport())
            {
                var manager = new WizardImportManager(form);
                CommandImportDataEventArgs imported = null;
                manager.ImportCommands += (s, e) => imported = e;
                manager.SetupImportForm(file, null, new List<IGlossary>());
                var controls = AllControls(form).ToList();
                controls.OfType<DevExpress.XtraEditors.ListBoxControl>().Single().SelectedItem =
                    Importer(controls, typeof(AbbExpansionConverter));
                controls.Single(c => c.Name == "txtNewGlossaryName").Text = "Travel";
                var wizard = controls.OfType<WizardControl>().Single();

                wizard.GoNext();

                var data = Assert.Single(imported.GlossariesToImport);
                Assert.Null(data.TargetGlossary);
                Assert.Equal(file, data.SourceFilename);
                Assert.Equal("Travel", data.CurrentGlossary.GlossaryName);
                Assert.Equal(new[] { ("btw", "by the way"), ("omw", "on my way") },
                             data.CurrentGlossary.Commands.Select(c => (c.Short, c.Expansion)));
            }
        }

        private static object Importer(List<System.Windows.Forms.Control> controls, Type type)
        {
            var list = controls.OfType<DevExpress.XtraEditors.ListBoxControl>().Single();
            return list.Items.Cast<object>().Single(i => i.GetType() == type);
        }

        private static IEnumerable<System.Windows.Forms.Control> AllControls(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control c in parent.Controls)
            {
                yield return c;
                foreach (var child in AllControls(c))
                    yield return child;
            }
        }
    }
}
