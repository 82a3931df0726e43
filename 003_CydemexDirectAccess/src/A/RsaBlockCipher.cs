/*
 * Wraps RsaCipherCore as a block cipher and adds static helpers that split a byte array into
 * chunks, run each chunk through the core and join the results. Encrypt and Decrypt choose the key
 * reader from the first key byte: zero selects ReadPublicKey and any other value selects
 * ReadPrivateKey. Init must run before the block-size methods and ProcessBlock, because it creates
 * the core they all delegate to.
 */
using System;
using System.Collections;
using System.Security.Cryptography;

namespace A {
	using AI = KeyPair;
	using BI = Cydemex.DirectAccess.Execution.Macro.ICipherParameters;
	using DI = Cydemex.DirectAccess.Execution.Macro.RsaKeyPairGenerator;
	using EI = Cydemex.DirectAccess.Execution.Macro.KeyGenerationParameters;
	using GI = RsaKeyParameters;
	using HI = RsaPrivateKeyParameters;

	class RsaBlockCipher {
		private RsaCipherCore _core;

		public RsaBlockCipher() {
		}

		internal string AlgorithmName {
			get { return DL.B(221922); }
		}

		/// <summary>
		/// Creates the core only on the first call; later calls re-initialise that same core with
		/// the new direction and key.
		/// </summary>
		internal void Init(bool forEncryption, BI key) {
			if (this._core == null) {
				this._core = new RsaCipherCore();
			}

			this._core.Init(forEncryption, key);
		}

		internal int GetInputBlockSize() {
			return this._core.GetInputBlockSize();
		}

		internal int GetOutputBlockSize() {
			return this._core.GetOutputBlockSize();
		}

		/// <summary>
		/// Turns the byte slice into a number, transforms it and turns it back into bytes; throws
		/// when Init has not been called.
		/// </summary>
		internal byte[] ProcessBlock(byte[] input, int offset, int length) {
			if (this._core == null) {
				throw new InvalidOperationException(DL.B(221929));
			}

			return this._core.ConvertOutput(this._core.ProcessBlock(this._core.ConvertInput(input, offset, length)));
		}

		internal static AI GenerateKeyPair(int strength) {
			DI generator = new DI();
			generator.Init(new EI(new RNGCryptoServiceProvider(), strength));

			AI result = generator.GenerateKeyPair();
			return result;
		}

		internal static byte[] Encrypt(byte[] data, byte[] key) {
			RsaBlockCipher cipher = new RsaBlockCipher();
			BI keyParameters;

			// An empty key array throws here, before any parsing happens.
			if (key[0] == 0) {
				keyParameters = GI.ReadPublicKey(key);
				cipher.Init(true, keyParameters);
			}
			else {
				keyParameters = HI.ReadPrivateKey(key);
				cipher.Init(true, keyParameters);
			}

			// With a _bitSize of 1024 the input block is 127 bytes. So 300 bytes of data become
			// chunks of 127, 127 and 46, and each chunk yields a padded 128-byte block, 384 bytes
			// in all.
			int blockSize = cipher.GetInputBlockSize();

			ArrayList arrayList = new ArrayList();

			// Empty data skips the loop and returns an empty array.
			for (int i = 0; i < data.Length; i += blockSize) {
				int length = Math.Min(blockSize, data.Length - i);

				arrayList.AddRange(cipher.ProcessBlock(data, i, length));
			}

			return (byte[])arrayList.ToArray(typeof (byte));
		}

		internal static byte[] Decrypt(byte[] data, byte[] key) {
			RsaBlockCipher cipher = new RsaBlockCipher();
			BI keyParameters;

			if (key[0] == 0) {
				keyParameters = GI.ReadPublicKey(key);
				cipher.Init(false, keyParameters);
			}
			else {
				keyParameters = HI.ReadPrivateKey(key);
				cipher.Init(false, keyParameters);
			}

			// Reads ciphertext in chunks of the core's decryption input size, which matches the
			// padded block length Encrypt writes.
			int blockSize = cipher.GetInputBlockSize();

			ArrayList arrayList = new ArrayList();

			for (int i = 0; i < data.Length; i += blockSize) {
				int length = Math.Min(blockSize, data.Length - i);

				arrayList.AddRange(cipher.ProcessBlock(data, i, length));
			}

			return (byte[])arrayList.ToArray(typeof (byte));
		}
	}
}
