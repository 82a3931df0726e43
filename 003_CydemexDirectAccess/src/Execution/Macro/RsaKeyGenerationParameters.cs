using System.Security.Cryptography;

namespace Cydemex.DirectAccess.Execution.Macro
{
	/// <summary>
	/// The RSA key generation settings: the public exponent and the certainty the primes are
	/// tested to, beside the random source and strength.
	/// </summary>
	internal class RsaKeyGenerationParameters : KeyGenerationParameters
	{
		private readonly BigInteger publicExponent;
		private readonly int certainty;

		internal RsaKeyGenerationParameters(BigInteger publicExponent, RNGCryptoServiceProvider random, int strength, int certainty)
			: base(random, strength)
		{
			this.publicExponent = publicExponent;
			this.certainty = certainty;
		}

		internal BigInteger PublicExponent
		{
			get { return this.publicExponent; }
		}

		internal int Certainty
		{
			get { return this.certainty; }
		}
	}
}
