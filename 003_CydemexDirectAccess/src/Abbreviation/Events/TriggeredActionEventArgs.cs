using System;
using System.Collections.Generic;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI;

namespace Cydemex.DirectAccess.Abbreviation.Events
{
    /// <summary>
    /// Raised by the abbreviation manager when typed keys (or a hotkey) ask for an action:
    /// the matched phrases, the abbreviation as typed, and what is to be done with them.
    /// </summary>
    public class TriggeredActionEventArgs : EventArgs
    {
        public TriggeredActionEventArgs()
        {
            Commands = new List<ICommandInfo>();
            TypedAbbreviation = string.Empty;
        }

        public RequestedActionTypes RequestedAction { get; set; }

        public TriggerTypes Trigger { get; set; }

        /// <summary>The phrases matched, in glossary priority order. Never null.</summary>
        public List<ICommandInfo> Commands { get; set; }

        /// <summary>The abbreviation as the user typed it (its case kept), without the trigger key.</summary>
        public string TypedAbbreviation { get; set; }

        /// <summary>The hotkey pressed (modifiers and key code as in Keys), 0 when typed.</summary>
        public int TypedHotkey { get; set; }

        /// <summary>The name of the group whose list is to be shown (ShowList).</summary>
        public string GroupName { get; set; }

        public MenuNavigationTypes NavigationAction { get; set; }

        /// <summary>Computed results offered instead of stored phrases (calculation, continuation).</summary>
        public List<string> Continuations { get; set; }

        /// <summary>True when Continuations are to be offered as phrases made on the fly.</summary>
        public bool GenerateFakeCommands { get; set; }
    }
}
