/*
 * Event arguments that carry a ManualInputEditInfo in Association. The constructor takes nothing,
 * so Association is null until the sender sets it.
 */
using System;

namespace Cydemex.DirectAccess.Execution.Macro.ManualInput
{
    public class ManualInputEditInfoArgs : EventArgs
    {
        private ManualInputEditInfo association;

        public ManualInputEditInfoArgs()
        {
        }

        public ManualInputEditInfo Association
        {
            get
            {
                return this.association;
            }
            set
            {
                this.association = value;
            }
        }
    }
}
