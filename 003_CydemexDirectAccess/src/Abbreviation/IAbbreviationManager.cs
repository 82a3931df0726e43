using System;
using System.Drawing;
using Cydemex.DirectAccess.Abbreviation.Events;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.Abbreviation
{
    /// <summary>
    /// Watches what the user types and raises what it asks for: a phrase to run (typed
    /// abbreviation or hotkey), a group's list, a typo corrected, a calculation offered.
    /// </summary>
    public interface IAbbreviationManager
    {
        event EventHandler<TriggeredActionEventArgs> CommandTriggered;

        event EventHandler<AutocorrectExecutedEventArgs> AutocorrectTriggered;

        event EventHandler<SpecialHotkeyEventArgs> SpecialHotkeyTriggered;

        event EventHandler<SystemHotkeyEventArgs> SystemHotkeyTriggered;

        event EventHandler<CurrentBufferEventArgs> PhraseChanged;

        /// <summary>True while the program's test pad has the focus: keys typed there are expanded.</summary>
        bool TestPadFocused { get; set; }

        /// <summary>The suggestion list while it is shown (navigation keys go to it), else IntPtr.Zero.</summary>
        IntPtr AutosuggestWindowHandle { get; set; }

        Rectangle AutosuggestWindowRect { get; set; }

        /// <summary>Read-only mode: the program's data is not changed.</summary>
        bool IsReadOnly { get; set; }

        void SetMonitorKeyboard(bool enable);

        bool IsAutosuggestWindowFocused(IntPtr window);

        void RegisterGlossary(IGlossary glossary);

        void DeregisterGlossary(IGlossary glossary);

        void RegisterEntity(ITriggerable entity, IGlossary glossary);

        void DeregisterEntity(ITriggerable entity, string shortName, int? hotkey);

        void StartKeystrokeDetection();

        void StopKeystrokeDetection();

        void ResetHooks();

        void ResetCurrentPhrase();

        void UpdateStatusFromSettings();
    }
}
