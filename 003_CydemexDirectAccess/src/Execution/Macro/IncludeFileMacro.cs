/*
 * Includes a file's contents as the result of the include macro, whose argument is the file path.
 * A missing file, a refused file or any exception is logged and yields a result with no processed
 * data; the editing dialog for the path is always shown.
 */
using System;
using System.Text;

namespace Cydemex.DirectAccess.Execution.Macro
{
	public class IncludeFileMacro: AbstractMacro
	{
		public IncludeFileMacro()
		{
			_marker = Macros.Function_Include;
			this.ShowsMacroDialog = MacroDialogShowType.Always;
		}

		#region AbstractMacro implementation

		public override MacroResult Execute(CommandExecutionContext context)
		{
			MacroContext mc = new MacroContext(context.Data);
			MacroResult result = new MacroResult();

			string filename = mc.Argument;

			// validating the filename
			try
			{
				if (System.IO.File.Exists(filename))
				{
                    string fileContent = System.IO.File.ReadAllText(filename, Encoding.Default);

					// The extension comparison ignores case; files with any other extension are
					// checked for the opening tag followed by this macro's marker and rejected if
					// it appears.
					if (String.Compare(System.IO.Path.GetExtension(filename), Macros.FileTypeIndicator_Text, true) != 0)
					{
						// we need to make sure that the file content does not contain the include tag
						// which may result in "recursive inclusion", which we don't want
						if (fileContent.Contains(Macros.TAG_OPEN + this._marker))
						{
							LogExecutionError("Trying to include a text file which may result in recursive inclusion.", context.Data);
							return result;
						}
					}

					result.DataProcessed = fileContent;
				}
				else
				{
					LogExecutionError("The filename specified does not exist.", context.Data);
				}
			}
			catch (Exception ex)
			{
				LogExecutionException(ex, string.Empty, context.Data);
			}

			return result;
		}

		public override Dialog.IFormMacro GetEditingDialog()
		{
			Dialog.FormIncludeTextFile dlg = new Dialog.FormIncludeTextFile();
			return dlg;
		}

		#endregion
	}
}
