namespace Cydemex.DirectAccess.UI
{
    /// <summary>
    /// The resource table as the UI code names it (UI.Resources): the program's table, with the
    /// main window's groups Resources.GB, Resources.DL and Resources.Localization.
    /// </summary>
    internal class Resources : global::Cydemex.DirectAccess.Properties.Resources
    {
        /// <summary>
        /// The main window's captions and pictures: the same table as A.GB.
        /// </summary>
        internal class GB : global::A.GB
        {
        }

        /// <summary>
        /// The main window's log messages and the labels it formats.
        /// </summary>
        internal static class DL
        {
            internal const string EventFormMain_LoadFired = "Main window: Load event fired";
            internal const string FormGlobal__Load_Exiting = "Main window: Load finished";
            internal const string Error__The__Dimensions___ = "Error: the dimensions ";
            internal const string Error__The__Dimensions____are_too_small = " are too small, the default size is used";
            internal const string Error_The_Location = "Error: the location ";
            internal const string Error_The_Location_Is_Off_Screen = " is off screen, the default location is used";
            internal const string PaletteRibbonPageGroupHotKeysCaption = "Hotkeys";
            internal const string renew_phragen_protection = "Renew your upgrade protection";
        }

        /// <summary>
        /// The splash screen's status texts.
        /// </summary>
        internal static class Localization
        {
            internal const string LoadingForm_UiHooks = "Installing the keyboard hooks...";
        }
    }

    /// <summary>
    /// A.GB as the UI code names it without <c>using A;</c>.
    /// </summary>
    internal class GB : global::A.GB
    {
    }

    /// <summary>
    /// Messages of the glossary and phrase commands (GlobalManager).
    /// </summary>
    internal class GUIStrings : global::PhraseExpander.Languages_en.Resources
    {
        internal const string CommandTypeAutoexpand = "autoexpand";
        internal const string CommandTypeAutosuggest = "autosuggest";
        internal const string CreaqtedGlossary = "Glossary created";
        internal const string CreaqtedGroup = "Group created";
        internal const string CreatedCommand = "Phrase created";
        internal const string CreatedPhrase = "Phrase created";
        internal const string FailedAccess = "Access to the database failed";
        internal const string InternalError = "An internal error occurred. The operation was not completed.";
        internal const string MacroNameFile = "file";
        internal const string MacroNameUrl = "url";
        internal const string MessageSelectGlossaryFirst = "Select a glossary first.";
        internal const string MigratingPhrases = "Moving phrases";
        internal const string MobeToGlossary = "Phrases moved to the glossary";
        internal const string NoGlossarySelected = "No glossary selected";
        internal const string RemovedCommand = "Phrase removed";
        internal const string RemovedCommands = "Phrases removed";
        internal const string RemovedGlossariesAndCommands = "Glossaries and their phrases removed";
        internal const string RemovedGlossary = "Glossary removed";
        internal const string TypeMigrationRemovePrefix = " Their trigger prefix is removed.";
        internal const string TypesMigrationPopup = "The phrases are moved from an {0} glossary to an {1} glossary.{2}";
    }

    /// <summary>
    /// Texts and pictures of the main window's status menus (FormGlobal).
    /// </summary>
    internal class ResourceHelper : global::PhraseExpander.Languages_en.Resources
    {
    }

    /// <summary>
    /// Messages of the linked-glossary, clipboard and welcome-wizard commands (GlobalManager).
    /// </summary>
    internal static class LocalizableMessages
    {
        internal const string ErrorMsg_NoFilename_Title = "No file name";
        internal const string ErrorMsg_Title = "Error";
        internal const string Feature_Not_In_License = "This feature is not available in your edition.";
        internal const string GlobalManager_ClipboardExportSuccessFormat = "The clipboard history '{0}' was exported to '{1}'.";
        internal const string GlobalManager_ConfigurationUpdated = "Configuration updated";
        internal const string GlobalManager_ConfirmClipImportFormat = "Import the phrases of the file '{0}'?";
        internal const string GlobalManager_ConfirmClipImportSuccessFormat = "The glossary '{0}' was imported from '{1}'.";
        internal const string GlobalManager_ConfirmImportExportSuccessFormat = "The glossary '{0}' was linked to '{1}'.";
        internal const string GlobalManager_ConfirmLinkFileOverwriteFormat = "The file '{0}' exists. Overwrite it?";
        internal const string GlobalManager_ErrorImportLinkedGlossaryFormat = "The linked glossary file '{0}' could not be imported.";
        internal const string GlobalManager_ErrorOpeningLinkedFile = "The linked glossary file could not be opened.";
        internal const string GlobalManager_ErrorOpeningLinkedFileTitle = "Linked glossary";
        internal const string GlobalManager_ExportClipToFileFormat = "The clipboard history '{0}' could not be exported to '{1}'.";
        internal const string GlobalManager_ExportCurrentClipAsGlossary = "Export the clipboard history as a glossary";
        internal const string GlobalManager_FailExportClipBoardToFileFormat = "Export of the clipboard history '{0}' to '{1}' failed";
        internal const string GlobalManager_FailExportToGlossaryLinkedFile = "Export to the linked glossary file failed";
        internal const string GlobalManager_FailOpenLinkedFile = "Opening the linked glossary file failed";
        internal const string GlobalManager_GlossaryActivatedForEditing = "The glossary can be edited.";
        internal const string GlobalManager_HotKeyAlreadyUsed = "The hotkey is already used";
        internal const string GlobalManager_HotKeyAlreadyUsedFormat = "The hotkey {0} is already used by another program or phrase.";
        internal const string GlobalManager_HotKeyAlreadyUsedTitle = "Hotkey in use";
        internal const string GlobalManager_ImportClipToSelectedGlossary = "Import into the selected glossary";
        internal const string GlobalManager_LinkedGlossaryLoadFailedFormat = "Loading the linked glossary '{0}' failed";
        internal const string GlobalManager_LinksRemoved = "Links removed";
        internal const string GlobalManager_LoadedLinkedGlossaries = "Linked glossaries loaded";
        internal const string GlobalManager_NoGlossaryExtractedFromFileFormat = "No glossary was found in the file '{0}'";
        internal const string GlobalManager_TitleGlossaryOpenedForClipBoard = "Glossary opened for the clipboard";
        internal const string GlobalManager_UserAbortedExportOperation = "The user cancelled the export";
        internal const string HotKeysTab_QuickPasteHotkey = "Quick paste";
        internal const string Question = "Question";
        internal const string Title_ErrorLoadingGlossary = "Error loading the glossary";
        internal const string WelcomeWizard_ExtractingCommandsMessage = "Extracting the phrases...";
        internal const string WelcomeWizard_ImportIntroductionTitle = "Introduction glossary imported";
        internal const string WelcomeWizard_ImportingIntroductionTitle = "Importing the introduction glossary";
        internal const string WelcomeWizard_IntroductionGlossaryNotImported = "The introduction glossary could not be imported.";
        internal const string WelcomeWizard_IntroductionGlossaryNotImportedException = "Import of the introduction glossary failed";
        internal const string WelcomeWizard_SamplePhrasesTypeDescription = "Sample phrases";
    }

    /// <summary>
    /// General words shown in menus.
    /// </summary>
    internal static class GeneralText
    {
        internal const string General_None = "None";
    }

    /// <summary>
    /// Texts of the autosuggest window and the upgrade prompts.
    /// </summary>
    internal static class MessageBank
    {
        internal const string Generic_NoneSuggestion = "suggestion";
        internal const string Generic_Suggestions = "suggestions";
        internal const string Generic_0 = "&0";
        internal const string Generic_OpenBracket = "(";
        internal const string Generic_CloseBracket = ")";
        internal const string FormChangeToPro_CloseButton = "Close";
        internal const string Expire_NowExpired_Message = "This feature is available in the Pro edition.";
        internal const string FormKeyword_ProFormTitle = "Upgrade to Pro";
        internal const string FormUpgradeReadMode_MenuItem = "Read-only mode";
    }

    /// <summary>
    /// Texts of the autocorrect list.
    /// </summary>
    internal static class LoadResource
    {
        internal const string LabelAutocorrectSection = "Convert to phrase";
        internal const string MessageConvertAutocorrectToLabel = "Converts the selected autocorrect entries to phrases.";
        internal const string MessageEditAutocorrectTip = "Double-click an entry to edit it.";
    }
}
