using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using LogLibrary;
using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Execution {
	/// <summary>
	/// Splits phrase text into text and macro tokens. A macro runs from a start marker to its
	/// matching end marker, and only names the macro factory knows count.
	/// </summary>
	public class ExecutionScanner {
		#region private members

		private string _markerStart = "~";
		private string _markerEnd = "^";
		private MacroFactory _mf;
		private List<Token> _manualInputTokens;
		private List<Token> _insertPhraseTokens;
		#endregion

		#region constructors

		public ExecutionScanner(MacroFactory mf) {
			_mf = mf;
			ManualInputTokens = new List<Token>();
			InsertPhraseTokens = new List<Token>();
		}

		#endregion

		#region properties
		/// <summary>
		/// Implementation detail
		/// </summary>
		public List<Token> ManualInputTokens {
			get {
				return _manualInputTokens;
			}
			private set {
				_manualInputTokens = value;
			}
		}

		/// <summary>
		/// Implementation detail
		/// </summary>
		public List<Token> InsertPhraseTokens {
			get {
				return _insertPhraseTokens;
			}
			private set {
				_insertPhraseTokens = value;
			}
		}



		#endregion


		#region public methods
		/// <summary>
		/// Every offset below comes from the marker lengths, so the markers must match the text
		/// before any scan or position lookup.
		/// </summary>
		public void SetPhraseIsRtf(bool status) {
			if (status) {
				_markerStart = "<b><PE>";
				_markerEnd = "</PE></b>";
			} else {
				_markerStart = "~";
				_markerEnd = "^";
			}
		}


		/// <summary>
		/// Scan given string for Macro(s)
		///  Returns List{Token} - text and Macro(s) found 
		///  If an expression was found and there are nested expressions, call this function recursively
		///  with the contents of the expression
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public List<Token> Scan(string text, Token parent) {
			if (parent == null) {
				// Only the top-level call picks the markers and clears the lists; nested calls
				// keep both, so the lists gather tokens from the whole tree.
				SetPhraseIsRtf(text.IsTextInRtf());
				ManualInputTokens.Clear();//in case we are starting a new scan, clear these
				InsertPhraseTokens.Clear();
			}
			var listOfTokens = new List<Token>();
			if (string.IsNullOrEmpty(text)) {
				return listOfTokens;
			}
			var sb = new StringBuilder();
			var len = text.Length;
			var charArr = text.ToCharArray();
			for (var i = 0; i < len; i++) {
				string macroName;
				var hasNestedExpressions = false;
				//check char at i for presence of expression (also looking ahead i+markerstart length so all characters are examined) 
				var expression = IsExpression(charArr, i, out macroName, out hasNestedExpressions);
				if (!string.IsNullOrEmpty(expression)) {
					//need to return 2 items - the text prior to the expression (in a text token) and the expression token
					if (sb.Length > 0) {
						listOfTokens.Add(new Token { Parent = parent, Text = sb.ToString(), InfoType = TokenType.Text });
						sb = new StringBuilder();
					}
					// sb is empty here, so the token text is the expression alone, without
					// markers.
					sb.Append(expression);//add the full expression (like ~Date[] to the end )

					var newtoken = new Token { Parent = parent, 
						ExpressionName = macroName, 
						Text = sb.ToString(), 
						InfoType = TokenType.Expression, 
						FullExpressionText = _markerStart + expression + _markerEnd };
					// FullExpressionText always uses the plain ~ and ^ markers, even for rich
					// text.
					if (_markerStart != "~") {
						newtoken.FullExpressionText = newtoken.FullExpressionText.Replace("<b><PE>", "~").Replace("</PE></b>", "^");
					}

					if (hasNestedExpressions) {
						// Text longer than the name means contents follow it. Skipping the name
						// and one more character drops the "[", so Date[~Clipboard[]^] is scanned
						// again as ~Clipboard[]^].
						if (newtoken.Text.Length > macroName.Length)//explicit nesting Date[~Clipboard[]]
						{
							var newExpression = newtoken.Text.Substring(macroName.Length + 1);
							newtoken.Subelements.AddRange(Scan(newExpression, newtoken));
							newtoken.Text = macroName;//drop nested elements from this node item after capturing subelements into a new list
						}
					}
					listOfTokens.Add(newtoken);
					if (newtoken.ExpressionName == DirectAccess.Runtime.Macros.ManualInput) {
						ManualInputTokens.Add(newtoken);
					}

					// Insert-phrase macros are recorded only at the top level; manual-input macros
					// are recorded at any depth.
					if (newtoken.ExpressionName == DirectAccess.Runtime.Macros.InsertPhrase) {
						if (parent == null)
							InsertPhraseTokens.Add(newtoken);
					}
					sb = new StringBuilder();
					//we need to reset the start location of `i` so that the `layers of parens` algorithm
					//will not break when expressions have a different number of begin markers than end markers
					i += expression.Length + _markerStart.Length + _markerEnd.Length - 1;//-1 because the loop will add 1 next around the while

					if (i >= text.Length)
						break;
					continue;
				}
				sb.Append(text[i]);
			}
			if (sb.Length > 0) {
				listOfTokens.Add(new Token { Parent = parent, Text = sb.ToString(), InfoType = TokenType.Text });
			}
			return listOfTokens;
		}


		/// <summary>
		/// Returns the macro whose span holds pos, trying the nearest start marker first. The
		/// marker must lie strictly before pos, and pos must be before the end of the span. In
		/// "ab~Date[]^" the span is 2 to 10, so pos 3 to 9 match.
		/// </summary>
		public SelectedMacroInfo ExpressionAtPosition(string data, int pos, string obsoleteMacro = null) {
			//this next part is a trick to get the starting string index for an expression
			//we use the Marker characters to calculate the start index, and I am loathe to let public
			//members of the object know anything about the posistioning of the characters that
			//make up the expression
			//So find all "~" chars that come before our pos in the string, and filter 
			//by ones that have valid Expression Tokens behind them
			//Use LINQ to get sorted list - reverse it so the largest index value is first
			//If there is an expression at that index, well return that token
			//If not - go to the next one until we use them all (or pass our argument pos)
			var indexes = data.IndexOfAll(_markerStart).Where(p => p < pos).Reverse();
			var info = new SelectedMacroInfo {
				MacroPresent = false
			};
			var charArr = data.ToCharArray();
			foreach (var startindex in indexes) {
				string macroName;
				bool hasNestedExpressions;
				var expression = IsExpression(charArr, startindex, out macroName, out hasNestedExpressions, obsoleteMacro);
				if (!expression.IsNullOrEmpty()) {
					var offset = _markerStart.Length + expression.Length + _markerEnd.Length;
					var endindex = startindex + offset;
					if (pos >= endindex)//outside of 2-way window
						continue;//try the next one

					info.StartPosition = startindex;
					info.Length = offset;
					info.MacroPresent = true;
					info.Name = macroName;
					info.WholeExpression = string.Empty;
					// Contents skip the name and the character after it, as in Scan.
					if (expression.Length > macroName.Length) {
						info.Contents = expression.Substring(macroName.Length + 1);
						info.WholeExpression = data.Substring(startindex, info.Length);
						break;
					}

					info.Contents = string.Empty;
					// A bare name such as ~Date^ still gets WholeExpression, with empty contents.
					if (expression.Length == macroName.Length) {
						info.WholeExpression = data.Substring(startindex, info.Length);
					}
					break;
				}
			}
			return info;
		}

		#endregion

		#region private methods

		/// <summary>
		/// Checks whether the marker characters appear in textToExamine starting at position
		/// </summary>
		private bool Is(char[] textToExamine, int position, string marker) {
			// The bounds check comes first, so a marker that would run past the end gives false
			// instead of an index error.
			if (textToExamine.Length - position < marker.Length) {
				return false;
			}
			for (var i = 0; i < marker.Length; i++) {
				if (textToExamine[position + i] != marker[i]) {
					return false;
				}
			}
			return true;
		}


		/// <summary>
		/// Returns the text between the markers of the macro at position. It returns string.Empty
		/// for an unknown name, and null for no start marker or no matching end marker; callers
		/// treat both as no match. A name equal to obsoleteMacro is accepted even if the factory
		/// lacks it.
		/// </summary>
		public string IsExpression(char[] textToExamine, int position, out string macroName, out bool nestedExpressions, string obsoleteMacro = null) {
			nestedExpressions = false;
			macroName = string.Empty;
			if (textToExamine == null) {
				return null;
			}
			if (textToExamine.Length == 0) {
				return null;
			}
			if (!Is(textToExamine, position, _markerStart)) {
				return null;
			}
			var substring = new string(textToExamine, position, textToExamine.Length - position);
			macroName = GetMacroNameFrom(substring);
			if (!obsoleteMacro.IsNullOrEmpty()) {
				if (macroName == obsoleteMacro) {
					Logger.Main.LogMessage("NO LONGER Detecting {0} because it was deleted");
				} else {
					if (!_mf.MacroExist(macroName, false)) {
						return string.Empty;
					}
				}
			} else {
				if (!_mf.MacroExist(macroName, false)) {
					return string.Empty;
				}
			}

			// Depth of nested known macros. In ~Date[~Clipboard[]^]^ the ~ at 6 raises it to 1,
			// the ^ at 18 lowers it, and the ^ at 20 returns Date[~Clipboard[]^].
			var nestedStartExpressions = 0;
			int len = substring.Length;
			var charArr = substring.ToCharArray();
			for (var i = 0; i < len; i++) {
				if (len >= (i + _markerEnd.Length)) {
					if (Is(charArr, i, _markerEnd)) {
						if (nestedStartExpressions == 0) {
							var regionstart = _markerStart.Length;
							var regionLength = i - regionstart;
							var consumedExpression = substring.Substring(regionstart, regionLength);
							return consumedExpression;
						}
						nestedStartExpressions -= 1;
						continue;
					}
				}
				//opening of a nested maro expression
				if (i > 0 && Is(charArr, i, _markerStart)) { //at least two characters long
					var portIn = substring.Substring(i);
					var nameOfMacro = GetMacroNameFrom(portIn);
					if (_mf.MacroExist(nameOfMacro, false)) {
						nestedStartExpressions += 1;
						nestedExpressions = true;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The name runs from after the start marker to the first "[" or end marker, whichever
		/// comes first; if one is absent the other is used. ~Date[]^ gives Date. It is empty when
		/// neither is found or the name would be empty.
		/// </summary>
		private string GetMacroNameFrom(string sLine) {
			var indexOfbracket = sLine.IndexOf(_markerEnd);
			var firstParen = sLine.IndexOf("[");
			var dex = Math.Min(firstParen, indexOfbracket);
			if (dex <= 0) {
				dex = Math.Max(firstParen, indexOfbracket);
				if (dex <= 0)
					return string.Empty;
			}
			var sProbablyMacroName = dex - _markerStart.Length;
			if (sProbablyMacroName <= 0) {
				return string.Empty;
			}
			return sLine.Substring(_markerStart.Length, dex - _markerStart.Length);
		}
		#endregion
	}
}
