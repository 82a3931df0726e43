/*
 * Discovers program shortcuts and other launchable entries on the local machine and turns them
 * into glossary commands that start them. ExtractCommands resolves the desktop, an AppData
 * subfolder and the Start menu programs folder. It then lets CollectShortcutsFromPath and
 * CollectShortcutsFromStartMenu append raw paths to one shared list, and passes that list through
 * DiscoveryListPurge for deduplication and name filtering. BuildGlossaryItems resolves each
 * remaining path, reading shortcut targets through ShellShortcut, encodes arguments, working
 * directory and window state as macro parameters, and drops items without a hint or with a
 * repeated command text. The base class CreateCommands turns the items into the returned command
 * list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using LogLibrary;
using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.Converters.Utility;
using Cydemex.DirectAccess.ExecutionNode;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.Configuration;

namespace Cydemex.DirectAccess.Converters
{
    public class ApplicationsConverter : AbstractConverter
    {
        /// <summary>
        /// Only sets the description and tooltip shown for this converter; no discovery happens
        /// until ExtractCommands runs.
        /// </summary>
        public ApplicationsConverter()
        {
            TypeDescription = Configuration.Localization.GlobalString.ApplicationsList;
            TooltipText = "Imports shortcut files to setup program internal routines for calling programs.";
        }
        /// <summary>
        /// Known-folder identifier handed to SHGetKnownFolderPath on Vista and later; the call
        /// takes it by ref, so it has to be a variable rather than a constant.
        /// </summary>
        Guid gProgramsFolder = new Guid("A77F5D77-2E2B-44C3-A6A2-ABA601054A51");

        /// <summary>
        /// The glossary created from this import is named by a localized string, independent of any
        /// file.
        /// </summary>
        protected override string GetDefaultGlossaryName()
        {
            return Configuration.Localization.GlobalString.glshAppConvertedName;
        }

        /// <summary>
        /// Appends the entries of folder to listFilenames, and a missing folder adds nothing. With
        /// addSubfolders the FolderPathHelper walk supplies the entries. Otherwise only the
        /// folder's direct files and subfolders are added, so subfolder paths themselves land in
        /// the list and are later kept as directory items or filtered out.
        /// </summary>
        private void CollectShortcutsFromPath(List<string> listFilenames, string folder, bool addSubfolders)
        {
            if (!Directory.Exists(folder))
                return;

            if (addSubfolders)
            {
                FolderPathHelper filesOnPath = new FolderPathHelper();
                listFilenames.AddRange(filesOnPath.EnumerateFileSystemTreeEntriesLevel(folder));
                return;
            }

            listFilenames.AddRange(Directory.GetFileSystemEntries(folder));
        }

        /// <summary>
        /// Probes a fixed set of names directly under three Program Files based folders and appends
        /// each one that exists as a file; nothing is enumerated recursively.
        /// </summary>
        private void CollectShortcutsFromStartMenu(List<string> listFilenames)
        {
            List<string> ignore = new List<string>();
            ignore.Add(@"dctool");
            ignore.Add(@"iMazing");
            ignore.Add(@"SQLite Database Browser");
            ignore.Add(@"TypePilot");
            ignore.Add(@"TextExpander");
            ignore.Add(@"Greenshot");

            string strProgFilesPath1 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), Configuration.Localization.GlobalString.discoveryProgramFilesStartMenuPath);
            // When the Program Files path contains the localized restricted segment, that segment
            // is stripped; otherwise strProgFilesPath1 ends up equal to strProgFilesPath2.
            if (strProgFilesPath1.Contains(Configuration.Localization.GlobalString.discoveryStartMenuPathRestricted64))
            {
                strProgFilesPath1 = strProgFilesPath1.Replace(Configuration.Localization.GlobalString.discoveryStartMenuPathRestricted64, "");
            }
            string strProgFilesPath2 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), Configuration.Localization.GlobalString.discoveryProgramFilesStartMenuPath);
            // The third candidate joins Program Files with the localized start-menu suffix instead
            // of the start-menu path.
            string strProgFilesX86 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), Configuration.Localization.GlobalString.discoveryStartMenuSuffix);

            List<string> paths = new List<string>();
            paths.Add(strProgFilesPath1);
            paths.Add(strProgFilesPath2);
            paths.Add(strProgFilesX86);

            // Every path is combined with every name, so up to 18 candidates are probed (3 paths ×
            // 6 names), each added only if File.Exists is true.
            foreach (string path in paths)
            {
                foreach (string mainFolder in ignore)
                {
                    string fullFilename = Path.Combine(path, mainFolder);
                    if (File.Exists(fullFilename))
                    {
                        listFilenames.Add(fullFilename);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the raw path list in a fixed order: desktop, AppData subfolder, Start menu
        /// programs tree, then the fixed Program Files names. It narrows the list in two passes
        /// before handing it to CreateCommands.
        /// </summary>
        protected override List<ICommandInfo> ExtractCommands(IReportProgress asyncWindow)
        {
            List<string> names = new List<string>();

            //FILELIST

            string strDesktopDirPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            string strAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // The AppData root is narrowed to a localized subfolder before it is scanned.
            strAppDataFolder = Path.Combine(strAppDataFolder, Configuration.Localization.GlobalString.discoveryAppDataMicrosoft);

            string strStartmenuDirPath = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
            
            string strStartmenuProgPath;
    
            // Vista and later ask the shell for the known folder, while older systems derive the
            // programs folder by rewriting the Start menu path.
            if (ConfigurationManager.Instance().IsWindowVistaOrAbove())
            {
                IntPtr ip;
                // Flags and token are zero, giving default behaviour for the current user. The
                // shell allocates the returned string, so it is first copied into a managed string
                // and only then released with CoTaskMemFree.
                Unmanaged.SHGetKnownFolderPath(ref gProgramsFolder,0,0, out ip);
                string input = Marshal.PtrToStringUni(ip);
                Unmanaged.CoTaskMemFree(ip);

                strStartmenuProgPath = input;
            }
            else
            {
                // Both localized constants may contain environment variables. After expansion the
                // first is replaced by the second wherever it occurs in the Start menu path; if it
                // does not occur, the path is used unchanged.
                string strStartMenuReguralStartingPoint = Environment.ExpandEnvironmentVariables(Configuration.Localization.GlobalString.discoveryStartMenuPathConstant1);
                string strStartMenuNewStartingPoint = Environment.ExpandEnvironmentVariables(Configuration.Localization.GlobalString.discoveryStartMenuPathConstant2);
                strStartmenuProgPath = strStartmenuDirPath.Replace(strStartMenuReguralStartingPoint, strStartMenuNewStartingPoint);
            }
            Logger.Main.LogMessage("1.End collecting paths.\n");

            // raw collecting

            CollectShortcutsFromPath(names, strDesktopDirPath, false);
            CollectShortcutsFromPath(names, strAppDataFolder, false);
            // Only the Start menu programs folder is walked into subfolders; desktop and AppData
            // are read one level deep.
            CollectShortcutsFromPath(names, strStartmenuProgPath, true);
            CollectShortcutsFromStartMenu(names);

            Logger.Main.LogMessage("2.Filtering non-executable files.\n");

            List<string> items = DiscoveryListPurge(names);

            // from that -> create tree

            List<ImportedItem> appCommands = BuildGlossaryItems(items);

            return CreateCommands(appCommands);
        }

        /// <summary>
        /// Returns the deduplicated entries without empty ones, without those whose path contains
        /// one of the localized filter words, and without those ending with the filtered extension,
        /// all compared case-insensitively. The remaining entries keep their order.
        /// </summary>
        private List<string> DiscoveryListPurge(List<string> raw)
        {
            //filtering and deduplicating discovered shortcuts
            raw = raw.Deduplicate<string>();

            List<string> collector = new List<string>();

            foreach (string item in raw)
            {
                if (CommandHelper.IsNullOrEmpty(item))
                    continue;

                // Each test skips the entry on its first match, so an entry reaches the collector
                // only if it passes every check.
                if (item.Contains(Configuration.Localization.GlobalString.discoveryFilterLnkUnistall, StringComparison.OrdinalIgnoreCase))
                    continue;
                
                if (item.Contains(Configuration.Localization.GlobalString.discoveryFilterLnkUninstall, StringComparison.OrdinalIgnoreCase))
                    continue;
                
                if (item.Contains(Configuration.Localization.GlobalString.discoveryFilterLnkBrowser, StringComparison.OrdinalIgnoreCase))
                    continue;

                if (item.EndsWith( Configuration.Localization.GlobalString.discoveryFilterUrlSysteFileExtension, StringComparison.OrdinalIgnoreCase))
                    continue;
                
                if (item.Contains(Configuration.Localization.GlobalString.discoveryFilterLnkHelp, StringComparison.OrdinalIgnoreCase))
                    continue;
                
                if (item.Contains(Configuration.Localization.GlobalString.discoveryFilterLnkDiscalimer, StringComparison.OrdinalIgnoreCase))
                    continue;
                
                if (item.Contains(Configuration.Localization.GlobalString.discoveryFilterLnkUninstallSymbol, StringComparison.OrdinalIgnoreCase))
                    continue;
                
                if (item.Contains(Configuration.Localization.GlobalString.discoveryFilterLnkReleaseNotes, StringComparison.OrdinalIgnoreCase))
                    continue;
                
                if (item.Contains(Configuration.Localization.GlobalString.discoveryFilterLnkReadme, StringComparison.OrdinalIgnoreCase))
                    continue;

                collector.Add(item);
            }

            return collector;
        }

        /// <summary>
        /// Turns each path into an ImportedItem whose command text is a wrapped macro context.
        /// Paths are handled in input order, and only the first item with a given command text is
        /// kept; later ones with identical text are dropped through dupDetect.
        /// </summary>
        private List<ImportedItem> BuildGlossaryItems(List<string> incomingItems)
        {
            List<ImportedItem> collector = new List<ImportedItem>();

            List<string> dupDetect = new List<string>();

            foreach (string path in incomingItems)
            {

                // An entry must be an existing file or directory, a special folder name or a drive
                // letter; anything else, such as a path that vanished since discovery, is skipped.
                if (!(File.Exists(path)
                    || Directory.Exists(path) // RecycleBin is directory
                    || CommandHelper.IsSpecialFolder(path)
                    || CommandHelper.DriveExist(path) // A, B, C ...
                   ))
                    continue;

                string cmdHint = string.Empty;

                // realPath starts as the discovered path and is replaced by the shortcut target
                // only when the shortcut yields a non-empty one.
                string realPath = path;

                string arguments = string.Empty;
                string dir = string.Empty;
                int appcommand = 0;

                if (CommandHelper.IsLink(path))
                {
                    try
                    {
                        // The using block disposes the shortcut object even when continue leaves
                        // the iteration from inside it.
                        using (ShellShortcut sc = new ShellShortcut(path))
                        {
                            //Shortcut unaccessible should be skipped
                            if (!String.IsNullOrEmpty(sc.Path))
                            {
                                realPath = sc.Path;

                                try
                                {
                                    // A shortcut whose target is empty or no longer exists as a
                                    // file or directory is dropped. An exception raised by this
                                    // check is swallowed, and the item is processed further.
                                    if (CommandHelper.IsNullOrEmpty(realPath) ||
                                        (!File.Exists(realPath) && !Directory.Exists(realPath))
                                        )
                                        continue;
                                }
                                catch
                                {
                                }

                                RunMacro runMacroX1 = new RunMacro();

                                // The hint is computed from the wrapped shortcut path itself, not
                                // from its target, while realPath carries the target into the
                                // macro context.
                                string trgPath = runMacroX1.AddMacroWrapperTag(path);
                                
                                cmdHint = Cydemex.DirectAccess.DataLayer.Command.GetHintForRunApplication(trgPath);

                                arguments = sc.Arguments;
                                dir = sc.WorkingDirectory;

                                //appcommand
                                switch (sc.WindowStyle)
                                {
                                    case System.Diagnostics.ProcessWindowStyle.Normal:
                                    case System.Diagnostics.ProcessWindowStyle.Hidden:
                                        appcommand = (int)AppCommand.SHOWNORMAL;
                                        break;
                                    case System.Diagnostics.ProcessWindowStyle.Minimized:
                                        appcommand = (int)AppCommand.SHOWMINIMIZED;
                                        break;
                                    case System.Diagnostics.ProcessWindowStyle.Maximized:
                                        appcommand = (int)AppCommand.SHOWMAXIMIZED;
                                        break;
                                    default:
                                        appcommand = (int)AppCommand.SHOWNORMAL;
                                        break;
                                }
                            }
                        }
                    }
                    catch (System.Runtime.InteropServices.COMException ex)
                    {
                        Logger.Main.LogException("Error pri obsluze shortcutu: " + path + Configuration.Localization.GlobalString.logShortcutErrorSuffix, ex);
                    }
                }
                else
                {
                    // Plain files, folders, special folders and drives get their hint from their
                    // own path.
                    cmdHint = Cydemex.DirectAccess.DataLayer.Command.GetHintForRunApplication(path);
                }

                RunMacro runMacro = new RunMacro();

                // The context starts from the resolved path; %A, %C and %S are added only under
                // the conditions below, and ToPlainString serializes the whole context before it
                // is wrapped.
                MacroContext context = new MacroContext(realPath);

                // For '%A' macro
                context.SetParameterValue(MacroArgumentName.A, arguments);

                // Applying empty '%C' when same as only "argument". So, for shortcuts with dir blank,
                // no actual '%C' will be appended
                if (dir != Path.GetDirectoryName(context.Argument))
                {
                    context.SetParameterValue(MacroArgumentName.C, dir);
                }

                //jenom pokud prisel neco jineho nez SW_SHOWNORMAL jinak nechat implicitni
                if (appcommand != (int)AppCommand.SHOWNORMAL)
                {
                    context.SetParameterValue(MacroArgumentName.S, appcommand.ToString());
                }

                string cP = runMacro.AddMacroWrapperTag(context.ToPlainString());

                string hint = cmdHint;

                // The default abbreviation is derived from the hint, so items with equal hints may
                // share an abbreviation; only the command text is checked for duplicates.
                string shortcut = Command.GetDefaultShort(hint);

                // Items without a hint are never added, for example shortcuts whose Path came back
                // empty, since cmdHint then stays empty.
                if (!CommandHelper.IsNullOrEmpty(hint))
                {
                    ImportedItem item = new ImportedItem(hint, cP, shortcut);
                    if (!dupDetect.Contains(cP))
                    {
                        dupDetect.Add(cP);
                        collector.Add(item);
                    }
                }
            }
            return collector;
        }
    }
}
