namespace A
{
	/// <summary>
	/// A signed licence as LicenseCrypto.VerifySignature reads it: its code (the data followed
	/// by the signature, in Base64 or, for 64-bit keys, as a key string), and the data once the
	/// signature has been verified.
	/// </summary>
	internal partial class DH
	{
		private readonly string code;
		private byte[] data;

		internal DH(string code)
		{
			this.code = code;
		}

		internal string C
		{
			get { return code; }
		}

		/// <summary>The verified data, null until a signature check succeeds.</summary>
		internal byte[] Data
		{
			get { return data; }
		}

		/// <summary>Keeps the data whose signature was verified.</summary>
		internal void UG(byte[] verified)
		{
			this.data = verified;
		}
	}
}
