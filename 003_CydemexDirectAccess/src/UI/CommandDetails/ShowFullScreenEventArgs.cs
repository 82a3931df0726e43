using System;

namespace Cydemex.DirectAccess.UI.CommandDetails
{
    /// <summary>
    /// Carries one flag, ShowFullScreen, which is false unless set.
    /// </summary>
    public class ShowFullScreenEventArgs : EventArgs
    {
        private bool m_ShowFullScreen;

        public ShowFullScreenEventArgs()
        {
        }

        public bool ShowFullScreen
        {
            get { return m_ShowFullScreen; }
            set { m_ShowFullScreen = value; }
        }



    }
}
