/*
 * Event data for inserting a macro: its name, an editing flag, the selected text, a list of
 * interactive macros and an index into that list. Each is a plain settable property with no
 * checks, so each holds its default (null, false or zero) until assigned.
 */
using System;
using System.Collections.Generic;
using Cydemex.DirectAccess.Execution;

namespace Cydemex.DirectAccess.UI.Events
{
    public class InsertMacroEventArgs : EventArgs
    {
        string m_macroName;
        bool m_isEditing;
        string m_selectedText;
        List<InteractiveMacroInfo> m_manualInputMacros;
        int m_selectManualInputInList;

        public InsertMacroEventArgs()
        {
        }

        public string MacroName
        {
            get { return m_macroName; }
            set { m_macroName = value; }
        }

        public bool IsEditing
        {
            get { return m_isEditing; }
            set { m_isEditing = value; }
        }


        public string SelectedText
        {
            get { return m_selectedText; }
            set { m_selectedText = value; }
        }


        public List<InteractiveMacroInfo> ManualInputMacrosList
        {
            get { return m_manualInputMacros; }
            set { m_manualInputMacros = value; }
        }


        /// <summary>
        /// Nothing here checks this index against ManualInputMacrosList, which may itself be null.
        /// </summary>
        public int SelectManualInputInList
        {
            get { return m_selectManualInputInList; }
            set { m_selectManualInputInList = value; }
        }
    }
}
