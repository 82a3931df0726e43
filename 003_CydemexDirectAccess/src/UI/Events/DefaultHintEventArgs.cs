using System;

namespace Cydemex.DirectAccess.UI.Events
{
    /// <summary>
    /// Asks the manager for the automatic description of an expansion, or (with
    /// OnlyAutosuggestTypeInfo) only for the kind of phrase it is.
    /// </summary>
    public class DefaultHintEventArgs : EventArgs
    {
        readonly string m_expansion;
        readonly bool m_onlyAutosuggestTypeInfo;
        string m_defaultHint = string.Empty;
        AutosuggestTypes m_detectedAutosuggestType = AutosuggestTypes.Standard;

        public DefaultHintEventArgs(string expansion, bool onlyAutosuggestTypeInfo)
        {
            m_expansion = expansion;
            m_onlyAutosuggestTypeInfo = onlyAutosuggestTypeInfo;
        }

        public string Expansion
        {
            get { return m_expansion; }
        }

        public bool OnlyAutosuggestTypeInfo
        {
            get { return m_onlyAutosuggestTypeInfo; }
        }

        public string DefaultHint
        {
            get { return m_defaultHint; }
            set { m_defaultHint = value; }
        }

        public AutosuggestTypes DetectedAutosuggestType
        {
            get { return m_detectedAutosuggestType; }
            set { m_detectedAutosuggestType = value; }
        }
    }
}
