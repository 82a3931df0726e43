using Mindscape.LightSpeed;

namespace Cydemex.DirectAccess.DataLayer
{
    /// <summary>The one row that records which version of the data layer created a database.</summary>
    internal sealed class DatabaseInfo : Entity<int>
    {
        private string _version;

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
    }
}
