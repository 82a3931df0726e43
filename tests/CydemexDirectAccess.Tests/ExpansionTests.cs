using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Cydemex.DirectAccess.Abbreviation;
using Cydemex.DirectAccess.Abbreviation.Events;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Execution;
using Cydemex.DirectAccess.Execution.Macro;
using Xunit;

namespace CydemexDirectAccess.Tests
{
    /// <summary>
    /// Keys typed into a text box of another window reach the abbreviation manager through the
    /// keyboard hook; what it raises runs through ExecutionEngine, as the GlobalManager runs it.
    /// </summary>
    public class ExpansionTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "exp-" + Guid.NewGuid().ToString("N"));
        private readonly DataFacade _facade = new DataFacade();
        private readonly Form _program = new Form { Text = "program" };
        private readonly Form _editor = new Form { Text = "editor" };
        private readonly TextBox _box = new TextBox { Multiline = true, Width = 300 };
        private readonly ConfigurationManager _config;
        private readonly ExecutionEngine _engine;
        private readonly AbbreviationManager _manager;

        public ExpansionTests()
        {
            Directory.CreateDirectory(_dir);
            ConfigurationManager.CustomConfigPath = _dir;
            _config = ConfigurationManager.Instance();
            _config.LoadConfigData();

            _facade.CreateNewDatabase(Path.Combine(_dir, "phrases.db"));
            _facade.OpenDatabase(Path.Combine(_dir, "phrases.db"));
            AddGlossary(GlossaryTypes.Autosuggest, "brb", "be right back");
            AddGlossary(GlossaryTypes.Autocorrect, "teh", "the");
            _facade.SaveChanges();

            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            _program.Show();
            _editor.Controls.Add(_box);
            _editor.Show();
            _box.Focus();
            Application.DoEvents();

            var macros = new MacroFactory();
            _engine = new ExecutionEngine(macros, new ExecutionScanner(macros));
            _manager = new AbbreviationManager(_config, _engine, _program.Handle);
            foreach (var glossary in _facade.GetGlossaries().ToList())
                _manager.RegisterGlossary(glossary);
            _manager.CommandTriggered += RunAsGlobalManagerDoes;
            _manager.StartKeystrokeDetection();
        }

        public void Dispose()
        {
            _manager.StopKeystrokeDetection();
            _editor.Dispose();
            _program.Dispose();
            _facade.CloseDB();
            ConfigurationManager.CustomConfigPath = null;
            Directory.Delete(_dir, true);
        }

        private void AddGlossary(GlossaryTypes type, string abbreviation, string expansion)
        {
            var glossary = _facade.NewGlossary();
            glossary.GlossaryName = type.ToString();
            glossary.GlossaryType = (int)type;
            glossary.IsEnabled = true;
            glossary.Commands.Add(new Command { Short = abbreviation, Expansion = expansion, PhraseFormat = PhraseFormatTypes.Plain });
        }

        /// <summary>One phrase runs at once; a calculation's result is put in place of the expression.</summary>
        private void RunAsGlobalManagerDoes(object sender, TriggeredActionEventArgs e)
        {
            string text = null;
            if (e.RequestedAction == RequestedActionTypes.ExecuteCommand && e.Commands.Count == 1)
                text = e.Commands[0].Expansion;
            else if (e.RequestedAction == RequestedActionTypes.CalculateExpression)
                text = e.Continuations[0];
            if (text == null)
                return;
            var context = new CommandExecutionContext { TypedAbbreviation = e.TypedAbbreviation, CommandToExecute = e.Commands.FirstOrDefault() };
            _engine.Execute(text, context, PhraseFormatTypes.Plain);
        }

        /// <summary>Types as the keyboard does into the focused box ('\n' is the Enter key), then the queue runs.</summary>
        private void Type(string keys)
        {
            Keyboard.Type(_box, keys);
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 300)
                Application.DoEvents();
        }

        [Fact]
        public void TypedAbbreviationIsReplacedByItsPhrase()
        {
            Type("see you, brb\n");

            Assert.Equal("see you, be right back", _box.Text);
        }

        [Fact]
        public void TypoFromAutocorrectGlossaryIsCorrected()
        {
            Type("teh cat ");

            Assert.Equal("the cat ", _box.Text);
        }

        [Fact]
        public void ExpressionEndingWithEqualsGivesItsResult()
        {
            Type("12*3=");

            Assert.Equal("36", _box.Text);
        }

        [Fact]
        public void NothingIsReplacedWithDetectionOff()
        {
            _config.GeneralConfigInfo.KeyboardMonitoring = false;

            Type("brb\nteh ");

            Assert.Equal("brb\nteh ", _box.Text.Replace("\r", string.Empty));
        }

        [Fact]
        public void ExcludedApplicationGetsNoExpansion()
        {
            string self = Path.GetFileName(Assembly.GetEntryAssembly()?.Location ?? Process.GetCurrentProcess().MainModule.FileName).ToLowerInvariant();
            _config.GeneralConfigInfo.AppIgnoreList = "notepad.exe," + self;
            _config.GeneralConfigInfo.ActivateIgnoreList = true;

            Type("teh ");

            Assert.Equal("teh ", _box.Text);
        }
    }
}
