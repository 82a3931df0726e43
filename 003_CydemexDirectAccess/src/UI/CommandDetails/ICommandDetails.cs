/*
 * Declares an editor for a single command. The host binds it to an ICommandInfo through
 * SetupDataBindings, changes its text by inserting or replacing, and then ends or cancels the
 * edit.
 */
using System;

namespace Cydemex.DirectAccess.UI.CommandDetails
{
    public interface ICommandDetails
    {
        void InsertText(string data);
        void ReplaceText(string oldValue, string newValue);
        string GetExpansion();

        void FocusControl();

        int ImageIndex { get; set; }

        void EndCurrentEdit();

        void SetupDataBindings(Cydemex.DirectAccess.DataLayer.ICommandInfo command);

        void DisplayForeground();

        string OriginalValue { get; }

        event EventHandler OnSaveRequest;
        void CancelCurrentEdit();
    }
}
