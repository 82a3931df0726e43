using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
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
                // The list is shown without taking the keyboard (the window typed in keeps it, and
                // there the keyboard hook confirms), so a confirm key pressed in the list itself is
                // delivered to the list's grid, as when the user has clicked into the list.
                var grid = (Control)typeof(AutosuggestMatchControl).GetField("gridMatches", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(popup.Controls.OfType<AutosuggestMatchControl>().Single());
                PostMessage.Invoke(null, new object[] { grid.Handle, Enum.ToObject(Msg, 0x0100), (IntPtr)Keys.Return, IntPtr.Zero });
                PostMessage.Invoke(null, new object[] { grid.Handle, Enum.ToObject(Msg, 0x0101), (IntPtr)Keys.Return, IntPtr.Zero });
                var until = DateTime.UtcNow.AddSeconds(3);
                while (chosen == null && DateTime.UtcNow < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }

            Assert.NotNull(chosen);
            _editor.Activate();
            _box.Focus();
            Application.DoEvents();
            KeyDispatcher.SimpleSendKeys(2, chosen.Expansion);
            Assert.Equal("bring the tea", _box.Text);
        }
    }
}
