using System.Security.Cryptography;
using System.Text;

namespace A
{
	/// <summary>
	/// Hash of a string, the algorithm named by its CryptoAPI id (0x8003 MD5, 0x8004 SHA-1), over
	/// the string's UTF-16 bytes as Windows keeps them. An unknown id or a null string gives null.
	/// </summary>
	internal static class YH
	{
		internal static byte[] A(string text, uint algorithm)
		{
			if (text == null)
				return null;
			HashAlgorithm hash;
			switch (algorithm)
			{
				case 0x8003: hash = MD5.Create(); break;
				case 0x8004: hash = SHA1.Create(); break;
				default: return null;
			}
			using (hash)
			{
				return hash.ComputeHash(Encoding.Unicode.GetBytes(text));
			}
		}
	}
}
