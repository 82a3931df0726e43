/*
 * Holds an RSA modulus and exponent pair and supplies the length-prefixed block format used to
 * store keys: WriteBlock and ReadBlock frame byte arrays with a two-byte length, and ReadPublicKey
 * reads two such blocks after a three-byte header.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace A
{
    using CI = Cydemex.DirectAccess.Execution.Macro.AsymmetricKeyParameter;
    using SG = Cydemex.DirectAccess.Execution.Macro.BigInteger;

    class RsaKeyParameters : CI
    {
        internal readonly SG modulus;

        internal readonly SG exponent;

        internal RsaKeyParameters(bool isPrivate, SG modulus, SG exponent) : base(isPrivate)
        {
            this.modulus = modulus;
            this.exponent = exponent;
        }

        internal SG Modulus
        {
            get
            {
                return this.modulus;
            }
        }

        internal SG Exponent
        {
            get
            {
                return this.exponent;
            }
        }

        /// <summary>
        /// Writes a BitConverter length prefix and then the bytes, and returns the next free
        /// offset; for a 3-byte array at offset 3 it fills positions 3 to 7 and returns 8. Lengths
        /// must fit in a short.
        /// </summary>
        internal static int WriteBlock(byte[] data, byte[] buffer, int offset)
        {
            byte[] length = new byte[2];
            length = BitConverter.GetBytes((short)data.Length);
            length.CopyTo(buffer, offset);
            offset += 2;
            data.CopyTo(buffer, offset);
            offset += data.Length;
            return offset;
        }

        /// <summary>
        /// Reverses WriteBlock, moving offset past both the prefix and the bytes it copies.
        /// </summary>
        internal static byte[] ReadBlock(byte[] data, ref int offset)
        {
            int length = BitConverter.ToInt16(data, offset);
            offset += 2;
            byte[] block = new byte[length];
            Array.Copy(data, offset, block, 0, length);
            offset += length;
            return block;
        }

        internal static RsaKeyParameters ReadPublicKey(byte[] data)
        {
            int offset = 3;
            byte[] modulus = ReadBlock(data, ref offset);
            byte[] exponent = ReadBlock(data, ref offset);
            return new RsaKeyParameters(false, new SG(1, modulus), new SG(1, exponent));
        }
    }
}
