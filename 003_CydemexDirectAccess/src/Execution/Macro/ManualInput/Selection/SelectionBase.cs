using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cydemex.DirectAccess.Execution.Macro.ManualInput.Selection
{
    /// <summary>
    /// Common state of the choice controls: the custom texts for picked and unpicked items, the
    /// separator between picked items, and the size the control asks for.
    /// </summary>
    public class SelectionBase : UserControl
    {
        /// <summary>Width reserved for a check box next to a caption.</summary>
        protected const int CHECKBOX_SIZE = 20;

        protected string _itemSeparator = string.Empty;
        protected bool _isMultiSelection;
        protected bool _customPositiveActive;
        protected string _customPositive = string.Empty;
        protected bool _customNegativeActive;
        protected string _customNegative = string.Empty;

        /// <summary>Raised whenever the choices or the picks change.</summary>
        public event EventHandler DataChanged;

        public int OptimalWidth { get; protected set; }

        public int RequiredHeight
        {
            get { return this.Height; }
        }

        /// <summary>
        /// Splits the choices text into elements, one per line (or per comma when the text has
        /// a single line), dropping empty entries.
        /// </summary>
        protected List<InputElementStandard> GetElements(string choices)
        {
            var list = new List<InputElementStandard>();
            if (string.IsNullOrEmpty(choices))
            {
                return list;
            }
            string[] lines = choices.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            if (lines.Length == 1)
            {
                lines = choices.Split(new[] { Constants.COMMA_SEPARATOR }, StringSplitOptions.None);
            }
            foreach (string line in lines)
            {
                InputElementStandard element = InputElementStandard.ParseText(line);
                if (element != null)
                {
                    list.Add(element);
                }
            }
            return list;
        }

        protected void NotifyDataChanged()
        {
            if (this.DataChanged != null)
            {
                this.DataChanged(this, EventArgs.Empty);
            }
        }
    }
}
