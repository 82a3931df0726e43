namespace Cydemex.DirectAccess.DataLayer.Contracts.Data
{
    using Mindscape.LightSpeed;
    using System;
    using System.Runtime.Serialization;
    
    
    [DataContract(Name = "UsageStat")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
    public class UsageStatDto : InstantTypeModelDtoBase
    {
        private int _charsSaved;
        
        private System.DateTime _executionDate;
        
        private System.Nullable<int> _associatedCommandId;
        
        public UsageStatDto()
        {
        }
        
        [DataMember()]
        public int CharsSaved
        {
            get
            {
                return this._charsSaved;
            }
            set
            {
                this._charsSaved = value;
            }
        }
        
        [DataMember()]
        public System.DateTime ExecutionDate
        {
            get
            {
                return this._executionDate;
            }
            set
            {
                this._executionDate = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<int> AssociatedCommandId
        {
            get
            {
                return this._associatedCommandId;
            }
            set
            {
                this._associatedCommandId = value;
            }
        }
    }
}
