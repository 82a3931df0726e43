using System;
using System.Collections;
using System.Windows.Forms;


namespace Cydemex.DirectAccess
{
	/// <summary>
	/// Summary description for DataChannels.
	/// </summary>
	public class CopyDataChannels : DictionaryBase
	{
		#region Private Members
        private NativeWindow m_native_window = null;
		#endregion

		#region Constructor
		internal CopyDataChannels(NativeWindow nativewindow)
		{
            m_native_window = nativewindow;
		}
		#endregion

		#region Enumerator
		public IEnumerator GetEnumerator() 
		{
            return Dictionary.Values.GetEnumerator();
        }
		#endregion

		#region Item Accessor
		public CopyDataChannel this[int index]
		{
			get
			{
				CopyDataChannel ret = null;
				int i = 0;
				foreach(object di in Dictionary.Values)
				{
					CopyDataChannel rec = (CopyDataChannel)di;
                    i++;
                    if (i == index)
                    {
                        ret = rec;
                        break;
                    }
				}
				return ret;
			}
		}
		public CopyDataChannel this[string channelName]
		{
			get	{ return (CopyDataChannel)Dictionary[channelName]; }
		}

		#endregion

		#region Methods
		public void Add(string channelName)  
		{
            CopyDataChannel channel = new CopyDataChannel(m_native_window, channelName);
            Dictionary.Add(channelName, channel);
		}

		public void Remove(string channelName)  
		{
            Dictionary.Remove(channelName);
		}

		public bool Contains(string channelName)  
		{
            return Dictionary.Contains(channelName);
		}

        protected override void OnClear()
        {
            foreach(CopyDataChannel channel in Dictionary.Values)
            {
                channel.Dispose();
            }
            base.OnClear ();
        }

        protected override void OnRemoveComplete(object key, object data)
        {
            ((CopyDataChannel)data).Dispose();
            base.OnRemove (key , data);
        }
		#endregion

        #region OnHandleChange
        public void OnHandleChange()
        {
            foreach (CopyDataChannel channel in Dictionary.Values)
            {
                channel.OnHandleChange();
            }
        }
        #endregion
	}
}
