using System;

namespace Cydemex.DirectAccess.UI.Events
{
    /// <summary>
    /// Carries the id of the one phrase an event is about; -1 stands for none.
    /// </summary>
    public class SingleCommandIdEventArgs : EventArgs
    {
        private readonly int commandId;

        public SingleCommandIdEventArgs(int commandId)
        {
            this.commandId = commandId;
        }

        public int CommandId
        {
            get { return this.commandId; }
        }
    }
}
