// Stand-in for the Outlook interop types (Microsoft.Office.Interop.Outlook) that the program calls
// to compose an e-mail in Outlook. Outlook is a host program that is not here: the program reaches
// the Application through COM (Activator.CreateInstance on Outlook's class id), which fails where
// Outlook is not registered, and the program then falls back to mailto or MAPI. These types hold
// the mail item's fields as the program sets them.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0,
        olAppointmentItem = 1,
        olContactItem = 2,
        olTaskItem = 3,
        olJournalItem = 4,
        olNoteItem = 5,
        olPostItem = 6,
        olDistributionListItem = 7
    }

    public enum OlBodyFormat
    {
        olFormatUnspecified = 0,
        olFormatPlain = 1,
        olFormatHTML = 2,
        olFormatRichText = 3
    }

    /// <summary>The Outlook application object: it creates new items.</summary>
    public class Application
    {
        public MailItem CreateItem(OlItemType itemType)
        {
            return new MailItem();
        }
    }

    /// <summary>One attachment of a mail item.</summary>
    public class Attachment
    {
        public object Source { get; internal set; }
        public object Type { get; internal set; }
        public object Position { get; internal set; }
        public object DisplayName { get; internal set; }
    }

    /// <summary>The attachments of a mail item, in the order they were added.</summary>
    public class Attachments : List<Attachment>
    {
        public Attachment Add(object Source, object Type, object Position, object DisplayName)
        {
            var attachment = new Attachment { Source = Source, Type = Type, Position = Position, DisplayName = DisplayName };
            base.Add(attachment);
            return attachment;
        }
    }

    /// <summary>A mail message being composed.</summary>
    public class MailItem
    {
        public string To { get; set; }
        public string CC { get; set; }
        public string BCC { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public OlBodyFormat BodyFormat { get; set; }
        public Attachments Attachments { get; } = new Attachments();

        /// <summary>True once the item has been shown in its window.</summary>
        public bool Displayed { get; private set; }

        public void Display(object Modal)
        {
            Displayed = true;
        }
    }
}
