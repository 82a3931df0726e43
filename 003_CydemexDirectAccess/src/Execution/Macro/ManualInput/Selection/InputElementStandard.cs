namespace Cydemex.DirectAccess.Execution.Macro.ManualInput.Selection
{
    /// <summary>
    /// Whether a choice starts picked, unpicked, or neither.
    /// </summary>
    public enum ManualInputPreselectStatus
    {
        None,
        Positive,
        Negative
    }

    /// <summary>
    /// One choice of a fill-in field, written "display=value". A leading "+" preselects it, a
    /// leading "-" preselects it as refused. Without "=" the shown and inserted texts are the same.
    /// </summary>
    public class InputElementStandard
    {
        public string DisplayedValue { get; set; }

        public string RealValue { get; set; }

        public ManualInputPreselectStatus Preselect { get; set; }

        /// <summary>Returns null for an empty or blank entry.</summary>
        public static InputElementStandard ParseText(string text)
        {
            if (text == null)
            {
                return null;
            }
            string entry = text.Trim();
            if (entry.Length == 0)
            {
                return null;
            }
            var element = new InputElementStandard { Preselect = ManualInputPreselectStatus.None };
            if (entry.StartsWith("+"))
            {
                element.Preselect = ManualInputPreselectStatus.Positive;
                entry = entry.Substring(1);
            }
            else if (entry.StartsWith("-") && entry.Length > 1)
            {
                element.Preselect = ManualInputPreselectStatus.Negative;
                entry = entry.Substring(1);
            }
            int point = entry.IndexOf('=');
            if (point > 0)
            {
                element.DisplayedValue = entry.Substring(0, point);
                element.RealValue = entry.Substring(point + 1);
            }
            else
            {
                element.DisplayedValue = entry;
                element.RealValue = entry;
            }
            return element;
        }

        public override string ToString()
        {
            return DisplayedValue;
        }
    }
}
