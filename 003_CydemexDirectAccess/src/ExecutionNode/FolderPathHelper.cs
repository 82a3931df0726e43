using System;
using System.Collections.Generic;
using System.IO;
using LogLibrary;

namespace Cydemex.DirectAccess.ExecutionNode
{
    /// <summary>
    /// Lists a folder tree: every file and folder below the starting folder, level by level.
    /// Folders that cannot be read are logged and skipped.
    /// </summary>
    public class FolderPathHelper
    {
        public List<string> EnumerateFileSystemTreeEntriesLevel(string folder)
        {
            List<string> entries = new List<string>();
            Queue<string> level = new Queue<string>();
            level.Enqueue(folder);
            while (level.Count > 0)
            {
                string current = level.Dequeue();
                try
                {
                    entries.AddRange(Directory.GetFiles(current));
                    foreach (string subfolder in Directory.GetDirectories(current))
                    {
                        entries.Add(subfolder);
                        level.Enqueue(subfolder);
                    }
                }
                catch (UnauthorizedAccessException ex)
                {
                    Logger.Main.LogException("Skipping folder " + current, ex);
                }
                catch (IOException ex)
                {
                    Logger.Main.LogException("Skipping folder " + current, ex);
                }
            }
            return entries;
        }
    }
}
