/*
 * Generates RSA key pairs. Init keeps RSA-specific parameters as given; for others it adds public
 * exponent 65537 and certainty 12. GenerateKeyPair then draws random primes until their product
 * has exactly the requested bit length. KeyGenerationParameters carries the random generator and
 * the bit strength.
 */
using System;
using System.Security.Cryptography;
using A;

namespace Cydemex.DirectAccess.Execution.Macro
{
	internal class AsymmetricKeyParameter : ICipherParameters
	{
		private readonly bool isPrivate;

		internal AsymmetricKeyParameter(bool isPrivate)
		{
			this.isPrivate = isPrivate;
		}

		internal bool IsPrivate
		{
			get
			{
				return this.isPrivate;
			}
		}
	}

	internal class RsaKeyPairGenerator
	{
		private const int DefaultCertainty = 12;

		private RsaKeyGenerationParameters parameters;

		private static readonly BigInteger DefaultPublicExponent = BigInteger.ValueOf(65537L);

		internal void Init(KeyGenerationParameters keyParameters)
		{
			if (keyParameters is RsaKeyGenerationParameters)
			{
				parameters = (RsaKeyGenerationParameters)keyParameters;
				return;
			}
			parameters = new RsaKeyGenerationParameters(DefaultPublicExponent, keyParameters.Random, keyParameters.Strength, DefaultCertainty);
		}

		/// <summary>
		/// Generates a key pair made of two primes whose product has the requested bit length
		/// </summary>
		internal KeyPair GenerateKeyPair()
		{
			// Splits the strength between the primes: for 2048, p and q each get 1024 bits; for
			// 1025, p gets 513 and q gets 512.
			int pBitLength = (parameters.Strength + 1) / 2;
			int qBitLength = parameters.Strength - pBitLength;
			BigInteger publicExponent = parameters.PublicExponent;
			BigInteger p;
			BigInteger q;
			BigInteger modulus;

			while (true)
			{
				p = new BigInteger(pBitLength, 1, parameters.Random);
				// A candidate p is kept only if p mod e is not 1, it passes the prime test at the
				// configured certainty, and gcd(e, p-1) is 1. That last check keeps e invertible
				// modulo (p-1)(q-1).
				if (!p.Mod(publicExponent).Equals(BigInteger.One)
					&& p.IsProbablePrime(parameters.Certainty)
					&& publicExponent.Gcd(p.Subtract(BigInteger.One)).Equals(BigInteger.One))
				{
					break;
				}
			}

			while (true)
			{
				q = new BigInteger(qBitLength, 1, parameters.Random);
				if (q.Equals(p)
					|| q.Mod(publicExponent).Equals(BigInteger.One)
					|| !q.IsProbablePrime(parameters.Certainty)
					|| !publicExponent.Gcd(q.Subtract(BigInteger.One)).Equals(BigInteger.One))
				{
					continue;
				}

				modulus = p.Multiply(q);
				if (modulus.BitLength == parameters.Strength)
				{
					break;
				}
				// When the product has the wrong bit length, p becomes the larger of p and q and a
				// new q is drawn.
				p = p.Max(q);
			}

			// Puts the larger prime in p before the private values are derived.
			if (p.CompareTo(q) < 0)
			{
				BigInteger swap = p;
				p = q;
				q = swap;
			}

			BigInteger pMinusOne = p.Subtract(BigInteger.One);
			BigInteger qMinusOne = q.Subtract(BigInteger.One);
			BigInteger phi = pMinusOne.Multiply(qMinusOne);
			// d is the inverse of e modulo (p-1)(q-1). exponentP and exponentQ are d reduced
			// modulo p-1 and q-1, and the coefficient is the inverse of q modulo p.
			BigInteger privateExponent = publicExponent.ModInverse(phi);
			BigInteger exponentP = privateExponent.Remainder(pMinusOne);
			BigInteger exponentQ = privateExponent.Remainder(qMinusOne);
			BigInteger coefficient = q.ModInverse(p);

			return new KeyPair(
				new RsaKeyParameters(false, modulus, publicExponent),
				new RsaPrivateKeyParameters(modulus, publicExponent, privateExponent, p, q, exponentP, exponentQ, coefficient));
		}
	}

	internal class KeyGenerationParameters
	{
		private RNGCryptoServiceProvider random;
		private int strength;

		/// <summary>
		/// Throws when random is null or strength is below 1.
		/// </summary>
		internal KeyGenerationParameters(RNGCryptoServiceProvider random, int strength)
		{
			if (random == null)
			{
				throw new ArgumentNullException(StringTable.Get(60585));
			}
			if (strength < 1)
			{
				throw new ArgumentException(StringTable.Get(221726), StringTable.Get(221793));
			}
			this.random = random;
			this.strength = strength;
		}

		internal RNGCryptoServiceProvider Random
		{
			get
			{
				return this.random;
			}
		}

		internal int Strength
		{
			get
			{
				return strength;
			}
		}
	}
}
