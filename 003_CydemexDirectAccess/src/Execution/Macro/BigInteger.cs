using System;
using System.Security.Cryptography;

namespace Cydemex.DirectAccess.Execution.Macro
{
	/// <summary>
	/// An immutable big integer for the RSA code (RsaKeyPairGenerator here, and the key and cipher
	/// classes of namespace A, which name it SG), backed by System.Numerics.BigInteger.
	/// </summary>
	internal class BigInteger : IComparable<BigInteger>
	{
		internal static readonly BigInteger One = new BigInteger(System.Numerics.BigInteger.One);

		private readonly System.Numerics.BigInteger value;

		private BigInteger(System.Numerics.BigInteger value)
		{
			this.value = value;
		}

		/// <summary>
		/// Builds the number from its magnitude, most significant byte first, and its sign (-1, 0
		/// or 1).
		/// </summary>
		internal BigInteger(int sign, byte[] magnitude)
		{
			byte[] littleEndian = new byte[magnitude.Length + 1];
			for (int i = 0; i < magnitude.Length; i++)
			{
				littleEndian[i] = magnitude[magnitude.Length - 1 - i];
			}
			System.Numerics.BigInteger number = new System.Numerics.BigInteger(littleEndian);
			this.value = sign < 0 ? -number : (sign == 0 ? System.Numerics.BigInteger.Zero : number);
		}

		/// <summary>
		/// Draws a random probable prime of exactly bitLength bits, tested to the given certainty.
		/// </summary>
		internal BigInteger(int bitLength, int certainty, RNGCryptoServiceProvider random)
		{
			byte[] bytes = new byte[(bitLength + 7) / 8];
			int topBit = (bitLength - 1) % 8;
			while (true)
			{
				random.GetBytes(bytes);
				bytes[0] &= (byte)((1 << (topBit + 1)) - 1);
				bytes[0] |= (byte)(1 << topBit);
				bytes[bytes.Length - 1] |= 1;
				BigInteger candidate = new BigInteger(1, bytes);
				if (candidate.IsProbablePrime(certainty, random))
				{
					this.value = candidate.value;
					return;
				}
			}
		}

		internal static BigInteger ValueOf(long value)
		{
			return new BigInteger(value);
		}

		internal int BitLength
		{
			get
			{
				System.Numerics.BigInteger number = System.Numerics.BigInteger.Abs(value);
				int bits = 0;
				while (!number.IsZero)
				{
					number >>= 1;
					bits++;
				}
				return bits;
			}
		}

		internal BigInteger Add(BigInteger other)
		{
			return new BigInteger(value + other.value);
		}

		internal BigInteger Subtract(BigInteger other)
		{
			return new BigInteger(value - other.value);
		}

		internal BigInteger Multiply(BigInteger other)
		{
			return new BigInteger(value * other.value);
		}

		/// <summary>The remainder of the division, with the sign of this number.</summary>
		internal BigInteger Remainder(BigInteger divisor)
		{
			return new BigInteger(System.Numerics.BigInteger.Remainder(value, divisor.value));
		}

		/// <summary>This number modulo m, never negative.</summary>
		internal BigInteger Mod(BigInteger m)
		{
			System.Numerics.BigInteger result = System.Numerics.BigInteger.Remainder(value, m.value);
			return new BigInteger(result.Sign < 0 ? result + m.value : result);
		}

		internal BigInteger ModPow(BigInteger exponent, BigInteger m)
		{
			return new BigInteger(System.Numerics.BigInteger.ModPow(Mod(m).value, exponent.value, m.value));
		}

		/// <summary>The inverse modulo m, by the extended Euclidean algorithm.</summary>
		internal BigInteger ModInverse(BigInteger m)
		{
			System.Numerics.BigInteger a = Mod(m).value, b = m.value;
			System.Numerics.BigInteger x0 = 1, x1 = 0;
			while (!b.IsZero)
			{
				System.Numerics.BigInteger q = System.Numerics.BigInteger.Divide(a, b);
				System.Numerics.BigInteger t = a - q * b; a = b; b = t;
				t = x0 - q * x1; x0 = x1; x1 = t;
			}
			if (!a.IsOne)
			{
				throw new ArithmeticException("Not invertible.");
			}
			return new BigInteger(x0).Mod(m);
		}

		internal BigInteger Gcd(BigInteger other)
		{
			return new BigInteger(System.Numerics.BigInteger.GreatestCommonDivisor(value, other.value));
		}

		internal BigInteger Max(BigInteger other)
		{
			return CompareTo(other) >= 0 ? this : other;
		}

		public int CompareTo(BigInteger other)
		{
			return value.CompareTo(other.value);
		}

		public override bool Equals(object obj)
		{
			BigInteger other = obj as BigInteger;
			return other != null && value.Equals(other.value);
		}

		public override int GetHashCode()
		{
			return value.GetHashCode();
		}

		public override string ToString()
		{
			return value.ToString();
		}

		internal bool IsProbablePrime(int certainty)
		{
			using (RNGCryptoServiceProvider random = new RNGCryptoServiceProvider())
			{
				return IsProbablePrime(certainty, random);
			}
		}

		/// <summary>
		/// Miller-Rabin with (certainty + 1) / 2 random bases, so a composite passes with a chance
		/// below 2^-certainty.
		/// </summary>
		private bool IsProbablePrime(int certainty, RNGCryptoServiceProvider random)
		{
			System.Numerics.BigInteger n = System.Numerics.BigInteger.Abs(value);
			if (n < 2)
			{
				return false;
			}
			if (n < 4)
			{
				return true;
			}
			if (n.IsEven)
			{
				return false;
			}
			System.Numerics.BigInteger d = n - 1;
			int s = 0;
			while (d.IsEven)
			{
				d >>= 1;
				s++;
			}
			byte[] bytes = new byte[n.ToByteArray().Length];
			for (int round = 0; round < Math.Max(1, (certainty + 1) / 2); round++)
			{
				System.Numerics.BigInteger a;
				do
				{
					random.GetBytes(bytes);
					bytes[bytes.Length - 1] = 0;
					a = new System.Numerics.BigInteger(bytes) % n;
				}
				while (a < 2 || a > n - 2);
				System.Numerics.BigInteger x = System.Numerics.BigInteger.ModPow(a, d, n);
				if (x.IsOne || x == n - 1)
				{
					continue;
				}
				bool witness = true;
				for (int i = 1; i < s && witness; i++)
				{
					x = System.Numerics.BigInteger.ModPow(x, 2, n);
					witness = x != n - 1;
				}
				if (witness)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>The magnitude, most significant byte first, without a sign byte.</summary>
		internal byte[] ToByteArrayUnsigned()
		{
			byte[] littleEndian = System.Numerics.BigInteger.Abs(value).ToByteArray();
			int length = littleEndian.Length;
			if (length > 1 && littleEndian[length - 1] == 0)
			{
				length--;
			}
			byte[] result = new byte[length];
			for (int i = 0; i < length; i++)
			{
				result[i] = littleEndian[length - 1 - i];
			}
			return result;
		}

		// The names the obfuscated code of namespace A calls (as SG).
		internal BigInteger FD(BigInteger other) { return Subtract(other); }
		internal BigInteger IC(BigInteger m) { return Mod(m); }
		internal byte[] JD() { return ToByteArrayUnsigned(); }
		internal BigInteger LB(BigInteger other) { return Add(other); }
		internal BigInteger MC(BigInteger exponent, BigInteger m) { return ModPow(exponent, m); }
		internal BigInteger OC(BigInteger other) { return Multiply(other); }
		internal int RB { get { return BitLength; } }
		internal BigInteger ZC(BigInteger divisor) { return Remainder(divisor); }
	}
}
