using System;
using System.Collections.Generic;

namespace Cydemex.DirectAccess.UI.ClipHistory
{
    /// <summary>
    /// Clipboard history entries (their texts) that an action of the history list works on: paste
    /// (the first one), turn into phrases (each one), or add to the history (the first one).
    /// </summary>
    public class ClipboardDataEventArgs : EventArgs
    {
        private readonly List<string> _snippets;

        public ClipboardDataEventArgs(IEnumerable<string> snippets)
        {
            _snippets = snippets == null ? new List<string>() : new List<string>(snippets);
        }

        public ClipboardDataEventArgs(string snippet)
            : this(new[] { snippet })
        {
        }

        public List<string> Snippets
        {
            get { return _snippets; }
        }
    }
}
