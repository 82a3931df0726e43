/*
 * Holds one RSA key and a direction, and converts byte blocks to SG numbers and back around the
 * key transform. Block sizes come from _bitSize, which is read from the key's modulus: encryption
 * reads (_bitSize - 1) / 8 bytes and writes (_bitSize + 7) / 8 bytes, and decryption swaps the
 * two. Init must be called before any other member, since every one of them uses _key or _bitSize.
 */
using System;

namespace A {
	using BI = Cydemex.DirectAccess.Execution.Macro.ICipherParameters;
	using GI = RsaKeyParameters;
	using HI = RsaPrivateKeyParameters;
	using SG = Cydemex.DirectAccess.Execution.Macro.BigInteger;

	class RsaCipherCore {
		private GI _key;

		private bool _forEncryption;

		private int _bitSize;

		public RsaCipherCore() {
		}

		internal void Init(bool forEncryption, BI key) {
			// A key that is not a GI throws InvalidCastException here.
			this._key = (GI) key;
			_forEncryption = forEncryption;
			_bitSize = this._key.Modulus.RB;
		}

		internal int GetInputBlockSize() {
			if (_forEncryption) {
				return (_bitSize - 1) / 8;
			}

			return (_bitSize + 7) / 8;
		}

		internal int GetOutputBlockSize() {
			if (_forEncryption) {
				return (_bitSize + 7) / 8;
			}

			return (_bitSize - 1) / 8;
		}

		internal SG ConvertInput(byte[] input, int offset, int length) {
			byte[] block;
			// Copies only when the slice is not the whole array; otherwise the caller's array is
			// used as it is.
			if (offset != 0 || length != input.Length) {
				block = new byte[length];
				Array.Copy(input, offset, block, 0, length);
			}
			else {
				block = input;
			}

			SG result = new SG(1, block);
			return result;
		}

		internal byte[] ConvertOutput(SG value) {
			byte[] result = value.JD();

			if (_forEncryption) {
				int outputSize = GetOutputBlockSize();

				// Left-pads encrypted blocks with zero bytes to the full output size, so all
				// ciphertext blocks have the same length and can be split again by fixed size. For
				// example, a 126-byte result with outputSize 128 is copied starting at index 2.
				if (result.Length < outputSize) {
					byte[] array = new byte[outputSize];

					result.CopyTo(array, array.Length - result.Length);

					result = array;
				}
			}

			return result;
		}

		internal SG ProcessBlock(SG input) {
			// Private keys take this branch, which uses P, Q, DP, DQ and QInv; any other key goes
			// through MC with its Exponent and Modulus.
			if (this._key is HI) {
				HI privateKey = (HI) this._key;
				SG p = privateKey.P;
				SG q = privateKey.Q;
				SG dP = privateKey.DP;
				SG dQ = privateKey.DQ;
				SG qInv = privateKey.QInv;

				SG mP = input.ZC(p).MC(dP, p);
				SG mQ = input.ZC(q).MC(dQ, q);
				SG h = mP.FD(mQ);

				h = h.OC(qInv);

				h = h.IC(p);

				SG result = h.OC(q);

				result = result.LB(mQ);

				return result;
			}

			return input.MC(this._key.Exponent, this._key.Modulus);
		}
	}
}
