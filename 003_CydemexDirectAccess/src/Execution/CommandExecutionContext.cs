using System;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.Execution.Macro.ManualInput;
using Cydemex.DirectAccess.Configuration;

namespace Cydemex.DirectAccess.Execution
{
    /// <summary>
    /// Per-run state for one command execution, including a wait handle that lets one thread block
    /// until another signals it. Dispose it to release the handle.
    /// </summary>
    public class CommandExecutionContext: IDisposable
    {
        public enum TextConvertTypes { None, ToUppercase, ToUppercaseFirstLetter }
        /// <summary>
        /// Upper bound enforced by TrackNestedExecution.
        /// </summary>
        private const int MaxNestedExecutions = 10;

        private string typedAbbreviation;
        private AutoResetEvent recievedAction;
        private Point position;
        private int charsToDelete;
        private bool showingInputForm;
        private List<Token> manualInputTokens;
        private Dictionary<string, string> searchAndReplaceList;
        private bool excludeInsertPhrasePreprocessing;
        private bool isInEvaluation;
        private bool stopExecution;
        private ManualInputEditInfo requestOpenManualInputInEdit;
        private ICommandInfo commandToExecute;
        private List<ICommandInfo> commandsCalledByInsertPhrase;
        private bool doNotSuspendKeystrokeDetection;
        private bool copyTextAsIs;
        private bool cursorPositionToBeSet;
        private int cursorPosition;
        private bool alwaysUseClipboard;
        private bool useClipboardForMultilineText;
        private bool useClipboardForLongText;
        private int clipboardMinNewLines;
        private int clipboardUseThreshold;
        private string hotkeyTextSelection;
        private int nestedExecutionCount;
        private ExecutionEngine engine;
        /// <summary>
        /// To count the number of Shift chars sent.
        /// These chars need to be subtracted while tokenizing text later
        /// </summary>
        private int charSent;
        private TextConvertTypes convertText;
        private bool adaptTextToShort;
        private string lastTwoEnteredWords;
        private string data;
        private IntPtr lastFocusedWindow;
        private string separatorChar;
        private String fullExpressionText;
        private PhraseFormatTypes phraseFormat;


        public CommandExecutionContext()
        {
            this.Position = Point.Empty;
            this.LastFocusedWindow = IntPtr.Zero;
            this.CharSent = 0;

            // Settings are read once here. Later configuration changes do not reach an existing
            // context, and AdaptTextToShort can only be set at construction.
            GeneralSettings settings = ConfigurationManager.Instance().GeneralConfigInfo;
            this.AdaptTextToShort = settings.AdaptCaseToShort;
            this.TypedAbbreviation = string.Empty;
            // Starts unsignaled, so WaitOne blocks until Set is called. Each Set releases a single
            // waiter and resets. A Set made before anyone waits is kept, but several such Sets
            // count as one.
            this.recievedAction = new AutoResetEvent(false);
            this.AlwaysUseClipboard = settings.UseClipboard;
            this.UseClipboardForMultilineText = settings.UseClipboardForMultiline;
            this.UseClipboardForLongText = settings.UseClipboardForLongText;
            this.ClipboardUseThreshold = settings.ClipboardUseThreshold;
            // Stored one below the configured limit, so a limit of 3 is kept as 2 and a limit of 0
            // becomes -1.
            this.ClipboardMinNewLines = settings.ClipboardMultilineLimit - 1;
            // This is only the starting capacity. The list can still grow past
            // MaxNestedExecutions.
            this.CommandsCalledByInsertPhrase = new List<ICommandInfo>(MaxNestedExecutions);
        }



        public Point Position { get { return position; } set { position = value; } }
        /// <summary>
        /// Stores number of characters to delete to remove the
        /// currently typed abbr.
        /// Set together with TypedAbbreviation.
        /// </summary>
        public int CharsToDelete { get { return charsToDelete; } set { charsToDelete = value; } }
        public bool ShowingInputForm { get { return showingInputForm; } set { showingInputForm = value; } }
        public List<Token> ManualInputTokens { get { return manualInputTokens; } set { manualInputTokens = value; } }
        public Dictionary<string, string> SearchAndReplaceList { get { return searchAndReplaceList; } set { searchAndReplaceList = value; } }
        /// <summary>
        /// To exclude InsertPhrase preprocessing i.e. current clipboard, window title etc.
        /// use this to supress nested InsertPhrase preprocessing
        /// </summary>
        public bool ExcludeInsertPhrasePreprocessing { get { return excludeInsertPhrasePreprocessing; } set { excludeInsertPhrasePreprocessing = value; } }
        public bool IsInEvaluation { get { return isInEvaluation; } set { isInEvaluation = value; } }
        public bool StopExecution { get { return stopExecution; } set { stopExecution = value; } }
        public ManualInputEditInfo RequestOpenManualInputInEdit { get { return requestOpenManualInputInEdit; } set { requestOpenManualInputInEdit = value; } }
        /// <summary>
        /// use it for executing an external command at the very end and sending it's result as response text.
        /// </summary>
        public ICommandInfo CommandToExecute { get { return commandToExecute; } set { commandToExecute = value; } }
        public List<ICommandInfo> CommandsCalledByInsertPhrase { get { return commandsCalledByInsertPhrase; } set { commandsCalledByInsertPhrase = value; } }
        /// <summary>
        /// the entry point of this logic must set this to false
        /// for single macro push macro button leave true
        /// </summary>
        public bool DoNotSuspendKeystrokeDetection { get { return doNotSuspendKeystrokeDetection; } set { doNotSuspendKeystrokeDetection = value; } }
        /// <summary>
        /// text is already converted so no need to apply macros, this is very useful at least for @Selection expansion.
        /// </summary>
        public bool CopyTextAsIs { get { return copyTextAsIs; } set { copyTextAsIs = value; } }
        /// <summary>
        /// Check this and set to true to set cursor position
        /// </summary>
        public bool CursorPositionToBeSet { get { return cursorPositionToBeSet; } set { cursorPositionToBeSet = value; } }
        public int CursorPosition { get { return cursorPosition; } set { cursorPosition = value; } }
        /// <summary>
        /// Assigning this also overwrites CharsToDelete with the abbreviation's length, or 0 when
        /// it is empty; "btw" gives 3. Set CharsToDelete afterwards if a different count is needed.
        /// </summary>
        public string TypedAbbreviation { get { return typedAbbreviation; } set { typedAbbreviation = value; this.CharsToDelete = CommandHelper.IsNullOrEmpty(value) ? 0 : TypedAbbreviation.Length; } }
        public bool AlwaysUseClipboard { get { return alwaysUseClipboard; } set { this.alwaysUseClipboard = value; } }
        public bool UseClipboardForMultilineText { get { return useClipboardForMultilineText; } set { useClipboardForMultilineText = value; } }
        public int ClipboardMinNewLines { get { return clipboardMinNewLines; } set { clipboardMinNewLines = value; } }
        public bool UseClipboardForLongText { get { return useClipboardForLongText; } set { useClipboardForLongText = value; } }
        public int ClipboardUseThreshold { get { return clipboardUseThreshold; } set { clipboardUseThreshold = value; } }
        public string HotkeyTextSelection { get { return hotkeyTextSelection; } set { hotkeyTextSelection = value; } }
        /// <summary>
        /// Changed only through TrackNestedExecution, so it stays between 0 and
        /// MaxNestedExecutions.
        /// </summary>
        public int NestedExecutionCount { get { return nestedExecutionCount; } private set { nestedExecutionCount = value; } }
        public ExecutionEngine Engine { get { return engine; } set { engine = value; } }
        /// <summary>
        /// To count the number of Shift chars sent.
        /// These chars need to be subtracted while tokenizing text later
        /// </summary>
        public int CharSent { get { return charSent; } set { charSent = value; } }
        public TextConvertTypes ConvertText { get { return convertText; } set { convertText = value; } }
        public bool AdaptTextToShort { get { return adaptTextToShort; } private set { adaptTextToShort = value; } }
        /// <summary>
        /// Last two words words entered by user up to identification of macro
        /// </summary>
        public string LastTwoEnteredWords { get { return lastTwoEnteredWords; } set { lastTwoEnteredWords = value; } }
        public string Data { get { return data; } set { data = value; } }

        /// <summary>
        /// Stores the last focused window handle.
        /// At the time of keystroke evaluation. 
        /// </summary>
        public IntPtr LastFocusedWindow { get { return lastFocusedWindow; } set { lastFocusedWindow = value; } }
        public string SeparatorChar { get { return separatorChar; } set { separatorChar = value; } }
        
        /// <summary>
        /// Stores the full text that represents the Insert Phrase command. It was constructed by the SimplePhrase engine.
        /// <example>{@PG} text typed by user</example>
        /// </summary>
        public String FullExpressionText { get { return fullExpressionText; } set { fullExpressionText = value; } }

        public PhraseFormatTypes PhraseFormat { get { return phraseFormat; } set { phraseFormat = value; } }
        /// <summary>
        /// Blocks the calling thread with no timeout until another thread calls Set. Never call
        /// this on a thread that must itself call Set.
        /// </summary>
        public void WaitOne()
        {
            bool test = recievedAction.WaitOne();
        }

        public void Set()
        {
            bool test = recievedAction.Set();
        }

        /// <summary>
        /// Returns false once MaxNestedExecutions calls have been counted. Nothing in this class
        /// lowers the count and its setter is private, so one context allows at most 10 successful
        /// calls over its lifetime.
        /// </summary>
        public bool TrackNestedExecution()
        {
            if (this.NestedExecutionCount >= MaxNestedExecutions)
            {
                return false;
            }
            this.NestedExecutionCount++;
            return true;
        }

        /// <summary>
        /// Closes the wait handle, so WaitOne or Set after this throws ObjectDisposedException.
        /// </summary>
        public void Dispose()
        {
            this.recievedAction.Close();
            this.commandToExecute = null;
            this.engine = null;
        }
    }
}
