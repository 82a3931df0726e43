namespace A
{
	/// <summary>
	/// Kind of entry UsageReport.AddEvent makes: A an instant event, B the start of an event,
	/// C the end of the newest open event of that name.
	/// </summary>
	internal enum NI
	{
		A,
		B,
		C
	}
}
