/*
 * Event data for an import command, carrying the list of glossary import entries the handler
 * should process.
 */
using System;
using System.Collections.Generic;

using Cydemex.DirectAccess.UI.Forms;

namespace Cydemex.DirectAccess.UI.Events
{
    public class CommandImportDataEventArgs : EventArgs
    {
        public CommandImportDataEventArgs()
        {
        }

        /// <summary>
        /// Stays null unless the sender assigns a list.
        /// </summary>
        private List<GlossariesToImportData> _glossariesToImport; public List<GlossariesToImportData> GlossariesToImport { get { return this._glossariesToImport; } set { this._glossariesToImport = value; } }
		
    }
}
