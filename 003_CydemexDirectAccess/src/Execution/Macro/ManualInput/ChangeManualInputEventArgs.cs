/*
 * Event data that carries one integer, ItemToSelect, from whoever raises the event to its
 * handlers.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Cydemex.DirectAccess.Execution.Macro.ManualInput
{
    public class ChangeManualInputEventArgs : EventArgs
    {
        private int itemToSelect;
        public ChangeManualInputEventArgs()
        {
        }

        /// <summary>
        /// Starts at 0 until set; the setter stores any int without a range check, including
        /// negatives.
        /// </summary>
        public int ItemToSelect
        {
            get
            {
                return this.itemToSelect;
            }
            set
            {
                this.itemToSelect = value;
            }
        }
    }
}
