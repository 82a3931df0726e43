/*
 * Base event data for view changes; it holds no values, and subclasses add them.
 */
using System;
using DevExpress.XtraEditors;

namespace Cydemex.DirectAccess.UI.Events
{
    public class ViewChangeEventArgs : EventArgs
    {
        public ViewChangeEventArgs()
        {

        }
    }
}
