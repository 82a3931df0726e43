using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.Helpers;
using System;
using LogLibrary;

namespace Cydemex.DirectAccess.Execution {
	/// <summary>
	/// Object that is built to pass around macro information (such as Name, extracted Contents, Length and Start location within string
	/// used to find a macro)
	/// This class helps with the workflow operation around macros
	/// </summary>
	public class SelectedMacroInfo {
		#region constants
		/// <summary>
		/// Number of characters to limit description on macro to
		/// </summary>
		const int MAX_LENGTH = 30;
		#endregion
		/// <summary>
		/// Start position and length cover the start marker through the end marker in the scanned
		/// text, as ExpressionAtPosition sets them.
		/// </summary>
		private bool _macroPresent;
		private string _name;
		private string _contents;
		private string _wholeExpression;
		private int _startPosition;
		private int _length;
		/// <summary>
		/// Initializes a new instance of the <see cref="SelectedMacroInfo"/> class.
		/// </summary>
		public SelectedMacroInfo() {
		}
		/// <summary>
		/// Gets or sets a value indicating whether [macro present].
		/// </summary>
		/// <value><c>true</c> if [macro present]; otherwise, <c>false</c>.</value>
		public bool MacroPresent {
			set
			{
				_macroPresent=value;
			}
			get
			{
				return _macroPresent;
			}
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name {
			set
			{
				_name=value;
			}
			get
			{
				return _name;
			}
		}

		/// <summary>
		/// Gets or sets the contents.
		/// </summary>
		/// <value>The contents.</value>
		public string Contents {
			set
			{
				_contents = value;
			}
			get
			{
				return _contents;
			}
		}

		/// <summary>
		/// Gets or sets the start position.
		/// </summary>
		/// <value>The start position.</value>
		public int StartPosition {
			set
			{
				_startPosition = value;
			}
			get
			{
				return _startPosition;
			}
		}

		/// <summary>
		/// Gets or sets the length.
		/// </summary>
		/// <value>The length.</value>
		public int Length {
			set
			{
				_length = value;
			}
			get
			{
				return _length;
			}
		}

		/// <summary>
		/// Gets or sets the whole expression (used to remove expression out of text with a shorter regex to execute)
        /// </summary>
        /// <value>The whole expression.</value>
		public string WholeExpression {
			get
			{
				return _wholeExpression;
			}
			set
			{
				_wholeExpression=value;
			}
		}

        /// <summary>
        /// The description comes from the Description parameter, then Param, then the bare
        /// argument. Empty contents give an empty string.
        /// </summary>
        public string ExtractDescription(bool applyMaxLength = true){
			if (Contents.IsNullOrEmpty())
				return string.Empty;
			var mc = new MacroContext(Contents);
            var macroDescription = mc.GetParameterValue("Description");
            if (macroDescription.IsNullOrEmpty()) {
				macroDescription = mc.GetParameterValue("Param");
			}
			if (macroDescription.IsNullOrEmpty()) {
				macroDescription = mc.Argument;
			}
			 
			var strMax = MAX_LENGTH;
			// ~~ becomes ~ before truncation, so the limit counts the characters shown.
			macroDescription = macroDescription.Replace("~~","~");
			if (!macroDescription.IsNullOrEmpty()) {
				if (applyMaxLength) {
					// Longer text is cut to 30 characters plus "...", so a 40-character
					// description becomes 33. With applyMaxLength false the text is returned
					// whole.
					if (macroDescription.Length > strMax) {
						macroDescription = macroDescription.Substring(0, strMax) + "...";
					}
				}
			}
			return macroDescription;
		}
	}
}
