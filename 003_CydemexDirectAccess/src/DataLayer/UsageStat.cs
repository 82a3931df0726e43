using System;
using Mindscape.LightSpeed;

namespace Cydemex.DirectAccess.DataLayer
{
    /// <summary>One stored use of a phrase: when, and how many characters it saved.</summary>
    public class UsageStat : Entity<int>
    {
        private int _charsSaved;
        private DateTime _executionDate;
        private int? _associatedCommandId;

        public int CharsSaved
        {
            get { return _charsSaved; }
            set { _charsSaved = value; }
        }

        public DateTime ExecutionDate
        {
            get { return _executionDate; }
            set { _executionDate = value; }
        }

        public int? AssociatedCommandId
        {
            get { return _associatedCommandId; }
            set { _associatedCommandId = value; }
        }
    }
}
