using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Cydemex.DirectAccess.Configuration.Keyboard;
using Cydemex.HookManager;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    /// <summary>
    /// The Windows side of expansion, on this process's windows: typed keys reach the hook before
    /// the window, and the keystrokes KeyDispatcher sends go to the focused text box.
    /// </summary>
    public class KeyboardHostTests : IDisposable
    {
        private readonly Form _form = new Form();
        private readonly TextBox _box = new TextBox { Width = 300 };

        public KeyboardHostTests()
        {
            _form.Controls.Add(_box);
            _form.Show();
            _box.Focus();
            Application.DoEvents();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        /// <summary>Queues the characters for the text box, as the keyboard does, and runs the queue.</summary>
        private void Type(string text)
        {
            foreach (char c in text)
                Keyboard.Post(_box, 0x0102, c);
            Application.DoEvents();
        }

        [Fact]
        public void TypedKeysReachTheHookBeforeTheWindowAndHandledOnesAreSwallowed()
        {
            var seen = new StringBuilder();
            using (var hook = new KeyboardHook())
            {
                hook.KeyPressed += (s, e) =>
                {
                    seen.Append(e.KeyChar);
                    e.Handled = e.KeyChar == '#';
                };
                hook.Install();

                Type("a#b");
            }

            Assert.Equal("a#b", seen.ToString());
            Assert.Equal("ab", _box.Text);
        }

        [Fact]
        public void SentKeystrokesDeleteAndTypeInTheFocusedBox()
        {
            Type("say brb");

            KeyDispatcher.SimpleSendKeys(3, "be right back");
            KeyDispatcher.PositionCursor(4);

            Assert.Equal("say be right back", _box.Text);
            Assert.Equal(13, _box.SelectionStart);
        }
    }
}
