/*
 * Declares the view that shows and edits one command. A caller fills it with DisplayData, changes
 * its text through InsertText or SetText, and reads the current item back with GetSelection. The
 * view reports what the user does through the custom events, such as running the command, changing
 * its icon, editing a macro, going full screen or picking a phrase. Each event's argument type
 * carries the data the handler needs.
 */
using System;
using System.Drawing;

using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Execution;
using Cydemex.DirectAccess.UI.Events;

namespace Cydemex.DirectAccess.UI.CommandDetails
{
    /// <summary>
    /// Interface for the view used to display details on an instance of command.
    /// </summary>
    public interface ICommandDisplayDetails
    {

        #region custom events

        event EventHandler DetailControlEnter;
        event EventHandler DetailControlLeave;
        event EventHandler OnSaveRequest;

        event EventHandler<IconChangeEventArgs> UpdateIconReference;

        event EventHandler<InsertMacroEventArgs> EditInsertMacroAction;

        event EventHandler<DefaultHintEventArgs> CalculateDefaultAutomaticHint;

        event EventHandler<SingleCommandDataEventArgs> OnRunRequest;

        event EventHandler<ShowFullScreenEventArgs> OnShowFullScreen;

        event EventHandler<SingleCommandIdEventArgs> OnSelectPhrase;
        #endregion custom events

        void SetDefaultFont(Font defaultFont);
        void FocusEditor();

        void DisplayData(ICommandInfo commandToDisplay);

        void InsertText(string textToInsert);

        void SetText(string text);

        void CommitPendingChanges();

        void SetBarsVisibleStatus(bool visible);

        /// <summary>
        /// Settable, so the caller supplies the ExecutionScanner that the view works with.
        /// </summary>
        ExecutionScanner ExecScanner { get; set; }

        ICommandInfo GetSelection();

        void ShowMacroDialog(PhraseCreationTypes operation);

        void SetReadOnly();

        /// <summary>
        /// One of two overloads that pick the manual-input entry: this one by its macro text, the
        /// next one by its position.
        /// </summary>
        void SelectManualInput(string macroToSelect);
        void SelectManualInput(int itemToSelect);

        void ActivateMacroEditorForFirstMacro();

        /// <summary>
        /// Takes the command that was selected at first, kept separate from the one passed to
        /// DisplayData.
        /// </summary>
        void SetPreviousCommand(ICommandInfo originallySelectedCommand);
    }

}
