// The program's log, settings and windows are process-wide: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CydemexDirectAccess.Tests
{
    /// <summary>
    /// What Start.RealMain sets before it creates the main window, for the tests that create it:
    /// the program's static configuration (read from App.config), and the command line and main
    /// form, which a test that sets them must clear again (they are static: a later test would
    /// otherwise find a disposed window there).
    /// </summary>
    internal static class AsRealMain
    {
        public static void ReadProgramConfig()
        {
            typeof(Cydemex.DirectAccess.Start).GetMethod("ReadProgramConfigData", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, null);
            // The settings are saved at exit: the recent files of earlier tests (deleted with them) are
            // dropped, or the start would report the last one missing in a message box nobody answers.
            var config = Cydemex.DirectAccess.Configuration.ConfigurationManager.Instance();
            config.GeneralConfigInfo.RecentDocuments = string.Join(";", System.Linq.Enumerable.Where(config.GetRecentDocumentsList(), System.IO.File.Exists));
            // So is the file dialogs' last folder: Mono's dialog (which falls back to its own last
            // folder, then to a Desktop folder there is none of here) refuses every answer in a folder that is gone.
            if (!System.IO.Directory.Exists(config.Lastpath))
                config.Lastpath = System.IO.Path.GetTempPath();
        }

        /// <summary>The main window, created as RealMain creates it after the licence check (which refuses the start),
        /// with the command line given (and then as the start's main form).</summary>
        public static Cydemex.DirectAccess.UI.FormGlobal OpenMainWindow(Cydemex.DirectAccess.CommandLineParameters commandLine = null)
        {
            using (var phraseMan = new Cydemex.DirectAccess.PhraseManager())
            {
                Xunit.Assert.False(phraseMan.IsLicensed());
            }
            Xunit.Assert.True(Cydemex.DirectAccess.Configuration.ConfigurationManager.Instance().LoadConfigData());
            ReadProgramConfig();
            if (commandLine != null)
                SetStart("CommandLineData", commandLine);
            if (Cydemex.DirectAccess.Configuration.ConfigurationManager.Instance().GeneralConfigInfo.ShowSplashScreen)
                Cydemex.DirectAccess.UI.Forms.FormSplashScreen.ShowSplashScreen();
            var form = new Cydemex.DirectAccess.UI.FormGlobal();
            if (commandLine != null)
                SetStart("MainForm", form);
            form.Show();
            System.Windows.Forms.Application.DoEvents();
            return form;
        }

        /// <summary>Closes the window as the program ends, and clears the start's command line and main form.</summary>
        public static void CloseMainWindow(Cydemex.DirectAccess.UI.FormGlobal form)
        {
            form.CloseApplication(false);
            // Mono leaves the quit of CloseApplication's Application.Exit in the thread's queue,
            // where it would end the next window's first dialog at once: taken here.
            System.Windows.Forms.Application.DoEvents();
            form.Dispose();
            SetStart("MainForm", null);
            SetStart("CommandLineData", null);
        }

        /// <summary>A new database file holding the enabled autosuggest glossary "Phrases" with the abbreviation and text pairs given.</summary>
        public static void CreatePhrasesDatabase(string path, params string[] phrases)
        {
            var facade = new Cydemex.DirectAccess.DataLayer.DataFacade();
            facade.CreateNewDatabase(path);
            facade.OpenDatabase(path);
            var glossary = facade.NewGlossary();
            glossary.GlossaryName = "Phrases";
            glossary.GlossaryType = (int)Cydemex.DirectAccess.DataLayer.GlossaryTypes.Autosuggest;
            glossary.IsEnabled = true;
            for (int i = 0; i < phrases.Length; i += 2)
                glossary.Commands.Add(new Cydemex.DirectAccess.DataLayer.Command { Short = phrases[i], Expansion = phrases[i + 1], PhraseFormat = Cydemex.DirectAccess.DataLayer.PhraseFormatTypes.Plain });
            facade.SaveChanges();
            facade.CloseDB();
        }

        /// <summary>
        /// Closes the tray balloons this thread shows. Mono shows a balloon (for 10 s) as a window of
        /// the thread that asked for it, apart from the main window: a thread that ends with one open
        /// leaves it for good, and the program's focused-window lookup (WindowAPI) then waits on that
        /// thread for an answer that never comes.
        /// </summary>
        public static void CloseTrayBalloons()
        {
            var balloons = new System.Collections.Generic.List<System.Windows.Forms.Form>();
            foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
            {
                if (form.GetType().DeclaringType == typeof(System.Windows.Forms.NotifyIcon) && !form.InvokeRequired)
                    balloons.Add(form);
            }
            balloons.ForEach(balloon => balloon.Dispose());
        }

        public static void SetStart(string property, object value)
        {
            typeof(Cydemex.DirectAccess.Start).GetProperty(property).SetValue(null, value);
        }
    }
}
