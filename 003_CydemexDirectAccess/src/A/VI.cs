namespace A
{
	/// <summary>
	/// The system metric a usage report records: the number of display monitors
	/// (GetSystemMetrics SM_CMONITORS).
	/// </summary>
	internal static class VI
	{
		internal static uint BB()
		{
			return (uint)System.Windows.Forms.SystemInformation.MonitorCount;
		}
	}
}
