using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cydemex.DirectAccess.UI.Forms;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    public class FormsTests
    {
        [Fact]
        public void ReadOnlyModeFormOpensWithItsControlsLaidOut()
        {
            using (var form = new FormReadOnlyMode())
            {
                form.Show();
                Application.DoEvents();
                var controls = form.Controls.Cast<Control>().ToList();
                Assert.Equal(4, controls.Count);
                foreach (Control c in controls)
                {
                    Assert.True(c.Visible, c.Name);
                    Assert.True(form.ClientRectangle.Contains(new Rectangle(c.Location, new Size(1, 1))), c.Name);
                }
                var check = controls.OfType<DevExpress.XtraEditors.CheckEdit>().Single();
                Assert.False(form.DontShow);
                check.Checked = true;
                Assert.True(form.DontShow);
                form.Close();
            }
        }

        [Fact]
        public void LogViewerShowsTheLog()
        {
            using (var form = new FormShowLog { Log = "line one\r\nline two" })
            {
                form.Show();
                Application.DoEvents();
                Assert.Contains(form.Controls.Cast<Control>(), c => c is TextBoxBase && c.Text == "line one\r\nline two");
                form.Close();
            }
        }
    }
}
