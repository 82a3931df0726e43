/*
 * Plain holder pairing the typed abbreviation text with the handle of the window that last had
 * focus. LastFocusedWindow starts as IntPtr.Zero and TypedAbbreviation as null until they are set.
 */
using System;

namespace Cydemex.DirectAccess.Execution
{
    public class AbbreviationStatus
    {
        private string typedAbbreviation;
        private IntPtr lastFocusedWindow;

        public AbbreviationStatus()
        {
        }

        public string TypedAbbreviation
        {
            get
            {
                return this.typedAbbreviation;
            }
            set
            {
                this.typedAbbreviation = value;
            }
        }

        public IntPtr LastFocusedWindow
        {
            get
            {
                return this.lastFocusedWindow;
            }
            set
            {
                this.lastFocusedWindow = value;
            }
        }
    }
}
