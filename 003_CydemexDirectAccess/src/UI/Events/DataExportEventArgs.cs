/*
 * Event data describing a requested export: the destination, which element type to export, whether
 * to write CSV, and a public linked flag.
 */
using System;

namespace Cydemex.DirectAccess.UI.Events
{
    public class DataExportEventArgs : EventArgs
    {
        public DataExportEventArgs()
        {
        }


        public bool IsLinked;

        private bool _exportAsCsv; public bool ExportAsCsv { get { return this._exportAsCsv; } set { this._exportAsCsv = value; } }
		private string _target; public string Target { get { return _target; } set { _target = value; } }
		private ExportTypes _elementTypeToExport; public ExportTypes ElementTypeToExport { get { return _elementTypeToExport; } set { _elementTypeToExport = value; } }

		
    }
}
