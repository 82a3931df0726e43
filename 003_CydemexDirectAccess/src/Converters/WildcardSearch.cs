/*
 * Walks a directory tree and collects the full paths of shortcut files whose target is an .exe or
 * .bat, excluding targets whose lower-cased path contains "winword", "excel" or "backup.exe".
 * Results build up in one list that Search returns directly, so a second Search on the same
 * instance adds to the earlier results.
 */
using System;
using System.Collections.Generic;

using System.IO;
using LogLibrary;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Converters
{
	internal class WildcardSearch
	{
        readonly List<string> _shortcuts = new List<string>();

		public WildcardSearch()
		{
		}

        public List<string> Search(string path)
		{
		    System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(path);
			RecursiveDirSearch(directory);
		    return _shortcuts;
		}

        private void RecursiveDirSearch(System.IO.DirectoryInfo directory)
		{
			try
			{
				// An UnauthorizedAccessException while listing this directory or its
				// subdirectories skips the rest of it; other exceptions propagate.
				System.IO.FileSystemInfo[] childNodes = directory.GetFileSystemInfos("*.*");


				foreach(System.IO.FileSystemInfo node in childNodes)
				{
				    System.IO.FileInfo file = node as System.IO.FileInfo;
				    if (file != null)
					{
				        string name = file.FullName;
				        if (FileSystemHelper.IsLink(name))
						{
							// A shortcut that fails while its target is read or checked is logged
							// and skipped without stopping the walk.
							try
							{
								ShellShortcut link = new ShellShortcut(name);
								string path = link.Path;

							    if (CommandHelper.IsNullOrEmpty(path)) continue;
							    path = path.ToLower();
							    string extension = System.IO.Path.GetExtension(path);
							    switch (extension)
							    {
							        case ".exe":
							        case ".bat":
							            if (path.IndexOf("winword") == -1)
							            {
							                if (path.IndexOf("excel") == -1)
							                {
							                    if (!path.ToLower().Contains("backup.exe"))
							                    {
							                        _shortcuts.Add(file.FullName);
							                    }
							                }
							            }
							            break;
							    }
							    link.Dispose();
							}
							catch (Exception ex)
							{
                                Logger.Main.LogException("Link <" + name + "> not valid. Please delete.", ex);
							}
						}
					}
				}

		        System.IO.DirectoryInfo[] dirs = directory.GetDirectories();
				foreach(System.IO.DirectoryInfo dir in dirs)
				{
					RecursiveDirSearch(dir);
				}
			}
			catch (UnauthorizedAccessException ex)
			{
                Logger.Main.LogException("Skipping directory " + directory.Name, ex);
			}
		}
	}
}
