using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;


namespace Cydemex.DirectAccess
{
    /// <summary>
    /// Summary description for CopyData.
    /// </summary>
    public class CopyData : NativeWindow, IDisposable
    {
        #region Private Members
        private const int WM_COPYDATA = 0x004A;
        private const int WM_HANDLECHANGE = 0x0002;
        #endregion

        #region NativeCopyData
        [StructLayoutAttribute(LayoutKind.Sequential)]
        private struct NativeCopyData
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }
        #endregion

        #region Private Fields
        private DataReceivedEventHandler DataReceivedEvent;
        private CopyDataChannels m_channels = null;
        private bool disposed = false;
        #endregion

        #region Constructor
        public CopyData()
        {
            // Create the channels
            m_channels = new CopyDataChannels(this);
        }
        #endregion

        #region Events / Overrides
        public event DataReceivedEventHandler DataReceived
        {
            add 
            {
                DataReceivedEvent = (DataReceivedEventHandler) 
                    Delegate.Combine(DataReceivedEvent, value);
            }
            remove
            {
                DataReceivedEvent = (DataReceivedEventHandler)
                    Delegate.Remove(DataReceivedEvent, value);
            }
        }

        protected override void WndProc (ref Message m) 
        {
            if(m.Msg == WM_HANDLECHANGE)
            {
                m_channels.OnHandleChange();
                base.OnHandleChange();
            }
            else if (m.Msg == WM_COPYDATA)
            {
                NativeCopyData cds = (NativeCopyData)Marshal.PtrToStructure(m.LParam, typeof(NativeCopyData));
                if (cds.cbData > 0)
                {
                    byte[] data = new byte[cds.cbData];
                    Marshal.Copy(cds.lpData, data, 0, cds.cbData);
                    using (MemoryStream ms = new MemoryStream(data))
                    {
                        CopyDataObjectData cdo = (CopyDataObjectData)new BinaryFormatter().Deserialize(ms);
                        if (m_channels.Contains(cdo.Channel) && DataReceivedEvent != null)
                            OnDataReceived(new DataReceivedEventArgs(cdo.Channel, cdo.Data, cdo.Sent));
                    }
                    m.Result = (IntPtr)1;
                }
            }
            base.WndProc(ref m);
        }

        protected void OnDataReceived(DataReceivedEventArgs e)
        {
            IAsyncResult ia = DataReceivedEvent.BeginInvoke(this, e, null, null);
            DataReceivedEvent.EndInvoke(ia);
        }

        protected override void OnHandleChange()
        {
            m_channels.OnHandleChange();
            base.OnHandleChange();
        }
        #endregion

        #region Public Properties
        public CopyDataChannels Channels
        {
            get { return m_channels; }
        }
        #endregion

        #region Dispose
        public void Dispose()
        {
            if (!disposed)
            {
                /* Clear the channel list, no more event callback registration */
                m_channels.Clear();
                m_channels=null;
                /* Registration change complete */
                disposed = true;
                GC.SuppressFinalize(this);
            }
        }

        ~CopyData() { Dispose(); }
        #endregion
    }
}
