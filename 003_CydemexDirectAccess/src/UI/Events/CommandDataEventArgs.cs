using System;
using System.Collections.Generic;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.UI.Events
{
    /// <summary>
    /// Carries the commands an event is about, such as the imported commands whose icons are to
    /// be read. The list stays null until assigned.
    /// </summary>
    public class CommandDataEventArgs : EventArgs
    {
        public CommandDataEventArgs()
        {
        }

        public CommandDataEventArgs(List<ICommandInfo> commands)
        {
            Commands = commands;
        }

        public List<ICommandInfo> Commands { get; set; }
    }
}
