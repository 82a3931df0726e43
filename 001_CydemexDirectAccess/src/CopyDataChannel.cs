using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Windows.Forms;
using Cydemex.DirectAccess.Helpers;
using Cydemex.PhraseExpander.InstallHelper;

namespace Cydemex.DirectAccess
{
	/// <summary>
	/// Summary description for DataChannel.
	/// </summary>
	public class CopyDataChannel : IDisposable
	{
		#region Private Members
		private string m_channelName = "";
        private bool disposed = false;
		private NativeWindow m_nativeWindow = null;
		private bool m_updateRequired = false;
		#endregion

		#region Constructor
        internal CopyDataChannel(NativeWindow nativewindow, string channelName)
		{
			m_nativeWindow = nativewindow;
            m_channelName = channelName;
            AddHandleProp();
		}
		#endregion

		#region Properties
		public string ChannelName
		{
			get { return m_channelName; }
		}
		#endregion

		#region Public Methods
		public int Send(CommandLineParameters obj)
		{
			int count = 0;

			if (disposed)
				throw new InvalidOperationException("Cannot use this channel, it has been disposed");

            if (m_updateRequired)
                AddHandleProp();

			// Create the data structure
            var data = new CopyDataObjectData(obj, m_channelName);

            // Out binary formatter object
            var bf = new BinaryFormatter();

			// Serialize the object to memory
			using (MemoryStream ms = new MemoryStream())
			{
                bf.Serialize(ms, data);
				ms.Flush();

				// Just send it already...
				int cbData = (int)ms.Length;
				if (cbData > 0)
				{
                    Unmanaged.COPYDATASTRUCT cds;
					byte[] arrData = new byte[cbData];
					ms.Seek(0, SeekOrigin.Begin);
					ms.Read(arrData,0,cbData);

                    IntPtr ptrData = Marshal.AllocCoTaskMem(cbData);
					Marshal.Copy(arrData, 0, ptrData, cbData);
        
                    EnumWindows enumwindows = new EnumWindows();
                    enumwindows.GetWindows();
                    foreach (EnumWindowsItem enumwindowsitem in enumwindows.Items)
                    {
                        if (!enumwindowsitem.Handle.Equals(m_nativeWindow.Handle))
                        {
                    int res = Unmanaged.GetProp(enumwindowsitem.Handle, m_channelName);
                        if (res != 0)
                        {
                            cds = new Unmanaged.COPYDATASTRUCT();
                                cds.cbData = cbData;
                                cds.dwData = IntPtr.Zero;
                                cds.lpData = ptrData;
                                int r = Unmanaged.SendMessage(enumwindowsitem.Handle, 74, (int)m_nativeWindow.Handle, ref cds);
                                count += ((Marshal.GetLastWin32Error() == 0)?1:0);
                        }
                        }
                    }

                    Marshal.FreeCoTaskMem(ptrData);	                         
				}
			}		
			return count;
		}
		#endregion
    
		#region Private Methods
        private void AddHandleProp()
        {
            int hres = Unmanaged.SetProp(m_nativeWindow.Handle, m_channelName, (int)m_nativeWindow.Handle);
        }
        private void RemoveHandleProp()
        {
            Unmanaged.RemoveProp(m_nativeWindow.Handle, m_channelName);
        }
        public void OnHandleChange()
        {
            RemoveHandleProp();
            m_updateRequired = true;
        }


        public void Dispose()
        {
            if (!disposed)
            {
                if (m_channelName.Length > 0)
                {
                    RemoveHandleProp();
                }
                m_channelName = "";

                disposed = true;

                GC.SuppressFinalize(this);
            }
        }

        ~CopyDataChannel() { Dispose(); }
        #endregion
    }
}
