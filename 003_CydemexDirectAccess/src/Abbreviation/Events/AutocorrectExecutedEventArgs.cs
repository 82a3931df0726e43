using System;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.Abbreviation.Events
{
    /// <summary>
    /// Raised after a typo was replaced by its autocorrect entry: the entry and a line telling
    /// what was replaced by what.
    /// </summary>
    public class AutocorrectExecutedEventArgs : EventArgs
    {
        public AutocorrectExecutedEventArgs(ICommandInfo command, string message)
        {
            Command = command;
            Message = message;
        }

        public ICommandInfo Command { get; private set; }

        public string Message { get; private set; }
    }
}
