using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Mindscape.LightSpeed;
using Cydemex.DirectAccess.Exceptions;
using Cydemex.LogLibrary;

namespace Cydemex.DirectAccess.DataLayer
{
    /// <summary>
    /// The program's access to its phrase database: one open database file at a time, held in one
    /// unit of work. Opening a database leaves a marker file beside it that CloseDB removes; a
    /// marker found at opening means the database was not closed properly (or is open in another
    /// instance), and RepairDb must run before it can be opened again.
    /// </summary>
    public class DataFacade
    {
        /// <summary>Version written into every database this data layer creates.</summary>
        public const string CurrentDbVersion = "1.0";

        private const string OpenMarkerExtension = ".open";
        private const string PendingWriteExtension = ".tmp";

        private IUnitOfWork m_uow;
        private string m_filename;
        private string m_openedDbVersion = string.Empty;
        private string m_markerToken;
        private string m_dbToRepair;
        private bool m_packDatabase = true;

        /// <summary>Path of the open database; null when none is open.</summary>
        public string Filename
        {
            get { return m_filename; }
        }

        /// <summary>Version recorded in the open database; empty when none is open.</summary>
        public string OpenedDBVersion
        {
            get { return m_openedDbVersion; }
        }

        public bool IsOpen
        {
            get { return m_uow != null; }
        }

        /// <summary>When set, CloseDB compacts the database file after closing it.</summary>
        public bool PackDatabase
        {
            get { return m_packDatabase; }
            set { m_packDatabase = value; }
        }

        /// <summary>The database RepairDb works on.</summary>
        public string DbToRepair
        {
            get { return m_dbToRepair; }
            set { m_dbToRepair = value; }
        }

        private static string MarkerPath(string filePath)
        {
            return filePath + OpenMarkerExtension;
        }

        #region Opening and closing

        /// <summary>Creates an empty database at filePath, replacing any file there.</summary>
        public void CreateNewDatabase(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
                throw new ArgumentException("No database path given.", "filePath");
            if (string.Equals(filePath, m_filename, StringComparison.OrdinalIgnoreCase))
                CloseDB();

            foreach (var file in new[] { filePath, filePath + PendingWriteExtension, MarkerPath(filePath) })
                if (File.Exists(file))
                    File.Delete(file);

            Logger.Main.LogString("CreateNewDatabase", filePath);
            using (var uow = new LightSpeedContext(filePath).CreateUnitOfWork())
            {
                uow.Add(new DatabaseInfo { Version = CurrentDbVersion });
                uow.SaveChanges();
            }
        }

        public bool IsDbProperlyClosed(string filePath)
        {
            return !File.Exists(MarkerPath(filePath));
        }

        /// <summary>Opens the database at filePath, closing the one open before.</summary>
        public void OpenDatabase(string filePath)
        {
            if (IsOpen)
                CloseDB();

            if (!File.Exists(filePath))
                throw new OpeningDbException(string.Format(CultureInfo.InvariantCulture, "The database '{0}' does not exist.", filePath));
            if (!IsDbProperlyClosed(filePath))
                throw new OpeningDbException(string.Format(CultureInfo.InvariantCulture,
                    "The database '{0}' was not closed properly or is open elsewhere ({1}).", filePath, ReadMarkerOwner(filePath)));

            IUnitOfWork uow;
            try
            {
                uow = new LightSpeedContext(filePath).CreateUnitOfWork();
            }
            catch (Exception ex)
            {
                Logger.Main.LogException("OpenDatabase: cannot read " + filePath, ex);
                throw new OpeningDbException(string.Format(CultureInfo.InvariantCulture, "The database '{0}' cannot be read: {1}", filePath, ex.Message));
            }

            var info = uow.Find<DatabaseInfo>().FirstOrDefault();
            m_openedDbVersion = info != null ? info.Version : string.Empty;
            m_uow = uow;
            m_filename = filePath;
            WriteMarker(filePath);
            Logger.Main.LogMessage("OpenDatabase: {0} (version {1})", filePath, m_openedDbVersion);
        }

        /// <summary>
        /// Closes the open database without saving what was not saved, removes its marker and,
        /// when PackDatabase is set, compacts the file.
        /// </summary>
        public void CloseDB()
        {
            if (!IsOpen)
                return;

            var filePath = m_filename;
            Logger.Main.LogMessage("CloseDB: {0}, pack: {1}", filePath, m_packDatabase);
            m_uow.Dispose();
            m_uow = null;
            m_filename = null;
            m_openedDbVersion = string.Empty;

            if (m_packDatabase)
                Pack(filePath);

            var marker = MarkerPath(filePath);
            if (File.Exists(marker) && ReadMarkerToken(filePath) == m_markerToken)
                File.Delete(marker);
            m_markerToken = null;
        }

        /// <summary>
        /// Repairs DbToRepair after it was not closed properly: a write that was cut off is
        /// finished if the database file itself is lost or damaged, the file is checked by reading
        /// it, and the marker is removed so that the database can be opened.
        /// </summary>
        public void RepairDb()
        {
            var filePath = m_dbToRepair;
            if (string.IsNullOrEmpty(filePath))
                throw new InvalidOperationException("DbToRepair is not set.");

            Logger.Main.LogString("RepairDb", filePath);
            var pending = filePath + PendingWriteExtension;
            if (File.Exists(pending))
            {
                if (!IsReadable(filePath) && IsReadable(pending))
                {
                    if (File.Exists(filePath))
                        File.Delete(filePath);
                    File.Move(pending, filePath);
                }
                else
                {
                    File.Delete(pending);
                }
            }

            if (!IsReadable(filePath))
                throw new OpeningDbException(string.Format(CultureInfo.InvariantCulture, "The database '{0}' is damaged and cannot be repaired.", filePath));

            var marker = MarkerPath(filePath);
            if (File.Exists(marker))
                File.Delete(marker);
        }

        private static bool IsReadable(string filePath)
        {
            if (!File.Exists(filePath))
                return false;
            try
            {
                using (var uow = new LightSpeedContext(filePath).CreateUnitOfWork())
                    return uow.Find<DatabaseInfo>().Any();
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Rewrites the file without the phrases that no glossary holds any more.</summary>
        private static void Pack(string filePath)
        {
            using (var uow = new LightSpeedContext(filePath).CreateUnitOfWork())
            {
                foreach (var orphan in uow.Find<Command>().Where(c => c.Glossary == null).ToList())
                    uow.Remove(orphan);
                uow.SaveChanges();
            }
        }

        private void WriteMarker(string filePath)
        {
            m_markerToken = Guid.NewGuid().ToString("N");
            File.WriteAllLines(MarkerPath(filePath), new[]
            {
                m_markerToken,
                Environment.MachineName,
                Environment.UserName,
                Process.GetCurrentProcess().Id.ToString(CultureInfo.InvariantCulture),
                DateTime.Now.ToString("o", CultureInfo.InvariantCulture)
            });
        }

        private static string ReadMarkerToken(string filePath)
        {
            try
            {
                return File.ReadLines(MarkerPath(filePath)).FirstOrDefault();
            }
            catch (IOException)
            {
                return null;
            }
        }

        /// <summary>"machine\user" of the instance that opened the database last.</summary>
        private static string ReadMarkerOwner(string filePath)
        {
            try
            {
                var lines = File.ReadAllLines(MarkerPath(filePath));
                return lines.Length >= 3 ? lines[1] + "\\" + lines[2] : string.Empty;
            }
            catch (IOException)
            {
                return string.Empty;
            }
        }

        #endregion

        #region Changes

        private IUnitOfWork Uow
        {
            get
            {
                if (m_uow == null)
                    throw new InvalidOperationException("No database is open.");
                return m_uow;
            }
        }

        /// <summary>
        /// Writes every change to the database file. Throws DatabaseLockException when another
        /// instance has taken the database over, and UserMessageException when it cannot be written.
        /// </summary>
        public void SaveChanges()
        {
            var uow = Uow;
            var token = ReadMarkerToken(m_filename);
            if (token != null && token != m_markerToken)
                throw new DatabaseLockException(ReadMarkerOwner(m_filename));
            try
            {
                uow.SaveChanges();
            }
            catch (IOException ex)
            {
                Logger.Main.LogException("SaveChanges", ex);
                throw new UserMessageException(ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                Logger.Main.LogException("SaveChanges", ex);
                throw new UserMessageException(ex.Message);
            }
            if (token == null)
                WriteMarker(m_filename);
        }

        public Glossary NewGlossary()
        {
            var glossary = new Glossary();
            Uow.Add(glossary);
            return glossary;
        }

        public Command NewCommand()
        {
            var command = new Command();
            Uow.Add(command);
            return command;
        }

        public void DeleteGlossaries(IGlossary glossary)
        {
            DeleteGlossaries(new[] { glossary });
        }

        /// <summary>Removes the glossaries with their groups and phrases.</summary>
        public void DeleteGlossaries(IEnumerable<IGlossary> glossaries)
        {
            var uow = Uow;
            foreach (Glossary glossary in glossaries.ToList())
            {
                foreach (var group in glossary.Groups.ToList())
                    DeleteGlossaries(group);

                foreach (var command in glossary.CommandsInGroup.ToList())
                    glossary.CommandsInGroup.Remove(command);
                foreach (var command in glossary.Commands.ToList())
                {
                    glossary.Commands.Remove(command);
                    uow.Remove(command);
                }

                if (glossary.Parent != null)
                    glossary.Parent = null;
                uow.Remove(glossary);
            }
        }

        /// <summary>Removes the phrases from their glossaries and groups and from the database.</summary>
        public void DeleteCommands(IEnumerable<ICommandInfo> commands)
        {
            var uow = Uow;
            foreach (Command command in commands.Cast<Command>().ToList())
            {
                if (command.Group != null)
                    command.Group.CommandsInGroup.Remove(command);
                if (command.Glossary != null)
                    command.Glossary.Commands.Remove(command);
                uow.Remove(command);
            }
        }

        /// <summary>Adds a clipboard history entry taken now.</summary>
        public ClipboardDatum AddClipboardItem(string text)
        {
            var item = new ClipboardDatum
            {
                Text = text,
                RegistrationTime = DateTime.Now.ToString("o", CultureInfo.InvariantCulture)
            };
            Uow.Add(item);
            return item;
        }

        /// <summary>
        /// Records one use of a phrase, now. The characters it saved are those of its plain-text
        /// expansion beyond the abbreviation typed for it (none typed for a hotkey or a click).
        /// Stored with the next SaveChanges.
        /// </summary>
        public UsageStat AddUsageStat(ICommandInfo command, string typedAbbreviation)
        {
            var expansion = command.ExpansionInPlainText ?? string.Empty;
            var typed = string.IsNullOrEmpty(typedAbbreviation) ? 0 : typedAbbreviation.Length;
            var stat = new UsageStat
            {
                ExecutionDate = DateTime.Now,
                CharsSaved = Math.Max(0, expansion.Length - typed),
                AssociatedCommandId = command.Id
            };
            Uow.Add(stat);
            return stat;
        }

        #endregion

        #region Queries

        public IQueryable<Glossary> GetGlossaries()
        {
            return Uow.Query<Glossary>();
        }

        public Glossary GetGlossaryById(int id)
        {
            return Uow.FindById<Glossary>(id);
        }

        public Command GetCommandById(int id)
        {
            return Uow.FindById<Command>(id);
        }

        /// <summary>Phrases that belong to a glossary.</summary>
        public IQueryable<Command> GetCommands()
        {
            return Uow.Query<Command>().Where(c => c.Glossary != null);
        }

        /// <summary>Phrases that carry an icon of their own.</summary>
        public IEnumerable<Command> GetCommandsWithNonStandardIcons()
        {
            return GetCommands().Where(c => c.Icon != null).ToList();
        }

        public UowWrappingBindingList<T> ConvertToBindingList<T>(IEnumerable<T> items) where T : Entity
        {
            return new UowWrappingBindingList<T>(Uow, items);
        }

        /// <summary>The recorded uses of phrases from "from" up to (not including) "to", oldest first.</summary>
        public IList<UsageStat> GetUsageStats(DateTime from, DateTime to)
        {
            return Uow.Query<UsageStat>().Where(s => s.ExecutionDate >= from && s.ExecutionDate < to)
                .OrderBy(s => s.ExecutionDate).ToList();
        }

        /// <summary>The clipboard history, newest first.</summary>
        public UowWrappingBindingList<ClipboardDatum> GetClipboardItemsList()
        {
            return ConvertToBindingList(Uow.Query<ClipboardDatum>().OrderByDescending(c => c.Id));
        }

        /// <summary>
        /// The abbreviations and the names (hints) of every phrase, glossary and group, with
        /// duplicates, for the insert-phrase macro.
        /// </summary>
        public void GetAllPhraseNames(out List<string> shortNames, out List<string> names)
        {
            shortNames = new List<string>();
            names = new List<string>();
            foreach (var command in GetCommands())
            {
                if (!string.IsNullOrEmpty(command.Short))
                    shortNames.Add(command.Short);
                var hint = command.DisplayedHint;
                if (!string.IsNullOrEmpty(hint))
                    names.Add(hint);
            }
            foreach (var glossary in GetGlossaries())
            {
                if (!string.IsNullOrEmpty(glossary.Short))
                    shortNames.Add(glossary.Short);
                if (!string.IsNullOrEmpty(glossary.GlossaryName))
                    names.Add(glossary.GlossaryName);
            }
        }

        /// <summary>
        /// Finds phrases by abbreviation (or by name when useHint is set), ignoring case. A
        /// glossary or group of that abbreviation (or name) matches first and gives all its
        /// phrases.
        /// </summary>
        public MatchResultsByName GetAllCommandsByShortOrHint(string searchText, bool useHint)
        {
            var result = new MatchResultsByName { Results = new List<ICommandInfo>() };
            if (string.IsNullOrEmpty(searchText))
                return result;

            Func<string, bool> matches = s => string.Equals(s, searchText, StringComparison.OrdinalIgnoreCase);

            var glossary = GetGlossaries().AsEnumerable().FirstOrDefault(g => matches(useHint ? g.GlossaryName : g.Short));
            if (glossary != null)
            {
                result.GlossaryOrGroupName = glossary.GlossaryName;
                result.IsGroupMatch = glossary.IsGroup;
                result.IsGlossaryMatch = !glossary.IsGroup;
                var commands = glossary.IsGroup ? glossary.CommandsInGroup : glossary.Commands;
                result.Results.AddRange(commands.Cast<ICommandInfo>());
                return result;
            }

            result.Results.AddRange(GetCommands().AsEnumerable()
                .Where(c => matches(useHint ? c.DisplayedHint : c.Short)).Cast<ICommandInfo>());
            return result;
        }

        #endregion
    }
}
