using System;

namespace Cydemex.DirectAccess
{
	public delegate void DataReceivedEventHandler(object sender, DataReceivedEventArgs e);

	/// <summary>
	/// Summary description for DataReceivedEventArgs.
	/// </summary>
	public class DataReceivedEventArgs
	{
		#region Private Members
		private CommandLineParameters m_data_to_xfer;
		private DateTime m_sent;
		private DateTime m_received;
		private string m_channel = "";
		#endregion

		#region Constructor
		internal DataReceivedEventArgs(string channel, CommandLineParameters data, DateTime sent)
		{
			this.m_channel = channel;
			this.DataToTransfer = data;
			this.Sent = sent;
			this.Received = DateTime.Now;
		}
		#endregion

		#region Public Properties
		public string ChannelName
		{
			get { return m_channel; }
		}

        public CommandLineParameters DataToTransfer
		{
            get { return m_data_to_xfer; }
            private set { m_data_to_xfer = value; }
		}

		public DateTime Sent
		{
			get { return m_sent; }
            private set { m_sent = value; }
		}

		public DateTime Received
		{
			get { return m_received; }
            private set { m_received = value; }
		}
		#endregion
	}
}
