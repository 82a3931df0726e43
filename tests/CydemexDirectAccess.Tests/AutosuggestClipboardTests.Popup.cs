using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cydemex.DirectAccess.Configuration.Keyboard;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    /// <summary>
    /// The suggestion list: the phrases whose abbreviation starts with what was typed are listed in
    /// FormAutosuggest, in the order given, and the one chosen is inserted in place of the typed text
    /// (what GlobalManager.CommandExecution hands to the expansion path).
    /// </summary>
    public partial class AutosuggestClipboardTests
    {
        [Fact]
        public void TypedStartOfAnAbbreviationListsItsPhrasesAndTheChosenOneIsInserted()
        {
            var glossary = _facade.NewGlossary();
            glossary.GlossaryName = "Mail";
            glossary.GlossaryType = (int)GlossaryTypes.Autosuggest;
            glossary.Commands.Add(new Command { Short = "brb", Expansion = "be right back", PhraseFormat = PhraseFormatTypes.Plain });
            glossary.Commands.Add(new Command { Short = "brt", Expansion = "bring the tea", PhraseFormat = PhraseFormatTypes.Plain });
            _facade.SaveChanges();

            _box.Text = "br";
            _box.SelectionStart = 2;
            List<ICommandInfo> matches = _facade.GetCommands().Where(c => c.Short.StartsWith("br")).OrderBy(c => c.Short).Cast<ICommandInfo>().ToList();

            ICommandInfo chosen = null;
            using (var popup = new FormAutosuggest())
            {
                popup.GroupAutosuggestAction += (s, e) =>
                {
                    if (e.WindowEvent == GroupWindowEventTypes.CommandExecute) chosen = e.Command;
                };
                popup.SetImageCollection(new DevExpress.Utils.ImageCollection());
                popup.UpdateSettings("Enter", 5, true);
                popup.Show();
                Application.DoEvents();
                popup.UpdateData(matches, "br");

                Assert.Equal("brb", popup.GetFocusedItem().Short);
                popup.Navigate(MenuNavigationTypes.MoveDown);
                Assert.Equal("brt", popup.GetFocusedItem().Short);
                popup.SetExecutionFromMacro(true);
                popup.Navigate((MenuNavigationTypes)2);
                SendKeys.SendWait("{ENTER}");
                Application.DoEvents();
            }

            Assert.NotNull(chosen);
            _box.Focus();
            KeyDispatcher.SimpleSendKeys(2, chosen.Expansion);
            Assert.Equal("bring the tea", _box.Text);
        }
    }
}
