/*
 * Holder for what a manual input form needs about one macro: the IMacro itself, its contents and
 * the original expression text. All three start null, are set only through the properties, and
 * nothing here keeps them consistent with each other.
 */
namespace Cydemex.DirectAccess.Execution.Macro.ManualInput
{
    public class ManualInputInfoForForm
    {
        private IMacro macro;
        private string macroContents;
        //Has the | | replaced with actual text/original expression for expression
        private string originalExpression;

        public ManualInputInfoForForm()
        {
        }

        public IMacro Macro
        {
            get
            {
                return this.macro;
            }
            set
            {
                this.macro = value;
            }
        }

        public string MacroContents
        {
            get
            {
                return this.macroContents;
            }
            set
            {
                this.macroContents = value;
            }
        }

        public string OriginalExpression
        {
            get
            {
                return this.originalExpression;
            }
            set
            {
                this.originalExpression = value;
            }
        }
    }
}
