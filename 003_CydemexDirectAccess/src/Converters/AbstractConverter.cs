using System;
using System.Collections.Generic;
using System.IO;
using Cydemex.DirectAccess.Converters.Utility;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI.Forms;
using LogLibrary;

namespace Cydemex.DirectAccess.Converters
{
    /// <summary>
    /// Base of the importers of other programs' phrase files. A subclass describes its file type
    /// in its constructor and reads the file in ExtractCommands; ExtractData wraps the commands in
    /// a new glossary named by GetDefaultGlossaryName.
    /// </summary>
    public abstract class AbstractConverter : ICommandImporter
    {
        /// <summary>
        /// Braced key names of the source format and the names they are written as here.
        /// </summary>
        protected readonly Dictionary<string, string> substitutions = new Dictionary<string, string>();

        /// <summary>
        /// The group each command was read under, for the items that named one.
        /// </summary>
        private readonly Dictionary<ICommandInfo, string> commandGroups = new Dictionary<ICommandInfo, string>();

        protected AbstractConverter()
        {
            TypeDescription = string.Empty;
            FileType = string.Empty;
            TooltipText = string.Empty;
            DefaultPath = string.Empty;
            DefaultFilename = string.Empty;
            ImageIndex = -1;
        }

        public string TypeDescription { get; set; }

        /// <summary>
        /// Open-dialog filter of the files this converter reads; empty when it reads no file.
        /// </summary>
        public string FileType { get; set; }

        public string Filename { get; set; }

        public string TooltipText { get; set; }

        public int ImageIndex { get; set; }

        /// <summary>
        /// The imported phrases may be turned into autocorrect entries.
        /// </summary>
        public bool AcceptsAutocorrectConversion { get; set; }

        /// <summary>
        /// Every imported phrase is an autocorrect entry, so the glossary is an autocorrect one.
        /// </summary>
        public bool AllAutocorrect { get; set; }

        public string DefaultPath { get; set; }

        public string DefaultFilename { get; set; }

        /// <summary>
        /// The file that ConvertAndGetProcessedFileName left ready to read; empty when none.
        /// </summary>
        public string ConvertedFilename { get; protected set; }

        /// <summary>
        /// The chosen file's name with its extension, without the folder.
        /// </summary>
        protected string GetFileName()
        {
            if (string.IsNullOrEmpty(Filename))
            {
                return string.Empty;
            }
            return Path.GetFileName(Filename);
        }

        protected virtual string GetDefaultGlossaryName()
        {
            return Path.GetFileNameWithoutExtension(GetFileName());
        }

        /// <summary>
        /// Registers (or replaces) one substitution.
        /// </summary>
        protected void InsertSubstitution(string key, string value)
        {
            substitutions[key] = value;
        }

        /// <summary>
        /// Reads the file into commands; null when there is nothing to read.
        /// </summary>
        protected virtual List<ICommandInfo> ExtractCommands(IReportProgress asyncWindow)
        {
            return new List<ICommandInfo>();
        }

        /// <summary>
        /// Turns parsed entries into commands that are not yet in any glossary. Entries without an
        /// expansion are skipped.
        /// </summary>
        protected List<ICommandInfo> CreateCommands(List<ImportedItem> items)
        {
            CommandFactory factory = CommandFactory.Instance();
            List<ICommandInfo> commands = new List<ICommandInfo>();
            foreach (ImportedItem item in items)
            {
                if (item == null || string.IsNullOrEmpty(item.Expansion))
                {
                    continue;
                }
                ICommandInfo command = factory.CreateCommandFromImport();
                command.Short = item.Abbreviation;
                command.Expansion = item.Expansion;
                command.Hint = string.IsNullOrEmpty(item.Hint) ? null : item.Hint;
                command.IsChecked = true;
                if (!string.IsNullOrEmpty(item.CurrentGroup))
                {
                    commandGroups[command] = item.CurrentGroup;
                }
                commands.Add(command);
            }
            return commands;
        }

        /// <summary>
        /// Reads the file and returns one new glossary holding its commands; commands read under a
        /// named group go into a group of that name.
        /// </summary>
        public virtual List<IGlossary> ExtractData(IReportProgress asyncWindow)
        {
            Logger.Main.LogMessage("Import " + TypeDescription + ": " + Filename);
            commandGroups.Clear();
            List<ICommandInfo> commands = ExtractCommands(asyncWindow) ?? new List<ICommandInfo>();

            CommandFactory factory = CommandFactory.Instance();
            GlossaryTypes type = AllAutocorrect ? GlossaryTypes.Autocorrect : GlossaryTypes.Autosuggest;
            IGlossary glossary = factory.CreateGlossary(type, GetDefaultGlossaryName(), null);

            List<ICommandInfo> rootCommands = new List<ICommandInfo>();
            Dictionary<string, IGlossary> groups = new Dictionary<string, IGlossary>();
            Dictionary<IGlossary, List<ICommandInfo>> groupCommands = new Dictionary<IGlossary, List<ICommandInfo>>();
            foreach (ICommandInfo command in commands)
            {
                string groupName;
                if (!commandGroups.TryGetValue(command, out groupName))
                {
                    rootCommands.Add(command);
                    continue;
                }
                IGlossary group;
                if (!groups.TryGetValue(groupName, out group))
                {
                    group = factory.CreateGlossary(type, groupName, glossary);
                    groups.Add(groupName, group);
                    groupCommands.Add(group, new List<ICommandInfo>());
                }
                groupCommands[group].Add(command);
            }
            factory.AddCommandsToGlossary(glossary, rootCommands);
            foreach (KeyValuePair<IGlossary, List<ICommandInfo>> pair in groupCommands)
            {
                factory.AddCommandsToGlossary(pair.Key, pair.Value);
            }
            if (AllAutocorrect)
            {
                foreach (Command command in glossary.Commands)
                {
                    command.ConvertToAutocorrect();
                }
            }
            return new List<IGlossary> { glossary };
        }

        /// <summary>
        /// Makes the chosen file ready to read and names it in ConvertedFilename. The files read
        /// here need no conversion, so an existing file is used as it is.
        /// </summary>
        public virtual void ConvertAndGetProcessedFileName()
        {
            ConvertedFilename = string.Empty;
            if (!string.IsNullOrEmpty(Filename) && File.Exists(Filename))
            {
                ConvertedFilename = Filename;
            }
        }

        public override string ToString()
        {
            return TypeDescription;
        }
    }
}
