using Cydemex.DirectAccess.Execution.Macro.Dialog;
using Cydemex.DirectAccess.Helpers;
using System;

namespace Cydemex.DirectAccess.Execution.Macro {
	/// <summary>
	/// The argument is "min max": two integers separated by one space, such as "1 10".
	/// </summary>
	public class RandomNumberMacro : AbstractMacro {
		#region constants
		/// <summary>
		/// max number for our control
		/// </summary>
		public const int MAX_NUMBER = 100000000;
		/// <summary>
		/// min number for our control
		/// </summary>
		public const int MIN_NUMBER = 1;
		/// <summary>
		/// default min the control uses
		/// </summary>
		public const int DEFAULT_MIN_NUMBER = 1;
		/// <summary>
		/// default max the control uses
		/// </summary>
		public const int DEFAULT_MAX_NUMBER = 10;
		/// <summary>
		/// increment the control uses
		/// </summary>
		public const int INCREMENT = 1;
		#endregion

		public RandomNumberMacro() {
			_marker = "Random";
			ShowsMacroDialog = MacroDialogShowType.Always;
			AllowedInRichText = true;
		}
		public override MacroResult Execute(CommandExecutionContext context) {
			var mc = new MacroContext(context.Data);
			var mr = new MacroResult();

			int min, max;
			// Needs 1 <= min <= max <= 100000000. Otherwise the error is logged and DataProcessed
			// is left unset.
			if (GetNumbersFromArgument(mc.Argument, out min, out max) && min <= max && min >= MIN_NUMBER && max <= MAX_NUMBER) {
				var rand = RandomTheNumber(min, max);
				mr.DataProcessed = rand.ToString();
			} else {
				LogExecutionError("Invalid numbers given {0}", mc.Argument);
			}
			return mr;
		}

		public static bool GetNumbersFromArgument(string text, out int min, out int max) {
			min = max = 0;
			if (text.IsNullOrEmpty()) {
				return false;
			}
			// Splits on single spaces, so "1  10" gives three parts and is rejected.
			var strs = text.Split(' ');
			if (strs.Length != 2) {
				return false;
			}

			var start = int.TryParse(strs[0], out min);
			var end = int.TryParse(strs[1], out max);

			return start && end;
		}

		int RandomTheNumber(int cntMin, int cntMax) {
			var r = new Random();
			// Next excludes its upper bound, so +1 makes max reachable: 1 and 10 give Next(1, 11),
			// which yields 1 to 10. The cap on max keeps the +1 from overflowing.
			return r.Next(cntMin, cntMax + 1);
		}

		/// <summary>
		/// Override of AbstractMacro.GetEditingDialog -> Macro.Dialog.IFormMacro
		/// This method is part of the interface that execution steps take place in passing text over
		/// with an expression and the macro operating on the data before returning the text back to
		/// DirectAccess to put into an "Insert Phrase" command
		/// </summary>
		/// <returns>A Dialog.IFormMacro instance that has the controls needed to collect user input before text is sent to DirectAccess to do its part</returns>
		public override IFormMacro GetEditingDialog() {
			var randomNumbersDialog = new FormRandomNumber();
			return randomNumbersDialog;
		}
	}
}
