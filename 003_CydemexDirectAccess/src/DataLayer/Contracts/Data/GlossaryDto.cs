namespace Cydemex.DirectAccess.DataLayer.Contracts.Data
{
    using Mindscape.LightSpeed;
    using System;
    using System.Runtime.Serialization;
    
    
    [DataContract(Name = "Glossary")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LightSpeedModelGenerator", "1.0.0.0")]
    public class GlossaryDto : InstantTypeModelDtoBase
    {
        private string _glossaryName;
        
        private bool _isLinked;
        
        private bool _isEnabled;
        
        private System.Nullable<System.DateTime> _lastUpdate;
        
        private int _glossaryType;
        
        private System.Nullable<int> _hotkey;
        
        private string _short;
        
        private int _priority;
        
        private string _linkedFilename;
        
        private System.Nullable<short> _linkMergeMode;
        
        private System.Nullable<int> _parentId;
        
        public GlossaryDto()
        {
        }
        
        [DataMember()]
        public string GlossaryName
        {
            get
            {
                return this._glossaryName;
            }
            set
            {
                this._glossaryName = value;
            }
        }
        
        [DataMember()]
        public bool IsLinked
        {
            get
            {
                return this._isLinked;
            }
            set
            {
                this._isLinked = value;
            }
        }
        
        [DataMember()]
        public bool IsEnabled
        {
            get
            {
                return this._isEnabled;
            }
            set
            {
                this._isEnabled = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<System.DateTime> LastUpdate
        {
            get
            {
                return this._lastUpdate;
            }
            set
            {
                this._lastUpdate = value;
            }
        }
        
        [DataMember()]
        public int GlossaryType
        {
            get
            {
                return this._glossaryType;
            }
            set
            {
                this._glossaryType = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<int> Hotkey
        {
            get
            {
                return this._hotkey;
            }
            set
            {
                this._hotkey = value;
            }
        }
        
        [DataMember()]
        public string Short
        {
            get
            {
                return this._short;
            }
            set
            {
                this._short = value;
            }
        }
        
        [DataMember()]
        public int Priority
        {
            get
            {
                return this._priority;
            }
            set
            {
                this._priority = value;
            }
        }
        
        [DataMember()]
        public string LinkedFilename
        {
            get
            {
                return this._linkedFilename;
            }
            set
            {
                this._linkedFilename = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<short> LinkMergeMode
        {
            get
            {
                return this._linkMergeMode;
            }
            set
            {
                this._linkMergeMode = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<int> ParentId
        {
            get
            {
                return this._parentId;
            }
            set
            {
                this._parentId = value;
            }
        }
    }
}
