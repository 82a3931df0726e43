/*
 * Builds a mail message from a subject, a body, recipients and attachment paths, and hands it to
 * the Simple MAPI function MAPISendMail on its own background STA thread. ShowDialog starts that
 * thread and blocks on a ManualResetEvent. The event is set once threadFunc has marshalled
 * everything into unmanaged memory, or when ShowMail_Proc catches a failure, and the send then
 * carries on without the caller. Recipient descriptors come from MapiRecipientCollection's
 * enumerator, which owns its unmanaged array. File descriptors are allocated by
 * createFileDescriptors and released after the send returns. A nonzero result is only logged, as
 * text, by destroyResults.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Collections;

namespace Cydemex.DirectAccess.Execution.Mapi
{
    public class MapiMailMessage
    {
        /// <summary>
        /// GetDescriptor casts these values to int and stores them in RecipientClass, so CC goes
        /// out as 2.
        /// </summary>
        public enum RecipientType { To = 1, CC = 2, BCC = 3 }

        /// <summary>
        /// Sequential ANSI layout lets StructureToPtr write each string field as a pointer to an
        /// ANSI copy. Marshal.SizeOf of this class is the stride used when filling and freeing the
        /// descriptor array.
        /// </summary>
        [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiFileDesc
        {
            public int Reserved;
            public int Flags;
            public int Position;
            public string PathName;
            public string FileName;
            public System.IntPtr FileType = IntPtr.Zero;
        }

        internal class MapiInterop
        {
            public const int MAPI_TO = 1;

            private MapiInterop()
            {
            }

            [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
            public static extern int MAPILogon(IntPtr hwnd, string prf, string pw, int flg, int rsv, ref IntPtr sess);

            /// <summary>
            /// MapiMessage is a formatted class passed by value, so the marshaller hands the native
            /// function a pointer to an unmanaged copy of it.
            /// </summary>
            [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
            public static extern int MAPISendMail(IntPtr sess, IntPtr hwnd, MapiMessage message, int flg, int rsv);

            [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public class MapiMessage
            {
                public int Reserved;
                public string Subject;
                public string NoteText;
                public string MessageType;
                public string DateReceived;
                public string ConversationID;
                public int Flags;
                public System.IntPtr Originator = IntPtr.Zero;
                public int RecipCount;
                public System.IntPtr MapiRecips = IntPtr.Zero;
                public int FileCount;
                public System.IntPtr Files = IntPtr.Zero;
            }

            [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public class MapiRecipientDesc
            {
                public int Reserved;
                public int RecipientClass;
                public string Name;
                public string Address;
                public int EntryIdSize;
                public System.IntPtr EntryId = IntPtr.Zero;
            }
        }

        private string subject;
        private string body;
        private MapiRecipientCollection recipientCollection;
        private ArrayList attachments;
        /// <summary>
        /// Set by the worker thread once the message is built or building it failed, and waited on
        /// by ShowDialog.
        /// </summary>
        private ManualResetEvent _resetEvent;

        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }

        public string Body
        {
            get { return body; }
            set { body = value; }
        }

        public MapiRecipientCollection MapiRecipients
        {
            get { return recipientCollection; }
        }

        /// <summary>
        /// Entries are read back with "as string", so an item that is not a string becomes a null
        /// path.
        /// </summary>
        public ArrayList Files
        {
            get { return attachments; }
        }

        /// <summary>
        /// The other constructors chain here, so every instance starts with empty lists and an
        /// unsignalled event.
        /// </summary>
        public MapiMailMessage()
        {
            attachments = new ArrayList();
            recipientCollection = new MapiRecipientCollection();
            _resetEvent = new ManualResetEvent(false);
        }

        public MapiMailMessage(string subject)
            : this()
        {
            this.subject = subject;
        }

        public MapiMailMessage(string subject, string body)
            : this()
        {
            this.subject = subject;
            this.body = body;
        }

        /// <summary>
        /// Returns once the message is built and the send is about to start, or building it
        /// failed, not when the mail window closes. Failures are only logged.
        /// </summary>
        public void ShowDialog()
        {
            // As a background thread it does not keep the process alive, and MAPISendMail runs in
            // a single-threaded apartment.
            Thread newThread = new Thread(new ThreadStart(ShowMail_Proc));
            newThread.IsBackground = true;
            newThread.Name = "MapiMailThread";
            newThread.SetApartmentState(ApartmentState.STA);
            newThread.Start();

            // Returns when threadFunc signals just before calling MAPISendMail, or when
            // ShowMail_Proc signals after an exception.
            bool set = _resetEvent.WaitOne();
            // Manual-reset events stay signalled, so the reset makes a later ShowDialog call wait
            // again.
            _resetEvent.Reset();
        }

        /// <summary>
        /// The argument is ignored, since ShowMail_Proc passes null. The using block frees the
        /// recipient array after the send returns, even if the send throws.
        /// </summary>
        private void threadFunc(object obj)
        {
            MapiInterop.MapiMessage msg = new MapiInterop.MapiMessage();
            using(MapiRecipientCollection.MapiRecipientEnumerator rEnum = recipientCollection.GetRecipientEnumerator())
            {
                msg.Subject = subject;
                msg.NoteText = body;
                // Handle is IntPtr.Zero when the collection is empty, and RecipCount is 0 in that
                // case.
                msg.MapiRecips = rEnum.Handle;
                msg.RecipCount = recipientCollection.Count;

                //attach file names
                if (attachments.Count > 0)
                {
                    // FileCount is filled through the out parameter. With more than 100
                    // attachments the result is IntPtr.Zero with a count of 0, so the mail goes
                    // out with no files.
                    msg.Files = createFileDescriptors(out msg.FileCount);
                }

                // Signalled before the blocking native call so that ShowDialog returns while the
                // send is still in progress. The unmanaged memory stays owned by this thread until
                // the call returns.
                bool set = _resetEvent.Set();
                int ret = MapiInterop.MAPISendMail(new IntPtr(0), new IntPtr(0), msg, 8, 0);

                //release the pointer we created earlier
                if (attachments.Count > 0)
                {
                    // Freed only after MAPISendMail has returned, because the native side reads
                    // these descriptors during the call.
                    destroyFileDescriptors(msg);
                }

                if (ret != 0)
                {
                    // Any nonzero code is only logged. Nothing is thrown or returned to the
                    // caller.
                    destroyResults(ret);
                }
            }

        }

        /// <summary>
        /// Walks the array in steps of Marshal.SizeOf and calls DestroyStructure on each entry to
        /// free the strings StructureToPtr allocated, then frees the block itself. The number of
        /// entries comes from msg.FileCount.
        /// </summary>
        private void destroyFileDescriptors(MapiInterop.MapiMessage msg)
        {
            if (msg.Files != IntPtr.Zero)
            {
                Type fileDescType = typeof(MapiFileDesc);
                int iSize = Marshal.SizeOf(fileDescType);
                long ptr = (long)msg.Files;
                for (int i = 0; i < msg.FileCount; i++)
                {
                    Marshal.DestroyStructure((IntPtr)ptr, fileDescType);
                    ptr += iSize;
                }
                Marshal.FreeHGlobal(msg.Files);
            }
        }

        /// <summary>
        /// count stays 0 and IntPtr.Zero is returned for a null list, an empty list or more than
        /// 100 entries. Otherwise one block is filled with one descriptor per attachment, in list
        /// order.
        /// </summary>
        private IntPtr createFileDescriptors(out int count)
        {
            count = 0;
            if (attachments == null)
            {
                return IntPtr.Zero;
            }

            if ((attachments.Count <= 0) || (attachments.Count > 100))
            {
                return IntPtr.Zero;
            }

            Type fileDescType = typeof(MapiFileDesc);
            int size = Marshal.SizeOf(fileDescType);
            //allocate memory for all file descriptors
            IntPtr fPtr = Marshal.AllocHGlobal(attachments.Count * size);

            // A single managed instance is reused. StructureToPtr copies its current fields into
            // each slot, and false is passed because the fresh memory holds no old strings to
            // free.
            MapiFileDesc mapiFileDesc = new MapiFileDesc();
            mapiFileDesc.Position = -1;
            long ptr = (long)fPtr;

            for (int i = 0; i < attachments.Count; i++)
            {
                string attachment = attachments[i] as string;
                try
                {
                    // The display name is the last path segment, so "C:\docs\a.txt" gives "a.txt".
                    // If GetFileName throws ArgumentException, the name becomes "BadAttachment"
                    // while PathName keeps the original path.
                    mapiFileDesc.FileName = System.IO.Path.GetFileName(attachment);
                }
                catch (ArgumentException err)
                {
                    LogLibrary.Logger.Main.LogException("Error while converting a file attachmant to an outlook email", err);
                    mapiFileDesc.FileName = "BadAttachment";
                }
                mapiFileDesc.PathName = attachment;
                Marshal.StructureToPtr(mapiFileDesc, (IntPtr)ptr, false);
                ptr += size;
            }

            // The count is set only after every slot has been written.
            count = attachments.Count;
            return fPtr;
        }

        /// <summary>
        /// Entry point of the mail thread. Any exception from threadFunc is logged here instead of
        /// escaping the thread.
        /// </summary>
        private void ShowMail_Proc()
        {
            try
            {
                threadFunc(null);
            }
            catch (Exception err)
            {
                LogLibrary.Logger.Main.LogException("MAPI operation resutls in exception", err);
                // A failure before the message was built must still release ShowDialog.
                _resetEvent.Set();
            }
        }

        /// <summary>
        /// Turns a MAPISendMail result code into text for the log. Code 7 and any code not listed
        /// leave the text empty, but the number itself is always logged.
        /// </summary>
        private void destroyResults(int iRet)
        {
            string res_string = string.Empty;
            switch (iRet)
            {
                case (1):
                    res_string = "User Abort";
                    break;
                case (2):
                    res_string = "Multiple Sessions";
                    break;
                case (3):
                    res_string = "Invalid Instruction";
                    break;
                case (4):
                    res_string = "Multiple Recipients";
                    break;
                case (5):
                    res_string = "Insufficient Memory";
                    break;
                case (6):
                    res_string = "Unknown Recipient";
                    break;
                case (7):
                    break;
                case (8):
                    res_string = "User Abort";
                    break;
                case (9):
                    res_string = "Too Many Recipients";
                    break;
                case (10):
                    res_string = "Too Many Files";
                    break;
                case (11):
                    res_string = "Attachment Not Found";
                    break;
                case (12):
                    res_string = "Attachment Open Failure";
                    break;
                case (13):
                    res_string = "Attachment Write Failure";
                    break;
                case (14):
                    res_string = "Unknown";
                    break;
                case (15):
                    res_string = "Bad Recipient Type";
                    break;
                case (16):
                    res_string = "No Messages";
                    break;
                case (17):
                    res_string = "Invalid Message";
                    break;
                case (18):
                    res_string = "Text Too Large";
                    break;
                case (19):
                    res_string = "Invalid Session";
                    break;
                case (20):
                    res_string = "Type Not Supported";
                    break;
                case (21):
                    res_string = "Ambiguous Recipient";
                    break;
                case (22):
                    res_string = "Message In Use";
                    break;
                case (23):
                    res_string = "Network Failure";
                    break;
                case (24):
                    res_string = "Invalid Edit Fields";
                    break;
                case (25):
                    res_string = "Invalid Recipients";
                    break;
                case (26):
                    res_string = "Not Supported";
                    break;
                case (999):
                    res_string = "Outlook Email Client not installed.";
                    break;
                case (998):
                    res_string = "No attached files found.";
                    break;
            }

            LogLibrary.Logger.Main.LogMessage("MAPI Error Return:" + res_string + " Error Code: " + iRet);
        }
    }

    /// <summary>
    /// One recipient of a MapiMailMessage. RecipientType defaults to To when a constructor does not
    /// set it.
    /// </summary>
    public class MapiRecipient
    {
        public string Address;
        public string DisplayName;
        public MapiMailMessage.RecipientType RecipientType = MapiMailMessage.RecipientType.To;

        public MapiRecipient(string address)
        {
            this.Address = address;
        }

        public MapiRecipient(string address, string displayName)
        {
            this.Address = address;
            this.DisplayName = displayName;
        }

        public MapiRecipient(string address, MapiMailMessage.RecipientType recipientType)
        {
            this.Address = address;
            this.RecipientType = recipientType;
        }

        public MapiRecipient(string address, string displayName, MapiMailMessage.RecipientType recipientType)
        {
            this.Address = address;
            this.DisplayName = displayName;
            this.RecipientType = recipientType;
        }

        /// <summary>
        /// Without a display name, the address goes into Name and Address stays null. With a
        /// display name, both fields are set.
        /// </summary>
        internal MapiMailMessage.MapiInterop.MapiRecipientDesc GetDescriptor()
        {
            MapiMailMessage.MapiInterop.MapiRecipientDesc desc = new MapiMailMessage.MapiInterop.MapiRecipientDesc();

            if (DisplayName == null)
            {
                desc.Name = Address;
            }
            else
            {
                desc.Name = DisplayName;
                desc.Address = Address;
            }
            desc.RecipientClass = (int)RecipientType;
            return desc;
        }
    }

    /// <summary>
    /// Typed list of MapiRecipient. The string overloads of Add wrap their arguments in a new
    /// MapiRecipient.
    /// </summary>
    public class MapiRecipientCollection : CollectionBase
    {
        public MapiRecipientCollection()
        {
        }

        public void Add(MapiRecipient value)
        {
            int index = List.Add((Object)value);
        }

        public void Add(string address)
        {
            Add(new MapiRecipient(address));
        }

        public void Add(string address, string displayName)
        {
            Add(new MapiRecipient(address, displayName));
        }

        public void Add(string address, MapiMailMessage.RecipientType recipientType)
        {
            Add(new MapiRecipient(address, recipientType));
        }

        public void Add(string address, string displayName, MapiMailMessage.RecipientType recipientType)
        {
            Add(new MapiRecipient(address, displayName, recipientType));
        }

        public MapiRecipient this[int index]
        {
            get { return ((MapiRecipient)List[index]); }
        }

        /// <summary>
        /// The caller must Dispose the result to free its unmanaged memory, as threadFunc does with
        /// using.
        /// </summary>
        internal MapiRecipientEnumerator GetRecipientEnumerator()
        {
            return new MapiRecipientEnumerator(this);
        }

        /// <summary>
        /// Being a struct, a copy shares the same pointer, but Dispose clears the fields only of
        /// the instance it is called on.
        /// </summary>
        internal struct MapiRecipientEnumerator : IDisposable
        {
            IntPtr ptr;
            int count;

            /// <summary>
            /// An empty collection allocates nothing and leaves the pointer at zero. Otherwise one
            /// block of count * size bytes is filled with descriptors in collection order.
            /// </summary>
            public MapiRecipientEnumerator(MapiRecipientCollection Recipients)
            {
                count = Recipients.Count;
                if (count == 0)
                {
                    ptr = IntPtr.Zero;
                    return;
                }
                int iSize = Marshal.SizeOf(typeof(MapiMailMessage.MapiInterop.MapiRecipientDesc));
                ptr = Marshal.AllocHGlobal(count * iSize);

                long pointer = (long)ptr;
                foreach(MapiRecipient rec in Recipients)
                {
                    MapiMailMessage.MapiInterop.MapiRecipientDesc mapRecDesc = rec.GetDescriptor();
                    // false is passed because the freshly allocated memory holds no earlier
                    // strings to free.
                    Marshal.StructureToPtr(mapRecDesc, (IntPtr)pointer, false);
                    pointer += iSize;
                }
            }

            public IntPtr Handle
            {
                get { return ptr; }
            }

            /// <summary>
            /// Frees the marshalled strings of each of the count descriptors, then the block
            /// itself. Zeroing the pointer makes a second Dispose on the same instance do nothing.
            /// </summary>
            public void Dispose()
            {
                if (ptr != IntPtr.Zero)
                {
                    Type recipientDescType = typeof(MapiMailMessage.MapiInterop.MapiRecipientDesc);
                    int iSize = Marshal.SizeOf(recipientDescType);
                    long ptr = (long)this.ptr;
                    for (int i = 0; i < count; i++)
                    {
                        Marshal.DestroyStructure((IntPtr)ptr, recipientDescType);
                        ptr += iSize;
                    }

                    Marshal.FreeHGlobal(this.ptr);
                    this.ptr = IntPtr.Zero;
                    this.count = 0;
                }
            }
        }
    }
}
