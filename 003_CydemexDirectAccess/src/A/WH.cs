using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;

namespace A
{
	/// <summary>
	/// Helpers of the licence code: empty strings, key strings (bytes as hex digits, in groups),
	/// byte comparison and images embedded in the program.
	/// </summary>
	internal static class WH
	{
		/// <summary>True for null or "".</summary>
		internal static bool R(string text)
		{
			return string.IsNullOrEmpty(text);
		}

		/// <summary>Writes bytes as a key string of upper-case hex digits.</summary>
		internal static string IB(byte[] data)
		{
			StringBuilder text = new StringBuilder(data.Length * 2);
			foreach (byte b in data)
			{
				text.Append(b.ToString("X2"));
			}
			return text.ToString();
		}

		/// <summary>Reads a key string back into bytes; characters that are not hex digits
		/// (group separators, spaces) are skipped.</summary>
		internal static byte[] DB(string text)
		{
			StringBuilder digits = new StringBuilder();
			foreach (char c in text)
			{
				if (Uri.IsHexDigit(c))
				{
					digits.Append(c);
				}
			}
			byte[] data = new byte[digits.Length / 2];
			for (int i = 0; i < data.Length; i++)
			{
				data[i] = Convert.ToByte(digits.ToString(i * 2, 2), 16);
			}
			return data;
		}

		/// <summary>Puts the separator after every groupLength characters but the last group.
		/// Example: "ABCDEFGH" with "-" and 4 gives "ABCD-EFGH".</summary>
		internal static string TB(string text, string separator, int groupLength)
		{
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < text.Length; i += groupLength)
			{
				if (i > 0)
				{
					result.Append(separator);
				}
				result.Append(text, i, Math.Min(groupLength, text.Length - i));
			}
			return result.ToString();
		}

		/// <summary>True when length bytes of a from aIndex equal those of b from bIndex; a
		/// range past the end of either array is not equal.</summary>
		internal static bool QB(byte[] a, int aIndex, byte[] b, int bIndex, int length)
		{
			if (a == null || b == null || aIndex + length > a.Length || bIndex + length > b.Length)
			{
				return false;
			}
			for (int i = 0; i < length; i++)
			{
				if (a[aIndex + i] != b[bIndex + i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>Loads an image embedded in the program under the given resource name; throws
		/// when there is none.</summary>
		internal static object M(string name)
		{
			using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
			{
				if (stream == null)
				{
					throw new FileNotFoundException(name);
				}
				return new Bitmap(Image.FromStream(stream));
			}
		}
	}
}
