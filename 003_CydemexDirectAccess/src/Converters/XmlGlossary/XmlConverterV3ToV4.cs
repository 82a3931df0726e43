/*
 * Converts a version 3 glossary XDocument into version 4 form and returns a reparsed copy. Convert
 * validates the input and then edits it in place: the first Folder becomes the single Group, and
 * every other folder is flattened under it. Each glossary child has its elements renamed, its
 * numeric abbreviation command rewritten as macro-wrapped content, and its version 3 elements
 * removed. Content then passes through AddMacroSyntax, which runs regex passes that hand each
 * match to MacroMatchEvaluator or Plugins_MatchEvaluator. The _wasRtf field carries the RTF flag
 * from RegexReplace into those evaluators, so RegexReplace must run before any evaluator reads it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Cydemex.DirectAccess.Exceptions;
using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.Execution.Macro.ManualInput;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.Properties;
using Cydemex.LogLibrary;

namespace Cydemex.DirectAccess.Converters.XmlGlossary
{
	/// <summary>
	///   This converter takes an XDocument in the format of the Auto-Text XML Version 3 format and converts it to Auto-Text XML Version 4 format.
	/// </summary>
	public class XmlConverterV3ToV4 : XmlAbstractConverter
	{
		#region Constructors

		/// <summary>
		///   Initializes a new instance of the <see cref = "XmlConverterV3ToV4" /> class with the default macro replacement commands
		///   between the XML format V3 and V4.
		/// </summary>
		public XmlConverterV3ToV4()
		{
			// Initialize the old macro names to new macro replacements
			_oldMacroToMacroDictionary = new Dictionary<string, IMacro>();

			// Keys are the old macro names matched by the MacroName2 group in MacroMatchEvaluator;
			// Dictionary.Add throws on a duplicate key, so each name may appear only once.
			_oldMacroToMacroDictionary.Add("Ascii", new AsciiMacro());
			_oldMacroToMacroDictionary.Add("Key", new InsertCommandMacro());
			_oldMacroToMacroDictionary.Add("ToLower", new ToLowerMacro());
			_oldMacroToMacroDictionary.Add("ToUpper", new ToUpperMacro());
			_oldMacroToMacroDictionary.Add("ToUpperFirst", new ToUpperFirstMacro());
			_oldMacroToMacroDictionary.Add("Env", new EnvironmentVarMacro());
			_oldMacroToMacroDictionary.Add("Clip", new ClipboardMacro());
			_oldMacroToMacroDictionary.Add("Date", new InsertDateTimeMacro());
			_oldMacroToMacroDictionary.Add("#|", new SendKeystrokesMacro());
		}

		#endregion Constructors

		#region Static Fields

		#region Used fields

		/// <summary>
		/// Separates several commands in Insert and OpenWeb content, and several choices in the
		/// manual input argument built by Plugins_MatchEvaluator.
		/// </summary>
		private const char _listItemSeparator = ';';

// ReSharper disable InconsistentNaming
		private const string _asciiMacroName = "Ascii";
		private const string _envMacroName = "Env";
		private const string _clipMacroName = "Clip";
		private const string _commandMacroName = "Key";
		private const string _commandMacroDescriptiveName = "#|";
		private const string _dateMacroName = "Date";
		private const string _autotextMacroName = "Autotext";
		private const string _toupperMacroName = "ToUpper";
		private const string _tolowerMacroName = "ToLower";
		private const string _toupperfirstMacroName = "ToUpperFirst";
		// ReSharper restore InconsistentNaming

#pragma warning disable 169 // This is an unused field.

		private const string _groupMacroName = "Group";

#pragma warning restore 169

		#endregion Used fields

		#endregion Static Fields

		#region Instance Fields

		/// <summary>
		/// Lookup from old macro name to replacement macro; a name missing here leaves the matched
		/// text unchanged.
		/// </summary>
		private Dictionary<string, IMacro> _oldMacroToMacroDictionary;
		/// <summary>
		/// Set by RegexReplace because a MatchEvaluator receives only the Match;
		/// Plugins_MatchEvaluator and the trial check in AddMacroSyntax read the value left by the
		/// last RegexReplace call.
		/// </summary>
		private bool _wasRtf;

		#endregion Instance Fields

		#region XmlAbstractConverter Members

		/// <summary>
		///   Converts <see cref = "XDocument" />.
		/// </summary>
		/// <param name = "original">The <see cref = "XDocument">original xml document</see> to convert.</param>
		/// <returns>A converted <see cref = "XDocument" />.</returns>
		/// <exception cref="ImportGlossaryFromFileException">Thrown when the <see cref = "XDocument">original XML document</see> does not meet schema validation.</exception>
		public override XDocument Convert(XDocument original)
		{
			string error;

			// Validation runs before any mutation, so a rejected document is left untouched and
			// the detailed message goes only to the log.
			bool valid = ValidateSchema(original, SchemaConstants.GlossarySchemaVersion4, Resources.XmlSchemaV3, out error);
			if(!valid)
			{
				Logger.Main.LogError("XML Document was invalid according to XML schema. Returned Error Message was: " + error);
				throw new ImportGlossaryFromFileException("The XML file did not follow xml schema validation properly. Check the log file for further details.");
			}

			// Alert the XML docuemnt that another conversion has taken place
			var xmlvAttribute = original.Root.Attribute(AttributeConstants.DirectAccessVersion);
			// The version attribute is fetched first and only updated after every element has been
			// converted.
			original.Root.Name = _ns + ElementConstants.Glossary;

			// Materialised with ToList because children are removed inside the loop below, which
			// would break lazy enumeration.
			IEnumerable<XElement> all = original.Root.Descendants(_ns + ElementConstants.GlossaryChild).ToList();

			var allFolders = original.Root.Descendants(_ns + ElementConstants.Folder);
			// Snapshot taken because folders are moved while iterating; Descendants yields
			// document order, so an outer folder is always handled before the folders nested in
			// it.
			List<XElement> mainFolders = allFolders.ToList();

			XElement firstMainFolder = null;
			var isFirst = true;
			
			// The first folder becomes the group, and any folder whose parent is not that group is
			// moved into it with its short name prefixed by the parent's. Because parents are
			// handled first, names accumulate: folder c inside b inside a top-level a ends up as
			// a, separator, b, separator, c.
			foreach(var subNode in mainFolders)
			{
				if(isFirst)
				{
					isFirst = false;
					subNode.Name = _ns + ElementConstants.Group;
					subNode.AddFirst(new XElement(_ns + ElementConstants.Type, GlossaryConverter.XmlGlossaryType.Auto));
					firstMainFolder = subNode;
				}
				else if(subNode.Parent != firstMainFolder)
				{
					// A parent without a Short element gives an empty name, and the child keeps
					// its own short name unprefixed.
					var parentNameNode = subNode.Parent.Elements(_ns + ElementConstants.Short).FirstOrDefault();
					var parentName = GetNodeContent(parentNameNode);
					var oldShortNameNode = subNode.Elements(_ns + ElementConstants.Short).FirstOrDefault();
					var oldShortName = GetNodeContent(oldShortNameNode);
					if(!CommandHelper.IsNullOrEmpty(parentName))
					{						
						oldShortNameNode.Value = parentName + TriggerConstants.ChildTriggerSeparator + oldShortName;
					}					

					// Remove followed by Add re-parents the folder together with its whole
					// subtree.
					subNode.Remove();
					firstMainFolder.Add(subNode);
				}

				// Remove hotkey elements
				var hotkeyNode = subNode.Descendants(_ns + ElementConstants.Hotkey).FirstOrDefault();
				if(hotkeyNode != null)
				{
					hotkeyNode.Remove();
				}

				// Remove abbreviation retype settings
				var retypeNode = subNode.Descendants(_ns + ElementConstants.Retype).FirstOrDefault();
				if(retypeNode != null)
				{
					retypeNode.Remove();
				}

				// Rename app window binding elements
				var appBindingNode = subNode.Descendants(_ns + ElementConstants.AppBinding).FirstOrDefault();
				if (appBindingNode != null)
				{
					appBindingNode.Name = _ns + ElementConstants.Binding;
				}

			}

			// Each child's Short becomes Abbr and Long becomes Content; shortNode and contentNode
			// keep referring to the renamed elements afterwards.
			foreach (var node in all)
			{
				var shortNode = node.Descendants(_ns + ElementConstants.Short).FirstOrDefault();
				if (shortNode != null)
				{
					shortNode.Name = _ns + ElementConstants.Abbr;
				}

				var contentNode = node.Descendants(_ns + ElementConstants.Long).FirstOrDefault();
				if (contentNode != null)
				{
					contentNode.Name = _ns + ElementConstants.Content;
				}

				var appBindingNode = node.Descendants(_ns + ElementConstants.AppBinding).FirstOrDefault();
				if (appBindingNode != null)
				{
					appBindingNode.Name = _ns + ElementConstants.Binding;
				}

				// Every element is looked up before conversion so that the same references can be
				// removed after a successful conversion.
				var commandNode = node.Descendants(_ns + ElementConstants.AbbreviationCommand).FirstOrDefault();

				var emailToContentNode = node.Descendants(_ns + ElementConstants.EmailTo).FirstOrDefault();
				var commandParameterNode = node.Descendants(_ns + ElementConstants.CommandParameter).FirstOrDefault();
				var websiteURLNode = node.Descendants(_ns + ElementConstants.WebsiteURL).FirstOrDefault();
				var subjectNode = node.Descendants(_ns + ElementConstants.SubjectText).FirstOrDefault();
				var ccNode = node.Descendants(_ns + ElementConstants.CC).FirstOrDefault();
				var bccNode = node.Descendants(_ns + ElementConstants.Bcc).FirstOrDefault();
				var hyperlinkNode = node.Descendants(_ns + ElementConstants.Hyperlink).FirstOrDefault();
                var hyperlinkCaptionNode = node.Descendants(_ns + ElementConstants.HyperlinkCaption).FirstOrDefault();
				var appTitleNode = node.Descendants(_ns + ElementConstants.AppTitle).FirstOrDefault();
				var appWindowOptionNode = node.Descendants(_ns + ElementConstants.AppWindowOption).FirstOrDefault();
				var emailBodyNode = node.Descendants(_ns + ElementConstants.EmailBody).FirstOrDefault();
				var emailRtfBodyNode = node.Descendants(_ns + ElementConstants.EmailRtfBody).FirstOrDefault();

                if (hyperlinkCaptionNode != null)
                {
                    hyperlinkCaptionNode.Name = _ns + ElementConstants.AbbreviationHyperlinkCaption;
                }

				// Any failure aborts only this child and removes it, for example a missing or
				// non-numeric command element, an index outside 1 to 4, or an unparsable window
				// option.
				try
				{
					
					// convert the ABBREVIATION COMMAND element to an INVOKE comamnd
					int commandIndex = int.Parse(commandNode.Value);

					string newValue = string.Empty;

					string textContent = GetNodeContent(contentNode);
					string textParameter = GetNodeContent(commandParameterNode);
					string textAppTitle = GetNodeContent(appTitleNode);

					string command = GetNodeContent(shortNode);
					// An abbreviation identical to its content, such as "sig" and "sig", is
					// cleared; the comparison is case-sensitive.
					if (String.Compare(command, textContent, false) == 0)
						shortNode.SetValue(String.Empty);

					// The enum values mirror the integers stored in the version 3 command element;
					// an unlisted value reaches the default branch and its throw.
					switch ((AbbreviationCommands) commandIndex)
					{
						case AbbreviationCommands.Replace:
							// Replace keeps the content text, and only its inline macro syntax is
							// rewritten further down.
							newValue = textContent;
							break;
						case AbbreviationCommands.Insert:
							// Each non-blank semicolon item becomes its own RunMacro tag, appended
							// in order. Content "a;b" yields two wrapped tags back to back, each
							// carrying the same window, hotkey and close settings.
							if (!CommandHelper.IsNullOrEmpty(textContent))
							{
								string caption = GetNodeContent(websiteURLNode);
								bool closeActive = false;
								if (appWindowOptionNode != null)
								{
									if (!CommandHelper.IsNullOrEmpty(appWindowOptionNode.Value))
									{
										// bool.Parse accepts only true or false in any letter
										// case; anything else throws and removes the abbreviation.
										closeActive = bool.Parse(appWindowOptionNode.Value);
									}
								}

								string[] vCommands = textContent.Split(_listItemSeparator);
								foreach (string vCommand in vCommands)
								{
									IMacro macro = new RunMacro();
									var context = new MacroContext(String.Empty);
									if (!CommandHelper.IsNullOrEmpty(vCommand.Trim()))
									{
										context.Argument = vCommand;
										// Items that start with the once prefix and end with the
										// object separator are wrapped in once quotes before being
										// stored as the argument.
										if (vCommand.StartsWith(OnceCommand.OnceCommandPrefix))
										{
											if (vCommand.EndsWith(TriggerConstants.ObjectSeparator))
											{
												context.Argument = OnceCommand.OnceQuote + vCommand + OnceCommand.OnceQuote;
											}
										}
										// The application title parameter is set only when the
										// stored parameter differs from the default launch
										// command.
										if (textParameter != ExecuteCommand.DefaultLaunchCommand)
											context.SetParameterValue(MacroParameterNames.ApplicationTitle, textParameter);
										context.SetParameterValue(MacroParameterNames.WindowSelection, caption);
										context.SetParameterValue(MacroParameterNames.HotkeySelection, textAppTitle);
										context.SetParameterValueAsBoolean(MacroParameterNames.CloseBoundWindow, closeActive, false);
										newValue += macro.AddMacroWrapperTag(context.ToPlainString());
									}
								}
							}
							break;
						// Unlike Insert, items are not trimmed or skipped when blank, so an empty
						// item between separators still produces an OpenWebsiteMacro tag, all
						// sharing the Hyperlink target.
						case AbbreviationCommands.OpenWeb:
							string newTarget = GetNodeContent(hyperlinkNode);
							if (!CommandHelper.IsNullOrEmpty(textContent))
							{
								string[] vCommands = textContent.Split(_listItemSeparator);
								foreach (string vCommand in vCommands)
								{
									IMacro macro = new OpenWebsiteMacro();
									var context = new MacroContext(String.Empty);
									context.Argument = vCommand;
									context.SetParameterValue(MacroParameterNames.OpenWebsiteTarget, newTarget);
									newValue += macro.AddMacroWrapperTag(context.ToPlainString());
								}
							}
							break;
						// The content text is ignored here; a single EmailMacro is built from the
						// email elements alone.
						case AbbreviationCommands.Email:
							string sendTo = GetNodeContent(emailToContentNode);
							string sendToCC = GetNodeContent(ccNode);
							string sendToBcc = GetNodeContent(bccNode);
							string sendSubject = GetNodeContent(subjectNode);
							string sendBody = GetNodeContent(emailBodyNode);
							string sendRtfBody = GetNodeContent(emailRtfBodyNode);

							IMacro m = new EmailMacro();
							var c = new MacroContext(String.Empty);
							c.SetParameterValue(MacroParameterNames.EmailSendTo, sendTo);
							c.SetParameterValue(MacroParameterNames.EmailSubject, sendSubject);
							c.SetParameterValue(MacroParameterNames.EmailCc, sendToCC);
							c.SetParameterValue(MacroParameterNames.EmailBcc, sendToBcc);
							c.SetParameterValue(MacroParameterNames.EmailBody, sendBody);

							string tBody = sendRtfBody;
							// The RTF body is converted to plain text only when it is detected as
							// RTF; otherwise the stored text is used as the plain body unchanged.
							if (sendRtfBody.IsTextInRtf())
							{
								tBody = ClipboardHelper.ConvertRtfToPlainText(sendRtfBody);								
							}

							c.SetParameterValue(MacroParameterNames.EmailBodyAsPlainText, tBody);
							newValue += m.AddMacroWrapperTag(c.ToPlainString());
							break;
						default:
							throw new ArgumentOutOfRangeException();
					}

					// RTF detection is done on the generated value and passed on, so
					// AddMacroSyntax can pick RTF or plain wrappers; when the child has no content
					// element, the generated value is discarded.
					if (contentNode != null)
					{
						bool isRtf = newValue.IsTextInRtf();

						newValue = AddMacroSyntax(newValue, isRtf);

						contentNode.Value = newValue;
					}
				}
				catch(Exception ex)
				{
					// The continue skips the cleanup below, since the whole child, including those
					// elements, is already gone.
					Logger.Main.LogException("Abbreviation was removed as it could not be converted", ex);
	
					node.Remove();
					continue;
				}

				// Now remove all nodes not supported in V4.

				if(commandNode != null)
					commandNode.Remove();
				if (hyperlinkNode != null)
					hyperlinkNode.Remove();
				if(commandParameterNode != null)
					commandParameterNode.Remove();
				if(appTitleNode != null)
					appTitleNode.Remove();
				if (appWindowOptionNode != null)
					appWindowOptionNode.Remove();
				if (websiteURLNode != null)
					websiteURLNode.Remove();
				if (subjectNode != null)
					subjectNode.Remove();
				if (emailToContentNode != null)
					emailToContentNode.Remove();
				if (ccNode != null)
					ccNode.Remove();
				if (emailRtfBodyNode != null)
					emailRtfBodyNode.Remove();
				if (bccNode != null)
					bccNode.Remove();
				if (emailBodyNode != null)
					emailBodyNode.Remove();
			}

			// Stamped only after every child is converted, so the attribute records the version
			// the output now has.
			xmlvAttribute.SetValue(Constants.DIRECTACCESS_VERSION);
			// Stripping the literal default-namespace declaration from the text and parsing again
			// puts the unprefixed elements into no namespace. The match is on exact attribute
			// text, so any other spelling of the declaration survives.
			var s = original.ToString().Replace("xmlns=\"http://cydemex.com/directaccess/glossary/v3\"", (""));
			XDocument xdoc = XDocument.Parse(s);
			return
				xdoc;
		}

		#endregion XmlAbstractConverter Members

		#region Fields

		#region All fields

		/// <summary>
		/// Numeric values must stay aligned with the integers found in version 3 files.
		/// </summary>
		private enum AbbreviationCommands
		{
			Replace = 1,
			Insert = 2,
			OpenWeb = 3,
			Email = 4,
		}

		/// <summary>
		/// Every match of this pattern in RegexReplacePlugins is handed to Plugins_MatchEvaluator.
		/// </summary>
		private static string _controlKeySendPattern = "([+](((%{1}(#\\|(\\(.*?\\))?}{1}))?(#\\|(\\(.*?\\))?}{1})?))?)";

		#endregion All fields

		#endregion Fields

		#region Methods

		/// <summary>
		///   A helper method to collect glossary item node content from the source <see langword = "XML" /> file.
		/// </summary>
		/// <param name = "node">The node to get the content value from.</param>
		/// <returns>The text value if found, <see langword = "String.Empty" /> otherwise.</returns>
		private string GetNodeContent(XElement node)
		{
			// Returns an empty string rather than null, so callers can compare, split and
			// concatenate without null checks.
			if (node != null)
				if (!CommandHelper.IsNullOrEmpty(node.Value))
					return node.Value;
			return String.Empty;
		}

		private string RegexReplace(string pattern, string s, bool isRtf)
		{
			// A new Regex is built on every call; each of the passes in AddMacroSyntax uses a
			// different pattern.
			var rx = new Regex(pattern);
			_wasRtf = isRtf;
			return rx.Replace(s, MacroMatchEvaluator);
		}

		/// <summary>
		/// Looks up the MacroName2 group in the dictionary, fills a MacroContext according to the
		/// macro type and returns the wrapped tag. Unknown names and any exception return the
		/// matched text unchanged.
		/// </summary>
		private string MacroMatchEvaluator(Match match)
		{
			string originalMacro = match.Value;

			string macroReplacement = originalMacro;
			try
			{
				Group macroNameGroup = match.Groups["MacroName2"]; // Easy by macro name.

				if (macroNameGroup.Success)
				{
					IMacro macro = null;
					_oldMacroToMacroDictionary.TryGetValue(macroNameGroup.Value, out macro);

					if (macro != null)
					{
						Group argumentGroup = match.Groups["Argument2"];

						var context = new MacroContext(String.Empty);
						string newArg = argumentGroup.Value;
						if (macro is InsertDateTimeMacro)
						{
							string arg = newArg;
							CultureInfo culture = CultureInfo.InvariantCulture;
							// The text after the last comma is taken as a format only when its
							// first character is a digit and the whole remainder parses as an
							// invariant-culture date. For "dd/MM(+2),1/2/2000", DateFormat becomes
							// "1/2/2000" and arg becomes "dd/MM(+2)".
							int idx = newArg.LastIndexOf(',');
							string format = string.Empty;

							if (idx != -1)
							{
								try
								{
									// A trailing comma makes this Substring throw
									// ArgumentOutOfRangeException, which is logged, and the
									// argument is kept whole.
									string checker = newArg.Substring(idx + 1, 1);

									int i;
									if (int.TryParse(checker, out i))
									{
										format = newArg.Substring(idx + 1);
										if (format.Length > 0)
										{
											DateTime x;
											bool b = DateTime.TryParse(format, culture, DateTimeStyles.None, out x);
											if (b)
											{
												context.SetParameterValue(MacroParameterNames.DateFormat, format);
												arg = newArg.Substring(0, idx);
											}
										}
									}
								}
								catch (ArgumentOutOfRangeException aex)
								{
									Logger.Main.LogException("Format was wrong", aex);
								}
							}

							// Full-width parentheses are tried first, then ASCII ones. For
							// "dd/MM(+2)", DateOffset becomes "(+2)", because the trims remove
							// only braces, and the argument becomes "dd/MM".
							Match match2 = Regex.Match(arg, @"（(.*?)）");
							if (!match2.Success)
								match2 = Regex.Match(arg, @"\((.*?)\)");
							if (match2.Success)
							{
								context.SetParameterValue(MacroParameterNames.DateOffset, match2.Value.Trim('{').Trim('}'));
								newArg = arg.Substring(0, match2.Index);
							}
							else
							{
								newArg = arg;
							}
							context.Argument = newArg;
						}
						else if (macro is SendKeystrokesMacro)
						{
							if (!CommandHelper.IsNullOrEmpty(newArg))
							{
								const string repeatPattern = @" &x";

								// A trailing " &x" marker carries a repeat count. For "abc &x3)",
								// the remainder "3)" loses its parenthesis, RepeatCount is set to
								// "3" and the argument becomes "abc".
								int markerPos = newArg.LastIndexOf(repeatPattern);
								int repeatCount = 1;

								if (markerPos != -1)
								{
									if (markerPos < newArg.Length - repeatPattern.Length)
									{
										String repeatString = newArg.Substring(markerPos + repeatPattern.Length);
										repeatString = repeatString.TrimEnd(')');
										// A failed parse leaves 0, and a count of 1 is the
										// default, so in both cases no RepeatCount is set,
										// although the marker is still cut off.
										int.TryParse(repeatString, out repeatCount);
										if (repeatCount > 1)
										{
											context.SetParameterValue(MacroParameterNames.RepeatCount, repeatCount.ToString());
										}
										newArg = newArg.Substring(0, markerPos);
									}
								}
							}
							context.Argument = newArg;
						}
						else if (macro is InsertCommandMacro)
						{
							context.Argument = newArg;
							context.SetParameterValue(MacroParameterNames.InsertMode, "PASTE");
						}
						else
						{
							context.Argument = newArg;
						}

						// The choice between RTF and plain wrappers depends on the flag stored by
						// RegexReplace for this pass.
						if (_wasRtf)
							macroReplacement = macro.AddMacroWrapperTagUsingRtf(context.ToPlainString());
						else
							macroReplacement = macro.AddMacroWrapperTag(context.ToPlainString());
					}
				}
			}
			catch (Exception ex)
			{
				// The original text is restored so that one bad macro does not abort the rest of
				// the pass.
				Logger.Main.LogException("Unable to convert macro: " + originalMacro, ex);
				// In all cases where there is an error, just put the original back.
				macroReplacement = originalMacro;
			}

			return macroReplacement;
		}

		/// <summary>
		/// Each pass sees the output of the earlier ones, with Date running first. The pattern
		/// matches Name:argument:Name lazily across line breaks, so "Hi ToUpper:bob:ToUpper"
		/// becomes "Hi " followed by a ToUpperMacro tag with argument "bob".
		/// </summary>
		private string AddMacroSyntax(string text, bool isRtf)
		{
			string t = text;
			string format = @"((?<MacroName2>{0}):(?<Argument2>[\s\S]*?):{0})";
			string replacement = string.Format(format, "Date");

			t = RegexReplace(replacement, t, isRtf);
			replacement = string.Format(format, "Ascii");
			t = RegexReplace(replacement, t, isRtf);
			replacement = string.Format(format, "Key");
			t = RegexReplace(replacement, t, isRtf);
			// Escaped because the vertical bar is regex alternation and would otherwise split the
			// pattern.
			replacement = string.Format(format, Regex.Escape("#|"));
			t = RegexReplace(replacement, t, isRtf);
			replacement = string.Format(format, "ToLower");
			t = RegexReplace(replacement, t, isRtf);
			replacement = string.Format(format, "ToUpper");
			t = RegexReplace(replacement, t, isRtf);
			replacement = string.Format(format, "ToUpperFirst");
			t = RegexReplace(replacement, t, isRtf);
			replacement = string.Format(format, "Clip");
			t = RegexReplace(replacement, t, isRtf);
			replacement = string.Format(format, "Env");
			t = RegexReplace(replacement, t, isRtf);

            const string replacementA = "*(&ci)";
			// These two replacements ignore case, so any spelling of the old token is normalised.
			t = t.Replace("*(&ca)", replacementA, StringComparison.OrdinalIgnoreCase);

			const string replacementB = "#|{RUN}";
			t = t.Replace("#|{Run}", replacementB, StringComparison.OrdinalIgnoreCase);

			t = t.Replace(TriggerConstants.OldInputMarker, MacroParameterNames.InputMarker);

			// Runs after the named-macro passes and relies on _wasRtf from the last RegexReplace
			// call, which equals isRtf here.
			t = RegexReplacePlugins(t, isRtf);

			// Both lists come from the same search, so their sum exceeds 1 as soon as one ß
			// occurs. The trial warning is then prepended only to plain text and only when the
			// cached edition check is not standard.
			var matchesOpen = t.IndexOfAll("ß");
			var matchesClosed = t.IndexOfAll("ß");
			if (!_wasRtf)
			{
				if (!isRtf)
				{
					if (matchesOpen.Count() + matchesClosed.Count() > 1)
						if (!Start.IsStandardEditionCached())
						{
							const string trial = "*(&ca " + PluginMacroNames.TrialCommandWarningNDA + ")";
							t = trial + t;
						}
				}
			}

			return t;
		}

		private string RegexReplacePlugins(string t, bool isRtf)
		{
			var rx = new Regex(_controlKeySendPattern);
			return rx.Replace(t, Plugins_MatchEvaluator);
		}

		/// <summary>
		/// Builds a ManualInputChoiceMacro when the key-send option parameter is true, and a
		/// ManualInputMacro otherwise, from the PRE, ARG and PARAMS groups of the match.
		/// </summary>
		private string Plugins_MatchEvaluator(Match match)
		{
			var context = new MacroContext(String.Empty);

			string modifierKey = String.Empty;
			string ourModifierKeyText = String.Empty;
			string controlKeyContent = String.Empty;

			if (match.Groups["PRE"] != null)
			{
				modifierKey = match.Groups["PRE"].ToString();
				modifierKey = ConvertAsciiToText(modifierKey);
			}

			if (match.Groups["ARG"] != null)
			{
				ourModifierKeyText = match.Groups["ARG"].ToString();
			}

			if (match.Groups["PARAMS"] != null)
			{
				controlKeyContent = match.Groups["PARAMS"].ToString();
			}

			StringDictionary parameters = CollectParameters(controlKeyContent);

			bool sendKeyStyleOn = parameters.ContainsKey(IdentifierConstants.KeySendOption) &&
								  parameters[IdentifierConstants.KeySendOption] == Constants.TRUE;

			bool isSendKeysStyleMode = parameters.ContainsKey(IdentifierConstants.KeystrokeMode) &&
									   parameters[IdentifierConstants.KeystrokeMode] == Constants.TRUE;

			string passwordProtect = ConvertParamToString(parameters, ParamsConstants.PasswordProtected);
			bool isPasswordProtected = ConvertParamToString(parameters, ParamsConstants.IsProtected) == Constants.TRUE;
			// The label has HTML return markers turned into CRLF, and the selection content has
			// HTML space markers turned into spaces, before either is stored.
			string labelText = ConvertParamToString(parameters, ParamsConstants.LabelText).Replace(ParamsConstants.HTMLreturns, Constants.CRLF);
			bool isMultiLine = ConvertParamToString(parameters, ParamsConstants.MultiLineEnabled) == Constants.TRUE;
			string selectionContent = ConvertParamToString(parameters, ParamsConstants.SelectionContent).Replace(ParamsConstants.HTMLspaces, " ");

			IMacro aMacro;

			if (sendKeyStyleOn)
			{
				aMacro = new ManualInputChoiceMacro();

				context.SetParameterValue(MacroParameterNames.PromptMessage, passwordProtect);

				if (!CommandHelper.IsNullOrEmpty(labelText))
				{
					context.SetParameterValue(MacroParameterNames.PasswordMasking, labelText);
				}

				if (!CommandHelper.IsNullOrEmpty(selectionContent))
				{
					context.SetParameterValue(MacroParameterNames.DefaultValue, selectionContent);
				}

				context.SetParameterValueAsBoolean(MacroParameterNames.EnableButtons, isPasswordProtected, false);
				context.SetParameterValueAsBoolean(MacroParameterNames.IsMultiLine, isMultiLine, false);
				context.SetParameterValue(MacroParameterNames.SendModifierKey, modifierKey);
				context.SetParameterValueAsBoolean(MacroParameterNames.StyleSendKeys, true, false);
				context.SetParameterValueAsBoolean(MacroParameterNames.SpaceDelimitsEnabled, true, false);

				char[] c = { _listItemSeparator };
				// In keystroke mode a "$" prefix selects key 0, "@" selects key 1 and anything
				// else selects 2; the prefix is stripped when more follows. "$abc;@x;y" becomes
				// "abc ( ;0);x ( ;1);y ( ;2)".
				string[] parts = ourModifierKeyText.Split(c);

				foreach (string result in parts)
				{
					if (!CommandHelper.IsNullOrEmpty(result))
					{
						int key = 2;
						string resultValue = result;

						if (isSendKeysStyleMode)
						{
							if (result.StartsWith(Constants.DOLLAR))
							{
								key = 0;

								if (resultValue.Length > 1)
								{
									resultValue = result.Substring(1);
								}
							}
							else if (result.StartsWith(Constants.AT))
							{
								key = 1;

								if (resultValue.Length > 1)
								{
									resultValue = result.Substring(1);
								}
							}
							else
							{
								key = 2;
							}
						}

						string ResultingSplit = resultValue + @" ( " + ";" + key + ")";

						if (!CommandHelper.IsNullOrEmpty(context.Argument)) context.Argument += _listItemSeparator;
						context.Argument += ResultingSplit;
					}
				}
			}
			else
			{
				aMacro = new ManualInputMacro();
				context.SetParameterValue(MacroParameterNames.SendModifierKey, modifierKey);
				context.Argument = ourModifierKeyText;
			}

			string exportRTF;
			if (_wasRtf)
				exportRTF = aMacro.AddMacroWrapperTagUsingRtf(context.ToPlainString());
			else
				exportRTF = aMacro.AddMacroWrapperTag(context.ToPlainString());

			// Any "((''(" sequence in the wrapped output is turned back into a double quote, as
			// ConvertAsciiToText does for the modifier key.
			exportRTF = exportRTF.Replace("((''(", "\"");
			return exportRTF;
		}

		/// <summary>
		/// A missing key yields an empty string, so callers can call Replace on the result or
		/// compare it without null checks.
		/// </summary>
		private string ConvertParamToString(StringDictionary parameters, string key)
		{
			if (parameters.ContainsKey(key))
			{
				return parameters[key];
			}
			return string.Empty;
		}


		/// <summary>
		/// Splits on the open-bracket constant and divides each piece at its first "="; a piece
		/// without "=" becomes a key with an empty value. The key loses leading "[" and the value
		/// loses trailing "]". StringDictionary lowercases keys, and Add throws on a duplicate key,
		/// which removes the abbreviation through Convert's catch.
		/// </summary>
		private StringDictionary CollectParameters(string c)
		{
			StringDictionary d = new StringDictionary();

			if (CommandHelper.IsNullOrEmpty(c))
			{
				return d;
			}
			else
			{
				string[] e = c.Split(new[] { Constants.OPEN_BRACKETS }, StringSplitOptions.RemoveEmptyEntries);

				if (e.Length > 0)
				{
					foreach (string s in e)
					{
						int k = s.IndexOf('=');
						string key;
						string value;

						if (k == -1)
						{
							key = s;
							value = string.Empty;
						}
						else
						{
							key = s.Substring(0, k);
							value = s.Substring(k + 1);
						}

						bool f = !string.IsNullOrEmpty(key);
						if (f) d.Add(key.TrimStart('['), value.TrimEnd(']'));
					}
				}
			}

			return d;
		}

		/// <summary>
		/// Null or empty input is returned as is; otherwise each "((''(" sequence becomes a double
		/// quote.
		/// </summary>
		private string ConvertAsciiToText(string value)
		{
			if (CommandHelper.IsNullOrEmpty(value))
			{
				return value;
			}
			else
			{
				string s = value;

				if (value != null) s = value.Replace(@"((''(", '\"'.ToString());
				return s;
			}
		}

		#endregion Methods
	}
}
