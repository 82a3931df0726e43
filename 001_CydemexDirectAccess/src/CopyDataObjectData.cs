using System;

namespace Cydemex.DirectAccess
{
	[Serializable()]
	internal class CopyDataObjectData
	{
		#region Public Members
        public CommandLineParameters Data;
        public DateTime Sent;
        public string Channel;
		#endregion

		#region Constructor
		public CopyDataObjectData(CommandLineParameters data, string channel)
		{
			// Verify that data is serializable
			if(!data.GetType().IsSerializable)
			{
				throw new ArgumentException("Data to be sent must be serializable.", "data");
			}
			this.Data = data;
			this.Channel = channel;
			this.Sent = DateTime.Now;
		}
		#endregion // constructors
	}
}
