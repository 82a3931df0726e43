using System;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Execution.Macro.ManualInput {
    /// <summary>
    /// Holds the additional settings of an enhanced manual input element.
    /// </summary>
    public class EnhancedManualInputItem {
        #region Properties
        /// <summary>
        /// This element will cause the user be be prompted the maximum number of times specified.
        /// </summary>
        public bool MultipleResults { get { return multipleResults; } set { multipleResults = value; } }
        /// <summary>
        /// Prefilled values will be displayed in a results box as options for the user to select.
        /// </summary>
        public string PrefilledValues { get { return prefilledValues; } set { prefilledValues = value; } }
        /// <summary>
        /// Only show the prefilled values, do not allow any additional input
        /// </summary>
        public bool PrefilledOnly { get { return prefilledOnly; } set { prefilledOnly = value; } }
        /// <summary>
        /// Additional information that can be shown to the user.
        /// </summary>
        public string Hint { get { return hint; } set { hint = value; } }

        public string Editor { get { return editor; } set { editor = value; } }
        #endregion

        #region Fields
        private bool multipleResults;
        private string prefilledValues;
        private bool prefilledOnly;
        private string hint;
        private string editor;
        #endregion

        #region Methods
        /// <summary>
        /// Only PrefilledValues is written; the other properties are not. Each Environment.NewLine
        /// becomes GlossaryHelper.Separator, so "a", newline, "b" gives "a", separator, "b".
        /// PrefilledValues must not be null.
        /// </summary>
        public string Serialize() {
            string result = PrefilledValues.Replace(Environment.NewLine, GlossaryHelper.Separator);
            return result;
        }

        public static EnhancedManualInputItem Deserialize(string text) {
            return null;
        }
        #endregion

    }
}
