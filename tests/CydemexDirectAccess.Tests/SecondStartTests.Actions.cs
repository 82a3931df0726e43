using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI;
using Cydemex.DirectAccess.UI.Forms;
using Xunit;

namespace Cydemex.DirectAccess.Tests
{
    /// <summary>
    /// The running program acts on a second start and a start with the read-only switch opens
    /// read-only. The window is created behind the licence check, as RealMain
    /// does after ValidateLicense, on a database the test made.
    /// </summary>
    public partial class SecondStartTests
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "secondstart-" + Guid.NewGuid().ToString("N"));

        private FormGlobal OpenBehindTheCheck(CommandLineParameters commandLine)
        {
            Directory.CreateDirectory(_dir);
            ConfigurationManager.CustomConfigPath = _dir;
            string db = Path.Combine(_dir, "phrases.db");
            global::CydemexDirectAccess.Tests.AsRealMain.CreatePhrasesDatabase(db);

            commandLine.Filename = commandLine.Filename ?? db;
            return global::CydemexDirectAccess.Tests.AsRealMain.OpenMainWindow(commandLine);
        }

        private void Close(FormGlobal form)
        {
            global::CydemexDirectAccess.Tests.AsRealMain.CloseMainWindow(form);
            ConfigurationManager.Instance().IsReadOnlyMode = false;
            ConfigurationManager.CustomConfigPath = null;
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>Runs this thread's messages until done holds (or ten seconds, by default, pass).</summary>
        private static bool Pump(Func<bool> done, int rounds = 500)
        {
            for (int i = 0; i < rounds && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>A second start, while this thread runs the window's messages.</summary>
        private static void SecondStartWhileRunning(params string[] args)
        {
            Task<string> second = Task.Run(() => RunSecondStart(args));
            // The second start waits on this window, so its messages run until the start ends.
            Assert.True(Pump(() => second.IsCompleted, 4500), "the second start did not end");
            Assert.Equal("1", second.Result);
        }

        private static string[] Expansions(FormGlobal form)
        {
            object manager = typeof(FormGlobal).GetField("_globalMgr", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            var facade = (DataFacade)typeof(GlobalManager).GetField("m_DataFacade", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(manager);
            return facade.GetGlossaries().ToList().SelectMany(g => g.Commands.Cast<Command>()).Select(c => c.Expansion).ToArray();
        }

        [Fact]
        public void RunningProgramActsOnTheSecondStart()
        {
            FormGlobal form = OpenBehindTheCheck(new CommandLineParameters());
            try
            {
                var settings = ConfigurationManager.Instance().GeneralConfigInfo;
                var disabledPanel = global::CydemexDirectAccess.Tests.Dialogs.Field<Control>(form, "DisabledPanel");
                SecondStartWhileRunning(Constants.COMMANDLINE_PARAM_DISABLEKEY);
                Assert.True(Pump(() => !settings.KeyboardMonitoring));
                Assert.True(disabledPanel.Visible);
                SecondStartWhileRunning(Constants.COMMANDLINE_PARAM_ENABLEKEY);
                Assert.True(Pump(() => settings.KeyboardMonitoring));
                // The enabled glossary "Phrases" expands: the panel that tells of no expansion goes.
                Assert.False(disabledPanel.Visible);

                SecondStartWhileRunning(Constants.COMMANDLINE_PARAM_ADD_COMMAND, "see you tomorrow");
                Assert.True(Pump(() => Expansions(form).Contains("see you tomorrow")), string.Join("|", Expansions(form)));

                string notes = Path.Combine(_dir, "notes.txt");
                File.WriteAllText(notes, "meeting notes");
                SecondStartWhileRunning(Constants.COMMANDLINE_PARAM_ADD_COMMAND, notes);
                Assert.True(Pump(() => Expansions(form).Any(e => e.Contains(notes))), string.Join("|", Expansions(form)));

                // A phrase file given to the second start is imported as a glossary.
                string shared = Path.Combine(_dir, "shared.ple");
                File.WriteAllText(shared, "<directAccess version='7'><directAccess><commands><glossaryType>Autosuggest</glossaryType>" +
                    "<glossaryDescription>Shared</glossaryDescription><command><short>cu</short><expansion>see you</expansion></command></commands></directAccess></directAccess>");
                SecondStartWhileRunning(shared);
                Assert.True(Pump(() => Expansions(form).Contains("see you")), string.Join("|", Expansions(form)));
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void StartWithTheReadOnlySwitchOpensReadOnly()
        {
            bool warned = false;
            var closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open is FormReadOnlyMode)
                    {
                        warned = true;
                        open.Close();
                    }
            };
            closer.Start();
            FormGlobal form = OpenBehindTheCheck(new CommandLineParameters { ReadOnly = true });
            try
            {
                Assert.True(Pump(() => warned));
                Assert.True(ConfigurationManager.Instance().IsReadOnlyMode);
            }
            finally
            {
                closer.Dispose();
                Close(form);
            }
        }
    }
}
