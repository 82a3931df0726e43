/*
 * Event data holding one ICommandInfo in a settable property, which stays null until something
 * assigns NewCommand.
 */
using System;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.UI.Events
{
    public class CreationEventArgs : EventArgs
    {
        ICommandInfo m_newCommand;

        public CreationEventArgs()
        {
        }

        public ICommandInfo NewCommand
        {
            get { return m_newCommand; }
            set { m_newCommand = value; }
        }

    }
}
