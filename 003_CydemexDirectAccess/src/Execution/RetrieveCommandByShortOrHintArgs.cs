/*
 * Event arguments for looking up commands by a key, with a flag choosing hint-based lookup and the
 * execution context passed through. Results starts null for a handler to fill with the matches
 * found.
 */
using System;
using System.Collections.Generic;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.Execution
{
    public class RetrieveCommandByShortOrHintArgs : EventArgs
    {
        public RetrieveCommandByShortOrHintArgs(string key, bool useHint, CommandExecutionContext ctx)
        {
            this.UseHint = useHint;
            this.Key = key;
            this.Context = ctx;
        }

        private bool useHint;

        public bool UseHint
        {
            get { return this.useHint; }
            set { this.useHint = value; }
        }

        private string key;

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        private CommandExecutionContext context;

        public CommandExecutionContext Context
        {
            get { return context; }
            set { this.context = value; }
        }

        /// <summary>
        /// Left null by the constructor. A null value after raising the event means no handler
        /// supplied results.
        /// </summary>
        private List<ICommandInfo> results;

        public List<ICommandInfo> Results
        {
            get { return this.results; }
            set { this.results = value; }
        }
    }
}
