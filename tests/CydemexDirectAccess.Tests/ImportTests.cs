using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Cydemex.DirectAccess.Converters;
using Cydemex.DirectAccess.DataLayer;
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
    }
}
