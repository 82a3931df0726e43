/*
 * Upgrades a version 5 glossary XML document to version 6 in place by rewriting the parameters of
 * the manual input macros in each item's phrase text. Convert validates the document and stamps
 * the version 6 namespace and version on the root. It then passes each phrase to
 * ConvertAllManualInputMacros, which locates macros through the static ExecScanner and replaces
 * each distinct macro's contents with the output of ConvertOneManualInputMacro. That method maps
 * the old option and password flag onto ManualInputSelectionTypes and escapes tab, newline and
 * backslash sequences.
 */
namespace Cydemex.DirectAccess.Converters.XmlGlossary
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;

	using Cydemex.DirectAccess.Configuration;
	using Cydemex.DirectAccess.DataLayer;
	using Cydemex.DirectAccess.Exceptions;
	using Cydemex.DirectAccess.Execution;
	using Cydemex.DirectAccess.Execution.Macro;
	using Cydemex.DirectAccess.Execution.Macro.ManualInput;
	using Cydemex.DirectAccess.Helpers;
	using Cydemex.DirectAccess.Properties;

	using LogLibrary;

      /// <summary>
      /// In version 6, previously common manual input text is upgraded to a new shared parameter.
      /// </summary>
      public class XmlConverterV5ToV6 : XmlAbstractConverter
      {
            /// <summary>
            /// Separate from the same-named field in the version 4 converter, so each converter's
            /// scanner must be assigned on its own before a phrase containing a macro is converted.
            /// </summary>
            private static ExecutionScanner m_Execscanner;

            public XmlConverterV5ToV6()
                  : base()
            {
            }

            /// <summary>
            /// Gets or sets a reference to the execution scanner used to find macros in the text
            /// that needs converting.  The scanner doesn't have to be initialized.
            /// </summary>
            public static ExecutionScanner ExecScanner
            {
                  get { return m_Execscanner; }
                  set { m_Execscanner = value; }
            }

            public override XDocument Convert(XDocument original)
            {
                  string errors;
                  // A validation failure logs the errors and throws before the document is
                  // touched.
                  bool status = ValidateSchema(original, Contract.XmlGlossaryNamespace, XmlSchemaV4, out errors);
                  if (!status)
                  {
                        Logger.Main.LogError("Schema validation errors:" + errors);
                        throw new ImportGlossaryFromFileException(Contract.XmlGlossaryNamespace);
                  }

                  // Add new namespace value
                  XAttribute namespaveAttrib = original.Root.Attribute(XNameGlossaryNamespace);
                  // The passed document itself is changed and then returned.
                  original.Root.Name = XNameGlossary;

                  IEnumerable<XElement> items = original.Root.Descendants(XNameGlossaryItem);
                  namespaveAttrib.SetValue(Contract.XmlGlossaryNamespaceV6);
                  original.Root.SetAttributeValue(Strings.Xml_version, "6");

                  foreach (XElement elem in items)
                  {
                        string contents = GetElementValue(elem, Contract.XmlElementPhraseText);

                        // Check for rtf
                        bool isRtf = contents.IsTextInRtf();
                        string newText = ConvertAllManualInputMacros(isRtf, contents);

                        if (newText != contents)
                        {
                              elem.SetElementValue(Contract.XmlElementPhraseText, newText);
                        }
                  }

                  return original;
            }

            private string GetElementValue(XElement node, string element)
            {
                  XElement element2 = node.Element(element);
                  return (element2 != null) ? element2.Value : null;
            }


            /// <summary>
            /// Rewrites the parameter text of one old manual input macro. Null or empty input is
            /// returned unchanged.
            /// </summary>
            private static string ConvertOneManualInputMacro(string original)
            {
                  if (CommandHelper.IsNullOrEmpty(original)) 
                        return original;

                  // fixup macro
                  MacroContext context = new MacroContext(original);
                  // The password flag is read before it is removed, because it now folds into the
                  // selection type chosen below.
                  bool isPasswordMask = context.GetParameterValueAsBoolean("pwmask");
                  context.RemoveParameter("pwmask");

                  string t = context.GetParameterValue("s_choices");
                  // Old choice separators in s_choices are swapped for the new separator value. An
                  // empty list is left as it is.
                  if (!CommandHelper.IsNullOrEmpty(t))
                  {
                        t = t.Replace(Resources.c_new_choice_separator, Resources.c_new_choice_separator_value); 
                        context.SetParameterValue("s_choices", t);
                  }

                  ManualInputSelectionTypes newOption;
                  string oldOption = context.GetParameterValue("option");

                  // Maps the old option as follows. Dropdown stays dropdown. Input becomes
                  // password when masked, otherwise text. Selectable does the same and also forces
                  // the cursor after the token. Choice becomes list and forces both cursor
                  // placement and use of all space. Any other value, including a missing one,
                  // falls back to dropdown.
                  switch (oldOption)
                  {
                        case "dropdown":
                              newOption = ManualInputSelectionTypes.dropdown;
                              break;

                        case "input":
                              newOption = isPasswordMask ? ManualInputSelectionTypes.password : ManualInputSelectionTypes.text;
                              break;

                        case "selectable":
                              newOption = isPasswordMask ? ManualInputSelectionTypes.password : ManualInputSelectionTypes.text;
                              context.SetParameterValueAsBoolean(Resources.c_force_cursor_after_token, true, false);
                              break;

                        case "choice":
                              newOption = ManualInputSelectionTypes.list;
                              context.SetParameterValueAsBoolean(Resources.c_force_cursor_after_token, true, false);
                              context.SetParameterValueAsBoolean(Resources.c_force_use_all_space, true, false);
                              break;

                        default:
                              newOption = ManualInputSelectionTypes.dropdown;
                              break;
                  }

                  // remove option
                  context.RemoveParameter("option");

                  // Dropdown is written by leaving the option parameter out, so that parameter is
                  // removed. Any other type is stored by its enum name, for example password.
                  if (newOption != ManualInputSelectionTypes.dropdown)
                  {
                        // no need to stamp out this default option value
                        context.SetParameterValue(Resources.c_option, newOption.ToString());
                  }
                  else
                  {
                        // Make sure there is no default option
                        context.RemoveParameter(Resources.c_option);
                  }

                  // The plain string is escaped in three passes: tab, then newline, then doubled
                  // backslash. Each pass works on the output of the previous one, so a backslash
                  // already consumed by a tab or newline sequence is not seen by the backslash
                  // pass.
                  string newParameters = context.ToPlainString();

                  // translate backslashes to encoding
                  newParameters = newParameters.Replace(@"\t", Resources.SCRIPT_TABCHAR_REPLACEMENT_TEXT);
                  newParameters = newParameters.Replace(@"\n", Resources.SCRIPT_RETURNCHAR_REPLACEMENT_TEXT);
                  newParameters = newParameters.Replace(@"\\", Resources.SCRIPT_BACKSLASHCHAR_REPLACEMENT_TEXT);
                  return newParameters;
            }

            #region Includes code added to remove duplicate code
            /// <summary>
            /// Replaces the contents of each found manual input macro in text with converted
            /// contents and returns the result. When no macro opening occurs it returns the same
            /// string without using the scanner. The dictionary key is the contents alone, so the
            /// surrounding macro name stays in place and only the parameters change.
            /// </summary>
            public static string ConvertAllManualInputMacros(bool isRtf, string text)
            {
                var entityType = Contract.MacroNameManualInputs;
                var helper = new Dictionary<string, string>();

                string contentStart = isRtf ? @"\macro{" : "{mc:";
                string textToFind = contentStart + entityType;

                var indexes = text.IndexOfAll(textToFind);


                int n;
                n = indexes.Count();
                if (n == 0)
                    return text;

                int startPosition;
                foreach (int i in indexes)
                {
                    // The scanner is queried one character past the start of each hit.
                    startPosition = i + 1;
                    var info = new InteractiveMacroInfo();

                    info.Position = startPosition;
                    var macroInfo = GetMacroName(isRtf, text, startPosition);

                    if (macroInfo.MacroPresent)
                    {
                        // Identical contents are converted once. Empty contents are not stored, so
                        // they produce no replacement.
                        if (!helper.ContainsKey(macroInfo.Contents))
                        {
                            // add it to our list
                            string replacement = ConvertOneManualInputMacro(macroInfo.Contents);
                            if (!CommandHelper.IsNullOrEmpty(macroInfo.Contents))
                            {
                                helper.Add(macroInfo.Contents, replacement);
                            }
                        }
                    }
                }

                // now walk thru the text and adjust the macros in the text
                string result = text;

                // Each key is replaced everywhere in the text, in dictionary order, so repeated
                // macros all change in one call.
                foreach (KeyValuePair<string, string> item in helper)
                {
                    if (!CommandHelper.IsNullOrEmpty(item.Key))
                    {
                        result = result.Replace(item.Key, item.Value);
                    }
                }

                return result;
            }

            /// <summary>
            /// Sets RTF mode on the shared scanner before each lookup, then asks for the manual
            /// input macro at position.
            /// </summary>
            private static SelectedMacroInfo GetMacroName(bool isRtf, string text, int position)
            {
                ExecScanner.SetPhraseIsRtf(isRtf);
                SelectedMacroInfo result = ExecScanner.ExpressionAtPosition(text, position, Contract.MacroNameManualInputs);
                return result;
            }
            #endregion
      }
}
