using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cydemex.DirectAccess;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.UI;
using Cydemex.DirectAccess.UI.Events;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    /// <summary>
    /// The main window, started behind the licence check as RealMain does after ValidateLicense:
    /// the check holds no licence here, so the window is created by the test after it.
    /// </summary>
    public class MainWindowTests
    {
        private static T Field<T>(FormGlobal form, string name)
        {
            return (T)typeof(FormGlobal).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// The start with its splash screen, in a process of its own (this test assembly run as a
        /// program): the splash thread is the first to create a control, and under Mono the UI
        /// synchronization context that expansion posts through belongs to the thread that did.
        /// "brb" and Return typed in the start's window become "be right back", and the database
        /// closes at exit (its progress window, which posts the same way, ends).
        /// </summary>
        [Fact]
        public void StartWithItsSplashScreen_ExpandsWhatIsTypedInTheTestPad()
        {
            var start = System.Threading.Tasks.Task.Run(() => Cydemex.DirectAccess.Tests.SecondStartTests.RunProcess("CydemexDirectAccess.Tests.exe"));
            // This process answers for the clipboard an earlier test left it holding, which the start reads.
            while (!start.IsCompleted)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.Equal("be right back" + Environment.NewLine + "closed", start.Result);
        }

        /// <summary>The body of the test above, in its own process: prints what the test pad holds.</summary>
        [STAThread]
        private static void Main()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            ConfigurationManager.CustomConfigPath = dir;
            string db = System.IO.Path.Combine(dir, "phrases.db");
            AsRealMain.CreatePhrasesDatabase(db, "brb", "be right back");
            var form = AsRealMain.OpenMainWindow(new CommandLineParameters { Filename = db });
            Assert.True(ConfigurationManager.Instance().GeneralConfigInfo.ShowSplashScreen);
            var pad = Field<Control>(form, "_memoEdit1");
            pad.Text = string.Empty;
            pad.Focus();
            Keyboard.Type(pad, "brb\n");
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (pad.Text.TrimEnd() != "be right back" && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Console.WriteLine(pad.Text.TrimEnd());
            AsRealMain.CloseMainWindow(form);
            Console.WriteLine("closed");
        }

        [Fact]
        public void WindowOpensWithItsRibbonPagesAndTrayIcon()
        {
            // As at a first start, no database is open (an earlier test's window leaves its own open).
            ConfigurationManager.Instance().DataFacade.CloseDB();
            using (var form = AsRealMain.OpenMainWindow())
            {
                Assert.Equal(3, Field<DevExpress.XtraBars.Ribbon.RibbonControl>(form, "_ribbon").Pages.Count);
                Assert.True(Field<NotifyIcon>(form, "_structNotifyIcon").Visible);
                // Change icon, with no phrase to give the icon to, changes nothing.
                Field<DevExpress.XtraBars.BarButtonItem>(form, "barButtonItem11").PerformClick();
                form.CloseApplication(false);
            }
        }

        [Fact]
        public void RibbonButtonRaisesItsEvent()
        {
            // The new-glossary button acts on an open database: one is given on the command line.
            string db = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mainwindow-" + Guid.NewGuid().ToString("N") + ".db");
            ConfigurationManager.Instance().DataFacade.CreateNewDatabase(db);
            AsRealMain.SetStart("CommandLineData", new CommandLineParameters { Filename = db });
            try
            {
                using (var form = AsRealMain.OpenMainWindow())
                {
                    int raised = 0;
                    form.OnGlossaryNew += (s, e) => raised++;
                    Field<DevExpress.XtraBars.BarButtonItem>(form, "barButtonItem27").PerformClick();
                    Assert.Equal(1, raised);
                    Assert.Single(ConfigurationManager.Instance().DataFacade.GetGlossaries());
                    form.CloseApplication(false);
                }
            }
            finally
            {
                AsRealMain.SetStart("CommandLineData", null);
                ConfigurationManager.Instance().DataFacade.CloseDB();
                System.IO.File.Delete(db);
            }
        }

        [Fact]
        public void PanesAndTestPadLieBetweenRibbonAndStatusBarAndGrowWithTheWindow()
        {
            string db = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "layout-" + Guid.NewGuid().ToString("N") + ".db");
            AsRealMain.CreatePhrasesDatabase(db, "brb", "be right back");
            var form = AsRealMain.OpenMainWindow(new CommandLineParameters { Filename = db });
            try
            {
                // The glossary tree, the phrase list, the phrase editor and the test pad.
                Control[] panes =
                {
                    Dialogs.Field<Control>(Field<GlobalManager>(form, "_globalMgr"), "m_GlossaryAutosuggestControl"),
                    Field<Control>(form, "_commandsViewerStandardControl"), Field<Control>(form, "_cmdDetailsControl"), Field<Control>(form, "_memoEdit1"),
                };
                Func<Control, Rectangle> inWindow = c => form.RectangleToClient(c.RectangleToScreen(c.ClientRectangle));
                Func<Rectangle> between = () => Rectangle.FromLTRB(0, Field<Control>(form, "_ribbon").Bottom, form.ClientSize.Width, Field<Control>(form, "_ribbonStatusBar").Top);
                var before = panes.Select(inWindow).ToArray();
                Assert.All(panes, c => Assert.True(c.Visible && between().Contains(inWindow(c)), c.Name + " " + inWindow(c) + " not in " + between()));

                form.Size += new Size(200, 150);
                Application.DoEvents();
                for (int i = 0; i < panes.Length; i++)
                {
                    Rectangle now = inWindow(panes[i]);
                    Assert.True(between().Contains(now) && (now.Width > before[i].Width || now.Height > before[i].Height), panes[i].Name + " " + before[i] + " -> " + now);
                }
            }
            finally
            {
                AsRealMain.CloseMainWindow(form);
                ConfigurationManager.Instance().DataFacade.CloseDB();
                System.IO.File.Delete(db);
            }
        }

        [Fact]
        public void MinimizingHidesToTheTrayAndTheTrayRestores()
        {
            using (var form = AsRealMain.OpenMainWindow())
            {
                // The minimize button's message: WM_SYSCOMMAND with SC_MINIMIZE.
                Keyboard.Post(form, 0x0112, 0xF020);
                Application.DoEvents();
                Assert.False(form.Visible);
                Assert.True(Field<NotifyIcon>(form, "_structNotifyIcon").Visible);
                form.Display();
                Application.DoEvents();
                Assert.True(form.Visible);
                form.CloseApplication(false);
            }
        }
    }
}
