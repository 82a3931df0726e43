/*
 * Upgrades a version 4 glossary XML document to version 5 in place by rewriting the choice macros
 * in each item's phrase text into manual input macros. Convert validates the document and stamps
 * the new namespace and version on the root. It then hands each phrase to
 * ConvertAllInputChoiceMacros, which locates macros through the static ExecScanner, converts each
 * distinct macro once with ConvertOneInputChoiceV4, and substitutes the results into the text.
 */
namespace Cydemex.DirectAccess.Converters.XmlGlossary
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Text;
	using System.Xml.Linq;

	using Cydemex.DirectAccess.Configuration;
	using Cydemex.DirectAccess.DataLayer;
	using Cydemex.DirectAccess.Exceptions;
	using Cydemex.DirectAccess.Execution;
	using Cydemex.DirectAccess.Execution.Macro;
	using Cydemex.DirectAccess.Helpers;
	using Cydemex.DirectAccess.Properties;

	using LogLibrary;

      /// <summary>
      /// In version 5, previously added input choices are upgraded to a new shared parameter.
      /// </summary>
      public class XmlConverterV4ToV5 : XmlAbstractConverter
      {
            /// <summary>
            /// Shared by all instances and by the static conversion methods. It is null until a
            /// caller assigns ExecScanner, and GetMacroName dereferences it without a check.
            /// </summary>
            private static ExecutionScanner m_Execscanner;

            public XmlConverterV4ToV5()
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
                  // Validation runs before anything is changed. On failure the errors are logged
                  // and an import exception is thrown, leaving the document untouched.
                  bool status = ValidateSchema(original, Contract.XmlGlossaryNamespace, XmlSchemaV4, out errors);
                  if (!status)
                  {
                        Logger.Main.LogError("Schema validation errors:" + errors);
                        throw new ImportGlossaryFromFileException(Contract.XmlGlossaryNamespace);
                  }

                  // Add new namespace value
                  XAttribute namespaveAttrib = original.Root.Attribute(XNameGlossaryNamespace);
                  // The root is renamed and its namespace attribute rewritten on the object passed
                  // in. No copy is made, so the caller's document becomes the converted one that
                  // is returned.
                  original.Root.Name = XNameGlossary;

                  IEnumerable<XElement> items = original.Root.Descendants(XNameGlossaryItem);
                  namespaveAttrib.SetValue(Contract.XmlGlossaryNamespaceV5);
                  original.Root.SetAttributeValue(Strings.Xml_version, "5");

                  foreach (XElement elem in items)
                  {
                        string contents = GetElementValue(elem, Contract.XmlElementPhraseText);

                        // Check for rtf
                        bool isRtf = contents.IsTextInRtf();
                        string newText = ConvertAllInputChoiceMacros(isRtf, contents);

                        // The element is rewritten only when conversion changed something. Text
                        // without choice macros comes back as the same string.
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
            /// Returns valid value for InputElementChoice
            /// </summary>
            /// <param name="element"></param>
            /// <returns></returns>
            private string HandleNullElement(XElement element)
            {
                  // A missing element and one whose value CommandHelper treats as null or empty
                  // both give string.Empty, so callers never get null back.
                  if (element != null)
                  {
                        if (!CommandHelper.IsNullOrEmpty(element.Value))
                        {
                              return element.Value;
                        }
                  }

                  return string.Empty;
            }

            /// <summary>
            /// Turns the contents of one old choice macro into the parameter text of a manual input
            /// macro. The old text is parsed into a MacroContext whose Argument holds the choice
            /// list. A fresh context receives the copied and remapped parameters, and the choices
            /// parsed by ManualInputChoiceMacro.GetElements are rebuilt, one per line, into the new
            /// Argument. The result is the plain string of the new context without a macro name,
            /// which the caller prepends.
            /// </summary>
            private static string ConvertOneInputChoiceV4(string original)
            {
                  MacroContext context = new MacroContext(original);
                  string oldChoices = context.Argument;

                  bool isNumbered = false;
                  // The new context starts empty, so only parameters set below appear in the
                  // output. The three booleans further on are copied from the old flags. The
                  // tooltip and field name pass through ToTabAndNewLinePlaceholders, and
                  // ampersands are stripped from the field name first.
                  MacroContext newContext = new MacroContext(string.Empty);
                  // copy these exactly
                  newContext.SetParameterValue(Contract.NameParameter, context.GetParameterValue(Contract.NameParameter));
                  newContext.SetParameterValue(Contract.DefaultParameter, context.GetParameterValue(Contract.DefaultParameter));
                  newContext.SetParameterValue(Contract.NameLabelKey, context.GetParameterValue(Contract.NameLabelKey));

                  // isMultiSelect --> Output = bullet list
                  bool isOutputBullet = context.GetParameterValueAsBoolean(Contract.XmlChoiceOptionIsMultiSelect);
                  // A multi-select macro becomes a list output, and isNumbered makes unchecked
                  // choices carry the bullet prefix. Otherwise the description-selection option is
                  // used and unchecked choices get no prefix.
                  if (isOutputBullet)
                  {
                        newContext.SetParameterValue(Contract.XmlManualInputOption, Contract.XmlManualOptionsList);
                        isNumbered = true;
                  }
                  else
                  {
                        // select list that inserts chosen value
                        newContext.SetParameterValue(Contract.XmlManualInputOption, Contract.XmlManualOptionsDescriptionSelection);
                  }

                  // isRequried
                  newContext.SetParameterValueAsBoolean(Contract.XmlManualInputOptionIsRequired, context.GetParameterValueAsBoolean(Contract.XmlManualInputOptionIsRequired), false);

                  // allowNewChoices
                  newContext.SetParameterValueAsBoolean(Contract.XmlChoiceAllowNewChoices, context.GetParameterValueAsBoolean(Contract.XmlChoiceAllowNewChoices), false);

                  // onlyOnce
                  newContext.SetParameterValueAsBoolean(Contract.XmlManualInputOptionAskOnlyOncePerSession, context.GetParameterValueAsBoolean(Contract.XmlManualInputOptionAskOnlyOncePerSession), false);

                  // tooltip
                  newContext.SetParameterValue(Contract.XmlManualInputOptionTooltip, context.GetParameterValue(Contract.XmlManualInputOptionTooltip).ToTabAndNewLinePlaceholders());

                  // name (names the field we are replacing)
                  newContext.SetParameterValue(Contract.XmlManualInputOptionFieldName, context.GetParameterValue(Contract.XmlManualInputOptionFieldName).Replace("&", "").ToTabAndNewLinePlaceholders());

                  // convert choices from the old args
                  BindingList<InputElementChoiceOld> elements = ManualInputChoiceMacro.GetElements(oldChoices);

                  // argument building goes here
                  StringBuilder choices = new StringBuilder();

                  // Each old choice yields at most one line made of a prefix, an optional escaped
                  // value part and a description part. For example, in a single-select macro, a
                  // checked choice with CheckedValue x and Description Yes gives the checked
                  // prefix, then Yes between the escape begin and end markers, then x. An
                  // unchecked choice with only Description No gives just No.
                  foreach (InputElementChoiceOld choice in elements)
                  {
                        string checkedPart = string.Empty;
                        string descPart = string.Empty;
                        string valuePart = string.Empty;

                        // has it been checked
                        // isDefault has no meaning in the macro
                        // isChecked is the parameter s_default
                        if (choice.CheckStatus == CheckStatus.Checked)
                        {
                              checkedPart = Contract.XmlChoicePrefixChecked;
                        }
                        else if (choice.CheckStatus == CheckStatus.Unchecked)
                        {
                              // Unchecked choices get the bullet prefix only in the multi-select
                              // case. Any other status leaves the prefix empty.
                              if (isNumbered)
                              {
                                    checkedPart = Contract.XmlChoicePrefixBullet;
                              }
                        }

                        // Do we have a value override?
                        //   3|sdfsdf|This is a test
                        //   text|This is a test
                        //       'text' is the element label to insert
                        //////////////////////////////
                        if (!CommandHelper.IsNullOrEmpty(choice.CheckedValue))
                        {
                              // When both fields are set, the description goes inside the escape
                              // markers as the value part and CheckedValue becomes the description
                              // part. When only CheckedValue is set, it is used alone.
                              if (!CommandHelper.IsNullOrEmpty(choice.Description))
                              {
                                    valuePart = Contract.ParameterValueEscapedCharacterBegin + choice.Description + Contract.ParameterValueEscapedCharacterEnd;

                                    // Use the value in checked value
                                    descPart = choice.CheckedValue;
                              }
                              else
                              {
                                    // use checked value
                                    descPart = choice.CheckedValue;
                              }
                        }
                        else
                        {
                              // use the description field, or if empty the value field I guess
                              if (!CommandHelper.IsNullOrEmpty(choice.Description))
                              {
                                    descPart = choice.Description;
                              }
                              else
                              {
                                    // use checked value
                                    descPart = choice.CheckedValue;
                              }
                        }

                        // String concatenation treats a null part as empty. A choice with no
                        // prefix, no value and no description therefore assembles to an empty
                        // string and is dropped below, while a prefix alone still makes a line.
                        string assembled = checkedPart + valuePart + descPart;

                        if (!CommandHelper.IsNullOrEmpty(assembled))
                        {
                              // The separator goes only between kept entries, so n entries get n-1
                              // separators and there is none at the start.
                              if (choices.Length > 0)
                              {
                                    choices.Append(Contract.ChoicePairSeparatorNewLine);
                              }
                              choices.Append(assembled);
                        }
                  }

                  newContext.Argument = choices.ToString();

                  return newContext.ToPlainString();
            }

            #region Includes code added to remove duplicate code
            /// <summary>
            /// Rewrites each found choice macro in text into a manual input macro and returns the
            /// new text. It returns the same string when the search prefix does not occur. Each hit
            /// is resolved by the scanner, and distinct macros, keyed by name and contents, are
            /// converted once; then each key is replaced throughout the text. For example, two
            /// identical macros at indexes 10 and 50 are looked up at 11 and 51. The second is
            /// already keyed, and one Replace rewrites both.
            /// </summary>
            public static string ConvertAllInputChoiceMacros(bool isRtf, string text)
            {
                  var entityType = Contract.MacroNameAddChoice;
                  var helper = new Dictionary<string, string>();

                  // The opening searched for differs between RTF and plain text, so it is chosen
                  // by isRtf.
                  string contentStart = isRtf ? @"\macro{" : "{mc:";
                  string textToFind = contentStart + entityType;

                  var indexes = text.IndexOfAll(textToFind);
                  int n;
                  n = indexes.Count();
                  // With no occurrence the scanner is never called, so text without these macros
                  // converts even while ExecScanner is unset.
                  if (n == 0) return text;

                  int startPosition;

                  foreach (int i in indexes)
                  {
                        // The scanner is asked about the position one past the start of the hit.
                        // Hits it does not resolve to a macro are skipped below.
                        startPosition = i + 1;
                        var info = new InteractiveMacroInfo();

                        info.Position = startPosition;
                        var macroInfo = GetMacroName(isRtf, text, startPosition);

                        if (macroInfo.MacroPresent)
                        {
                              // The key rebuilds the macro's name, colon and contents. The value
                              // swaps in the manual input macro name with the converted contents,
                              // so the later Replace changes both the name and the parameters.
                              if (!helper.ContainsKey(macroInfo.Name + @":" + macroInfo.Contents))
                              {
                                    // add it to our list
                                    string stripQuotes = ConvertOneInputChoiceV4(macroInfo.Contents);
                                    string original = macroInfo.Name + @":" + macroInfo.Contents;
                                    string replace = Contract.MacroNameManualInputs + @":" + stripQuotes;
                                    helper.Add(original, replace);
                              }
                        }
                  }

                  // now walk thru the text and adjust the macros in the text
                  string result = text;

                  // Replace substitutes every occurrence of each key, so all copies of a macro
                  // change at once. Keys are applied in dictionary enumeration order, each on the
                  // output of the previous replacement.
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
            /// Sets the shared scanner's RTF mode before each lookup, since a previous call may
            /// have left it in the other mode. It then returns the scanner's view of the choice
            /// macro at position.
            /// </summary>
            private static SelectedMacroInfo GetMacroName(bool isRtf, string text, int position)
            {
                  ExecScanner.SetPhraseIsRtf(isRtf);
                  SelectedMacroInfo result = ExecScanner.ExpressionAtPosition(text, position, Contract.MacroNameAddChoice);
                  return result;
            }
            #endregion
      }
}
