namespace PhraseExpander.Languages_en {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(A.DL.B(13236), typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AbbreviationDetectionDisabled {
            get {
                return ResourceManager.GetString(A.DL.B(13245), resourceCulture);
            }
        }

        internal static string AbbreviationIsUsedAlsoBy {
            get {
                return ResourceManager.GetString(A.DL.B(13304), resourceCulture);
            }
        }

        internal static string AbbreviationList {
            get {
                return ResourceManager.GetString(A.DL.B(13353), resourceCulture);
            }
        }

        internal static string AbbreviationUpdate {
            get {
                return ResourceManager.GetString(A.DL.B(13386), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap actionfromclipboard16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(13423), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap add_abb {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(13466), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap add16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(13481), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string AddAbbreviationToCommand {
            get {
                return ResourceManager.GetString(A.DL.B(13492), resourceCulture);
            }
        }

        internal static string AddANewApplicationToCommand {
            get {
                return ResourceManager.GetString(A.DL.B(13541), resourceCulture);
            }
        }

        internal static string AddANewWebsiteToCommand {
            get {
                return ResourceManager.GetString(A.DL.B(13596), resourceCulture);
            }
        }

        internal static string AddAutotextTooltipTitle {
            get {
                return ResourceManager.GetString(A.DL.B(13643), resourceCulture);
            }
        }

        internal static string AddIgnoreListTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(13690), resourceCulture);
            }
        }

        internal static string AddShortcutTooltipTitle {
            get {
                return ResourceManager.GetString(A.DL.B(13731), resourceCulture);
            }
        }

        internal static string AddToIgnoreList {
            get {
                return ResourceManager.GetString(A.DL.B(13778), resourceCulture);
            }
        }

        internal static string AllCommands {
            get {
                return ResourceManager.GetString(A.DL.B(13809), resourceCulture);
            }
        }

        internal static string AllLinkedGroupsAreUpToDate {
            get {
                return ResourceManager.GetString(A.DL.B(13832), resourceCulture);
            }
        }

        internal static string AllRightsReserved {
            get {
                return ResourceManager.GetString(A.DL.B(13885), resourceCulture);
            }
        }

        internal static string AllSupportedFiles {
            get {
                return ResourceManager.GetString(A.DL.B(13920), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap app16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(13955), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap app32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(13966), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ApplicationIgnoreListTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(13977), resourceCulture);
            }
        }

        internal static string ApplicationsList {
            get {
                return ResourceManager.GetString(A.DL.B(14034), resourceCulture);
            }
        }

        internal static string AssignAbbreviation {
            get {
                return ResourceManager.GetString(A.DL.B(14067), resourceCulture);
            }
        }

        internal static string AssignHint {
            get {
                return ResourceManager.GetString(A.DL.B(14104), resourceCulture);
            }
        }

        internal static string AssignHotkey {
            get {
                return ResourceManager.GetString(A.DL.B(14125), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap attachment16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(14150), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap autocorrect_spell32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(14175), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string autocorrectEnglishGlossary {
            get {
                return ResourceManager.GetString(A.DL.B(14214), resourceCulture);
            }
        }

        internal static string Autohotkey {
            get {
                return ResourceManager.GetString(A.DL.B(14267), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap autohotkey16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(14288), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string AutomateOutlook {
            get {
                return ResourceManager.GetString(A.DL.B(14313), resourceCulture);
            }
        }

        internal static string AutomateOutlookDescription {
            get {
                return ResourceManager.GetString(A.DL.B(14344), resourceCulture);
            }
        }

        internal static string AutomationComposeEmail {
            get {
                return ResourceManager.GetString(A.DL.B(14397), resourceCulture);
            }
        }

        internal static string AutomationOpenWebsite {
            get {
                return ResourceManager.GetString(A.DL.B(14442), resourceCulture);
            }
        }

        internal static string AutomationRunApplication {
            get {
                return ResourceManager.GetString(A.DL.B(14485), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap bar_enabled {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(14534), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap batch16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(14557), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap batch32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(14572), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap book_autolearn32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(14587), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap book_migrate16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(14620), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap book_migrate161 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(14649), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap booksall16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(14680), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string BrowserDefault {
            get {
                return ResourceManager.GetString(A.DL.B(14701), resourceCulture);
            }
        }

        internal static string BuyPhraseExpanderNOW {
            get {
                return ResourceManager.GetString(A.DL.B(14730), resourceCulture);
            }
        }

        internal static string BuyPhraseExpanderNOWHint {
            get {
                return ResourceManager.GetString(A.DL.B(14771), resourceCulture);
            }
        }

        internal static string BuyUpgrade {
            get {
                return ResourceManager.GetString(A.DL.B(14820), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap calendar16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(14841), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string CannotConnectToTheURL {
            get {
                return ResourceManager.GetString(A.DL.B(14862), resourceCulture);
            }
        }

        internal static string CannotDeleteGroup0ThisIsTheTopGroup {
            get {
                return ResourceManager.GetString(A.DL.B(14905), resourceCulture);
            }
        }

        internal static string CannotDeleteGroupOneGroupMustExist {
            get {
                return ResourceManager.GetString(A.DL.B(14976), resourceCulture);
            }
        }

        internal static string CannotEnableMultipleSelections {
            get {
                return ResourceManager.GetString(A.DL.B(15045), resourceCulture);
            }
        }

        internal static string CannotFindStatsPreviewApp {
            get {
                return ResourceManager.GetString(A.DL.B(15106), resourceCulture);
            }
        }

        internal static string CannotLaunch {
            get {
                return ResourceManager.GetString(A.DL.B(15157), resourceCulture);
            }
        }

        internal static string CannotLaunchGuide {
            get {
                return ResourceManager.GetString(A.DL.B(15182), resourceCulture);
            }
        }

        internal static string CannotOpenFile0FileNameIsInvalid {
            get {
                return ResourceManager.GetString(A.DL.B(15217), resourceCulture);
            }
        }

        internal static string CannotOpenFileInUse {
            get {
                return ResourceManager.GetString(A.DL.B(15282), resourceCulture);
            }
        }

        internal static string CannotPlaySoundFromFile {
            get {
                return ResourceManager.GetString(A.DL.B(15321), resourceCulture);
            }
        }

        internal static string CannotReadCommandPack {
            get {
                return ResourceManager.GetString(A.DL.B(15368), resourceCulture);
            }
        }

        internal static string ChangeConfirmationSettings {
            get {
                return ResourceManager.GetString(A.DL.B(15411), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap changeicon {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(15464), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ChangeLanguageRequest {
            get {
                return ResourceManager.GetString(A.DL.B(15485), resourceCulture);
            }
        }

        internal static string ChangeLanguageTitle {
            get {
                return ResourceManager.GetString(A.DL.B(15528), resourceCulture);
            }
        }

        internal static string ChangeLicense {
            get {
                return ResourceManager.GetString(A.DL.B(15567), resourceCulture);
            }
        }

        internal static string CheckForUpdates {
            get {
                return ResourceManager.GetString(A.DL.B(15594), resourceCulture);
            }
        }

        internal static string ChooseCommandConfirmation {
            get {
                return ResourceManager.GetString(A.DL.B(15625), resourceCulture);
            }
        }

        internal static string ChooseSoundFile {
            get {
                return ResourceManager.GetString(A.DL.B(15676), resourceCulture);
            }
        }

        internal static string ChooseTheDirectAccessDatafileLocation {
            get {
                return ResourceManager.GetString(A.DL.B(15707), resourceCulture);
            }
        }

        internal static string ChooseTheFileDocumentOrFolderToOpen {
            get {
                return ResourceManager.GetString(A.DL.B(15782), resourceCulture);
            }
        }

        internal static string ChooseTheFileDocumentOrFolderToOpenTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(15853), resourceCulture);
            }
        }

        internal static string ChooseTheFileToImportDataFrom {
            get {
                return ResourceManager.GetString(A.DL.B(15938), resourceCulture);
            }
        }

        internal static string ChooseValidGlossaryAutocorrect {
            get {
                return ResourceManager.GetString(A.DL.B(15997), resourceCulture);
            }
        }

        internal static string ChooseValidGlossaryAutosuggest {
            get {
                return ResourceManager.GetString(A.DL.B(16058), resourceCulture);
            }
        }

        internal static string ClearDocument {
            get {
                return ResourceManager.GetString(A.DL.B(16119), resourceCulture);
            }
        }

        internal static string ClearFormattingConfirm {
            get {
                return ResourceManager.GetString(A.DL.B(16146), resourceCulture);
            }
        }

        internal static string ClickToChangeConfirmation {
            get {
                return ResourceManager.GetString(A.DL.B(16191), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap clipboard16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(16242), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ClipboardHistory {
            get {
                return ResourceManager.GetString(A.DL.B(16265), resourceCulture);
            }
        }

        internal static string ClipboardHistoryShortcutTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(16298), resourceCulture);
            }
        }

        internal static string Close {
            get {
                return ResourceManager.GetString(A.DL.B(16361), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap close_16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(16372), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap close_bw_16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(16389), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap close_red_16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(16412), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cmd_autocorrect16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(16437), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cmd_autocorrect32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(16472), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Command {
            get {
                return ResourceManager.GetString(A.DL.B(4795), resourceCulture);
            }
        }

        internal static string Command_AutomateOutlookNew {
            get {
                return ResourceManager.GetString(A.DL.B(16507), resourceCulture);
            }
        }

        internal static string Command_Autotext {
            get {
                return ResourceManager.GetString(A.DL.B(16560), resourceCulture);
            }
        }

        internal static string Command_AutotextDescription {
            get {
                return ResourceManager.GetString(A.DL.B(16593), resourceCulture);
            }
        }

        internal static string Command_AutotextNew {
            get {
                return ResourceManager.GetString(A.DL.B(16648), resourceCulture);
            }
        }

        internal static string Command_Group {
            get {
                return ResourceManager.GetString(A.DL.B(16687), resourceCulture);
            }
        }

        internal static string Command_GroupDescription {
            get {
                return ResourceManager.GetString(A.DL.B(16714), resourceCulture);
            }
        }

        internal static string Command_GroupNew {
            get {
                return ResourceManager.GetString(A.DL.B(16763), resourceCulture);
            }
        }

        internal static string Command_LaunchApplication {
            get {
                return ResourceManager.GetString(A.DL.B(16796), resourceCulture);
            }
        }

        internal static string Command_LaunchApplicationDescription {
            get {
                return ResourceManager.GetString(A.DL.B(16847), resourceCulture);
            }
        }

        internal static string Command_LaunchApplicationNew {
            get {
                return ResourceManager.GetString(A.DL.B(16920), resourceCulture);
            }
        }

        internal static string Command_OpenWebsite {
            get {
                return ResourceManager.GetString(A.DL.B(16977), resourceCulture);
            }
        }

        internal static string Command_OpenWebsiteDescription {
            get {
                return ResourceManager.GetString(A.DL.B(17016), resourceCulture);
            }
        }

        internal static string Command_OpenWebsiteNew {
            get {
                return ResourceManager.GetString(A.DL.B(17077), resourceCulture);
            }
        }

        internal static string Command_plural {
            get {
                return ResourceManager.GetString(A.DL.B(17122), resourceCulture);
            }
        }

        internal static string Command_SendEMail {
            get {
                return ResourceManager.GetString(A.DL.B(17151), resourceCulture);
            }
        }

        internal static string Command_SendEMailDescription {
            get {
                return ResourceManager.GetString(A.DL.B(17186), resourceCulture);
            }
        }

        internal static string Command_SendEMailNew {
            get {
                return ResourceManager.GetString(A.DL.B(17243), resourceCulture);
            }
        }

        internal static string Command_singular {
            get {
                return ResourceManager.GetString(A.DL.B(17284), resourceCulture);
            }
        }

        internal static string CommandConfirmation {
            get {
                return ResourceManager.GetString(A.DL.B(17317), resourceCulture);
            }
        }

        internal static string CommandConfirmationTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(17356), resourceCulture);
            }
        }

        internal static string CommandConfirmKeyTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(17409), resourceCulture);
            }
        }

        internal static string CommandDelimiterTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(17458), resourceCulture);
            }
        }

        internal static string CommandDescriptionCannotBeEmpty {
            get {
                return ResourceManager.GetString(A.DL.B(17505), resourceCulture);
            }
        }

        internal static string CommandNoConfirmTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(17568), resourceCulture);
            }
        }

        internal static string CommandPackFileNotExists {
            get {
                return ResourceManager.GetString(A.DL.B(17615), resourceCulture);
            }
        }

        internal static string Commands {
            get {
                return ResourceManager.GetString(A.DL.B(17664), resourceCulture);
            }
        }

        internal static string CommandsAutocorrectionsDisabled {
            get {
                return ResourceManager.GetString(A.DL.B(17681), resourceCulture);
            }
        }

        internal static string CommandsCreateDuplicatesHint {
            get {
                return ResourceManager.GetString(A.DL.B(17744), resourceCulture);
            }
        }

        internal static string CommandsDeleteConfirmMessage {
            get {
                return ResourceManager.GetString(A.DL.B(17801), resourceCulture);
            }
        }

        internal static string CommandsDeleteSelectedHint {
            get {
                return ResourceManager.GetString(A.DL.B(17858), resourceCulture);
            }
        }

        internal static string CommandsHaveBeenUpdated {
            get {
                return ResourceManager.GetString(A.DL.B(17911), resourceCulture);
            }
        }

        internal static string CommandsMoveToHint {
            get {
                return ResourceManager.GetString(A.DL.B(17958), resourceCulture);
            }
        }

        internal static string CommandsPhrasesDisabled {
            get {
                return ResourceManager.GetString(A.DL.B(17995), resourceCulture);
            }
        }

        internal static string CommandsSelectAllHint {
            get {
                return ResourceManager.GetString(A.DL.B(18042), resourceCulture);
            }
        }

        internal static string CommandsSelection {
            get {
                return ResourceManager.GetString(A.DL.B(18085), resourceCulture);
            }
        }

        internal static string Confirm {
            get {
                return ResourceManager.GetString(A.DL.B(4860), resourceCulture);
            }
        }

        internal static string Confirmation_ConfirmKey {
            get {
                return ResourceManager.GetString(A.DL.B(18120), resourceCulture);
            }
        }

        internal static string Confirmation_DelimiterChars {
            get {
                return ResourceManager.GetString(A.DL.B(18167), resourceCulture);
            }
        }

        internal static string Confirmation_NoConfirm {
            get {
                return ResourceManager.GetString(A.DL.B(18222), resourceCulture);
            }
        }

        internal static string ConfirmCommandPackImport {
            get {
                return ResourceManager.GetString(A.DL.B(18267), resourceCulture);
            }
        }

        internal static string ConfirmCommandsRefresh {
            get {
                return ResourceManager.GetString(A.DL.B(18316), resourceCulture);
            }
        }

        internal static string ConfirmDelete {
            get {
                return ResourceManager.GetString(A.DL.B(18361), resourceCulture);
            }
        }

        internal static string ConfirmFileOverwrite {
            get {
                return ResourceManager.GetString(A.DL.B(18388), resourceCulture);
            }
        }

        internal static string ConfirmStatisticsDeletion {
            get {
                return ResourceManager.GetString(A.DL.B(18429), resourceCulture);
            }
        }

        internal static string ConfirmStatisticsReset {
            get {
                return ResourceManager.GetString(A.DL.B(18480), resourceCulture);
            }
        }

        internal static string ConnectingToCydemexComPleaseWait {
            get {
                return ResourceManager.GetString(A.DL.B(18525), resourceCulture);
            }
        }

        internal static string ConnectionError {
            get {
                return ResourceManager.GetString(A.DL.B(18594), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap copy {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(18625), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string CopyrightWarning {
            get {
                return ResourceManager.GetString(A.DL.B(18634), resourceCulture);
            }
        }

        internal static string CouldNotFindAnApplicationToAdd {
            get {
                return ResourceManager.GetString(A.DL.B(18667), resourceCulture);
            }
        }

        internal static string CouldNotFindAttachment {
            get {
                return ResourceManager.GetString(A.DL.B(18728), resourceCulture);
            }
        }

        internal static string CouldNotLoadFile {
            get {
                return ResourceManager.GetString(A.DL.B(18773), resourceCulture);
            }
        }

        internal static string CouldNotOpenCommandDatabaseErrorMessage {
            get {
                return ResourceManager.GetString(A.DL.B(18806), resourceCulture);
            }
        }

        internal static string CouldNotOpenTheDatabase {
            get {
                return ResourceManager.GetString(A.DL.B(18885), resourceCulture);
            }
        }

        internal static string CouldNotReadCommandPack {
            get {
                return ResourceManager.GetString(A.DL.B(18932), resourceCulture);
            }
        }

        internal static string CouldNotSaveDataToFile {
            get {
                return ResourceManager.GetString(A.DL.B(18979), resourceCulture);
            }
        }

        internal static string CouldNotSaveFile {
            get {
                return ResourceManager.GetString(A.DL.B(19024), resourceCulture);
            }
        }

        internal static string CouldNotSaveSettingsToFile {
            get {
                return ResourceManager.GetString(A.DL.B(19057), resourceCulture);
            }
        }

        internal static string CouldNotSaveTheDataToFile {
            get {
                return ResourceManager.GetString(A.DL.B(19110), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap crashreport48 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(19161), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string CreationInfo {
            get {
                return ResourceManager.GetString(A.DL.B(19188), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap credit_card {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(19213), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CreditCard32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(19236), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap csv32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(19261), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cut {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(19272), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap da_crash {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(19279), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon da_doc {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(19296), resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap da_doc16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(19309), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap da_doc32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(19326), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap da_newcommand {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(19343), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap da48 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(19370), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap database16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(19379), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string DataImportError {
            get {
                return ResourceManager.GetString(A.DL.B(19400), resourceCulture);
            }
        }

        internal static string DataNotAvailable {
            get {
                return ResourceManager.GetString(A.DL.B(19431), resourceCulture);
            }
        }

        internal static string Day_plural {
            get {
                return ResourceManager.GetString(A.DL.B(19464), resourceCulture);
            }
        }

        internal static string Day_singular {
            get {
                return ResourceManager.GetString(A.DL.B(19485), resourceCulture);
            }
        }

        internal static string DBAllCommands {
            get {
                return ResourceManager.GetString(A.DL.B(19510), resourceCulture);
            }
        }

        internal static string DBData {
            get {
                return ResourceManager.GetString(A.DL.B(19537), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap delete {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(19550), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap delete16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(19563), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string DeleteCommand {
            get {
                return ResourceManager.GetString(A.DL.B(19580), resourceCulture);
            }
        }

        internal static string DeleteGlossariesConfirm {
            get {
                return ResourceManager.GetString(A.DL.B(19607), resourceCulture);
            }
        }

        internal static string DeleteGlossaryConfirm {
            get {
                return ResourceManager.GetString(A.DL.B(19654), resourceCulture);
            }
        }

        internal static string DeleteGroupConfirm {
            get {
                return ResourceManager.GetString(A.DL.B(19697), resourceCulture);
            }
        }

        internal static string DeleteGroupsConfirm {
            get {
                return ResourceManager.GetString(A.DL.B(19734), resourceCulture);
            }
        }

        internal static string DeleteTheSelectedCommands {
            get {
                return ResourceManager.GetString(A.DL.B(19773), resourceCulture);
            }
        }

        internal static string DeletingCommandsPleaseWait {
            get {
                return ResourceManager.GetString(A.DL.B(19824), resourceCulture);
            }
        }

        internal static string DeletingGroupPleaseWait {
            get {
                return ResourceManager.GetString(A.DL.B(19877), resourceCulture);
            }
        }

        internal static string DetectAbbreviations {
            get {
                return ResourceManager.GetString(A.DL.B(19924), resourceCulture);
            }
        }

        internal static byte[] directaccess_template {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(19963), resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static string DirectAccessCommandPack {
            get {
                return ResourceManager.GetString(A.DL.B(20006), resourceCulture);
            }
        }

        internal static string DirectAccessDisabled {
            get {
                return ResourceManager.GetString(A.DL.B(20053), resourceCulture);
            }
        }

        internal static string DirectAccessIsClosingPleaseWait {
            get {
                return ResourceManager.GetString(A.DL.B(20094), resourceCulture);
            }
        }

        internal static string DirectAccessIsUpToDate {
            get {
                return ResourceManager.GetString(A.DL.B(20157), resourceCulture);
            }
        }

        internal static string DisableAbbreviationsDetection {
            get {
                return ResourceManager.GetString(A.DL.B(20202), resourceCulture);
            }
        }

        internal static string DISABLED {
            get {
                return ResourceManager.GetString(A.DL.B(20261), resourceCulture);
            }
        }

        internal static string DisplayFullCrashReport {
            get {
                return ResourceManager.GetString(A.DL.B(20278), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap doctor32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(20323), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap document_add {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(20340), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap document_new {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(20365), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap document_plain_new {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(20390), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string DownloadDirectAccess {
            get {
                return ResourceManager.GetString(A.DL.B(20427), resourceCulture);
            }
        }

        internal static string DownloadTrial {
            get {
                return ResourceManager.GetString(A.DL.B(20468), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap duplicate16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(20495), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap earth {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(20518), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap edit {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(20529), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap edit_clear {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(20538), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap edit_small {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(20559), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap edit16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(20580), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string EditAutocorrect {
            get {
                return ResourceManager.GetString(A.DL.B(20593), resourceCulture);
            }
        }

        internal static string EditingCommand {
            get {
                return ResourceManager.GetString(A.DL.B(20624), resourceCulture);
            }
        }

        internal static string EditLastCommandShortcutDetected {
            get {
                return ResourceManager.GetString(A.DL.B(20653), resourceCulture);
            }
        }

        internal static string EditLastExecutedCommand {
            get {
                return ResourceManager.GetString(A.DL.B(20716), resourceCulture);
            }
        }

        internal static string EditLastExecutedCommandNoInfoTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(20763), resourceCulture);
            }
        }

        internal static string EditManualInput {
            get {
                return ResourceManager.GetString(A.DL.B(20836), resourceCulture);
            }
        }

        internal static string EditManualInputDefinitionField {
            get {
                return ResourceManager.GetString(A.DL.B(20867), resourceCulture);
            }
        }

        internal static string EditPhrase {
            get {
                return ResourceManager.GetString(A.DL.B(20928), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap email16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(20949), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap email32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(20964), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string EmailAddressNotEntered {
            get {
                return ResourceManager.GetString(A.DL.B(20979), resourceCulture);
            }
        }

        internal static string EmailNotProvided {
            get {
                return ResourceManager.GetString(A.DL.B(21024), resourceCulture);
            }
        }

        internal static string EnterCommandPackPathInvalid {
            get {
                return ResourceManager.GetString(A.DL.B(21057), resourceCulture);
            }
        }

        internal static string EnterParameterDescriptioon {
            get {
                return ResourceManager.GetString(A.DL.B(21112), resourceCulture);
            }
        }

        internal static string EnterTheNameOfTheFileToImport {
            get {
                return ResourceManager.GetString(A.DL.B(21165), resourceCulture);
            }
        }

        internal static string EnterTheNewAbbreviation {
            get {
                return ResourceManager.GetString(A.DL.B(21224), resourceCulture);
            }
        }

        internal static string EnterThePathOfAValidCommandPackFile {
            get {
                return ResourceManager.GetString(A.DL.B(21271), resourceCulture);
            }
        }

        internal static string EnterTheTextOfThePrefixSuffix {
            get {
                return ResourceManager.GetString(A.DL.B(21342), resourceCulture);
            }
        }

        internal static string EnterTheURLOfTheWebsiteYouWouldLikeToOpen {
            get {
                return ResourceManager.GetString(A.DL.B(21401), resourceCulture);
            }
        }

        internal static string EnterURLTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(21484), resourceCulture);
            }
        }

        internal static string Error {
            get {
                return ResourceManager.GetString(A.DL.B(21515), resourceCulture);
            }
        }

        internal static string ErrorChangingDatabaseExtension {
            get {
                return ResourceManager.GetString(A.DL.B(21526), resourceCulture);
            }
        }

        internal static string ErrorComposingMail {
            get {
                return ResourceManager.GetString(A.DL.B(21587), resourceCulture);
            }
        }

        internal static string ErrorCreatingALinkedGroup {
            get {
                return ResourceManager.GetString(A.DL.B(21624), resourceCulture);
            }
        }

        internal static string ErrorFirstGroupIsMissing {
            get {
                return ResourceManager.GetString(A.DL.B(21675), resourceCulture);
            }
        }

        internal static string ErrorGettingCommandPackInfo {
            get {
                return ResourceManager.GetString(A.DL.B(21724), resourceCulture);
            }
        }

        internal static string ErrorGettingLicenseInformation {
            get {
                return ResourceManager.GetString(A.DL.B(21779), resourceCulture);
            }
        }

        internal static string ErrorGettingLinkedGroupInfo {
            get {
                return ResourceManager.GetString(A.DL.B(21840), resourceCulture);
            }
        }

        internal static string ErrorImportAbbreviationExpansion {
            get {
                return ResourceManager.GetString(A.DL.B(21895), resourceCulture);
            }
        }

        internal static string ErrorImportingData {
            get {
                return ResourceManager.GetString(A.DL.B(21960), resourceCulture);
            }
        }

        internal static string ErrorImportingDataFromMicrosoftWord {
            get {
                return ResourceManager.GetString(A.DL.B(21997), resourceCulture);
            }
        }

        internal static string ErrorInsertingFile {
            get {
                return ResourceManager.GetString(A.DL.B(22068), resourceCulture);
            }
        }

        internal static string ErrorInsertingPicture {
            get {
                return ResourceManager.GetString(A.DL.B(22105), resourceCulture);
            }
        }

        internal static string ErrorLaunchingGuide {
            get {
                return ResourceManager.GetString(A.DL.B(22148), resourceCulture);
            }
        }

        internal static string ErrorLoadingCommandPack {
            get {
                return ResourceManager.GetString(A.DL.B(22187), resourceCulture);
            }
        }

        internal static string ErrorLoadingCommandsDB {
            get {
                return ResourceManager.GetString(A.DL.B(22234), resourceCulture);
            }
        }

        internal static string ErrorLoadingFile {
            get {
                return ResourceManager.GetString(A.DL.B(22279), resourceCulture);
            }
        }

        internal static string ErrorMovingGroup {
            get {
                return ResourceManager.GetString(A.DL.B(22312), resourceCulture);
            }
        }

        internal static string ErrorOpeningDatabase {
            get {
                return ResourceManager.GetString(A.DL.B(22345), resourceCulture);
            }
        }

        internal static string ErrorOpeningRepository {
            get {
                return ResourceManager.GetString(A.DL.B(22386), resourceCulture);
            }
        }

        internal static string ErrorOpeningShortcut {
            get {
                return ResourceManager.GetString(A.DL.B(22431), resourceCulture);
            }
        }

        internal static string ErrorPlayingSound {
            get {
                return ResourceManager.GetString(A.DL.B(22472), resourceCulture);
            }
        }

        internal static string ErrorReadingSettingsFile {
            get {
                return ResourceManager.GetString(A.DL.B(22507), resourceCulture);
            }
        }

        internal static string ErrorRefreshingLinkedGroup {
            get {
                return ResourceManager.GetString(A.DL.B(22556), resourceCulture);
            }
        }

        internal static string ErrorRemovingGroup {
            get {
                return ResourceManager.GetString(A.DL.B(22609), resourceCulture);
            }
        }

        internal static string ErrorReport {
            get {
                return ResourceManager.GetString(A.DL.B(22646), resourceCulture);
            }
        }

        internal static string ErrorReportCreated {
            get {
                return ResourceManager.GetString(A.DL.B(22669), resourceCulture);
            }
        }

        internal static string ErrorSavingFile {
            get {
                return ResourceManager.GetString(A.DL.B(22706), resourceCulture);
            }
        }

        internal static string ErrorSelectingGroup {
            get {
                return ResourceManager.GetString(A.DL.B(22737), resourceCulture);
            }
        }

        internal static string ErrorSendingText {
            get {
                return ResourceManager.GetString(A.DL.B(22776), resourceCulture);
            }
        }

        internal static string ErrorValidatingLicenseKey {
            get {
                return ResourceManager.GetString(A.DL.B(22809), resourceCulture);
            }
        }

        internal static string ErrorVistaCompatibilityMode {
            get {
                return ResourceManager.GetString(A.DL.B(22860), resourceCulture);
            }
        }

        internal static string ErrorWritingToDB {
            get {
                return ResourceManager.GetString(A.DL.B(22915), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap execute16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(22948), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap expand_macro {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(22967), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string expire_never {
            get {
                return ResourceManager.GetString(A.DL.B(22992), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap export_text {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(23017), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap export16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(23040), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap export32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(23057), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap export48 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(23074), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ExportCommandsToGlossary {
            get {
                return ResourceManager.GetString(A.DL.B(23091), resourceCulture);
            }
        }

        internal static string ExportError {
            get {
                return ResourceManager.GetString(A.DL.B(23140), resourceCulture);
            }
        }

        internal static string ExportSelectedGroupToCommandPack {
            get {
                return ResourceManager.GetString(A.DL.B(23163), resourceCulture);
            }
        }

        internal static string ExportStatistics {
            get {
                return ResourceManager.GetString(A.DL.B(23228), resourceCulture);
            }
        }

        internal static string ExportSuccess {
            get {
                return ResourceManager.GetString(A.DL.B(23261), resourceCulture);
            }
        }

        internal static string ExportSuccessTitle {
            get {
                return ResourceManager.GetString(A.DL.B(23288), resourceCulture);
            }
        }

        internal static string ExportTheAbbreviationExpansionList {
            get {
                return ResourceManager.GetString(A.DL.B(23325), resourceCulture);
            }
        }

        internal static string ExportTheCommandsList {
            get {
                return ResourceManager.GetString(A.DL.B(23394), resourceCulture);
            }
        }

        internal static string ExportToCommandPackSuccessful {
            get {
                return ResourceManager.GetString(A.DL.B(23437), resourceCulture);
            }
        }

        internal static string FailedWordImport {
            get {
                return ResourceManager.GetString(A.DL.B(23496), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap file_delete {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(23529), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap file_web16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(23552), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap file_web32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(23573), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string FileAlreadyInUse {
            get {
                return ResourceManager.GetString(A.DL.B(23594), resourceCulture);
            }
        }

        internal static string FileCreatedWithAMoreRecentVersion {
            get {
                return ResourceManager.GetString(A.DL.B(23627), resourceCulture);
            }
        }

        internal static string FileExistConfirmOverwrite {
            get {
                return ResourceManager.GetString(A.DL.B(23694), resourceCulture);
            }
        }

        internal static string FileType_AbbreviationExpansion {
            get {
                return ResourceManager.GetString(A.DL.B(23745), resourceCulture);
            }
        }

        internal static string FileType_AllFiles {
            get {
                return ResourceManager.GetString(A.DL.B(23806), resourceCulture);
            }
        }

        internal static string FileType_ApplicationDb {
            get {
                return ResourceManager.GetString(A.DL.B(23841), resourceCulture);
            }
        }

        internal static string FileType_AutohotkeyScripts {
            get {
                return ResourceManager.GetString(A.DL.B(23886), resourceCulture);
            }
        }

        internal static string FileType_CommandPack {
            get {
                return ResourceManager.GetString(A.DL.B(23939), resourceCulture);
            }
        }

        internal static string FileType_CSV {
            get {
                return ResourceManager.GetString(A.DL.B(23980), resourceCulture);
            }
        }

        internal static string FileType_GlossaryFile {
            get {
                return ResourceManager.GetString(A.DL.B(24005), resourceCulture);
            }
        }

        internal static string FileType_InstantText {
            get {
                return ResourceManager.GetString(A.DL.B(24048), resourceCulture);
            }
        }

        internal static string FileType_PhraseList {
            get {
                return ResourceManager.GetString(A.DL.B(24089), resourceCulture);
            }
        }

        internal static string FileType_Shortkey {
            get {
                return ResourceManager.GetString(A.DL.B(24128), resourceCulture);
            }
        }

        internal static string FileType_SmartTypeAssistant {
            get {
                return ResourceManager.GetString(A.DL.B(24163), resourceCulture);
            }
        }

        internal static string FileType_SpeedType {
            get {
                return ResourceManager.GetString(A.DL.B(24218), resourceCulture);
            }
        }

        internal static string FileType_Texter {
            get {
                return ResourceManager.GetString(A.DL.B(24255), resourceCulture);
            }
        }

        internal static string FileType_TextExpander {
            get {
                return ResourceManager.GetString(A.DL.B(24286), resourceCulture);
            }
        }

        internal static string FileType_TextFiles {
            get {
                return ResourceManager.GetString(A.DL.B(24329), resourceCulture);
            }
        }

        internal static string FileType_TypePilot {
            get {
                return ResourceManager.GetString(A.DL.B(24366), resourceCulture);
            }
        }

        internal static string FileType_WordTemplate {
            get {
                return ResourceManager.GetString(A.DL.B(24403), resourceCulture);
            }
        }

        internal static string FileTypeImages {
            get {
                return ResourceManager.GetString(A.DL.B(24446), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap filter_off {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(24475), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap filter_on {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(24496), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Filtered {
            get {
                return ResourceManager.GetString(A.DL.B(24515), resourceCulture);
            }
        }

        internal static string FindAttachedCommandPack {
            get {
                return ResourceManager.GetString(A.DL.B(24532), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap flag_16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(24579), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap flag_germany {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(24594), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap flag_great_britain {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(24619), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap flag_green {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(24656), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap flag_italy {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(24677), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap flag_yellow {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(24698), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap flaggreen32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(24721), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap flaggreen321 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(24744), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap flash16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(24769), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder_add {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(24784), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Folder_Computer {
            get {
                return ResourceManager.GetString(A.DL.B(24805), resourceCulture);
            }
        }

        internal static string Folder_ControlPanel {
            get {
                return ResourceManager.GetString(A.DL.B(24836), resourceCulture);
            }
        }

        internal static string Folder_Network {
            get {
                return ResourceManager.GetString(A.DL.B(24875), resourceCulture);
            }
        }

        internal static string Folder_Printers {
            get {
                return ResourceManager.GetString(A.DL.B(24904), resourceCulture);
            }
        }

        internal static string Folder_RecycleBin {
            get {
                return ResourceManager.GetString(A.DL.B(24935), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap folder_remove {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(24970), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(24997), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder16_disabled {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(25014), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder16_linked {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(25049), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder161 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(25080), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folder32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(25099), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string FolderNotExist {
            get {
                return ResourceManager.GetString(A.DL.B(25116), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap folderopen16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(25145), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folderopen161 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(25170), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap folderopen48 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(25197), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string GlossariesSelection {
            get {
                return ResourceManager.GetString(A.DL.B(25222), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap glossary16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(25261), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap glossaryFile32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(25282), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Group {
            get {
                return ResourceManager.GetString(A.DL.B(25311), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap group_disabled {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(25322), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap group_linked_disabled {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(25351), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Group_plural {
            get {
                return ResourceManager.GetString(A.DL.B(25394), resourceCulture);
            }
        }

        internal static string Group_singular {
            get {
                return ResourceManager.GetString(A.DL.B(25419), resourceCulture);
            }
        }

        internal static string GroupDescriptionCannotBeEmpty {
            get {
                return ResourceManager.GetString(A.DL.B(25448), resourceCulture);
            }
        }

        internal static string GroupDesktop {
            get {
                return ResourceManager.GetString(A.DL.B(25507), resourceCulture);
            }
        }

        internal static string GroupDocuments {
            get {
                return ResourceManager.GetString(A.DL.B(25532), resourceCulture);
            }
        }

        internal static string GroupExported {
            get {
                return ResourceManager.GetString(A.DL.B(25561), resourceCulture);
            }
        }

        internal static string GroupExportedMessage {
            get {
                return ResourceManager.GetString(A.DL.B(25588), resourceCulture);
            }
        }

        internal static string GroupIsOutOfSync {
            get {
                return ResourceManager.GetString(A.DL.B(25629), resourceCulture);
            }
        }

        internal static string GroupLastUpdate {
            get {
                return ResourceManager.GetString(A.DL.B(25662), resourceCulture);
            }
        }

        internal static string GroupLastUpdateNotAvailable {
            get {
                return ResourceManager.GetString(A.DL.B(25693), resourceCulture);
            }
        }

        internal static string GroupQuickLaunch {
            get {
                return ResourceManager.GetString(A.DL.B(25748), resourceCulture);
            }
        }

        internal static string GroupRecentDocuments {
            get {
                return ResourceManager.GetString(A.DL.B(25781), resourceCulture);
            }
        }

        internal static string GroupRefreshed {
            get {
                return ResourceManager.GetString(A.DL.B(25822), resourceCulture);
            }
        }

        internal static string GroupRefreshedTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(25851), resourceCulture);
            }
        }

        internal static string GroupSpecialFolders {
            get {
                return ResourceManager.GetString(A.DL.B(25894), resourceCulture);
            }
        }

        internal static string GroupStartMenu {
            get {
                return ResourceManager.GetString(A.DL.B(25933), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap helpbulb16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(25962), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap helpbulb32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(25983), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap helpcontents16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(26004), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string HideFullCrashReport {
            get {
                return ResourceManager.GetString(A.DL.B(26033), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap home {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(26072), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string HotkeyDescription {
            get {
                return ResourceManager.GetString(A.DL.B(26081), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap html16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(26116), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Ignore {
            get {
                return ResourceManager.GetString(A.DL.B(26129), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap ignore_16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(26142), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ignore_32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(26161), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap import {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(26180), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap import1 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(26193), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap import16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(26208), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap import32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(26225), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap import48 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(26242), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ImportingCommandsPleaseWait {
            get {
                return ResourceManager.GetString(A.DL.B(26259), resourceCulture);
            }
        }

        internal static string ImportingFileNotExistOrInvalid {
            get {
                return ResourceManager.GetString(A.DL.B(26314), resourceCulture);
            }
        }

        internal static string ImportingOldCommandsPleaseWait {
            get {
                return ResourceManager.GetString(A.DL.B(26375), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap info_small {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(26436), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap info_small1 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(26457), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap info16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(26480), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string InsertImageFile {
            get {
                return ResourceManager.GetString(A.DL.B(26493), resourceCulture);
            }
        }

        internal static string InsertTextFile {
            get {
                return ResourceManager.GetString(A.DL.B(26524), resourceCulture);
            }
        }

        internal static string InstantText {
            get {
                return ResourceManager.GetString(A.DL.B(26553), resourceCulture);
            }
        }

        internal static string InstantTextDescription {
            get {
                return ResourceManager.GetString(A.DL.B(26576), resourceCulture);
            }
        }

        internal static string InstantTypeSchemaV1 {
            get {
                return ResourceManager.GetString(A.DL.B(26621), resourceCulture);
            }
        }

        internal static string InsufficientPermissionsToRun {
            get {
                return ResourceManager.GetString(A.DL.B(26660), resourceCulture);
            }
        }

        internal static string InvalidCommandPack {
            get {
                return ResourceManager.GetString(A.DL.B(26717), resourceCulture);
            }
        }

        internal static string InvalidDataFormatInDB {
            get {
                return ResourceManager.GetString(A.DL.B(26754), resourceCulture);
            }
        }

        internal static string InvalidDateFormat {
            get {
                return ResourceManager.GetString(A.DL.B(26797), resourceCulture);
            }
        }

        internal static string InvalidDestinationGlossary {
            get {
                return ResourceManager.GetString(A.DL.B(26832), resourceCulture);
            }
        }

        internal static string InvalidFileFormat {
            get {
                return ResourceManager.GetString(A.DL.B(26885), resourceCulture);
            }
        }

        internal static string InvalidFileName {
            get {
                return ResourceManager.GetString(A.DL.B(26920), resourceCulture);
            }
        }

        internal static string InvalidFolder {
            get {
                return ResourceManager.GetString(A.DL.B(26951), resourceCulture);
            }
        }

        internal static string InvalidGroupName {
            get {
                return ResourceManager.GetString(A.DL.B(26978), resourceCulture);
            }
        }

        internal static string InvalidKeyCombination {
            get {
                return ResourceManager.GetString(A.DL.B(27011), resourceCulture);
            }
        }

        internal static string InvalidKeyCombinationMessage {
            get {
                return ResourceManager.GetString(A.DL.B(27054), resourceCulture);
            }
        }

        internal static string InvalidPrefixSuffixText {
            get {
                return ResourceManager.GetString(A.DL.B(27111), resourceCulture);
            }
        }

        internal static string InvalidSampleGlossary {
            get {
                return ResourceManager.GetString(A.DL.B(27158), resourceCulture);
            }
        }

        internal static string InvalidXMLFile {
            get {
                return ResourceManager.GetString(A.DL.B(27201), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap ip48 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(27230), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Key_ALT {
            get {
                return ResourceManager.GetString(A.DL.B(27239), resourceCulture);
            }
        }

        internal static string Key_CTRL {
            get {
                return ResourceManager.GetString(A.DL.B(27254), resourceCulture);
            }
        }

        internal static string Key_SHIFT {
            get {
                return ResourceManager.GetString(A.DL.B(27271), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap keys {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(27290), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap keys16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(27299), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string LastExecutedCommandNoInfo {
            get {
                return ResourceManager.GetString(A.DL.B(27312), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap learn_more_pro {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(27363), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap left {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(27392), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string LicensedTo {
            get {
                return ResourceManager.GetString(A.DL.B(27401), resourceCulture);
            }
        }

        internal static string LicenseExpiresIn {
            get {
                return ResourceManager.GetString(A.DL.B(27422), resourceCulture);
            }
        }

        internal static string LicenseInvalid {
            get {
                return ResourceManager.GetString(A.DL.B(27455), resourceCulture);
            }
        }

        internal static string LicenseIsInvalid {
            get {
                return ResourceManager.GetString(A.DL.B(27484), resourceCulture);
            }
        }

        internal static string LicenseKeyIsEmpty {
            get {
                return ResourceManager.GetString(A.DL.B(27517), resourceCulture);
            }
        }

        internal static string LicenseStatusExplanation {
            get {
                return ResourceManager.GetString(A.DL.B(27552), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap link_add {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(27601), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string LinkedChildGroup {
            get {
                return ResourceManager.GetString(A.DL.B(27618), resourceCulture);
            }
        }

        internal static string LinkedGroupsAreInSync {
            get {
                return ResourceManager.GetString(A.DL.B(27651), resourceCulture);
            }
        }

        internal static string LinkedGroupsAreOutOfSync {
            get {
                return ResourceManager.GetString(A.DL.B(27694), resourceCulture);
            }
        }

        internal static string LinkedGroupsUpdate {
            get {
                return ResourceManager.GetString(A.DL.B(27743), resourceCulture);
            }
        }

        internal static string LinkedParentGroup {
            get {
                return ResourceManager.GetString(A.DL.B(27780), resourceCulture);
            }
        }

        internal static string LinkGroupIsOutOfSync {
            get {
                return ResourceManager.GetString(A.DL.B(27815), resourceCulture);
            }
        }

        internal static string LinkGroupToInvalidFile {
            get {
                return ResourceManager.GetString(A.DL.B(27856), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap linkimage16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(27901), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap list32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(27924), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string LoadingCommands {
            get {
                return ResourceManager.GetString(A.DL.B(27937), resourceCulture);
            }
        }

        internal static string LoadingCommandsPleaseWait {
            get {
                return ResourceManager.GetString(A.DL.B(27968), resourceCulture);
            }
        }

        internal static string LoadingSettings {
            get {
                return ResourceManager.GetString(A.DL.B(28019), resourceCulture);
            }
        }

        internal static string Mail_Attachment {
            get {
                return ResourceManager.GetString(A.DL.B(28050), resourceCulture);
            }
        }

        internal static string Mail_Bcc {
            get {
                return ResourceManager.GetString(A.DL.B(28081), resourceCulture);
            }
        }

        internal static string Mail_Body {
            get {
                return ResourceManager.GetString(A.DL.B(28098), resourceCulture);
            }
        }

        internal static string Mail_Cc {
            get {
                return ResourceManager.GetString(A.DL.B(28117), resourceCulture);
            }
        }

        internal static string Mail_Subject {
            get {
                return ResourceManager.GetString(A.DL.B(28132), resourceCulture);
            }
        }

        internal static string Mail_To {
            get {
                return ResourceManager.GetString(A.DL.B(28157), resourceCulture);
            }
        }

        internal static System.Drawing.Icon MainIcon {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(28172), resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon MainIcon16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(28189), resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon MainIconDisabled {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(28210), resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon MainIconDisabled16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(28243), resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap media_play16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(28280), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap media_step_back {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(28305), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap media_step_forward {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(28336), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string medicalglossary {
            get {
                return ResourceManager.GetString(A.DL.B(28373), resourceCulture);
            }
        }

        internal static string MergeModeDescription {
            get {
                return ResourceManager.GetString(A.DL.B(28404), resourceCulture);
            }
        }

        internal static string MergeModeTitle {
            get {
                return ResourceManager.GetString(A.DL.B(28445), resourceCulture);
            }
        }

        internal static string MinimizeRestoreMessage {
            get {
                return ResourceManager.GetString(A.DL.B(28474), resourceCulture);
            }
        }

        internal static string MinimizeRestoreTitle {
            get {
                return ResourceManager.GetString(A.DL.B(28519), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap monotone_close_16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(28560), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap multi16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(28595), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap multi32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(28610), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string MultipleCommands {
            get {
                return ResourceManager.GetString(A.DL.B(28625), resourceCulture);
            }
        }

        internal static string MultiUserLicense {
            get {
                return ResourceManager.GetString(A.DL.B(28658), resourceCulture);
            }
        }

        internal static string CydemexConnectionError {
            get {
                return ResourceManager.GetString(A.DL.B(28691), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap nagscreen {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(28740), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string NAME_AUTOCORRECT_PLURAL {
            get {
                return ResourceManager.GetString(A.DL.B(28759), resourceCulture);
            }
        }

        internal static string NAME_AUTOCORRECT_SINGULAR {
            get {
                return ResourceManager.GetString(A.DL.B(28806), resourceCulture);
            }
        }

        internal static string NAME_PHRASE_PLURAL {
            get {
                return ResourceManager.GetString(A.DL.B(28857), resourceCulture);
            }
        }

        internal static string NAME_PHRASE_SINGULAR {
            get {
                return ResourceManager.GetString(A.DL.B(28894), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap navigate_close {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(28935), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap navigate_down16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(28964), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap navigate_left {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(28995), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap navigate_right {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(29022), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap navigate_up16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(29051), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap new16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(29078), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap new48 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(29089), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string NewAutocorrectGlossary {
            get {
                return ResourceManager.GetString(A.DL.B(29100), resourceCulture);
            }
        }

        internal static string NewCommandAddedSingular {
            get {
                return ResourceManager.GetString(A.DL.B(29145), resourceCulture);
            }
        }

        internal static string NewCommandsAdded {
            get {
                return ResourceManager.GetString(A.DL.B(29192), resourceCulture);
            }
        }

        internal static string NewGlossary {
            get {
                return ResourceManager.GetString(A.DL.B(29225), resourceCulture);
            }
        }

        internal static string NewGroup {
            get {
                return ResourceManager.GetString(A.DL.B(29248), resourceCulture);
            }
        }

        internal static string NewLicenseFound {
            get {
                return ResourceManager.GetString(A.DL.B(29265), resourceCulture);
            }
        }

        internal static string NewNumberCommandsAdded {
            get {
                return ResourceManager.GetString(A.DL.B(29296), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap newphrase16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(29341), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap newphraseplus32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(29364), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string NewVersionAvailableForDownload {
            get {
                return ResourceManager.GetString(A.DL.B(29395), resourceCulture);
            }
        }

        internal static string NewVersionOfDirectAccessAvailable {
            get {
                return ResourceManager.GetString(A.DL.B(29456), resourceCulture);
            }
        }

        internal static string No {
            get {
                return ResourceManager.GetString(A.DL.B(29523), resourceCulture);
            }
        }

        internal static string NoAbbreviationAssigned {
            get {
                return ResourceManager.GetString(A.DL.B(29528), resourceCulture);
            }
        }

        internal static string NoApplicationActive {
            get {
                return ResourceManager.GetString(A.DL.B(29573), resourceCulture);
            }
        }

        internal static string NoCommandSelectedMessage {
            get {
                return ResourceManager.GetString(A.DL.B(29612), resourceCulture);
            }
        }

        internal static string NoCommandsSelected {
            get {
                return ResourceManager.GetString(A.DL.B(29661), resourceCulture);
            }
        }

        internal static string NoCommandsSelectedTitle {
            get {
                return ResourceManager.GetString(A.DL.B(29698), resourceCulture);
            }
        }

        internal static string NoDescription {
            get {
                return ResourceManager.GetString(A.DL.B(29745), resourceCulture);
            }
        }

        internal static string NoMoreInstancesOnTheNetwork {
            get {
                return ResourceManager.GetString(A.DL.B(29772), resourceCulture);
            }
        }

        internal static string NOTAVAILABLE {
            get {
                return ResourceManager.GetString(A.DL.B(29827), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap notebook {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(29852), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ok_16x16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(29869), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Parent {
            get {
                return ResourceManager.GetString(A.DL.B(29886), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap paste {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(29899), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string PathLastModified {
            get {
                return ResourceManager.GetString(A.DL.B(29910), resourceCulture);
            }
        }

        internal static string PC_plural {
            get {
                return ResourceManager.GetString(A.DL.B(29943), resourceCulture);
            }
        }

        internal static string PC_singular {
            get {
                return ResourceManager.GetString(A.DL.B(29962), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap photo_scenery {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(29985), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap phrase_expander_logo {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(30012), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pin_blue {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(30053), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Placeholder_NewEmail {
            get {
                return ResourceManager.GetString(A.DL.B(30070), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap plaintext16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(30111), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap plaintext32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(30134), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string PNGImage {
            get {
                return ResourceManager.GetString(A.DL.B(30157), resourceCulture);
            }
        }

        internal static string PNGImageExport {
            get {
                return ResourceManager.GetString(A.DL.B(30174), resourceCulture);
            }
        }

        internal static string PowerLicense {
            get {
                return ResourceManager.GetString(A.DL.B(30203), resourceCulture);
            }
        }

        internal static string PowerlicenseMultiTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(30228), resourceCulture);
            }
        }

        internal static string PowerLicenseOn3PCs {
            get {
                return ResourceManager.GetString(A.DL.B(30277), resourceCulture);
            }
        }

        internal static string PowerlicenseSingleTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(30314), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap preferences16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(30365), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Preview {
            get {
                return ResourceManager.GetString(A.DL.B(30392), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap program32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(30407), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap progress_indicator {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(30426), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap progress_indicator1 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(30463), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string QuickAddAutotextDetected {
            get {
                return ResourceManager.GetString(A.DL.B(30502), resourceCulture);
            }
        }

        internal static string QuickAddShortcutDetected {
            get {
                return ResourceManager.GetString(A.DL.B(30551), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap quickstart48 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(30600), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string QuickstartTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(30625), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap redo {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(30660), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap refresh {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(30669), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap refresh16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(30684), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string RefreshAllGroups {
            get {
                return ResourceManager.GetString(A.DL.B(30703), resourceCulture);
            }
        }

        internal static string RefreshingCommands {
            get {
                return ResourceManager.GetString(A.DL.B(30736), resourceCulture);
            }
        }

        internal static string RefreshingLinkedGroups {
            get {
                return ResourceManager.GetString(A.DL.B(30773), resourceCulture);
            }
        }

        internal static string RefreshingLinkedGroupsPleaseWait {
            get {
                return ResourceManager.GetString(A.DL.B(30818), resourceCulture);
            }
        }

        internal static string RefreshTheGroup {
            get {
                return ResourceManager.GetString(A.DL.B(30883), resourceCulture);
            }
        }

        internal static string ReloadingCommandsDatabasePleaseWait {
            get {
                return ResourceManager.GetString(A.DL.B(30914), resourceCulture);
            }
        }

        internal static string RemainingDaysForEvaluation {
            get {
                return ResourceManager.GetString(A.DL.B(30985), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap removeFormatting {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(31038), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string RemoveFormattingFromTheDocument {
            get {
                return ResourceManager.GetString(A.DL.B(31071), resourceCulture);
            }
        }

        internal static string RemoveFromIgnoreList {
            get {
                return ResourceManager.GetString(A.DL.B(31134), resourceCulture);
            }
        }

        internal static string RemoveLicenseConfirm {
            get {
                return ResourceManager.GetString(A.DL.B(31175), resourceCulture);
            }
        }

        internal static string RemoveLicenseFailure {
            get {
                return ResourceManager.GetString(A.DL.B(31216), resourceCulture);
            }
        }

        internal static string RemoveLicenseKey {
            get {
                return ResourceManager.GetString(A.DL.B(31257), resourceCulture);
            }
        }

        internal static string RemoveLicenseSuccess {
            get {
                return ResourceManager.GetString(A.DL.B(31290), resourceCulture);
            }
        }

        internal static string RenewPhraseExpanderProtection {
            get {
                return ResourceManager.GetString(A.DL.B(31331), resourceCulture);
            }
        }

        internal static string RenewPhraseExpanderProtectionHint {
            get {
                return ResourceManager.GetString(A.DL.B(31390), resourceCulture);
            }
        }

        internal static string ReportFailure {
            get {
                return ResourceManager.GetString(A.DL.B(31457), resourceCulture);
            }
        }

        internal static string ReportSuccess {
            get {
                return ResourceManager.GetString(A.DL.B(31484), resourceCulture);
            }
        }

        internal static string ResetLicense {
            get {
                return ResourceManager.GetString(A.DL.B(31511), resourceCulture);
            }
        }

        internal static string RestartForLicenseValidation {
            get {
                return ResourceManager.GetString(A.DL.B(31536), resourceCulture);
            }
        }

        internal static string RestoringPreviousCommandsDatabasePleaseWait {
            get {
                return ResourceManager.GetString(A.DL.B(31591), resourceCulture);
            }
        }

        internal static string RichTextFormat {
            get {
                return ResourceManager.GetString(A.DL.B(31678), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap right {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(31707), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string SampleConfirmationTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(31718), resourceCulture);
            }
        }

        internal static string sampleglossary {
            get {
                return ResourceManager.GetString(A.DL.B(31769), resourceCulture);
            }
        }

        internal static string SaveText {
            get {
                return ResourceManager.GetString(A.DL.B(31798), resourceCulture);
            }
        }

        internal static string SavingKeystrokesAndTime {
            get {
                return ResourceManager.GetString(A.DL.B(31815), resourceCulture);
            }
        }

        internal static string SearchPhrasesOrAutocorrects {
            get {
                return ResourceManager.GetString(A.DL.B(31862), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap selectall {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(31917), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string SelectAllGlossariesHint {
            get {
                return ResourceManager.GetString(A.DL.B(31936), resourceCulture);
            }
        }

        internal static string SelectAValidFileName {
            get {
                return ResourceManager.GetString(A.DL.B(31983), resourceCulture);
            }
        }

        internal static string Selected {
            get {
                return ResourceManager.GetString(A.DL.B(32024), resourceCulture);
            }
        }

        internal static string SelectedCommandsExportSuccess {
            get {
                return ResourceManager.GetString(A.DL.B(32041), resourceCulture);
            }
        }

        internal static string SelectedCommandsGroups {
            get {
                return ResourceManager.GetString(A.DL.B(32100), resourceCulture);
            }
        }

        internal static string SelectedGroupExportSuccess {
            get {
                return ResourceManager.GetString(A.DL.B(32145), resourceCulture);
            }
        }

        internal static string SelectionTypeDescription {
            get {
                return ResourceManager.GetString(A.DL.B(32198), resourceCulture);
            }
        }

        internal static string SelectionTypeTitle {
            get {
                return ResourceManager.GetString(A.DL.B(32247), resourceCulture);
            }
        }

        internal static string SelectTheFileToOpen {
            get {
                return ResourceManager.GetString(A.DL.B(32284), resourceCulture);
            }
        }

        internal static string SelectTheFolderYouWantToAdd {
            get {
                return ResourceManager.GetString(A.DL.B(32323), resourceCulture);
            }
        }

        internal static string SelectValidCommandPackFile {
            get {
                return ResourceManager.GetString(A.DL.B(32378), resourceCulture);
            }
        }

        internal static string Sending {
            get {
                return ResourceManager.GetString(A.DL.B(32431), resourceCulture);
            }
        }

        internal static string SerialNumber {
            get {
                return ResourceManager.GetString(A.DL.B(32446), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap setup48 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(32471), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap setup64 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(32486), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ShareCommandListByEmail {
            get {
                return ResourceManager.GetString(A.DL.B(32501), resourceCulture);
            }
        }

        internal static string ShareCommandPackByEmail {
            get {
                return ResourceManager.GetString(A.DL.B(32548), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap shortcut {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(32595), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ShortcutEditCommandTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(32612), resourceCulture);
            }
        }

        internal static string ShortcutInUseMessage {
            get {
                return ResourceManager.GetString(A.DL.B(32665), resourceCulture);
            }
        }

        internal static string ShortcutNewAutotextTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(32706), resourceCulture);
            }
        }

        internal static string ShortcutNewCommandTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(32759), resourceCulture);
            }
        }

        internal static string ShortDescription {
            get {
                return ResourceManager.GetString(A.DL.B(32810), resourceCulture);
            }
        }

        internal static string Shortkey {
            get {
                return ResourceManager.GetString(A.DL.B(32843), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap shortkey16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(32860), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ShowClipboardHistoryFloatingWindow {
            get {
                return ResourceManager.GetString(A.DL.B(32881), resourceCulture);
            }
        }

        internal static string ShowCommands {
            get {
                return ResourceManager.GetString(A.DL.B(32950), resourceCulture);
            }
        }

        internal static string ShowExportPreview {
            get {
                return ResourceManager.GetString(A.DL.B(32975), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap sinc16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(33010), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string SingleUserLicense {
            get {
                return ResourceManager.GetString(A.DL.B(33023), resourceCulture);
            }
        }

        internal static string SmartTypeAssistantText {
            get {
                return ResourceManager.GetString(A.DL.B(33058), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap software_download48 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(33103), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string SoundFile {
            get {
                return ResourceManager.GetString(A.DL.B(33142), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap specialkey16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(33161), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string SpeedTypeText {
            get {
                return ResourceManager.GetString(A.DL.B(33186), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap splashscreen {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(33213), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string StandardColors {
            get {
                return ResourceManager.GetString(A.DL.B(33238), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap star_yellow_new {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(33267), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string StatisticsDefaultFilename {
            get {
                return ResourceManager.GetString(A.DL.B(33298), resourceCulture);
            }
        }

        internal static string StatsCommandType_Autotext {
            get {
                return ResourceManager.GetString(A.DL.B(33349), resourceCulture);
            }
        }

        internal static string StatsCommandType_Email {
            get {
                return ResourceManager.GetString(A.DL.B(33400), resourceCulture);
            }
        }

        internal static string StatsCommandType_Group {
            get {
                return ResourceManager.GetString(A.DL.B(33445), resourceCulture);
            }
        }

        internal static string StatsCommandType_OpenWebsite {
            get {
                return ResourceManager.GetString(A.DL.B(33490), resourceCulture);
            }
        }

        internal static string StatsCommandType_Shortcut {
            get {
                return ResourceManager.GetString(A.DL.B(33547), resourceCulture);
            }
        }

        internal static string StatsExportTo {
            get {
                return ResourceManager.GetString(A.DL.B(33598), resourceCulture);
            }
        }

        internal static string StatsPeriod_All {
            get {
                return ResourceManager.GetString(A.DL.B(33625), resourceCulture);
            }
        }

        internal static string StatsPeriod_CurrentMonth {
            get {
                return ResourceManager.GetString(A.DL.B(33656), resourceCulture);
            }
        }

        internal static string StatsPeriod_CurrentWeek {
            get {
                return ResourceManager.GetString(A.DL.B(33705), resourceCulture);
            }
        }

        internal static string StatsPeriod_LastMonth {
            get {
                return ResourceManager.GetString(A.DL.B(33752), resourceCulture);
            }
        }

        internal static string StatsPeriod_LastWeek {
            get {
                return ResourceManager.GetString(A.DL.B(33795), resourceCulture);
            }
        }

        internal static string StatsPeriod_Today {
            get {
                return ResourceManager.GetString(A.DL.B(33836), resourceCulture);
            }
        }

        internal static string StatsPeriod_Yesterday {
            get {
                return ResourceManager.GetString(A.DL.B(33871), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap subtext16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(33914), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap support16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(33933), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string SupportPeriodExpired {
            get {
                return ResourceManager.GetString(A.DL.B(33952), resourceCulture);
            }
        }

        internal static string TargetWindowDescription {
            get {
                return ResourceManager.GetString(A.DL.B(33993), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap text_align_center {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(34040), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap text_rich {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(34075), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap text_rich_colored {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(34094), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap text_rich_colored1 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(34129), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap text_rich_colored32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(34166), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap text_underlined {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(34205), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap text32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(34236), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap textcolor {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(34249), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Texter {
            get {
                return ResourceManager.GetString(A.DL.B(34268), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap texter16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(34281), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string TextExpander {
            get {
                return ResourceManager.GetString(A.DL.B(34298), resourceCulture);
            }
        }

        internal static string TheCommandPackFileIsNotAvailable {
            get {
                return ResourceManager.GetString(A.DL.B(34323), resourceCulture);
            }
        }

        internal static string TheDateFormatInvalidMessage {
            get {
                return ResourceManager.GetString(A.DL.B(34388), resourceCulture);
            }
        }

        internal static string TheLicenseHasExpired {
            get {
                return ResourceManager.GetString(A.DL.B(34443), resourceCulture);
            }
        }

        internal static string ThemeColors {
            get {
                return ResourceManager.GetString(A.DL.B(34484), resourceCulture);
            }
        }

        internal static string ThereIsANewVersionOfDirectAccessAvailableLearnMore {
            get {
                return ResourceManager.GetString(A.DL.B(34507), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap ticket_yellow {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(34608), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string TimesavedSince {
            get {
                return ResourceManager.GetString(A.DL.B(34635), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap trash_16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(34664), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string TypeAValidGroupName {
            get {
                return ResourceManager.GetString(A.DL.B(34681), resourceCulture);
            }
        }

        internal static string TypePilot {
            get {
                return ResourceManager.GetString(A.DL.B(34720), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap typepilot16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(34739), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string TypePilotDescription {
            get {
                return ResourceManager.GetString(A.DL.B(34762), resourceCulture);
            }
        }

        internal static string UnableToInsertImage {
            get {
                return ResourceManager.GetString(A.DL.B(34803), resourceCulture);
            }
        }

        internal static string UnableToInsertSelectedFile {
            get {
                return ResourceManager.GetString(A.DL.B(34842), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap undo {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(34895), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string UnexpectedErrorExporting {
            get {
                return ResourceManager.GetString(A.DL.B(34904), resourceCulture);
            }
        }

        internal static string UNREGISTEREDTRIAL {
            get {
                return ResourceManager.GetString(A.DL.B(34953), resourceCulture);
            }
        }

        internal static string UpgradeProtectionAboutToExpire {
            get {
                return ResourceManager.GetString(A.DL.B(34988), resourceCulture);
            }
        }

        internal static string UpgradeProtectionExpired {
            get {
                return ResourceManager.GetString(A.DL.B(35049), resourceCulture);
            }
        }

        internal static string UpgradeProtectionExpiredMainForm {
            get {
                return ResourceManager.GetString(A.DL.B(35098), resourceCulture);
            }
        }

        internal static string UpgradeProtectionExpiredTitle {
            get {
                return ResourceManager.GetString(A.DL.B(35163), resourceCulture);
            }
        }

        internal static string UpgradeProtectionExpiredTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(35222), resourceCulture);
            }
        }

        internal static string UpgradeProtectionExpiresIn {
            get {
                return ResourceManager.GetString(A.DL.B(35285), resourceCulture);
            }
        }

        internal static string UpgradeProtectionExpiresInTooltip {
            get {
                return ResourceManager.GetString(A.DL.B(35338), resourceCulture);
            }
        }

        internal static string UpgradeProtectionHasExpired {
            get {
                return ResourceManager.GetString(A.DL.B(35405), resourceCulture);
            }
        }

        internal static string UpgradeToNewVersionIsFree {
            get {
                return ResourceManager.GetString(A.DL.B(35460), resourceCulture);
            }
        }

        internal static string ValidKeyALTCTRLMessage {
            get {
                return ResourceManager.GetString(A.DL.B(35511), resourceCulture);
            }
        }

        internal static string ValidKeyALTCTRLSHIFTMessage {
            get {
                return ResourceManager.GetString(A.DL.B(35556), resourceCulture);
            }
        }

        internal static string ValidKeyNumpadShift {
            get {
                return ResourceManager.GetString(A.DL.B(35611), resourceCulture);
            }
        }

        internal static string VersionInfo {
            get {
                return ResourceManager.GetString(A.DL.B(35650), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Video16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(35673), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Video32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(35688), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap video48 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(35703), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wand48 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(35718), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wand64 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(35731), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap warning {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(35744), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap warning128 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(35759), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap warning16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(35780), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap web_update {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(35799), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap website {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(35820), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap window {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(35835), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap window_add {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(35848), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap window_colors {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(35869), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Window_Maximized {
            get {
                return ResourceManager.GetString(A.DL.B(35896), resourceCulture);
            }
        }

        internal static string Window_Minimized {
            get {
                return ResourceManager.GetString(A.DL.B(35929), resourceCulture);
            }
        }

        internal static string Window_Normal {
            get {
                return ResourceManager.GetString(A.DL.B(35962), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap window_sidebar {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(35989), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wizard_16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(36018), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wizard_32 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(36037), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap wizard_48 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(36056), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Wizard_Back {
            get {
                return ResourceManager.GetString(A.DL.B(36075), resourceCulture);
            }
        }

        internal static string Wizard_Cancel {
            get {
                return ResourceManager.GetString(A.DL.B(36098), resourceCulture);
            }
        }

        internal static string Wizard_Finish {
            get {
                return ResourceManager.GetString(A.DL.B(36125), resourceCulture);
            }
        }

        internal static string Wizard_Help {
            get {
                return ResourceManager.GetString(A.DL.B(36152), resourceCulture);
            }
        }

        internal static string Wizard_Next {
            get {
                return ResourceManager.GetString(A.DL.B(36175), resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap wizard48 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(36198), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap word_autocorrect16 {
            get {
                object obj = ResourceManager.GetObject(A.DL.B(36215), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string WordAutocorrections {
            get {
                return ResourceManager.GetString(A.DL.B(36252), resourceCulture);
            }
        }

        internal static string WordAutotexts {
            get {
                return ResourceManager.GetString(A.DL.B(36291), resourceCulture);
            }
        }

        internal static string WordPhraseList {
            get {
                return ResourceManager.GetString(A.DL.B(36318), resourceCulture);
            }
        }

        internal static string XmlFileDoesNotExist {
            get {
                return ResourceManager.GetString(A.DL.B(36347), resourceCulture);
            }
        }

        internal static string XmlSchemaV1 {
            get {
                return ResourceManager.GetString(A.DL.B(36386), resourceCulture);
            }
        }

        internal static string XmlSchemaV3 {
            get {
                return ResourceManager.GetString(A.DL.B(36409), resourceCulture);
            }
        }

        internal static string XmlSchemaV4 {
            get {
                return ResourceManager.GetString(A.DL.B(36432), resourceCulture);
            }
        }

        internal static string XmlSchemaV5 {
            get {
                return ResourceManager.GetString(A.DL.B(36455), resourceCulture);
            }
        }

        internal static string Yes {
            get {
                return ResourceManager.GetString(A.DL.B(36478), resourceCulture);
            }
        }

        internal static string YouExecuted {
            get {
                return ResourceManager.GetString(A.DL.B(36485), resourceCulture);
            }
        }

        internal static string YourLicenseAllowsForRunning {
            get {
                return ResourceManager.GetString(A.DL.B(36508), resourceCulture);
            }
        }

        internal static string YourTrialLicenseHasExpired {
            get {
                return ResourceManager.GetString(A.DL.B(36563), resourceCulture);
            }
        }

        internal static string YouSaved {
            get {
                return ResourceManager.GetString(A.DL.B(36616), resourceCulture);
            }
        }
    }
}
