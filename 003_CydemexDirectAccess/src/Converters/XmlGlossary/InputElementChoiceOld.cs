/*
 * Holds one choice of an input element and converts it to and from a single line of text. The line
 * has four fields joined by ELEMENT_SEPARATOR, in the order description, check status, checked
 * value, unchecked value. ToPlainText writes that line and ParseText reads it back, so both must
 * keep the same field order.
 */
using System;

namespace Cydemex.DirectAccess.Converters.XmlGlossary
{
    public class InputElementChoiceOld
    {
        public const string ELEMENT_SEPARATOR = "|";
        private string description;
        private string checkedValue;
        private string uncheckedValue;
        private byte checkStatus;
        private int position;

        public InputElementChoiceOld()
        {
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

        public string CheckedValue
        {
            get
            {
                return this.checkedValue;
            }
            set
            {
                this.checkedValue = value;
            }
        }

        public string UncheckedValue
        {
            get
            {
                return this.uncheckedValue;
            }
            set
            {
                this.uncheckedValue = value;
            }
        }

        public byte CheckStatus
        {
            get
            {
                return this.checkStatus;
            }
            set
            {
                this.checkStatus = value;
            }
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

        /// <summary>
        /// No field is escaped, so a round trip only works when no field contains the separator.
        /// For example, Description "Yes", CheckStatus 1, CheckedValue "Y" and UncheckedValue "N"
        /// give "Yes|1|Y|N".
        /// </summary>
        public string ToPlainText()
        {
            return this.Description + ELEMENT_SEPARATOR + this.CheckStatus +
                ELEMENT_SEPARATOR + this.CheckedValue + ELEMENT_SEPARATOR + this.UncheckedValue;
        }

        public static InputElementChoiceOld ParseText(string text)
        {
            string[] strArr = text.Split(new string[] { ELEMENT_SEPARATOR }, StringSplitOptions.None);
            InputElementChoiceOld inputElementChoice = null;
            // Any other part count, such as from a field that contains the separator, leaves the
            // result null, so callers must check for null.
            if (strArr.Length == 4)
            {
                inputElementChoice = new InputElementChoiceOld();
                inputElementChoice.Description = strArr[0];
                byte checkState;
                // A status that is not a byte, such as "x", makes TryParse fail and leaves
                // checkState at 0.
                Byte.TryParse(strArr[1], out checkState);
                // Only 0, 1 and 2 are kept, so a parsed value such as 7 is stored as 0.
                if (checkState <= 2 && checkState >= 0)
                {
                    inputElementChoice.CheckStatus = checkState;
                }
                else           {
                    inputElementChoice.CheckStatus = 0;
                }
                inputElementChoice.CheckedValue = strArr[2];
                inputElementChoice.UncheckedValue = strArr[3];

            }

            return inputElementChoice;
        }
    }
}
