using System;

namespace Cydemex.DirectAccess.Abbreviation.Events
{
    /// <summary>Raised when the text typed since the last delimiter changes.</summary>
    public class CurrentBufferEventArgs : EventArgs
    {
        public CurrentBufferEventArgs(string buffer)
        {
            Buffer = buffer;
        }

        public string Buffer { get; private set; }
    }
}
