// Stand-in for the Windows shell link object (a .lnk shortcut behind the IShellLink COM interface).
// There is no shell here: the shortcut is kept as a small text file of "Name=value" lines holding
// its target, arguments, working directory, window style and description, written by Save() and
// read back when an existing file is opened.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

/// <summary>A shell shortcut stored in the file given to the constructor.</summary>
public class ShellShortcut : IDisposable
{
    private readonly string m_linkPath;

    public ShellShortcut(string linkPath)
    {
        m_linkPath = linkPath;
        WindowStyle = ProcessWindowStyle.Normal;
        if (!File.Exists(linkPath))
            return;
        Dictionary<string, string> values = new Dictionary<string, string>();
        foreach (string line in File.ReadAllLines(linkPath))
        {
            int eq = line.IndexOf('=');
            if (eq > 0)
                values[line.Substring(0, eq)] = line.Substring(eq + 1);
        }
        string value;
        if (values.TryGetValue("Path", out value)) Path = value;
        if (values.TryGetValue("Arguments", out value)) Arguments = value;
        if (values.TryGetValue("WorkingDirectory", out value)) WorkingDirectory = value;
        if (values.TryGetValue("Description", out value)) Description = value;
        ProcessWindowStyle style;
        if (values.TryGetValue("WindowStyle", out value) && Enum.TryParse(value, out style)) WindowStyle = style;
    }

    public string Path { get; set; }
    public string Arguments { get; set; }
    public string WorkingDirectory { get; set; }
    public string Description { get; set; }
    public ProcessWindowStyle WindowStyle { get; set; }

    /// <summary>Writes the shortcut file.</summary>
    public void Save()
    {
        File.WriteAllLines(m_linkPath, new[]
        {
            "Path=" + Path,
            "Arguments=" + Arguments,
            "WorkingDirectory=" + WorkingDirectory,
            "WindowStyle=" + WindowStyle,
            "Description=" + Description
        });
    }

    public void Dispose()
    {
    }
}
