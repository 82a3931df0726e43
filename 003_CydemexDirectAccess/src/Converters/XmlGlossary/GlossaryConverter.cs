/*
 * Reads and writes glossary command packs as XML, which may be wrapped in a password-protected zip
 * archive. On import, ExtractData opens the archive's XML entry or falls back to plain XML.
 * PortToCurrentVersion then applies the converters registered by PopulateConversionTable one step
 * at a time until the root's version attribute equals the current version. LoadCurrentVersion
 * validates the schema and builds a default autosuggest and a default autocorrect glossary from
 * the Commands element and its Glossary groups. On export, ExportSingleElement builds the same
 * element layout through AddGroupToXmlFile and AddCommandToXmlFile, then saves it either directly
 * or zipped through a temporary file. The conversion table must be filled, as the constructor
 * does, before any document is ported.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using ICSharpCode.SharpZipLib.Zip;
using LogLibrary;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Exceptions;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.UI.Forms;

namespace Cydemex.DirectAccess.Converters.XmlGlossary
{
    /// <summary>
    /// Container class that parses data from XML file
    /// </summary>
    public class GlossaryConverter : AbstractConverter
    {
        #region Constants


        /// <summary>
        /// Target of the porting loop in PortToCurrentVersion and the version attribute written on
        /// every export; an imported document stops being converted once its version attribute
        /// equals this string.
        /// </summary>
        public const string XML_GLOSSARY_CURRENT_VERSION = "7";
        public const string XML_ATTRIBUTE_VERSION = "version";

        public const string XML_FIELD_ROOT = "IP";
        public const string XML_FIELD_ROOT_DIRECTACCESS = "DirectAccess";
        public const string XML_FIELD_COMMANDS = "Commands";
        public const string XML_FIELD_COMMAND = "Command"; 
        public const string XML_FIELD_RICHTEXT = "RichText";

        public const string XML_FIELD_GLOSSARY = "Glossary";
        public const string XML_FIELD_GROUP = "Group";
        public const string XML_FIELD_GLOSSARYTYPE = "GlossaryType";
        public const string XML_FIELD_GLOSSARYDESC = "Text";

        public const string XML_FIELD_SHORT = "Short";
        public const string XML_FIELD_HINT = "Hint";
        public const string XML_FIELD_HOTKEY = "Hotkey";
        public const string XML_FIELD_EXPANSION = "Expansion";
        public const string XML_FIELD_ICON = "Icon";
        public const string XML_FIELD_DATAFORMAT = "DataFormat";
        public const string XML_FIELD_INSTANTEXECUTION = "InstantExecution";

        #endregion
        #region Fields

        /// <summary>
        /// Maps a document version string to the converter that moves a document of that version
        /// forward; a version absent from the keys, other than the current one, is treated by
        /// PortToCurrentVersion as coming from a newer release.
        /// </summary>
        readonly SortedList<string, XmlAbstractConverter> converters = new SortedList<string, XmlAbstractConverter>();
        private string glossaryName = string.Empty;

        #endregion
        #region Properties

        #endregion
        #region Constructors

        /// <summary>
        /// The conversion table is filled first so any later import can be ported; the tooltip is
        /// formatted after the description because it embeds the finished description text.
        /// </summary>
        public GlossaryConverter()
        {
            FileType = GlossaryStrings.FileType_GlossaryFile;
            PopulateConversionTable();
            TypeDescription = string.Format(Strings.CommandPackDescription, GlossaryStrings.SpecificFileType);
            TooltipText = string.Format(Strings.CommandPackTooltip, TypeDescription);
        }

        #endregion

        /// <summary>
        /// Key for documents marked version 2; it shares its converter type with the
        /// Constants.Empty key in the conversion table.
        /// </summary>
        private const string XML_GLOSSARY_VERSION_2 = "2";
        /// <summary>
        /// Gives the initial name of both default glossaries built by LoadCurrentVersion; a
        /// non-empty name read from the file replaces it, and subclasses override this to supply
        /// their own default.
        /// </summary>
        protected override string GetDefaultGlossaryName()
        {
            return glossaryName;
        }

        /// <summary>
        /// Reads the root's version attribute as a string; it is called on the loaded document and
        /// again after every conversion step, so each converter must leave an updated attribute on
        /// the root it returns.
        /// </summary>
        protected string GetDocumentVersion(XDocument doc)
        {
            return doc.Root.Attribute(Strings.Xml_version).Value;
        }

        /// <summary>
        /// Returns a read stream for the first entry whose name ends with either command-pack XML
        /// suffix, matched case-insensitively, or null when no entry matches or the file cannot be
        /// opened as a zip; the caller closes the returned stream.
        /// </summary>
        private Stream LoadZipFile(string filename)
        {// open as zip, if this is possible
            try
            {
                ZipFile zipFile = new ZipFile(filename);
                // The password is set before entries are read so that encrypted entries can be
                // decompressed.
                zipFile.Password = Strings.CommandPackPassword;
                // pull out any xml file from the zip archive, if one exists
                ZipEntry entry = null;
                foreach (ZipEntry zipEntry in zipFile)
                {
                    if ((zipEntry.IsFile && zipEntry.Name.EndsWith(Constants.CpxDotXml, StringComparison.InvariantCultureIgnoreCase)) ||
                        zipEntry.Name.EndsWith(Constants.CpaDotXml, StringComparison.InvariantCultureIgnoreCase))
                    {
                        entry = zipEntry;
                        break;
                    }
                }
                if (entry != null)
                {
                    Stream stream = zipFile.GetInputStream(entry);
                    return stream;
                }
            }
            catch (ZipException ex)
            {
                // A ZipException here means the file is not a readable archive, so the method
                // returns null and the caller loads the file as plain XML instead.
                Logger.Main.LogException("No zip file - not an error that needs to be reported.", ex);

            }
            return null;
        }
        /// <summary>
        /// Calls each converter sequentially to transform the xml file to the latest document version 
        /// </summary>
        protected void PopulateConversionTable()
        {
            // SortedList.Add throws on a duplicate key, so this table can be filled only once per
            // instance; each key is the version a document carries before its converter runs, e.g.
            // "5" selects the V5-to-V6 step.
            converters.Add(Constants.Empty, new Version2ToCurrentConverter());
            converters.Add(XML_GLOSSARY_VERSION_2, new Version2ToCurrentConverter());
            converters.Add("3", new XmlConverterV3ToV4());
            converters.Add("4", new XmlConverterV4ToV5());
            converters.Add("5", new XmlConverterV5ToV6());
            converters.Add("6", new XmlConverterV6ToV7());
        }

        /// <summary>
        /// Converts step by step: for a version "5" document the "5" converter runs, the root
        /// attribute is re-read as "6", the "6" converter runs, and the loop stops at "7". A
        /// document already at the current version is returned unchanged, and an unknown version
        /// shows a message box and returns null.
        /// </summary>
        protected XDocument PortToCurrentVersion(XDocument doc, string version)
        {
            string currentVersion = version;
            // it was created with a more recent version of Direct Access
            if (currentVersion != XML_GLOSSARY_CURRENT_VERSION && !converters.ContainsKey(currentVersion))
            {
                // The user is warned here, so the caller only needs to turn the null result into
                // an exception without a further message.
                DevExpress.XtraEditors.XtraMessageBox.Show(GlossaryStrings.FileCreatedWithAMoreRecentVersion, GlossaryStrings.ErrorLoadingCommandPack, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            }
            while (currentVersion != XML_GLOSSARY_CURRENT_VERSION)
            {
                // The indexer throws KeyNotFoundException if a converter produces a version that
                // has no entry in the table and is not the current one.
                XmlAbstractConverter converter = converters[currentVersion];
                doc = converter.Convert(doc);
                currentVersion = GetDocumentVersion(doc);
            }
            return doc;
        }

        /// <summary>
        /// Extracts the data from the file.  A progress window is provided for long running processes,
        /// However this progress form is not shown unless the process takes longer than expected.
        /// </summary>
        /// <param name="asyncWindow"></param>
        /// <returns></returns>
        public override List<IGlossary> ExtractData(IReportProgress asyncWindow)
        {
            // Messages are fetched before the try block so that every catch clause can reuse them.
            string errorGlossaryFileInvalid = GlossaryStrings.InvalidXMLFile;
            string errorGlossaryCannotOpenFile = GlossaryStrings.CannotOpenFileInUse;

            try
            {
                Logger.Main.LogMessage("Import " + Filename);

                XDocument doc;

                // Each file is first tried as a zip archive; only a null result, from a
                // non-archive or an archive without a matching entry, makes the method load
                // Filename directly as XML.
                Stream zipStream = LoadZipFile(Filename);
                if (zipStream != null)
                {
                    Logger.Main.LogMessage("Zip file is present - load from within zip archive file");
                    // XDocument.Load reads the whole input into memory, so the archive stream can
                    // be closed right after it.
                    doc = XDocument.Load(XmlReader.Create(zipStream));
                    zipStream.Close();
                }
                else
                {
                    Logger.Main.LogMessage("Zip file not present - load as xml file");
                    doc = XDocument.Load(Filename);
                }

                /*
                 * look for version number
                 * if version is old, port from old version to next version, then from next version to the version after that, 
                 *                          repeat until version is up to the current version.
                 * Load the file
                 */
                string version = GetDocumentVersion(doc);

                XDocument port = PortToCurrentVersion(doc, version);
                // A null port means the version was newer than this release supports and the user
                // has already seen a message box.
                if (port == null)
                {
                    throw new ImportGlossaryFromFileException(Constants.Empty);
                }

                List<IGlossary> glossaryList = LoadCurrentVersion(port);

                return glossaryList;
            }
            catch (XmlException ex)
            {
                // Malformed XML and schema errors all map to the same invalid-file message; the
                // original exception goes only to the log.
                Logger.Main.LogException("", ex);
                throw new ImportGlossaryFromFileException(errorGlossaryFileInvalid);
            }
            catch (XmlSchemaValidationException ex)
            {
                Logger.Main.LogException("", ex);
                throw new ImportGlossaryFromFileException(errorGlossaryFileInvalid);
            }
            catch (XmlSchemaException ex)
            {
                Logger.Main.LogException("", ex);
                throw new ImportGlossaryFromFileException(errorGlossaryFileInvalid);
            }
            catch (FileNotFoundException ex)
            {
                // FileNotFoundException derives from IOException, so its clause must come before
                // the IOException clause to give the more specific message; the language rejects
                // the reverse order.
                Logger.Main.LogException("", ex);
                throw new ImportGlossaryFromFileException(GlossaryStrings.XmlFileDoesNotExist);
            }
            catch (IOException ex)
            {
                Logger.Main.LogException("", ex);
                throw new ImportGlossaryFromFileException(string.Format(errorGlossaryCannotOpenFile, Filename));
            }
        }

        /// <summary>
        /// Expects a document already ported to the current version. After schema validation it
        /// returns exactly two glossaries, the default autosuggest one first and the default
        /// autocorrect one second, with the file's groups created as children of the autosuggest
        /// glossary.
        /// </summary>
        protected List<IGlossary> LoadCurrentVersion(XDocument doc)
        {
            string validationMessage;
            bool isValid = XmlAbstractConverter.ValidateSchema(doc, Constants.CmcDotXsd, GlossaryStrings.XmlSchemaV5, out validationMessage);
            if (!isValid)
            {
                // Validation details are written to the log here, since the exception raised next
                // carries only the Constants.Empty message.
                Logger.Main.LogError(GlossaryStrings.CommandPackSchemaValidationFailed + validationMessage);
                throw new ImportGlossaryFromFileException(Constants.Empty);
            }
            CommandFactory commandFactory = CommandFactory.Instance();
            List<ICommandInfo> defaultCommands = new List<ICommandInfo>();

            IGlossary defaultAutosuggestGlossary = commandFactory.CreateGlossary(GlossaryTypes.Autosuggest, GetDefaultGlossaryName(), null);
            IGlossary defaultAutocorrectGlossary = commandFactory.CreateGlossary(GlossaryTypes.Autocorrect, GetDefaultGlossaryName(), null);

            // Both defaults start disabled; nothing in this method enables them.
            defaultAutosuggestGlossary.IsEnabled = false;
            defaultAutocorrectGlossary.IsEnabled = false;

            // Descendants finds Glossary elements at any depth, while root-level commands below
            // are read with Elements, so commands inside a group are never also read as root
            // commands.
            IEnumerable<XElement> glossaryList = doc.Root.Descendants(Strings.Xml_glossary);
            XElement commandPackElement = doc.Root.Element(Strings.Xml_directAccess).Element(Strings.Xml_commands);   // top element - includes glossary and short abbreviations for commands

            XElement xmlGlossaryType = commandPackElement.Element(Strings.Xml_glossaryType);
            string glossaryName = commandPackElement.Element(Strings.Xml_glossaryDescription).Value;   // name of glossary
            // Hotkey and short are optional; ReadNode yields null for an absent element, and a
            // hotkey that is not an integer, such as "F5", leaves the glossary's hotkey unset.
            string xdHotkey = ReadNode(commandPackElement, Strings.Xml_hotkey);
            string xdShort = ReadNode(commandPackElement, Strings.Xml_short);

            // the top glossary will also have a short name and a hotkey
            defaultAutosuggestGlossary.Short = xdShort;
            int iHotKey;
            if (xdHotkey != null && int.TryParse(xdHotkey, out iHotKey))
            {
                defaultAutosuggestGlossary.Hotkey = iHotKey;
            }

            // change name if there is a name in the file
            if (!CommandHelper.IsNullOrEmpty(glossaryName))
            {
                defaultAutosuggestGlossary.GlossaryName = glossaryName;
                defaultAutocorrectGlossary.GlossaryName = glossaryName;
            }


            // Enum.Parse accepts the names ExportSingleElement writes, such as Autosuggest, or
            // their numeric values. An Auto pack flags this converter as accepting autocorrect
            // conversion and, like Autosuggest, sends root commands to the autosuggest glossary;
            // only Autocorrect sends them to the autocorrect glossary.
            XmlGlossaryType gType = (XmlGlossaryType)Enum.Parse(typeof(XmlGlossaryType), xmlGlossaryType.Value);
            IGlossary glossaryToReceiveCommands;
            if (gType == XmlGlossaryType.Auto)
            {
                AcceptsAutocorrectConversion = true;
                glossaryToReceiveCommands = defaultAutosuggestGlossary;
            }
            else if (gType == XmlGlossaryType.Autocorrect)
            {
                glossaryToReceiveCommands = defaultAutocorrectGlossary;
            }
            else
            {
                glossaryToReceiveCommands = defaultAutosuggestGlossary;
            }

            var commandsXmlCollection = commandPackElement.Elements(Strings.Xml_command);

            // Commands for which BuildCommand returns null are skipped; root commands are handed
            // to the chosen glossary in one call, made only when at least one exists.
            List<ICommandInfo> commandList = new List<ICommandInfo>();
            foreach (var xmlCommand in commandsXmlCollection)
            {
                ICommandInfo newCommand = BuildCommand(xmlCommand, defaultCommands);
                if (newCommand != null)
                {
                    commandList.Add(newCommand);
                }
            }
            // if there are commands at the root level of the xml file (not inside a glossary),
            // Add them to the root node.
            if (commandList.Count > 0)
            {
                commandFactory.AddCommandsToGlossary(glossaryToReceiveCommands, commandList);
            }

            // these are inside groups
            foreach (var glossaryElement in glossaryList)
            {
                // Name, hotkey and short of a group are optional; a group without a name element
                // passes a null name to CreateGlossary.
                string glossaryElementName = ReadNode(glossaryElement, Strings.Xml_glossaryDescription);
                string najHotkey = ReadNode(glossaryElement, Strings.Xml_hotkey);
                string najShort = ReadNode(glossaryElement, Strings.Xml_short);
                // for each glossary, create a collection of commands, and add them as a group for each glossary
                IGlossary g = commandFactory.CreateGlossary(GlossaryTypes.Autosuggest, glossaryElementName, defaultAutosuggestGlossary);
                g.Short = najShort;
                if (najHotkey != null)
                {
                    int iHotKey2;
                    if (int.TryParse(najHotkey, out iHotKey2))
                    {
                        g.Hotkey = iHotKey2;
                    }
                }
                var thisGlossaryListOfCommands = glossaryElement.Elements(Strings.Xml_command);
                List<ICommandInfo> subGlossaryCommandList = new List<ICommandInfo>();
                foreach (var xmlCommand in thisGlossaryListOfCommands)
                {
                    ICommandInfo newCommand = BuildCommand(xmlCommand, defaultCommands);
                    if (newCommand != null)
                    {
                        subGlossaryCommandList.Add(newCommand);
                    }
                }
                // Unlike the root-level call above, this one is made even when the group's command
                // list is empty.
                commandFactory.AddCommandsToGlossary(g, subGlossaryCommandList);

            }
            // Also, just in case (not likely) there are commands in the root element, add those as well.
            if (defaultCommands.Count > 0)
            {
                // After commands in defaultCommands are added, every command the autocorrect
                // glossary then holds is converted to autocorrect form, including any placed there
                // earlier for an Autocorrect pack.
                commandFactory.AddCommandsToGlossary(defaultAutocorrectGlossary, defaultCommands);
                foreach (Command command in defaultAutocorrectGlossary.Commands)
                {
                    command.ConvertToAutocorrect();
                }
            }
            List<IGlossary> returnList = new List<IGlossary> { defaultAutosuggestGlossary, defaultAutocorrectGlossary };
            return returnList;
        }

        /// <summary>
        /// Look for a node with a particular name; if it does not exist, return null
        /// </summary>
        /// <param name="xeElement"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private string ReadNode(XElement xeElement, string value)
        {
            // Returns the text of the first child with that name, or null when the parent is null
            // or has no such child; an empty element yields an empty string, not null.
            string returnValue = null;
            if (xeElement != null)
            {
                if (xeElement.Element(value) != null)
                {
                    returnValue = xeElement.Element(value).Value;
                }
            }
            return returnValue;
        }
        private ICommandInfo BuildCommand(XElement xmlCommand,  List<ICommandInfo> defaultCommands)
        {
            // Every child element is optional; a missing one gives null here, and the command's
            // remaining properties are set from whatever is present.
            string xcShort = ReadXCSharedNode(xmlCommand, Strings.Xml_short);
            string xcHint = ReadXCSharedNode(xmlCommand, Strings.Xml_hint);
            string xcExpansion = ReadXCSharedNode(xmlCommand, Strings.Xml_expansion);
            string xcIcon = ReadXCSharedNode(xmlCommand, Strings.Xml_icon);
            string xcFormat = ReadXCSharedNode(xmlCommand, Strings.Xml_format);

            string xcHotkey = ReadNode(xmlCommand, Strings.Xml_hotkey);

            ICommandInfo command = CommandFactory.Instance().CreateCommandFromImport();

            bool xcInstantConfirmation = ReadXCBoolNode(xmlCommand, Strings.Xml_instantConfirmation);
            command.InstantConfirmation = xcInstantConfirmation;

            PhraseFormatTypes pFormat;
            // Enum.TryParse fails for a missing element (null) or an unknown name, so such
            // commands fall back to Plain; matching ignores case, so "plain" also selects Plain.
            if (!Enum.TryParse(xcFormat, true, out pFormat))
            {
                pFormat = PhraseFormatTypes.Plain;
            }
            
            command.PhraseFormat = pFormat;

            // Plain-text expansions holding bare line feeds are normalised, so "a", line feed, "b"
            // becomes "a" + Environment.NewLine + "b"; if the text already contains one
            // Environment.NewLine its other bare line feeds stay as they are, and RTF text is left
            // untouched.
            if ( ! xcExpansion.IsTextInRtf())
            {
                if (!xcExpansion.Contains(Environment.NewLine))
                {
                    if (xcExpansion.Contains('\n'))
                    {
                        xcExpansion = xcExpansion.Replace("\n", Environment.NewLine);
                    }
                }
            }

            command.Hint = xcHint;
            command.Short = xcShort;
            command.Expansion = xcExpansion;
            command.IsChecked = true;
            command.InstantConfirmation = xcInstantConfirmation;
            if (xcIcon != null)
            {
                // Icon text is Base64, matching what AddCommandToXmlFile writes;
                // Convert.FromBase64String raises FormatException for text that is not valid
                // Base64.
                command.Icon = Convert.FromBase64String(xcIcon);
            }
            if (xcHotkey != null)
            {
                int xh;
                // A hotkey that is not an integer leaves the command's hotkey at whatever the
                // factory gave it.
                if (int.TryParse(xcHotkey, out xh))
                {
                    command.Hotkey = xh;
                }
            }
            return command;
        }

        /// <summary>
        /// Same lookup as ReadNode but without the check on the parent, so xmlCommand must not be
        /// null.
        /// </summary>
        private string ReadXCSharedNode(XElement xmlCommand, string field)
        {
            var value = xmlCommand.Element(field);
            string returnValue = value != null ? value.Value : null;
            return returnValue;
        }
        private bool ReadXCBoolNode(XElement xmlCommand, string field)
        {
            var value = xmlCommand.Element(field);
            // A missing element gives false; otherwise Convert.ToBoolean accepts true or false in
            // any letter case, which covers the lowercase text XElement writes for a bool on
            // export, and throws FormatException for anything else, such as "1".
            bool returnValue = value != null ? Convert.ToBoolean(value.Value) : false;
            return returnValue;
        }

        /// <summary>
        /// Appends one Command element under the given parent, which is the parameter named
        /// xmlCommand. Short is written only when non-empty and the expansion always; hint, icon,
        /// format, instant confirmation and hotkey are written only for the Autosuggest type, so
        /// autocorrect exports carry just short and expansion.
        /// </summary>
        private void AddCommandToXmlFile(XElement xmlCommand, ICommandInfo typeOfCommand, XmlGlossaryType typeOfGlossary)
        {
            // commands
            XElement xeCommand = new XElement(Strings.Xml_command);
            xmlCommand.Add(xeCommand);
            if (!CommandHelper.IsNullOrEmpty(typeOfCommand.Short))
            {
                xeCommand.Add(new XElement(Strings.Xml_short, typeOfCommand.Short));
            }
            xeCommand.Add(new XElement(Strings.Xml_expansion, typeOfCommand.Expansion));
            if (typeOfGlossary == XmlGlossaryType.Autosuggest)
            {
                if (!CommandHelper.IsNullOrEmpty(typeOfCommand.Hint))
                {
                    xeCommand.Add(new XElement(Strings.Xml_hint, typeOfCommand.Hint));
                }
                if (typeOfCommand.Icon != null)
                {
                    string icon = Convert.ToBase64String(typeOfCommand.Icon);
                    xeCommand.Add(new XElement(Strings.Xml_icon, icon));
                }
                // PhraseFormat is written by enum name, which BuildCommand reads back with a
                // case-insensitive TryParse.
                xeCommand.Add(new XElement(Strings.Xml_format, typeOfCommand.PhraseFormat));
                // only output InstantConfirmation if it is set for this item
                if (typeOfCommand.InstantConfirmation)
                {
                    xeCommand.Add(new XElement(Strings.Xml_instantConfirmation, typeOfCommand.InstantConfirmation));
                }
                if (typeOfCommand.Hotkey != null)
                {
                    xeCommand.Add(new XElement(Strings.Xml_hotkey, typeOfCommand.Hotkey));
                }
            }
        }

        /// <summary>
        /// Writes a group as a Glossary element whose first child is its name, followed by optional
        /// short and hotkey and then its commands. Group commands are always written in autosuggest
        /// form whatever the export's type, matching LoadCurrentVersion, which reads every group as
        /// an autosuggest glossary.
        /// </summary>
        private void AddGroupToXmlFile(XElement xcSegment, IGlossary group)
        {
            // segments
            XElement xeSegment = new XElement(Strings.Xml_glossary, new XElement(Strings.Xml_glossaryDescription, group.GlossaryName));
            xcSegment.Add(xeSegment);
            if (!CommandHelper.IsNullOrEmpty(group.Short))
            {
                xeSegment.Add(new XElement(Strings.Xml_short, group.Short));
            }

            if (group.Hotkey != null)
            {
                xeSegment.Add(new XElement(Strings.Xml_hotkey, group.Hotkey));
            }
            // Each group member is cast to Command, so every entry in CommandsInGroup must be a
            // Command instance.
            foreach (Command command in group.CommandsInGroup)
            {
                AddCommandToXmlFile(xeSegment, command, XmlGlossaryType.Autosuggest);
            }
        }

        /// <summary>
        /// save only one glossary.
        /// </summary>
        /// <param name="glossary">glosary or null if glossary is not selected</param>
        /// <param name="typeOfGlossary">the type of Glossary going out</param>
        /// <param name="selection">selected list of items from UI, if glossary is not selected</param>
        /// <param name="filename">filename of new file</param>
        public void ExportSingleElement(IGlossary glossary, GlossaryTypes typeOfGlossary, List<ICommandInfo> selection,  string filename, List< IGlossary> specificGroupsToInclude = null)
        {
            // Output is zipped unless a licensed user has configured the legacy format with their
            // own non-empty serial number, or exactly Shift and Control, with no other modifier,
            // are held at the moment of export; either case saves the same XML directly to
            // filename without compression.
            bool outputLatestV5Version = true;
            string chosenSerial = ConfigurationManager.Instance().GeneralConfigInfo.UseLegacyCommandPackFormat;
            if (Start.IsLicensed())
            {
                if (chosenSerial == Start.SerialNumber)
                {
                    if (!CommandHelper.IsNullOrEmpty(Start.SerialNumber))
                    {
                        outputLatestV5Version = false;
                    }
                }
            }

            if (Control.ModifierKeys ==  (Keys.Shift | Keys.Control))
            {
                outputLatestV5Version = false;
            }

            if (!outputLatestV5Version)
            {
                Logger.Main.LogMessage("Export in older legacy V5 format.");
            }

            
            // For unzipped output tempFilename stays equal to filename, so the save below writes
            // the final file directly; only the zipped path redirects it to the temporary folder.
            string tempFilename = filename;

            // root element is IP

            try
            {
                XDocument xDoc;

                XmlGlossaryType veryOldGlossaryType;
                // Any type other than Autocorrect is exported as Autosuggest, so
                // ExportSingleElement never writes the Auto value.
                if (typeOfGlossary == GlossaryTypes.Autocorrect)
                {
                    veryOldGlossaryType = XmlGlossaryType.Autocorrect;
                }
                else
                {
                    veryOldGlossaryType = XmlGlossaryType.Autosuggest;
                }

                XElement xmlCommands = new XElement(Strings.Xml_commands);

                // Builds the root, DirectAccess and Commands chain that LoadCurrentVersion
                // navigates; xmlCommands is kept as a reference so every later element is appended
                // inside it.
                xDoc = new XDocument(
                    new XElement(Strings.Xml_root,
                                 new XElement(Strings.Xml_directAccess, xmlCommands)));

                // The version is always the current one, in zipped and unzipped output alike, so
                // importing this file skips porting.
                xDoc.Root.SetAttributeValue(Strings.Xml_version, XML_GLOSSARY_CURRENT_VERSION);

                xmlCommands.Add(new XElement(Strings.Xml_glossaryType, veryOldGlossaryType));

                if (glossary != null) 
                {
                    // a glossary is selected
                        // saving a glossary
                    xmlCommands.Add(new XElement(Strings.Xml_glossaryDescription, glossary.GlossaryName));
                    if (!CommandHelper.IsNullOrEmpty(glossary.Short))
                    {
                        xmlCommands.Add(new XElement(Strings.Xml_short, glossary.Short));
                    }
                    if (glossary.Hotkey != null)
                    {
                        xmlCommands.Add(new XElement(Strings.Xml_hotkey, glossary.Hotkey));
                    }
                    // Groups are filtered with List.Contains, which compares by Equals; with no
                    // filter every group is written.
                    foreach (Glossary group in glossary.Groups)
                    {
                        if (specificGroupsToInclude == null || specificGroupsToInclude.Contains(group))
                        {
                            AddGroupToXmlFile(xmlCommands, group);
                        }
                    }

                    // only include commands in the root of a glossary if no groups are specified as part of the export, or if the user has chosen the entire glossary and right clicked on it.
                    if (specificGroupsToInclude == null)
                    {
                        // Only commands with no group are written at root level, since grouped
                        // commands already appear inside their Glossary elements.
                        List<Command> rootCommands = glossary.Commands.Where<Command>(c => (c.Group == null)).ToList<Command>();
                        rootCommands.ForEach(c => AddCommandToXmlFile(xmlCommands, c, veryOldGlossaryType));
                    }
                }
                else
                {   // no glossary is selected
                    // Without a glossary the pack is named after the file, e.g. "Notes.xml" gives
                    // "Notes", and each selected command is written at root level with the
                    // export's glossary type.
                    string groupName = Path.GetFileNameWithoutExtension(filename);
                    xmlCommands.Add(new XElement(Strings.Xml_glossaryDescription, groupName));
                    foreach (ICommandInfo command in selection)
                    {
                        AddCommandToXmlFile(xmlCommands, command, veryOldGlossaryType);
                    }
                }
                
                // save temp file if this needs to be zipped.  that way, the the temp output can be deleted after zipping.
                // This is not necessary if it is not compressed, as the legacy format is saved directly.
                if (outputLatestV5Version)
                {
                    string tempFolder = Path.GetTempPath();
                    string name = Path.GetFileName(filename);
                    // The temporary copy keeps the target's file name, so that name becomes the
                    // entry name inside the archive.
                    tempFilename = Path.Combine(tempFolder, name);
                }
                xDoc.Save(tempFilename);

                if (outputLatestV5Version)
                {
                    // zip the file
                    FastZip fastZip = new FastZip();
                    fastZip.Password = Strings.CommandPackPassword; //set a password
                    // CreateZip builds filename from the temporary folder without recursion. The
                    // filter is the escaped file name anchored at the end, so dots and other regex
                    // characters match literally and the archive takes only names ending with this
                    // file name; the temporary copy is deleted afterwards.
                    fastZip.CreateZip(filename, Path.GetDirectoryName(tempFilename), false, Regex.Escape(Path.GetFileName(tempFilename)) + "$");
                    File.Delete(tempFilename);
                    Logger.Main.LogMessage("Exported file " + filename);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // Each failure is logged and rethrown as ExportToFileException with a message
                // naming filename: access denied here, file in use for IOException, and invalid
                // name for both ArgumentException and NotSupportedException.
                string message = string.Format(GlossaryStrings.CouldNotSaveDataToFile, filename);
                Logger.Main.LogException(message, ex);
                throw new ExportToFileException(message);
            }
            catch (IOException ex)
            {
                Logger.Main.LogException("", ex);
                throw new ExportToFileException(string.Format(GlossaryStrings.CannotOpenFileInUse, filename));
            }
            catch (ArgumentException ex)
            {
                Logger.Main.LogException("", ex);
                throw new ExportToFileException(string.Format(GlossaryStrings.CannotOpenFile0FileNameIsInvalid, filename));
            }
            catch (NotSupportedException ex)
            {
                Logger.Main.LogException("", ex);
                throw new ExportToFileException(string.Format(GlossaryStrings.CannotOpenFile0FileNameIsInvalid, filename));
            }
        }

        /// <summary>
        /// Values of the GlossaryType element, read and written by name; ExportSingleElement writes
        /// only Autosuggest and Autocorrect, while import also accepts Auto.
        /// </summary>
        public enum XmlGlossaryType
        {
            Auto = 1,
            Autosuggest = 2,
            Autocorrect = 3,
        }
    }
}
