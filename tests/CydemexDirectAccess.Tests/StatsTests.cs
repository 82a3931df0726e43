using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    /// <summary>
    /// Statistics: the uses of phrases recorded in the database, shown per day by View, Statistics
    /// (FormStats).
    /// </summary>
    public partial class StatsTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "sta-" + Guid.NewGuid().ToString("N"));
        private readonly DataFacade _facade;

        public StatsTests()
        {
            Directory.CreateDirectory(_dir);
            ConfigurationManager.CustomConfigPath = _dir;
            ConfigurationManager.Instance().LoadConfigData();
            _facade = ConfigurationManager.Instance().DataFacade;
            _facade.CreateNewDatabase(Path.Combine(_dir, "phrases.db"));
            _facade.OpenDatabase(Path.Combine(_dir, "phrases.db"));
        }

        public void Dispose()
        {
            _facade.CloseDB();
            ConfigurationManager.CustomConfigPath = null;
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void ThreeExpansionsRecordedShowForToday()
        {
            var glossary = _facade.NewGlossary();
            glossary.GlossaryName = "Mail";
            var phrase = new Command { Short = "brg", Expansion = "Best regards", PhraseFormat = PhraseFormatTypes.Plain };
            glossary.Commands.Add(phrase);
            for (int i = 0; i < 3; i++)
                _facade.AddUsageStat(phrase, "brg");
            _facade.SaveChanges();
            // What is shown is what the database file holds.
            var path = _facade.Filename;
            _facade.CloseDB();
            _facade.OpenDatabase(path);

            using (var form = new FormStats())
            {
                form.Show();
                Application.DoEvents();
                form.Controls.OfType<ComboBoxEdit>().Single().SelectedIndex = 0; // today
                Application.DoEvents();

                var today = form.Controls.OfType<ChartControl>().Single().Series.Single().Points.Single();
                Assert.Equal(DateTime.Today.ToString("d"), today.Argument);
                Assert.Equal(3, today.Value);
                Assert.Equal("3", form.Controls.Find("labelExecutedCount", true).Single().Text);
                // 12 characters for 3 typed, three times.
                Assert.Equal("27", form.Controls.Find("labelSavedChars", true).Single().Text);
            }
        }
    }
}
