using System;
using System.IO;
using System.Linq;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Exceptions;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    public class DataLayerTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "dl-" + Guid.NewGuid().ToString("N"));

        public DataLayerTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>A database holding glossary "Mail" (abbreviation "ml") with group "Sign"
        /// (abbreviation "sg"): "hi" in the glossary, "sig" and "br" in the group.</summary>
        private string CreateSampleDatabase(DataFacade facade)
        {
            var path = Path.Combine(_dir, "phrases.db");
            facade.CreateNewDatabase(path);
            facade.OpenDatabase(path);

            var glossary = facade.NewGlossary();
            glossary.GlossaryName = "Mail";
            glossary.Short = "ml";
            glossary.GlossaryType = (int)GlossaryTypes.Autosuggest;
            glossary.IsEnabled = true;
            var group = new Glossary(GlossaryTypes.Autosuggest) { GlossaryName = "Sign", Short = "sg" };
            glossary.Groups.Add(group);

            AddPhrase(glossary, null, "hi", "Hello there");
            AddPhrase(glossary, group, "sig", "John Smith");
            AddPhrase(glossary, group, "br", "Best regards");

            facade.SaveChanges();
            return path;
        }

        private static void AddPhrase(Glossary glossary, Glossary group, string shortText, string expansion)
        {
            var command = new Command { Short = shortText, Expansion = expansion, PhraseFormat = PhraseFormatTypes.Plain };
            glossary.Commands.Add(command);
            if (group != null)
                group.CommandsInGroup.Add(command);
        }

        [Fact]
        public void SavedGlossaryGroupAndPhrasesComeBackAfterReopening()
        {
            var facade = new DataFacade();
            var path = CreateSampleDatabase(facade);
            facade.CloseDB();
            Assert.True(facade.IsDbProperlyClosed(path));

            var reopened = new DataFacade();
            reopened.OpenDatabase(path);
            Assert.Equal(DataFacade.CurrentDbVersion, reopened.OpenedDBVersion);

            var glossary = reopened.GetGlossaries().Single(g => !g.IsGroup);
            Assert.Equal("Mail", glossary.GlossaryName);
            Assert.True(glossary.IsEnabled);
            Assert.Equal(new[] { "br:Best regards", "hi:Hello there", "sig:John Smith" },
                glossary.Commands.Select(c => c.Short + ":" + c.Expansion).OrderBy(s => s));
            Assert.All(glossary.Commands, c => Assert.Same(glossary, c.Glossary));

            var group = Assert.Single(glossary.Groups);
            Assert.Equal("Sign", group.GlossaryName);
            Assert.Same(glossary, group.Parent);
            Assert.Equal(new[] { "br", "sig" }, group.CommandsInGroup.Select(c => c.Short).OrderBy(s => s));
            Assert.All(group.CommandsInGroup, c => Assert.Same(group, c.Group));
            reopened.CloseDB();
        }

        [Fact]
        public void DatabaseLeftOpenIsNotProperlyClosedUntilRepaired()
        {
            var crashed = new DataFacade();
            var path = CreateSampleDatabase(crashed);
            // The instance ends without CloseDB.

            var facade = new DataFacade();
            Assert.False(facade.IsDbProperlyClosed(path));
            Assert.Throws<OpeningDbException>(() => facade.OpenDatabase(path));

            facade.DbToRepair = path;
            facade.RepairDb();

            Assert.True(facade.IsDbProperlyClosed(path));
            facade.OpenDatabase(path);
            Assert.Equal(3, facade.GetCommands().Count());
            facade.CloseDB();
        }

        [Fact]
        public void RepairFinishesAWriteThatWasCutOff()
        {
            var crashed = new DataFacade();
            var path = CreateSampleDatabase(crashed);
            // A save was cut off after the new file was written but before it replaced the old one.
            File.Copy(path, path + ".tmp");
            File.WriteAllText(path, "<Database");

            var facade = new DataFacade { DbToRepair = path };
            facade.RepairDb();
            facade.OpenDatabase(path);
            Assert.Equal(3, facade.GetCommands().Count());
            Assert.False(File.Exists(path + ".tmp"));
            facade.CloseDB();
        }

        [Fact]
        public void LookupByAbbreviationFindsThePhraseOrTheGroup()
        {
            var facade = new DataFacade();
            CreateSampleDatabase(facade);

            var byShort = facade.GetAllCommandsByShortOrHint("SIG", false);
            Assert.Equal("John Smith", Assert.Single(byShort.Results).Expansion);
            Assert.False(byShort.IsGroupMatch || byShort.IsGlossaryMatch);

            var byGroup = facade.GetAllCommandsByShortOrHint("sg", false);
            Assert.True(byGroup.IsGroupMatch);
            Assert.Equal("Sign", byGroup.GlossaryOrGroupName);
            Assert.Equal(2, byGroup.Results.Count);

            Assert.Empty(facade.GetAllCommandsByShortOrHint("nothing", false).Results);
            facade.CloseDB();
        }

        [Fact]
        public void DeletedGlossaryTakesItsGroupsAndPhrasesAlong()
        {
            var facade = new DataFacade();
            var path = CreateSampleDatabase(facade);
            facade.DeleteGlossaries(facade.GetGlossaries().Single(g => !g.IsGroup));
            facade.SaveChanges();
            facade.CloseDB();

            facade.OpenDatabase(path);
            Assert.Empty(facade.GetGlossaries());
            Assert.Empty(facade.GetCommands());
            facade.CloseDB();
        }

        [Fact]
        public void GroupAndPhraseMovedToAnotherGlossaryStayMovedAfterReopening()
        {
            var facade = new DataFacade();
            var path = CreateSampleDatabase(facade);
            var mail = facade.GetGlossaries().Single(g => g.GlossaryName == "Mail");
            var group = mail.Groups.Single();
            var other = facade.NewGlossary();
            other.GlossaryName = "Other";

            other.Groups.Add(group);
            var hi = mail.Commands.Single(c => c.Short == "hi");
            other.Commands.Add(hi);
            Assert.DoesNotContain(hi, mail.Commands);
            Assert.Empty(mail.Groups);

            facade.SaveChanges();
            facade.CloseDB();
            facade.OpenDatabase(path);
            other = facade.GetGlossaries().Single(g => g.GlossaryName == "Other");
            Assert.Equal("Sign", other.Groups.Single().GlossaryName);
            Assert.Equal("hi", other.Commands.Single().Short);
            Assert.Equal(2, facade.GetGlossaries().Single(g => g.GlossaryName == "Mail").Commands.Count);
            facade.CloseDB();
        }
    

        private static Glossary GlossaryWith(GlossaryTypes type, string name, params string[] phrases)
        {
            var glossary = new Glossary(type) { GlossaryName = name };
            for (int i = 0; i < phrases.Length; i += 2)
                AddPhrase(glossary, null, phrases[i], phrases[i + 1]);
            return glossary;
        }

        [Fact]
        public void MergeMatchesPhrasesByTextAndGroupsByName()
        {
            foreach (var merge in new[] { GlossaryMergeTypes.KeepNew, GlossaryMergeTypes.Overwrite })
            {
                var destination = GlossaryWith(GlossaryTypes.Autosuggest, "Mail", "hi", "Hello there");
                var sign = new Glossary(GlossaryTypes.Autosuggest) { GlossaryName = "Sign", Short = "sg" };
                destination.Groups.Add(sign);
                var imported = GlossaryWith(GlossaryTypes.Autosuggest, "Import", "hello", "Hello there");
                var importedSign = new Glossary(GlossaryTypes.Autosuggest) { GlossaryName = "Sign", Short = "s2" };
                var importedNew = new Glossary(GlossaryTypes.Autosuggest) { GlossaryName = "New" };
                imported.Groups.Add(importedSign);
                imported.Groups.Add(importedNew);
                AddPhrase(imported, importedSign, "br", "Best regards");

                var notYetDefined = CommandFactory.Instance().MergeGlossaries(destination, imported, merge);

                Assert.Same(importedNew, Assert.Single(notYetDefined));
                Assert.Equal(merge == GlossaryMergeTypes.Overwrite ? "hello" : "hi",
                    destination.Commands.Single(c => c.Expansion == "Hello there").Short);
                Assert.Equal(merge == GlossaryMergeTypes.Overwrite ? "s2" : "sg", sign.Short);
                var moved = destination.Commands.Single(c => c.Short == "br");
                Assert.Same(sign, moved.Group);
                Assert.Contains(moved, sign.CommandsInGroup);
            }
        }

        [Fact]
        public void MergeIntoTextReplacerMatchesPhrasesByAbbreviation()
        {
            var destination = GlossaryWith(GlossaryTypes.TextReplacer, "Typos", "teh", "the");
            var imported = GlossaryWith(GlossaryTypes.TextReplacer, "Import", "teh", "then", "adn", "and");

            CommandFactory.Instance().MergeGlossaries(destination, imported, GlossaryMergeTypes.Overwrite);

            Assert.Equal(new[] { "adn:and", "teh:then" }, destination.Commands.Select(c => c.Short + ":" + c.Expansion).OrderBy(s => s));
        }
    }
}
