/*
 * Extends the key pair with the public exponent and the values p, q, dp, dq and qInv, and moves
 * them between byte layouts. ToPrivateBlob and ToPublicBlob write a three-byte header followed by
 * blocks framed by the inherited WriteBlock, and ReadPrivateKey reads eight such blocks back.
 * FromCapiBlob parses a fixed-layout blob whose numbers are stored in reversed byte order. Every
 * value read is handed to SG with a first argument of 1, and every value written is converted with
 * JD.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;


namespace A
{
    using SG = Cydemex.DirectAccess.Execution.Macro.BigInteger;

    class RsaPrivateKeyParameters : RsaKeyParameters
    {
        private readonly SG publicExponent;
        private readonly SG p;
        private readonly SG q;
        private readonly SG dp;
        private readonly SG dq;
        private readonly SG qInv;

        /// <summary>
        /// The base class keeps the private exponent as its Exponent, so the public exponent needs
        /// its own field.
        /// </summary>
        internal RsaPrivateKeyParameters(SG modulus, SG publicExponent, SG privateExponent, SG p, SG q, SG dp, SG dq, SG qInv) : base(true, modulus, privateExponent)
        {
            this.publicExponent = publicExponent;
            this.p = p;
            this.q = q;
            this.dp = dp;
            this.dq = dq;
            this.qInv = qInv;
        }

        internal byte[] ToPrivateBlob()
        {
            byte[] modulusBytes = base.Modulus.JD();
            byte[] exponentBytes = base.Exponent.JD();
            byte[] publicExponentBytes = this.publicExponent.JD();
            byte[] pBytes = this.p.JD();
            byte[] qBytes = this.q.JD();
            byte[] dpBytes = this.dp.JD();
            byte[] dqBytes = this.dq.JD();
            byte[] qInvBytes = this.qInv.JD();
            // The size is 0x13 (19) bytes of framing plus the eight arrays: three for the type
            // byte and the two-byte value at index 1, and sixteen for the eight length prefixes;
            // with every array 4 bytes long the buffer is 51 bytes.
            byte[] buffer = new byte[0x13 + modulusBytes.Length + exponentBytes.Length + publicExponentBytes.Length + pBytes.Length + qBytes.Length + dpBytes.Length + dqBytes.Length + qInvBytes.Length];
            // A first byte of 1 marks this layout; ToPublicBlob writes 0 here.
            buffer[0] = 1;
            byte[] bitLength = BitConverter.GetBytes((short)this.q.RB);
            bitLength.CopyTo(buffer, 1);
            int offset = 3;
            // The order written here is modulus, Exponent, public exponent, p, q, dp, dq, qInv.
            offset = WriteBlock(modulusBytes, buffer, offset);
            offset = WriteBlock(exponentBytes, buffer, offset);
            offset = WriteBlock(publicExponentBytes, buffer, offset);
            offset = WriteBlock(pBytes, buffer, offset);
            offset = WriteBlock(qBytes, buffer, offset);
            offset = WriteBlock(dpBytes, buffer, offset);
            offset = WriteBlock(dqBytes, buffer, offset);
            offset = WriteBlock(qInvBytes, buffer, offset);
            return buffer;
        }

        internal byte[] ToPublicBlob()
        {
            byte[] modulusBytes = base.Modulus.JD();
            byte[] exponentBytes = base.Exponent.JD();
            // Seven bytes cover the three-byte header and the two length prefixes, so a 128-byte
            // modulus with a 3-byte exponent gives 138 bytes, which ReadPublicKey reads back from
            // offset 3.
            byte[] buffer = new byte[(modulusBytes.Length + exponentBytes.Length) + 7];
            buffer[0] = 0;
            byte[] bitLength = BitConverter.GetBytes((short)this.q.RB);
            bitLength.CopyTo(buffer, 1);
            int offset = 3;
            offset = WriteBlock(modulusBytes, buffer, offset);
            offset = WriteBlock(exponentBytes, buffer, offset);
            return buffer;
        }

        internal static RsaPrivateKeyParameters ReadPrivateKey(byte[] data)
        {
            // Offset 3 skips the header; the eight blocks are read in the order of the variables
            // below, and a truncated array makes ReadBlock throw when Array.Copy runs past the
            // end.
            int offset = 3;
            byte[] modulusBytes = ReadBlock(data, ref offset);
            byte[] publicExponentBytes = ReadBlock(data, ref offset);
            byte[] privateExponentBytes = ReadBlock(data, ref offset);
            byte[] pBytes = ReadBlock(data, ref offset);
            byte[] qBytes = ReadBlock(data, ref offset);
            byte[] dpBytes = ReadBlock(data, ref offset);
            byte[] dqBytes = ReadBlock(data, ref offset);
            byte[] qInvBytes = ReadBlock(data, ref offset);
            return new RsaPrivateKeyParameters(new SG(1, modulusBytes), new SG(1, publicExponentBytes), new SG(1, privateExponentBytes), new SG(1, pBytes), new SG(1, qBytes), new SG(1, dpBytes), new SG(1, dqBytes), new SG(1, qInvBytes));
        }

        /// <summary>
        /// Assembles four bytes with the lowest-addressed byte least significant, so the bytes 00
        /// 08 00 00 give 2048.
        /// </summary>
        private static int ReadInt32(byte[] data, int index)
        {
            return (((data[index + 3] << 0x18) | (data[index + 2] << 0x10)) | (data[index + 1] << 8)) | data[index];
        }

        private static uint ReadUInt32(byte[] data, int index)
        {
            return ((uint)data[index + 3] << 0x18) | ((uint)data[index + 2] << 0x10) | ((uint)data[index + 1] << 8) | data[index];
        }

        /// <summary>
        /// Parses a blob that starts at index: the bytes at index to index+3 and a value at index+8
        /// must match fixed values, the bit length is at index+12, a 4-byte public exponent is at
        /// index+16, and the numbers start at index+20. Any exception in the parse, including the
        /// header check, is rethrown as a CryptographicException wrapping it.
        /// </summary>
        internal static RsaPrivateKeyParameters FromCapiBlob(byte[] blob, int index)
        {
            if (blob == null)
            {
                throw new ArgumentNullException("decryptedBlob");
            }
            if (index >= blob.Length)
            {
                throw new ArgumentException("currentIndex");
            }
            try
            {
                if (((blob[index] != 7) || (blob[index + 1] != 2)) || (((blob[index + 2] != 0) || (blob[index + 3] != 0)) || (ReadUInt32(blob, index + 8) != 0x32415352)))
                {
                    throw new CryptographicException("InvalidDataBlob");
                }
                int bitLength = ReadInt32(blob, index + 12);
                byte[] publicExponent = new byte[4];
                Buffer.BlockCopy(blob, index + 0x10, publicExponent, 0, 4);
                // Each field is reversed after copying, so its last stored byte becomes the first.
                Array.Reverse(publicExponent);
                int offset = index + 20;
                // Modulus length is the bit count divided by eight, and each prime-sized field is
                // half of that; a bit length of 2048 gives 256 and 128 bytes, so the modulus, five
                // 128-byte fields and a 256-byte private exponent occupy 1152 bytes after the
                // header.
                int modulusLength = bitLength >> 3;
                byte[] modulus = new byte[modulusLength];
                Buffer.BlockCopy(blob, offset, modulus, 0, modulusLength);
                Array.Reverse(modulus);
                offset += modulusLength;
                int primeLength = modulusLength >> 1;
                byte[] prime1 = new byte[primeLength];
                Buffer.BlockCopy(blob, offset, prime1, 0, primeLength);
                Array.Reverse(prime1);
                offset += primeLength;
                byte[] prime2 = new byte[primeLength];
                Buffer.BlockCopy(blob, offset, prime2, 0, primeLength);
                Array.Reverse(prime2);
                offset += primeLength;
                byte[] exponent1 = new byte[primeLength];
                Buffer.BlockCopy(blob, offset, exponent1, 0, primeLength);
                Array.Reverse(exponent1);
                offset += primeLength;
                byte[] exponent2 = new byte[primeLength];
                Buffer.BlockCopy(blob, offset, exponent2, 0, primeLength);
                Array.Reverse(exponent2);
                offset += primeLength;
                byte[] coefficient = new byte[primeLength];
                Buffer.BlockCopy(blob, offset, coefficient, 0, primeLength);
                Array.Reverse(coefficient);
                offset += primeLength;
                // When the bound check fails, nothing is copied and privateExponent keeps the zero
                // bytes of a new array.
                byte[] privateExponent = new byte[modulusLength];
                if ((offset + modulusLength + index) <= blob.Length)
                {
                    Buffer.BlockCopy(blob, offset, privateExponent, 0, modulusLength);
                    Array.Reverse(privateExponent);
                }
                return new RsaPrivateKeyParameters(new SG(1, modulus), new SG(1, publicExponent), new SG(1, privateExponent), new SG(1, prime1), new SG(1, prime2), new SG(1, exponent1), new SG(1, exponent2), new SG(1, coefficient));
            }
            catch (Exception exception)
            {
                throw new CryptographicException("InvalidDataBlob", exception);
            }
        }

        internal SG PublicExponent
        {
            get
            {
                return this.publicExponent;
            }
        }

        internal SG P
        {
            get
            {
                return this.p;
            }
        }

        internal SG Q
        {
            get
            {
                return this.q;
            }
        }

        internal SG DP
        {
            get
            {
                return this.dp;
            }
        }

        internal SG DQ
        {
            get
            {
                return this.dq;
            }
        }

        internal SG QInv
        {
            get
            {
                return this.qInv;
            }
        }
    }


}
