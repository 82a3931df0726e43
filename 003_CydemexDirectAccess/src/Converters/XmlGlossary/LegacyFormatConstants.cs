using Cydemex.DirectAccess.Execution.Macro;

namespace Cydemex.DirectAccess.Converters.XmlGlossary
{
    // Names of the older glossary file versions (2 to 6) the XmlConverter* classes read and turn
    // into the next version, and of the macro parameters they write. Element and attribute names
    // follow the current format's style (Strings.Xml_*); macro names and parameters are the ones
    // the macros read today (AbstractMacro, the macros' PARAM_ constants).

    /// <summary>Version 3 elements.</summary>
    internal static class ElementConstants
    {
        internal const string Glossary = "glossary";
        internal const string GlossaryChild = "phrase";
        internal const string Group = "group";
        internal const string Type = "type";
        internal const string Short = "short";
        internal const string Long = "long";
        internal const string Abbr = "abbr";
        internal const string Hotkey = "hotkey";
        internal const string Content = "text";
        internal const string Binding = "binding";
        internal const string AppBinding = "appBinding";
        internal const string AppTitle = "appTitle";
        internal const string AppWindowOption = "appWindowOption";
        internal const string CommandParameter = "commandParameter";
        internal const string Folder = "folder";
        internal const string Hyperlink = "hyperlink";
        internal const string HyperlinkCaption = "hyperlinkCaption";
        internal const string AbbreviationCommand = "abbreviationCommand";
        internal const string AbbreviationHyperlinkCaption = "abbreviationHyperlinkCaption";
        internal const string WebsiteURL = "websiteURL";
        internal const string EmailTo = "emailTo";
        internal const string CC = "cc";
        internal const string Bcc = "bcc";
        internal const string SubjectText = "subjectText";
        internal const string EmailBody = "emailBody";
        internal const string EmailRtfBody = "emailRtfBody";
        internal const string Retype = "retype";
    }

    /// <summary>Version 3 root attribute.</summary>
    internal static class AttributeConstants
    {
        internal const string DirectAccessVersion = "version";
    }

    /// <summary>Namespace of the version 3 schema.</summary>
    internal static class SchemaConstants
    {
        internal const string GlossarySchemaVersion4 = "http://schemas.example/DirectAccess.xsd";
    }

    /// <summary>Separators and markers of version 3 abbreviations and commands.</summary>
    internal static class TriggerConstants
    {
        internal const string ChildTriggerSeparator = ".";
        internal const string ObjectSeparator = ";";
        internal const string OldInputMarker = "%input%";
    }

    /// <summary>Version 3 "once" commands: run once, their argument quoted.</summary>
    internal static class OnceCommand
    {
        internal const string OnceCommandPrefix = "once:";
        internal const string OnceQuote = "\"";
    }

    /// <summary>The launch command version 3 wrote when none was chosen.</summary>
    internal static class ExecuteCommand
    {
        internal const string DefaultLaunchCommand = "open";
    }

    /// <summary>Names of version 3 plug-in macros.</summary>
    internal static class PluginMacroNames
    {
        internal const string TrialCommandWarningNDA = "trialWarning";
    }

    /// <summary>Keys of version 3 keystroke settings.</summary>
    internal static class IdentifierConstants
    {
        internal const string KeySendOption = "keySendOption";
        internal const string KeystrokeMode = "keystrokeMode";
    }

    /// <summary>Keys of version 3 input-field settings and the HTML escapes they held.</summary>
    internal static class ParamsConstants
    {
        internal const string PasswordProtected = "passwordProtected";
        internal const string IsProtected = "isProtected";
        internal const string LabelText = "labelText";
        internal const string MultiLineEnabled = "multiLineEnabled";
        internal const string SelectionContent = "selectionContent";
        internal const string HTMLreturns = "<br>";
        internal const string HTMLspaces = "&nbsp;";
    }

    /// <summary>Macro parameters the version 3 conversion writes.</summary>
    internal static class MacroParameterNames
    {
        internal const string ApplicationTitle = "title";
        internal const string WindowSelection = "window";
        internal const string HotkeySelection = "hotkey";
        internal const string CloseBoundWindow = "close";
        internal const string OpenWebsiteTarget = "browser";
        internal const string EmailSendTo = "to";
        internal const string EmailSubject = "subject";
        internal const string EmailCc = "cc";
        internal const string EmailBcc = "bcc";
        internal const string EmailBody = "body";
        internal const string EmailBodyAsPlainText = "plain";
        internal const string DateFormat = "format";
        internal const string DateOffset = "offset";
        internal const string RepeatCount = "repeat";
        internal const string InsertMode = "mode";
        internal const string InputMarker = "{#input#}";
        internal const string PromptMessage = "prompt";
        internal const string PasswordMasking = "password";
        internal const string DefaultValue = "default";
        internal const string EnableButtons = "buttons";
        internal const string IsMultiLine = "multiline";
        internal const string SendModifierKey = "modifier";
        internal const string StyleSendKeys = "sendKeys";
        internal const string SpaceDelimitsEnabled = "spaceDelimits";
    }

    /// <summary>Names of versions 4 to 6: namespaces, phrase element, the choice and fill-in macros and their parameters.</summary>
    internal static class Contract
    {
        internal const string XmlGlossaryNamespace = "http://schemas.example/DirectAccess.xsd";
        internal const string XmlGlossaryNamespaceV5 = "http://schemas.example/DirectAccess5.xsd";
        internal const string XmlGlossaryNamespaceV6 = "http://schemas.example/DirectAccess6.xsd";
        /// <summary>The phrase text, in the data namespace the version 3 to 6 elements keep.</summary>
        internal const string XmlElementPhraseText = "{" + XmlGlossaryNamespace + "}" + ElementConstants.Content;
        internal const string MacroNameAddChoice = "addChoice";
        internal const string MacroNameManualInputs = AbstractMacro.MACRO_MANUALINPUT_CHOICE;
        internal const string NameParameter = "name";
        internal const string DefaultParameter = "default";
        internal const string NameLabelKey = "label";
        internal const string XmlChoiceOptionIsMultiSelect = "isMultiSelect";
        internal const string XmlChoiceAllowNewChoices = "allowNewChoices";
        internal const string XmlManualInputOption = "output";
        internal const string XmlManualOptionsList = "list";
        internal const string XmlManualOptionsDescriptionSelection = "select";
        internal const string XmlManualInputOptionIsRequired = "required";
        internal const string XmlManualInputOptionAskOnlyOncePerSession = "once";
        internal const string XmlManualInputOptionTooltip = "tooltip";
        internal const string XmlManualInputOptionFieldName = "field";
        internal const string XmlChoicePrefixChecked = "*";
        internal const string XmlChoicePrefixBullet = "-";
        internal const string ParameterValueEscapedCharacterBegin = "\"";
        internal const string ParameterValueEscapedCharacterEnd = "\"";
        internal const string ChoicePairSeparatorNewLine = "\n";
    }

    /// <summary>The check state an old choice field stored (InputElementChoiceOld.CheckStatus).</summary>
    internal static class CheckStatus
    {
        internal const byte Unchecked = 0;
        internal const byte Checked = 1;
    }

    /// <summary>
    /// Files of version 2 and older (and unversioned ones) predate the XML formats the converters
    /// know; they are refused with the import error the user sees.
    /// </summary>
    public class Version2ToCurrentConverter : XmlAbstractConverter
    {
        public override System.Xml.Linq.XDocument Convert(System.Xml.Linq.XDocument doc)
        {
            throw new Exceptions.ImportGlossaryFromFileException("Glossary files of version 2 and older can no longer be read.");
        }
    }
}
