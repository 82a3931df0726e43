namespace Cydemex.DirectAccess.Execution.Macro
{
	/// <summary>
	/// Marks what a cipher is initialised with (the RSA keys; namespace A names it BI).
	/// </summary>
	internal interface ICipherParameters
	{
	}
}
