namespace Cydemex.DirectAccess.Helpers
{
    public partial class FileSystemHelper
    {
        private const string constHttpPrefix = "http://";
        private const string constHttpsPrefix = "https://";
        private const string constImageContentPrefix = "image/";
        /// <summary>The key of the address in an Internet shortcut (.url) file.</summary>
        private const string constUrl1 = "URL=";
        /// <summary>A space in a folder path, and the same space written in a web address.</summary>
        private const string constFolderSymbol = " ";
        private const string constUrlSymbol = "%20";
        private const string constWebsite = "www.example.com";
        private const string constEmail = "support@example.com";
    }
}
