// Stand-in for SHDocVw, the Windows shell's COM interop for its open Explorer and browser windows.
// There is no Windows shell here, so the list of shell windows is empty.
using System.Collections;
using System.Collections.Generic;

namespace SHDocVw
{
    /// <summary>An open shell window.</summary>
    public class InternetExplorer
    {
        public string FullName { get; set; }
        public int HWND { get; set; }
        public string LocationURL { get; set; }
    }

    /// <summary>The shell's open windows: none here.</summary>
    public class ShellWindowsClass : IEnumerable
    {
        private readonly List<InternetExplorer> windows = new List<InternetExplorer>();

        public IEnumerator GetEnumerator()
        {
            return windows.GetEnumerator();
        }
    }
}
