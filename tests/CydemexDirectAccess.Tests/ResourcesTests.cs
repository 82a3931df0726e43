using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Cydemex.DirectAccess.Execution;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void StringsComeFromTheEmbeddedTable()
        {
            var browser = new BrowserInfo("firefox", "Firefox", "/usr/bin/firefox") { IsDefault = true };

            // The default-browser text is a hidden string: the table holds its token.
            Assert.Equal("Firefox " + A.DL.B(14701), browser.ToString());
            Assert.Equal(Cydemex.DirectAccess.Properties.Resources.BrowserDefault, Cydemex.DirectAccess.UI.Properties.Resources.BrowserDefault);
        }

        [Fact]
        public void ImagesAndIconsComeFromTheEmbeddedTable()
        {
            Bitmap logo = Cydemex.DirectAccess.UI.Resources.phrase_expander_logo;
            Icon icon = Cydemex.DirectAccess.UI.Resources.GB.MainIcon;

            Assert.Equal(new Size(16, 16), logo.Size);
            Assert.Equal(new Size(16, 16), icon.Size);
            Assert.NotNull(A.GB.splashscreen);
            Assert.NotNull(Cydemex.DirectAccess.Helpers.GraphicsBank.MainIcon16);
        }

        [Fact]
        public void EveryEmbeddedResourceSetReads()
        {
            var assembly = typeof(BrowserInfo).Assembly;
            var names = assembly.GetManifestResourceNames();
            Assert.Equal(36, names.Length);
            foreach (string name in names)
            {
                var manager = new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly);
                var set = manager.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, false);
                Assert.True(set.Cast<DictionaryEntry>().All(e => e.Value != null), name);
            }
        }

        [Fact]
        public void FormResourcesLayOutTheControlsInsideTheWindow()
        {
            // The autosuggest window's own resource set, applied as its InitializeComponent does.
            var resources = new FormResources(typeof(Cydemex.DirectAccess.UI.GB), "FormAutosuggest");
            using (var form = new Form())
            {
                var close = new Label();
                var matches = new UserControl();
                resources.ApplyResources(close, "picClose");
                resources.ApplyResources(matches, "autosuggestMatchControl1");
                resources.ApplyResources(form, "$this");

                Assert.False(string.IsNullOrEmpty(close.Text));
                Assert.False(string.IsNullOrEmpty(form.Text));
                var client = new Rectangle(Point.Empty, form.ClientSize);
                Assert.True(client.Contains(close.Bounds) && client.Contains(matches.Bounds));
                Assert.False(close.Bounds.IntersectsWith(matches.Bounds));
            }
        }

        /// <summary>Reads a form's resource set by the form's name, next to a type of its namespace.</summary>
        private class FormResources : ComponentResourceManager
        {
            public FormResources(System.Type typeInNamespace, string formName) : base(typeInNamespace)
            {
                BaseNameField = formName;
            }
        }
    }
}
