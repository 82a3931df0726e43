using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Cydemex.DirectAccess.Abbreviation.Events;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Configuration.Keyboard;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Execution;
using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.UI;
using Cydemex.HookManager;
using Cydemex.HookManager.Data;
using LogLibrary;

namespace Cydemex.DirectAccess.Abbreviation
{
    /// <summary>
    /// The typed-buffer matcher. It keeps the characters typed since the last word delimiter
    /// (from the keyboard hook) and, against the registered glossaries and groups:
    /// - an abbreviation followed by the confirm key (the key is swallowed), or an abbreviation
    ///   that itself ends with a delimiter just typed, raises CommandTriggered (ExecuteCommand; a
    ///   group's abbreviation ShowList);
    /// - a phrase's or group's hotkey raises CommandTriggered with the Hotkey trigger;
    /// - a system hotkey of the options, even while detection is off: the detection hotkey is
    ///   posted to the program's window as WM_HOTKEY, the others raise SystemHotkeyTriggered;
    /// - a word of an autocorrect glossary followed by a word delimiter is replaced at once
    ///   (ExecutionEngine.SendPlainTextForAutocorrect) and AutocorrectTriggered is raised;
    /// - an expression ending with "=" raises CommandTriggered (CalculateExpression) with its result;
    /// - while the suggestion list is shown, the navigation, number and confirm keys go to it, and
    ///   Escape hides it.
    /// Nothing is detected while keyboard monitoring is off, inside the program's own window
    /// (except its test pad), or in an application of the ignore list. The actions run after the
    /// keystroke has reached its window, on the thread that started the detection.
    /// </summary>
    public class AbbreviationManager : IAbbreviationManager
    {
        private const int WM_HOTKEY = 0x0312;
        private const int MaxBuffer = 256;

        private static DateTime lastHookRefresh = DateTime.Now;

        private readonly ConfigurationManager configuration;
        private readonly ExecutionEngine engine;
        private readonly IntPtr windowHandle;

        private readonly List<IGlossary> glossaries = new List<IGlossary>();
        private readonly Dictionary<ITriggerable, IGlossary> entities = new Dictionary<ITriggerable, IGlossary>();
        private readonly HashSet<ITriggerable> deregistered = new HashSet<ITriggerable>();
        private readonly object sync = new object();

        /// <summary>The characters typed since the last reset (a line at most); the word is its part after the last delimiter.</summary>
        private readonly StringBuilder buffer = new StringBuilder();

        private KeyboardHook hook;
        private SynchronizationContext uiContext;
        private char swallowNextChar;

        public AbbreviationManager(ConfigurationManager configuration, ExecutionEngine engine, IntPtr windowHandle)
        {
            this.configuration = configuration;
            this.engine = engine;
            this.windowHandle = windowHandle;
            KeystrokeConsumer.ProgramWindow = windowHandle;
        }

        public event EventHandler<TriggeredActionEventArgs> CommandTriggered;

        public event EventHandler<AutocorrectExecutedEventArgs> AutocorrectTriggered;

        public event EventHandler<SpecialHotkeyEventArgs> SpecialHotkeyTriggered;

        public event EventHandler<SystemHotkeyEventArgs> SystemHotkeyTriggered;

        public event EventHandler<CurrentBufferEventArgs> PhraseChanged;

        /// <summary>When the hook was last (re)installed or detection switched.</summary>
        public static DateTime LastHookRefresh
        {
            get { return lastHookRefresh; }
            set { lastHookRefresh = value; }
        }

        public bool TestPadFocused { get; set; }

        public IntPtr AutosuggestWindowHandle { get; set; }

        public Rectangle AutosuggestWindowRect { get; set; }

        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Detection follows the configuration's KeyboardMonitoring (IsDetecting); switching it off
        /// drops what was typed so far, so it cannot complete an abbreviation once switched on again.
        /// </summary>
        public void SetMonitorKeyboard(bool enable)
        {
            if (!enable)
            {
                ResetCurrentPhrase();
            }
        }

        /// <summary>True when the suggestion list is shown and is the given window (IntPtr.Zero: the foreground window).</summary>
        public bool IsAutosuggestWindowFocused(IntPtr window)
        {
            if (window == IntPtr.Zero)
            {
                window = WindowAPI.GetForegroundWindow();
            }
            return AutosuggestWindowHandle != IntPtr.Zero && window == AutosuggestWindowHandle;
        }

        /// <summary>The word typed so far (after the last delimiter).</summary>
        public string CurrentPhrase
        {
            get
            {
                lock (sync)
                {
                    return CurrentWord();
                }
            }
        }

        #region Registration

        public void RegisterGlossary(IGlossary glossary)
        {
            if (glossary == null)
            {
                return;
            }
            lock (sync)
            {
                if (!glossaries.Contains(glossary))
                {
                    glossaries.Add(glossary);
                }
                deregistered.Remove(glossary as ITriggerable);
            }
        }

        public void DeregisterGlossary(IGlossary glossary)
        {
            lock (sync)
            {
                glossaries.Remove(glossary);
            }
        }

        /// <summary>A phrase (with its glossary) or a group (glossary null) added after its glossary was registered.</summary>
        public void RegisterEntity(ITriggerable entity, IGlossary glossary)
        {
            if (entity == null)
            {
                return;
            }
            lock (sync)
            {
                deregistered.Remove(entity);
                entities[entity] = glossary;
                IGlossary group = entity as IGlossary;
                if (group != null && !glossaries.Contains(group))
                {
                    glossaries.Add(group);
                }
            }
        }

        /// <summary>A phrase or group removed: its abbreviation and hotkey no longer fire.</summary>
        public void DeregisterEntity(ITriggerable entity, string shortName, int? hotkey)
        {
            if (entity == null)
            {
                return;
            }
            lock (sync)
            {
                entities.Remove(entity);
                deregistered.Add(entity);
                IGlossary group = entity as IGlossary;
                if (group != null)
                {
                    glossaries.Remove(group);
                }
            }
        }

        #endregion

        #region Hook

        /// <summary>Installs the keyboard hook; call it on the UI thread, where the actions are then raised.</summary>
        public void StartKeystrokeDetection()
        {
            uiContext = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
            InstallHook();
        }

        public void ResetHooks()
        {
            if (hook != null)
            {
                hook.Uninstall();
            }
            InstallHook();
        }

        public void StopKeystrokeDetection()
        {
            if (hook != null)
            {
                hook.KeyDown -= OnKeyDown;
                hook.KeyPressed -= OnKeyPressed;
                hook.Dispose();
                hook = null;
            }
        }

        public void ResetCurrentPhrase()
        {
            lock (sync)
            {
                buffer.Length = 0;
                swallowNextChar = '\0';
            }
            RaisePhraseChanged();
        }

        public void UpdateStatusFromSettings()
        {
            ResetCurrentPhrase();
            LastHookRefresh = DateTime.Now;
        }

        private void InstallHook()
        {
            if (hook == null)
            {
                hook = new KeyboardHook();
                hook.KeyDown += OnKeyDown;
                hook.KeyPressed += OnKeyPressed;
            }
            hook.Install();
            LastHookRefresh = DateTime.Now;
            ResetCurrentPhrase();
        }

        private void OnKeyDown(object sender, KeyEventArgsEx e)
        {
            try
            {
                HandleKeyDown(e);
            }
            catch (Exception ex)
            {
                Logger.Main.LogException("Abbreviation detection failed on key down", ex);
            }
        }

        private void OnKeyPressed(object sender, KeyEventArgsEx e)
        {
            try
            {
                HandleKeyPressed(e);
            }
            catch (Exception ex)
            {
                Logger.Main.LogException("Abbreviation detection failed on key press", ex);
            }
        }

        private void HandleKeyDown(KeyEventArgsEx e)
        {
            GeneralSettings settings = configuration.GeneralConfigInfo;
            int keyData = (int)e.KeyData;

            // The system hotkeys work while detection is off too: Windows posts WM_HOTKEY to the
            // window that registered the detection hotkey; the others run their jobs.
            SystemHotkey systemHotkey = settings.SystemHotkeys.FirstOrDefault(hotkey => hotkey.IsActive && hotkey.CurrentValue != 0 && hotkey.CurrentValue == keyData);
            if (systemHotkey != null)
            {
                e.Handled = true;
                HotkeyTypes type = systemHotkey.Type;
                Post(() =>
                {
                    if (type == HotkeyTypes.KeystrokeDetection)
                    {
                        WindowAPI.SendMessage(windowHandle, WM_HOTKEY, (IntPtr)(int)type, (IntPtr)keyData);
                        return;
                    }
                    EventHandler<SystemHotkeyEventArgs> handler = SystemHotkeyTriggered;
                    if (handler != null)
                    {
                        handler(this, new SystemHotkeyEventArgs(type));
                    }
                });
                return;
            }

            if (!IsDetecting(e.Window))
            {
                return;
            }

            if (AutosuggestWindowHandle != IntPtr.Zero && e.Modifiers == Keys.None)
            {
                MenuNavigationTypes navigation = NavigationOf(e.KeyCode);
                if (navigation != MenuNavigationTypes.None)
                {
                    e.Handled = true;
                    Raise(new TriggeredActionEventArgs { RequestedAction = RequestedActionTypes.ChangeSelect, NavigationAction = navigation, TypedAbbreviation = CurrentPhrase });
                    return;
                }
                // A number key (0 the tenth) picks its row with the fast selection on, as the
                // confirm key picks the selected one.
                int row = e.KeyCode == Keys.D0 ? 10 : e.KeyCode > Keys.D0 && e.KeyCode <= Keys.D9 ? e.KeyCode - Keys.D0 : 0;
                bool pick = row > 0 && settings.PhraseFastSelection;
                if (pick)
                {
                    Raise(new TriggeredActionEventArgs { RequestedAction = RequestedActionTypes.ChangeSelect, NavigationAction = (MenuNavigationTypes)row, TypedAbbreviation = CurrentPhrase });
                }
                if (pick || e.KeyCode == settings.ConfirmKeycode)
                {
                    e.Handled = true;
                    SwallowCharOf(e.KeyCode);
                    Raise(new TriggeredActionEventArgs { RequestedAction = RequestedActionTypes.ConfirmExecution, Trigger = TriggerTypes.Group });
                    ResetCurrentPhrase();
                    return;
                }
                if (e.KeyCode == Keys.Escape)
                {
                    e.Handled = true;
                    IntPtr list = AutosuggestWindowHandle;
                    Post(() => WindowAPI.ShowWindow(list, WindowAPI.ShowWindowCommands.Hide));
                    ResetCurrentPhrase();
                    return;
                }
            }

            if (e.Modifiers != Keys.None && e.Modifiers != Keys.Shift)
            {
                if (TriggerHotkey(e, keyData))
                {
                    return;
                }
            }

            if (e.KeyCode == settings.ConfirmKeycode && e.Modifiers == Keys.None)
            {
                string word = CurrentPhrase;
                if (word.Length > 0 && TriggerAbbreviation(word, word, TriggerTypes.Abbreviation))
                {
                    e.Handled = true;
                    SwallowCharOf(e.KeyCode);
                    ResetCurrentPhrase();
                    return;
                }
            }

            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.Home:
                case Keys.End:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Delete:
                case Keys.Escape:
                    // The caret moved: what was typed before is no longer in front of it.
                    ResetCurrentPhrase();
                    break;
                default:
                    if (e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F24 && TriggerHotkey(e, keyData))
                    {
                        return;
                    }
                    break;
            }
        }

        private void HandleKeyPressed(KeyEventArgsEx e)
        {
            char c = e.KeyChar;
            lock (sync)
            {
                if (swallowNextChar != '\0' && c == swallowNextChar)
                {
                    swallowNextChar = '\0';
                    e.Handled = true;
                    return;
                }
                swallowNextChar = '\0';
            }
            if (!IsDetecting(e.Window))
            {
                return;
            }
            if ((e.Modifiers & (Keys.Control | Keys.Alt)) != Keys.None && !char.IsLetterOrDigit(c) && !char.IsPunctuation(c) && !char.IsSymbol(c))
            {
                return;
            }

            if (c == '\b')
            {
                lock (sync)
                {
                    if (buffer.Length > 0)
                    {
                        buffer.Length--;
                    }
                }
                RaisePhraseChanged();
                return;
            }
            if (c == (char)27 || (char.IsControl(c) && c != '\r' && c != '\t' && c != '\n'))
            {
                ResetCurrentPhrase();
                return;
            }

            GeneralSettings settings = configuration.GeneralConfigInfo;
            bool delimiter = IsWordDelimiter(c, settings);
            string word = CurrentPhrase;

            if (delimiter)
            {
                // An abbreviation that ends with this delimiter fires as soon as it is typed.
                string typed = word + c;
                if (word.Length > 0 && TriggerAbbreviation(typed, typed, TriggerTypes.Abbreviation))
                {
                    ResetCurrentPhrase();
                    return;
                }
                if (word.Length > 0)
                {
                    ICommandInfo correction = FindAutocorrect(word);
                    if (correction != null)
                    {
                        string separator = c == '\r' || c == '\n' ? Environment.NewLine.Substring(0, 1) : c.ToString();
                        Post(() => ExecuteAutocorrect(correction, word, separator));
                        ResetCurrentPhrase();
                        return;
                    }
                }
            }

            lock (sync)
            {
                if (c == '\r' || c == '\n')
                {
                    buffer.Length = 0;
                }
                else
                {
                    buffer.Append(c);
                    if (buffer.Length > MaxBuffer)
                    {
                        buffer.Remove(0, buffer.Length - MaxBuffer);
                    }
                }
            }
            RaisePhraseChanged();

            if (c == '=')
            {
                string expression = CurrentExpression();
                if (expression.Length > 1)
                {
                    string result = CalcExpressionMacro.EvaluateExpression(expression);
                    if (!string.IsNullOrEmpty(result))
                    {
                        Raise(new TriggeredActionEventArgs
                        {
                            RequestedAction = RequestedActionTypes.CalculateExpression,
                            Trigger = TriggerTypes.Indeterminate,
                            TypedAbbreviation = expression,
                            Continuations = new List<string> { result },
                            GenerateFakeCommands = true
                        });
                    }
                }
            }
        }

        /// <summary>A phrase's or group's own hotkey (a Keys value with modifiers): swallowed and raised.</summary>
        private bool TriggerHotkey(KeyEventArgsEx e, int keyData)
        {
            List<KeyValuePair<ITriggerable, IGlossary>> matches = Entries().Where(entry => entry.Key.Hotkey.HasValue && entry.Key.Hotkey.Value == keyData).ToList();
            if (matches.Count == 0)
            {
                return false;
            }
            e.Handled = true;
            ResetCurrentPhrase();
            RaiseMatches(matches, string.Empty, keyData, TriggerTypes.Hotkey);
            return true;
        }

        /// <summary>Raises the phrases or group whose abbreviation is <paramref name="abbreviation"/>; false when none is.</summary>
        private bool TriggerAbbreviation(string abbreviation, string typed, TriggerTypes trigger)
        {
            bool caseSensitive = configuration.GeneralConfigInfo.AbbreviationCaseSensitive;
            StringComparison comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            List<KeyValuePair<ITriggerable, IGlossary>> matches = Entries()
                .Where(entry => !string.IsNullOrEmpty(entry.Key.Short) && string.Equals(entry.Key.Short, abbreviation, comparison))
                .Where(entry => !IsAutocorrect(entry))
                .ToList();
            if (matches.Count == 0)
            {
                return false;
            }
            RaiseMatches(matches, typed, 0, trigger);
            return true;
        }

        private void RaiseMatches(List<KeyValuePair<ITriggerable, IGlossary>> matches, string typed, int hotkey, TriggerTypes trigger)
        {
            IGlossary group = matches.Select(entry => entry.Key as IGlossary).FirstOrDefault(g => g != null);
            if (group != null)
            {
                Raise(new TriggeredActionEventArgs
                {
                    RequestedAction = RequestedActionTypes.ShowList,
                    Trigger = trigger == TriggerTypes.Hotkey ? TriggerTypes.Hotkey : TriggerTypes.Group,
                    TypedAbbreviation = typed,
                    TypedHotkey = hotkey,
                    GroupName = group.GlossaryName,
                    Commands = (group.IsGroup ? group.CommandsInGroup : group.Commands).Cast<ICommandInfo>().ToList()
                });
                return;
            }
            Raise(new TriggeredActionEventArgs
            {
                RequestedAction = RequestedActionTypes.ExecuteCommand,
                Trigger = trigger,
                TypedAbbreviation = typed,
                TypedHotkey = hotkey,
                Commands = matches.Select(entry => entry.Key).OfType<ICommandInfo>().ToList()
            });
        }

        private ICommandInfo FindAutocorrect(string word)
        {
            bool caseSensitive = configuration.GeneralConfigInfo.AbbreviationCaseSensitive;
            StringComparison comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            return Entries()
                .Where(entry => IsAutocorrect(entry) && !string.IsNullOrEmpty(entry.Key.Short) && string.Equals(entry.Key.Short, word, comparison))
                .Select(entry => entry.Key)
                .OfType<ICommandInfo>()
                .FirstOrDefault();
        }

        /// <summary>Deletes the typo and its delimiter, types the correction and the delimiter, and tells the program.</summary>
        private void ExecuteAutocorrect(ICommandInfo correction, string typo, string separator)
        {
            string expansion = correction.ExpansionInPlainText;
            engine.SendPlainTextForAutocorrect(typo.Length, expansion, separator);
            EventHandler<AutocorrectExecutedEventArgs> handler = AutocorrectTriggered;
            if (handler != null)
            {
                handler(this, new AutocorrectExecutedEventArgs(correction, string.Format("{0} \u2192 {1}", typo, expansion)));
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Every registered phrase and group with the glossary holding it, in glossary priority
        /// order; each phrase once, however many registered glossaries list it.
        /// </summary>
        private List<KeyValuePair<ITriggerable, IGlossary>> Entries()
        {
            List<IGlossary> registered;
            List<KeyValuePair<ITriggerable, IGlossary>> extra;
            HashSet<ITriggerable> removed;
            lock (sync)
            {
                registered = glossaries.ToList();
                extra = entities.ToList();
                removed = new HashSet<ITriggerable>(deregistered);
            }
            var result = new List<KeyValuePair<ITriggerable, IGlossary>>();
            var seen = new HashSet<ITriggerable>();
            foreach (IGlossary glossary in registered.OrderBy(g => g.Priority))
            {
                if (!glossary.IsEnabled)
                {
                    continue;
                }
                ITriggerable self = glossary as ITriggerable;
                if (self != null && !removed.Contains(self) && seen.Add(self))
                {
                    result.Add(new KeyValuePair<ITriggerable, IGlossary>(self, glossary.IsGroup ? glossary.Parent : glossary));
                }
                IEnumerable<Command> commands = glossary.IsGroup ? glossary.CommandsInGroup : glossary.Commands;
                if (commands == null)
                {
                    continue;
                }
                foreach (Command command in commands.ToList())
                {
                    if (!removed.Contains(command) && seen.Add(command))
                    {
                        result.Add(new KeyValuePair<ITriggerable, IGlossary>(command, glossary.IsGroup ? (IGlossary)glossary.Parent ?? glossary : glossary));
                    }
                }
            }
            foreach (KeyValuePair<ITriggerable, IGlossary> entry in extra)
            {
                if (!removed.Contains(entry.Key) && seen.Add(entry.Key))
                {
                    result.Add(entry);
                }
            }
            return result;
        }

        private static bool IsAutocorrect(KeyValuePair<ITriggerable, IGlossary> entry)
        {
            ICommandInfo command = entry.Key as ICommandInfo;
            IGlossary glossary = command != null && command.Glossary != null ? command.Glossary : entry.Value;
            return command != null && glossary != null && glossary.GlossaryType == (int)GlossaryTypes.Autocorrect;
        }

        /// <summary>
        /// Keyboard monitoring on; not in the program's own window unless in its test pad; not in
        /// an application of the ignore list.
        /// </summary>
        private bool IsDetecting(IntPtr window)
        {
            if (!configuration.GeneralConfigInfo.KeyboardMonitoring)
            {
                return false;
            }
            if (!TestPadFocused && KeystrokeConsumer.IsInputInsidePhraseExpander(window))
            {
                return false;
            }
            string application = ApplicationFileName(window);
            return !configuration.IsApplicationToIgnore(application);
        }

        /// <summary>The lower-cased file name of the program owning the window, as the ignore list holds it.</summary>
        private static string ApplicationFileName(IntPtr window)
        {
            uint processId;
            Unmanaged.GetWindowThreadProcessId(window, out processId);
            IntPtr process = Unmanaged.OpenProcess(Unmanaged.PROCESS_QUERY_INFORMATION | Unmanaged.PROCESS_VM_READ, 0, processId);
            if (process == IntPtr.Zero)
            {
                return string.Empty;
            }
            try
            {
                int size = 1024;
                StringBuilder path = new StringBuilder(size);
                if (Unmanaged.QueryFullProcessImageName(process, 0, path, ref size) == 0)
                {
                    return string.Empty;
                }
                return Path.GetFileName(path.ToString()).ToLowerInvariant();
            }
            finally
            {
                Unmanaged.CloseHandle(process);
            }
        }

        private bool IsWordDelimiter(char c, GeneralSettings settings)
        {
            if (char.IsWhiteSpace(c))
            {
                return true;
            }
            string delimiters = settings.WordDelimiters;
            return !string.IsNullOrEmpty(delimiters) && delimiters.IndexOf(c) >= 0;
        }

        /// <summary>The buffer after its last word delimiter (call under the lock).</summary>
        private string CurrentWord()
        {
            string text = buffer.ToString();
            int start = text.Length;
            while (start > 0 && !IsWordDelimiter(text[start - 1], configuration.GeneralConfigInfo))
            {
                start--;
            }
            return text.Substring(start);
        }

        /// <summary>The buffer after its last white space: an expression such as "12*3=".</summary>
        private string CurrentExpression()
        {
            lock (sync)
            {
                string text = buffer.ToString();
                int start = text.Length;
                while (start > 0 && !char.IsWhiteSpace(text[start - 1]))
                {
                    start--;
                }
                return text.Substring(start);
            }
        }

        private static MenuNavigationTypes NavigationOf(Keys key)
        {
            switch (key)
            {
                case Keys.Up:
                    return MenuNavigationTypes.MoveUp;
                case Keys.Down:
                    return MenuNavigationTypes.MoveDown;
                case Keys.PageUp:
                    return MenuNavigationTypes.PageUp;
                case Keys.PageDown:
                    return MenuNavigationTypes.PageDown;
                default:
                    return MenuNavigationTypes.None;
            }
        }

        /// <summary>A swallowed key down also swallows the character it would type.</summary>
        private void SwallowCharOf(Keys key)
        {
            char c = key == Keys.Return ? '\r' : key == Keys.Tab ? '\t' : key == Keys.Space ? ' ' : '\0';
            lock (sync)
            {
                swallowNextChar = c;
            }
        }

        private void Raise(TriggeredActionEventArgs args)
        {
            Post(() =>
            {
                EventHandler<TriggeredActionEventArgs> handler = CommandTriggered;
                if (handler != null)
                {
                    handler(this, args);
                }
            });
        }

        private void RaisePhraseChanged()
        {
            EventHandler<CurrentBufferEventArgs> handler = PhraseChanged;
            if (handler != null)
            {
                handler(this, new CurrentBufferEventArgs(CurrentPhrase));
            }
        }

        /// <summary>Runs the action after the current keystroke has been delivered.</summary>
        private void Post(Action action)
        {
            SynchronizationContext context = uiContext ?? SynchronizationContext.Current;
            SendOrPostCallback run = state =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    Logger.Main.LogException("Abbreviation action failed", ex);
                }
            };
            if (context != null)
            {
                context.Post(run, null);
            }
            else
            {
                ThreadPool.QueueUserWorkItem(state => run(state));
            }
        }

        #endregion
    }
}
