/*
 * Holds one parsed delimited-text record as an ordered list of column strings. The list starts
 * empty and can only be replaced from inside the class.
 */
using System.Collections.Generic;

namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    public class CsvRow
    {
        private List<string> _columns;
        public CsvRow()
        {
            this.Columns = new List<string>();
        }

        public List<string> Columns
        {
            get { return _columns; }
            private set { _columns = value; }
        }
    }
}
