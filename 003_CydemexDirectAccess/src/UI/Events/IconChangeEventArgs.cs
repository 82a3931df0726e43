using System;

namespace Cydemex.DirectAccess.UI.Events
{
    /// <summary>
    /// Asks the manager for the icon that goes with an expansion. The handler sets ImageIndex and
    /// IsValid when it found one; otherwise IsValid stays false.
    /// </summary>
    public class IconChangeEventArgs : EventArgs
    {
        string m_expansion;
        int m_imageIndex;
        bool m_isValid;

        public IconChangeEventArgs()
        {
        }

        public IconChangeEventArgs(string expansion)
        {
            m_expansion = expansion;
        }

        public string Expansion
        {
            get { return m_expansion; }
            set { m_expansion = value; }
        }

        public int ImageIndex
        {
            get { return m_imageIndex; }
            set { m_imageIndex = value; }
        }

        public bool IsValid
        {
            get { return m_isValid; }
            set { m_isValid = value; }
        }
    }
}
