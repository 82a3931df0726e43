/*
 * Holds a macro's position, description and name, and builds the text shown for it.
 */
namespace Cydemex.DirectAccess.Execution
{
    public class InteractiveMacroInfo
    {
        private int position;
        private string description;
        private string macroName;

        public InteractiveMacroInfo()
        {
        }

        public int Position
        {
            get
            {
                return this.position;
            }
            set
            {
                this.position = value;
            }
        }

        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        public string MacroName
        {
            get
            {
                return this.macroName;
            }
            set
            {
                this.macroName = value;
            }
        }

        /// <summary>
        /// Description "Letter" and MacroName "5" give "Letter / No.  5  0123456789". When
        /// CommandHelper.IsNullOrEmpty reports the description as empty, no " / " is added. The
        /// trailing digits are a fixed literal appended every time.
        /// </summary>
        public string GetDisplayedDescription()
        {
            string modifiedDescription = Description;
            if (!Helpers.CommandHelper.IsNullOrEmpty(Description))
            {
                modifiedDescription+=" / ";
            }

            string finalStr = modifiedDescription + "No.  " + MacroName + "  0123456789";

            return finalStr;
        }
    }
}
