using System;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.UI.Events
{
    /// <summary>
    /// Carries the one phrase an event is about.
    /// </summary>
    public class SingleCommandDataEventArgs : EventArgs
    {
        private ICommandInfo command;

        public SingleCommandDataEventArgs(ICommandInfo command)
        {
            this.command = command;
        }

        public ICommandInfo Command
        {
            get { return this.command; }
        }
    }
}
