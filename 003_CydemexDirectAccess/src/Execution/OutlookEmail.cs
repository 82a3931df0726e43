/*
 * Creates the COM object for the class id as an Outlook Application when constructed, opens a new
 * mail item at once, and Show displays that item without blocking the caller.
 */
using System;
using Microsoft.Office.Interop.Outlook;

namespace Cydemex.DirectAccess.Execution
{
    public class OutlookEmail
    {
        /// <summary>
        /// Created as a field initializer, so the COM object exists before the constructor body
        /// creates the mail item.
        /// </summary>
        Microsoft.Office.Interop.Outlook.Application _application = (Microsoft.Office.Interop.Outlook.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
        private MailItem message;

        public MailItem Message
        {
            get { return message; }
            set { message = value; }
        }
        public OutlookEmail()
        {
            CreateNewEmail();
        }

        private void CreateNewEmail()
        {
            Message = _application.CreateItem(OlItemType.olMailItem);
        }

        public void Show()
        {
            // false asks Outlook for a non-modal window, so the call returns while the mail stays
            // open.
            Message.Display(false);
        }
    }
}
