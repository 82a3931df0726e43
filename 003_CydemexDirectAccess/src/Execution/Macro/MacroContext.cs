using System.Collections.Generic;
using Cydemex.DirectAccess.Helpers;
using System;
using System.Text;
using System.Linq;

namespace Cydemex.DirectAccess.Execution.Macro
{
    /// <summary>
    /// A MacroContext is a string containing parameters and values. This class wraps it so that parameters and values are easy to consume.
    /// </summary>
    public class MacroContext
    {
        /// <summary>
        /// A static macro factory
        /// </summary>
        private static MacroFactory MacroFactory { get; set; }

        /// <summary>
        /// Parameter names of the structured-data (extract) macro, shared with its dialog.
        /// </summary>
        public const string IMPORT_Source = ExtractAndSendMacro.PARAM_SOURCETYPE;
        public const string IMPORT_Source_FileName = ExtractAndSendMacro.PARAM_SOURCE;
        public const string IMPORT_Separator = ExtractAndSendMacro.PARAM_ITEM_SEPARATOR;
        public const string IMPORT_CONTINUE_ON_ERROR = ExtractAndSendMacro.PARAM_HEADER_PRESENT;
        public const string IMPORT_NULL_REPLACEMENT = "nullReplacement";
        public const string IMPORT_INCLUDES = "includes";

        /// <summary>
        /// Initializes the <see cref="MacroContext"/> class.
        /// </summary>
        static MacroContext()
        {
            // One factory is shared by every context. The scanner in ProcessText uses it to
            // recognise macros embedded in the text.
            MacroFactory = new MacroFactory();
        }

        /// <summary>
        /// The argument of the macro
        /// </summary>
        private string argument = string.Empty;

        /// <summary>
        /// the macro command(s)
        /// </summary>
        private const string command = "1";

        /// <summary>
        /// A dictionary containing all parameters found within the the provided expression string. The key is the name of the parameter (without braces),
        /// the value is the included value. 
        /// </summary>
        private readonly Dictionary<string, ParamInfo> parsedParameters;

        /// <summary>
        /// The text is parsed as soon as the context is built, so Argument and the parameters can
        /// be read straight away.
        /// </summary>
        public MacroContext(string text)
        {
            // Parameter names are compared ignoring case, so "Browser" and "browser" are one
            // entry, and the later value wins.
            parsedParameters = new Dictionary<string, ParamInfo>(10, StringComparer.OrdinalIgnoreCase);
            this.ProcessText(text);
        }

        public string Argument
        {
            get
            {
                return argument;
            }
            set
            {
                // Null becomes empty, so Argument never returns null.
                argument = value ?? string.Empty;
            }
        }

        /// <summary>
        /// Rebuilds the text form: the argument, then a space if the argument is not empty, then
        /// "[*", one "||key=value" block per parameter, and the right square brace constant that
        /// closes them. Parameters with empty values are left out. If none has a value, only the
        /// argument is returned.
        /// </summary>
        public string ToPlainString()
        {
            string plainString = Argument;

            var parameters = new StringBuilder();
            bool hasParams = false;
            if (parsedParameters.Count > 0)
            {
                foreach (var pair in parsedParameters)
                {
                    if (!string.IsNullOrEmpty(pair.Value.Value))
                    {
                        parameters.Append("||")
                            .Append(pair.Key)
                            .Append("=")
                            .Append(pair.Value.Value);

                        hasParams = true;
                    }
                }
                parameters.Append(EditorConstants.RIGHT_SQUARE_BRACE);
                // The prefix is inserted after the loop so that it comes before every parameter
                // block.
                parameters.Insert(0, "[*");

                if (!string.IsNullOrEmpty(Argument))
                {
                    parameters.Insert(0, " ");
                }
            }

            if (hasParams)
            {
                plainString = plainString + parameters;
            }

            return plainString;
        }

        /// <summary>
        /// Creates a macro for upcoming execution
        /// </summary>
        /// <param name="text">The text.</param>
        private void ProcessText(string text)
        {
            const string TAG_REPLACE_NUMBER = "[TMPNB{0}]";

            //embedded macros
            var scanner = new ExecutionScanner(MacroFactory);
            scanner.SetPhraseIsRtf(false);
            // The scan for embedded macros only runs when the text holds at least one parameter
            // marker.
            var indexes = text.IndexOfAll(Constants.MarkerParam).ToList();
            var placeholders = new Dictionary<string, string>();
            var builder = new StringBuilder(text);
            var nestedList = new List<SelectedMacroInfo>();
            if (indexes.Count > 0)
            {
                bool hasEnd = true;
                int position = 0;
                // Each pass moves one character on and asks the scanner for a macro there. A hit
                // is recorded and the scan skips to its end; a miss skips to the next marker. No
                // marker left, or passing the last marker, ends the scan.
                while (hasEnd)
                {
                    position++;
                    var interactiveMacroInfo = new InteractiveMacroInfo();
                    interactiveMacroInfo.Position = position;
                    var nestedExpression = scanner.ExpressionAtPosition(text, position, null);
                    if (nestedExpression.MacroPresent)
                    {
                        nestedList.Add(nestedExpression);
                        position = nestedExpression.Length + nestedExpression.StartPosition;
                    }
                    else
                    {
                        hasEnd = false;
                        foreach (var indexFound in indexes)
                        {
                            if (indexFound > position)
                            {
                                position = indexFound;
                                hasEnd = true;
                                break;
                            }
                        }
                    }
                    if (position > indexes[indexes.Count - 1])
                    {
                        hasEnd = false;
                    }
                }
            }
            // Replacements go from last to first, so the start positions of earlier matches stay
            // valid while Remove and Insert change the length. Index i gives the token "[TMPNB0]",
            // "[TMPNB1]" and so on.
            for (int i = nestedList.Count - 1; i >= 0; i--)
            {
                var phString = string.Format(TAG_REPLACE_NUMBER, i);
                var item = nestedList[i];
                int startPosition = item.StartPosition;
                int subLength = item.Length;
                builder = builder.Remove(startPosition, subLength);
                builder = builder.Insert(startPosition, phString);
                // Each token maps back to the full embedded expression. Delimiters or '=' inside
                // an embedded macro therefore cannot split the outer parameters.
                placeholders.Add(phString, item.WholeExpression);
            }
            ProcessMacroParsing(builder.ToString(), placeholders);
        }

        /// <summary>
        /// Puts back the original expression text for every token. The closing bracket in each
        /// token keeps "[TMPNB1]" from matching inside "[TMPNB10]".
        /// </summary>
        private string ProcessNested(string data, Dictionary<string, string> placeholders)
        {
            var builder = new StringBuilder(data);
            foreach (var item in placeholders)
            {
                builder = builder.Replace(item.Key, item.Value);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Parameters are only recognised when the text ends with the right square brace. If the
        /// text starts with the marker, it is all parameters and the argument is empty. Otherwise
        /// the last marker is used. Without a marker, the whole text is the argument.
        /// </summary>
        private void ProcessMacroParsing(string text, Dictionary<string, string> placeholders)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            string parameterBuffer = string.Empty;
            // Check if the current method is ending, indicated by a closing brace
            if (text.EndsWith(EditorConstants.RIGHT_SQUARE_BRACE))
            {
                // start of a parameters
                int i;
                if (text.StartsWith(Constants.MarkerParamBeginning))
                {
                    i = 0;
                    Argument = string.Empty;
                }
                else
                {
                    i = text.LastIndexOf(Constants.MarkerParamBeginning);
                }

                // The parameter buffer is the text after the marker, without its final closing
                // character.
                if (i > -1)
                {
                    // start parsing the argument string if present
                    if (i > 0)
                    {
                        // The character just before the marker is dropped as well. For "abc", a
                        // space and then the marker, Argument is "abc".
                        Argument = text.Substring(0, i - 1);
                    }

                    // Strip parameter beginning indicator and ending block indicator
                    parameterBuffer = parameterBuffer = text.Substring(i + Constants.MarkerParamBeginning.Length, (text.Length - i - Constants.MarkerParamBeginning.Length) - 1);


                    // Create an array of parameters by splitting the parameter buffer on the parameter delimiter
                    var parameters = parameterBuffer.Split(new[] { Constants.MarkerParamDelimiter }, StringSplitOptions.RemoveEmptyEntries);

                    // Parse out parameter names and values, adding them to the parameter collection
                    if (parameters.Length > 0)
                    {
                        // Empty entries are dropped. Each part is split at its first '=', so
                        // "a=b=c" gives key "a" and value "b=c". A part without '=' gets an empty
                        // value. A part with an empty key, such as "=x", is skipped. Keys and
                        // values are not trimmed.
                        foreach (string parameter in parameters)
                        {
                            // Check to see if the parameter contains an "equal" sign meaning it will
                            // have an associated value, otherwise just add the parameter
                            int point = parameter.IndexOf('=');
                            string paramKey;
                            string paramValue;

                            if (point == -1)
                            {
                                paramKey = parameter;
                                paramValue = string.Empty;
                            }
                            else
                            {
                                paramKey = parameter.Substring(0, point);
                                paramValue = parameter.Substring(point + 1);
                            }

                            if (!string.IsNullOrEmpty(paramKey))
                            {
                                // Tokens are restored only after splitting, so the embedded macro
                                // text stays whole inside the value.
                                paramValue = ProcessNested(paramValue, placeholders);
                                SetParameterValue(paramKey, paramValue);
                            }
                        }
                    }
                }
                else
                {
                    Argument = text;
                }
            }
            else
            {
                Argument = text;
            }
            // Tokens are restored in the argument on every path, including when no parameters were
            // found.
            Argument = ProcessNested(Argument, placeholders);
        }

        /// <summary>
        /// Gets the value of the specified parameter in a string form.
        /// </summary>
        /// <param name="paramName">Name of the param.</param>
        /// <returns></returns>
        public string GetParameterValue(string paramName)
        {
            // An unknown name gives an empty string, never an exception.
            if (parsedParameters.ContainsKey(paramName))
            {
                return parsedParameters[paramName].Value;
            }
            return string.Empty;
        }

        /// <summary>
        /// Sets a parameter's value in the collection. If the paramater name does not exist, a new parameter is added.
        /// </summary>
        /// <param name="paramName">Name of the param.</param>
        /// <param name="paramValue">The param value.</param>
        public void SetParameterValue(string paramName, string paramValue)
        {
            if (parsedParameters.ContainsKey(paramName))
            {
                parsedParameters[paramName].Value = paramValue;
            }
            else
            {
                parsedParameters.Add(paramName, new ParamInfo { Name = paramName, Value = paramValue });
            }
        }

        /// <summary>
        /// Attempts to get the value of a parameter boolean
        /// </summary>
        /// <param name="paramName">Name of the param.</param>
        /// <returns></returns>
        public bool GetParameterValueAsBoolean(string paramName)
        {
            string value = GetParameterValue(paramName);

            bool isTrue = false;
            // Only the exact lowercase "true" counts, so "True" reads as false.
            if (value == "true")
            {
                isTrue = true;
            }

            return isTrue;
        }

        /// <summary>
        /// Sets a parameter's value of a boolean to the collection. If the paramater name does not exist, a new parameter is added.
        /// </summary>
        /// <param name="paramName">Name of the parameter.</param>
        /// <param name="paramValue">The parameter boolean value.</param>
        /// <param name="removeIfFalse">If value is false then the parameter is removed from the collection. Defaults to false</param>
        public void SetParameterValueAsBoolean(string paramName, bool paramValue, bool removeIfFalse = false)
        {
            // False is stored as an empty value, which ToPlainString omits and
            // GetParameterValueAsBoolean reads as false.
            string value = (paramValue == true ? "true" : string.Empty);
            if (removeIfFalse && paramValue == false)
            {
                RemoveParameter(paramName);
                return;
            }
            this.SetParameterValue(paramName, value);
        }

        /// <summary>
        /// Removes the parameter from the collection.
        /// </summary>
        /// <param name="paramName">Name of the parameter.</param>
        public void RemoveParameter(string paramName)
        {
            if (parsedParameters.ContainsKey(paramName))
            {
                parsedParameters.Remove(paramName);
            }
        }

        /// <summary>
        /// Get parameter value within a given range
        /// </summary>
        /// <param name="paramName">Name of the parameter.</param>
        /// <param name="defaultVal">The default value to use if the value of the parameter does not exist.</param>
        /// <param name="min">The minimum value range.</param>
        /// <param name="max">The maximum value range.</param>
        /// <returns></returns>
        public int GetParameterValueAsInteger(string paramName, int defaultVal, int min, int max)
        {
            string value = GetParameterValue(paramName);
            int returnValue;
            // An empty value gives the default without clamping. An unparsable value becomes 0 and
            // is then clamped. With min 1, "abc" gives 1, and with max 100, "500" gives 100. Min
            // is applied last, so it wins if min exceeds max.
            if(CommandHelper.IsNullOrEmpty(value))
            {
                returnValue = defaultVal;
                return returnValue;
            }
            int.TryParse(value, out returnValue);
            if (returnValue > max)
            {
                returnValue = max;
            }

            if (returnValue < min)
            {
                returnValue = min;
            }

            return returnValue;
        }

        /// <summary>
        /// Gets the parameter value as integer
        /// </summary>
        /// <param name="paramName">Name of the parameter.</param>
        /// <param name="defaultVal">The default value to use if the value of the parameter does not exist.</param>
        /// <returns></returns>
        public int GetParameterValueAsInteger(string paramName, int defaultVal)
        {
            string value = GetParameterValue(paramName);
            int returnValue;
            if (CommandHelper.IsNullOrEmpty(value))
            {
                returnValue = defaultVal;
                return returnValue;
            }
            // An unparsable value gives 0, not defaultVal, and there is no clamping.
            bool succeed = int.TryParse(value, out returnValue);
            return returnValue;
        }

        public MacroContext CloneObject()
        {
            // This is a shallow copy. The clone shares the same parameter dictionary and ParamInfo
            // objects, so a parameter change on either is seen by both. Argument changes stay
            // separate.
            return MemberwiseClone() as MacroContext;
        }
    }
}
