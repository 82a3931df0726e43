// Stands in for SHDocVw (the Windows shell's interop library for its open Explorer and browser
// windows). There is no Windows shell here, so the collection of shell windows lists none, as
// Windows does when no Explorer or browser window is open.
using System.Collections;

namespace SHDocVw
{
    /// <summary>One open shell window: its full program name, window handle and address.</summary>
    public interface InternetExplorer
    {
        string FullName { get; }
        int HWND { get; }
        string LocationURL { get; }
    }

    /// <summary>The shell's open windows; empty here.</summary>
    public class ShellWindowsClass : IEnumerable
    {
        private readonly ArrayList windows = new ArrayList();

        public int Count
        {
            get { return windows.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return windows.GetEnumerator();
        }
    }
}
