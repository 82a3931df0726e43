using System;
using System.Collections.Generic;
using System.Linq;

namespace Cydemex.DirectAccess.Execution {
	/// <summary>
	/// Class for IEnumerable{Token} used by the DirectAccess parser
	/// DirectAccess parse text for expressions - rather than determine 
	/// if the item is a Type or or a variable, the parse simply looks
	/// for the toke and determines if its subelments need to be processed again
	/// </summary>
	public class Token : IEquatable<Token> {
		#region private members
		private string _text;
		private Token _parent;
		private List<Token> _subelements;
		private string _processingResult;
		private TokenType _infoType;
		private string _expressionName;
		private string _fullExpressionText;
		#endregion

		#region constructors

		/// <summary>
		/// Subelements is never null, so callers add to it without a check.
		/// </summary>
		public Token() {
			_parent = null;
			_subelements = new List<Token>();
		}
		#endregion

		#region Properties
		public string Text {
			get {
				return _text;
			}
			set {
				_text = value;
			}
		}


		public Token Parent {
			get {
				return _parent;
			}
			set {
				_parent = value;
			}
		}

		public List<Token> Subelements {
			get {
				return _subelements;
			}
			private set {
				_subelements = value;
			}
		}

		public string ProcessingResult {
			get {
				return _processingResult;
			}
			set {
				_processingResult = value;
			}
		}

		/// <summary>
		/// Whether the token is plain text or an expression
		/// </summary>
		public TokenType InfoType {
			get {
				return _infoType;
			}
			set {
				_infoType = value;
			}
		}

		public string ExpressionName {
			get {
				return _expressionName;
			}
			set {
				_expressionName = value;
			}
		}

		public string FullExpressionText {
			get {
				return _fullExpressionText;
			}
			set {
				_fullExpressionText = value;
			}
		}
		#endregion

		#region IEquatable
		/// <summary>
		/// Value equality over Text, InfoType, ExpressionName and the subelements in order,
		/// recursively. The parent is compared by Text alone, so the check never climbs the tree.
		/// ProcessingResult and FullExpressionText are ignored.
		/// </summary>
		public bool Equals(Token other) {
			if (Object.ReferenceEquals(other, null)) {
				return false;
			}

			if (Object.ReferenceEquals(this, other)) {
				return true;
			}

			// An instance of a subclass never equals a plain Token.
			if (GetType() != other.GetType()) {
				return false;
			}

			if (Text != other.Text || InfoType != other.InfoType || ExpressionName != other.ExpressionName) {
				return false;
			}
			if (Parent != null) {
				if (Object.ReferenceEquals(other.Parent, null) || Parent.Text != other.Parent.Text)
					return false;
			}

			if (Subelements.Count != other.Subelements.Count) {
				return false;
			}
			for (var i = 0; i < Subelements.Count; i++) {
				if (!Subelements[i].Equals(other.Subelements[i])) {
					return false;
				}
			}

			return true;
		}

		public override bool Equals(object obj) {
			return Equals(obj as Token);
		}

		/// <summary>
		/// ReferenceEquals is used so the null checks do not call this operator again.
		/// </summary>
		public static bool operator ==(Token lhs, Token rhs) {
			// Check for null on left side.
			if (Object.ReferenceEquals(lhs, null)) {
				if (Object.ReferenceEquals(rhs, null)) {
					// null == null = true.
					return true;
				}

				// Only the left side is null.
				return false;
			}
			// Equals handles case of null on right side.
			return lhs.Equals(rhs);
		}

		public static bool operator !=(Token lhs, Token rhs) {
			return !(lhs == rhs);
		}

		#endregion
	}
}
