/*
 * Maps macro names to macro objects. The constructor registers the standard names and builds each
 * macro once to record its marker, and to collect the names unavailable in the standard edition.
 * GetAssociatedMacro creates a new instance on every call. ToScannerExpressions uses the recorded
 * marker and name pairs to rewrite the tag form into scanner syntax. MacroExist checks a name
 * against the registration list, the edition and rich-text support.
 */
using System.Collections.Generic;
using System;
namespace Cydemex.DirectAccess.Execution.Macro
{
    public sealed class MacroFactory
    {
        /// <summary>
        /// Holds the registered names in registration order. MacroExist checks membership here
        /// before calling GetAssociatedMacro, which throws for unknown names.
        /// </summary>
        private readonly List<string> macrosList;

        /// <summary>Each registered name with its macro's marker, read once where the constructor builds the macros.</summary>
        private readonly List<KeyValuePair<string, string>> markerNames = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Stays null unless at least one registered macro reports IsAvailableInStandardEdition as
        /// false. Every such macro is appended to the same list instance.
        /// </summary>
        public List<string> MacrosNonStandardEdition
        {
            get;
            private set;
        }

        public MacroFactory()
        {
            macrosList = new List<string>();

            // Must run before the loop below, which reads macrosList. It is public, and calling it
            // again appends every name a second time, while markerNames is only filled here in the
            // constructor.
            RegisterStandardMacros();

            List<string> nsemacros = new List<string>();
            foreach (string macro in macrosList)
            {
                var iMacro = GetAssociatedMacro(macro);
                // The cast needs each registered macro to derive from AbstractMacro, which exposes
                // Marker. The pair stores the marker as key and the registered name as value.
                markerNames.Add(new KeyValuePair<string, string>(((AbstractMacro)iMacro).Marker, macro));

                if (!iMacro.IsAvailableInStandardEdition)
                {
                    nsemacros.Add(macro);
                    MacrosNonStandardEdition = nsemacros;
                }
            }
        }

        public void RegisterStandardMacros()
        {
            macrosList.AddRange(
                new[]
                    {
                        "lower",
                        "upper",
                        "upperfirst",
                        "trim",
                        "replace",
                        "run",
                        "web",
                        "mail",
                        "activatewindow",
                        "insertcommand",
                        "manualinput",
                        "inputform",
                        "clipboardget",
                        "clipboardset",
                        "clipboard",
                        "calc",
                        "keystrokes",
                        "ascii",
                        "wait",
                        "random",
                        "env",
                        "file",
                        "time",
                        "image",
                        "extract"
                    }
            );
        }

        /// <summary>
        /// Gets the associated macro.
        /// </summary>
        /// <param name="macroName">Name of the macro.</param>
        /// <returns></returns>
        public IMacro GetAssociatedMacro(string macroName)
        {
            // Matching is case-sensitive, so "Lower" is not found. Each call constructs a fresh
            // object, so constructor work such as reading configuration runs again every time.
            switch (macroName)
            {
                case "lower":
                    return new ToLowerMacro();

                case "upper":
                    return new ToUpperMacro();

                case "upperfirst":
                    return new ToUpperFirstMacro();

                case "trim":
                    return new TrimMacro();

                case "replace":
                    return new ReplaceMacro();

                case "run":
                    return new RunMacro();

                case "web":
                    return new OpenWebsiteMacro();

                case "mail":
                    return new EmailMacro();

                case "activatewindow":
                    return new ActivateWindowMacro();

                case "manualinput":
                    return new ManualInput.ManualInputMacro();
                case "inputform":
                    return new ManualInput.InputFormMacro();

                case "insertcommand":
                    return new InsertCommandMacro();

                case "clipboardget":
                    return new ClipboardGetMacro();
                case "clipboardset":
                    return new ClipboardSetMacro();

                case "clipboard":
                    return new ClipboardMacro();

                case "calc":
                    return new CalcExpressionMacro();

                case "keystrokes":
                    return new SendKeystrokesMacro();
                case "ascii":
                    return new AsciiMacro();
                case "wait":
                    return new WaitMacro();
                case "random":
                    return new RandomNumberMacro();
                case "env":
                    return new EnvironmentVarMacro();
                case "file":
                    return new IncludeFileMacro();
                case "time":
                    return new InsertDateTimeMacro();
                case "image":
                    return new InsertImageMacro();
                case "extract":
                    return new ExtractAndSendMacro();
            }

            // Every name outside the switch ends here with a plain Exception.
            throw new Exception("Unknown macro");
        }

        /// <summary>
        /// Phrases hold their macros as the tags AddMacroWrapperTag writes ("&lt;tolower&gt;arg=Hello&lt;/tolower&gt;"),
        /// named by each macro's marker; the scanner reads a macro as "~lower[Hello^", named as registered here.
        /// </summary>
        public string ToScannerExpressions(string text)
        {
            // Null or empty text is returned unchanged.
            if (string.IsNullOrEmpty(text))
                return text;
            foreach (var pair in markerNames)
            {
                string marker = pair.Key, name = pair.Value;
                // The "arg=" form is replaced first. Otherwise the plain opening-tag replacement
                // would leave "arg=" in front of the value. For example, "<env>arg=TEMP</env>"
                // becomes "~env[TEMP^". Tags include their angle brackets, so "<upper>" never
                // matches inside "<upperfirst>".
                text = text.Replace("<" + marker + ">arg=", "~" + name + "[").Replace("<" + marker + ">", "~" + name + "[").Replace("</" + marker + ">", "^");
            }
            return text;
        }

        /// <summary>
        /// Checks whether the macro exists and is usable.
        /// </summary>
        /// <param name="macroname">The macroname.</param>
        /// <param name="richText">if set to <c>true</c> [rich text].</param>
        /// <returns></returns>
        public bool MacroExist(string macroname, bool richText)
        {
            if (macrosList.Contains(macroname))
            {
                var iMacro = GetAssociatedMacro(macroname);

                // In the standard edition, as reported by Start.IsStandardEditionCached, macros
                // marked unavailable there count as missing.
                if (Start.IsStandardEditionCached())
                {
                    if (!iMacro.IsAvailableInStandardEdition)
                    {
                        return false;
                    }
                }
                // Plain-text phrases accept any remaining macro. Rich-text phrases accept only
                // macros whose AllowedInRichText is set, as the env, time and upperfirst macros do
                // in their constructors.
                if (!richText)
                {
                    return true;
                }
                else
                {
                    return iMacro.AllowedInRichText;
                }
            }

            return false;
        }
    }
}
