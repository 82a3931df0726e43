/*
 * Event data carrying the welcome-screen action to perform and a file name to listeners of
 * view-change events.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Cydemex.DirectAccess.UI.Events;

namespace Cydemex.DirectAccess.UI.Forms
{   
    public class WelcomeScreenEventArgs : ViewChangeEventArgs
    {
        WelcomeScreenActionTypes m_actionTypeToPerfom;
        string m_filename;

        public WelcomeScreenEventArgs()
        {
        }

        public WelcomeScreenActionTypes ActionTypeToPerfom { get => m_actionTypeToPerfom; set => m_actionTypeToPerfom = value; }
        public string Filename { get => m_filename; set => m_filename = value; }


    }
}
