/*
 * Computes an MD5 digest incrementally. Bytes are gathered into 4-byte little-endian words,
 * sixteen words fill a block, and each full block is mixed into the four state words by
 * ProcessBlock. Update and BlockUpdate may be called any number of times with any split of the
 * input. DoFinal then pads the data, appends the bit length, writes the 16-byte digest and resets
 * the instance so it can hash a new message.
 */
using System;

namespace A
{
    internal class Md5Digest
    {
        /// <summary>
        /// Number of bytes DoFinal writes and returns.
        /// </summary>
        private const int DigestLength = 16;
        /// <summary>
        /// Holds up to three bytes of an unfinished word between calls; wordBufferOffset counts how
        /// many are held.
        /// </summary>
        private byte[] wordBuffer;
        private int wordBufferOffset;
        /// <summary>
        /// Total bytes fed since the last reset, used for the length trailer.
        /// </summary>
        private long byteCount;
        /// <summary>
        /// The sixteen words of the block being built. blockOffset is the next free index, and both
        /// are cleared after every ProcessBlock.
        /// </summary>
        private int[] block;
        /// <summary>
        /// Running state A to D: seeded by Reset and added to after every block.
        /// </summary>
        private int stateA;
        private int stateB;
        private int stateC;
        private int stateD;
        private int blockOffset;

        internal Md5Digest()
        {
            this.wordBuffer = new byte[4];
            this.block = new int[16];


            // Reset seeds the state and clears the buffers, so a new instance can be used at once.
            this.Reset();
        }

        /// <summary>
        /// Left rotation amounts for each step. S1x serve the first round, S2x the second and so
        /// on, and each round cycles through its four values.
        /// </summary>
        private static readonly int S11 = 7;
        private static readonly int S12 = 12;
        private static readonly int S13 = 17;
        private static readonly int S14 = 22;
        private static readonly int S21 = 5;
        private static readonly int S22 = 9;
        private static readonly int S23 = 14;
        private static readonly int S24 = 20;
        private static readonly int S31 = 4;
        private static readonly int S32 = 11;
        private static readonly int S33 = 16;
        private static readonly int S34 = 23;
        private static readonly int S41 = 6;
        private static readonly int S42 = 10;
        private static readonly int S43 = 15;
        private static readonly int S44 = 21;

        internal void Update( byte input )
        {
            // The fourth byte completes a word, which goes straight to ProcessWord.
            this.wordBuffer[ ( this.wordBufferOffset++ ) ] = input;
            if ( ( this.wordBufferOffset ) == this.wordBuffer.Length )
            {
                this.ProcessWord( this.wordBuffer, 0 );
                this.wordBufferOffset = 0;
            }
            this.byteCount += 1L;
        }

        internal void BlockUpdate( byte[] input, int offset, int length )
        {
            // Feeds single bytes until any unfinished word is completed, so whole words can then
            // be read directly from input.
            while ( ( this.wordBufferOffset != 0 )
            && ( length > 0 ) )
            {
                this.Update( input[ offset ] );
                offset++;
                length--;
            }
            // The test is strictly greater, so a final 4 bytes go through the byte loop with the
            // same result. For example, 10 bytes with an empty buffer give two words here, and the
            // last 2 bytes wait in wordBuffer.
            while ( length > this.wordBuffer.Length )
            {
                this.ProcessWord( input, offset );
                offset += this.wordBuffer.Length;
                length -= this.wordBuffer.Length;
                // byteCount must be advanced here because Update is skipped for these bytes.
                this.byteCount += this.wordBuffer.Length;
            }
            while ( length > 0 )
            {
                this.Update( input[ offset ] );
                offset++;
                length--;
            }
        }

        internal void Finish()
        {
            // The length is taken before padding, since the trailer records only the message bits.
            long bitLength = this.byteCount << 3;
            // Adds the 0x80 marker, then zero bytes up to a word boundary. The rest of the block
            // is already zero because the block is cleared after each use.
            this.Update( 128 );
            while ( this.wordBufferOffset != 0 )
            {
                this.Update( 0 );
            }
            this.ProcessLength( bitLength );
            this.ProcessBlock();
        }

        /// <summary>
        /// Packs four bytes into the next block word, low byte first. The sixteenth word triggers
        /// ProcessBlock.
        /// </summary>
        internal void ProcessWord( byte[] input, int offset )
        {
            this.block[ ( this.blockOffset++ ) ] = ( ( input[ offset ] & 255 ) | ( input[ ( offset + 1 ) ] & 255 ) << 8 | ( input[ ( offset + 2 ) ] & 255 ) << 16 | ( input[ ( offset + 3 ) ] & 255 ) << 24 );
            if ( this.blockOffset == 16 )
            {
                this.ProcessBlock();
            }
        }

        /// <summary>
        /// If word 14 or 15 is already taken, the current block is processed first so that the
        /// length lands in a fresh, zeroed block. A 56-byte message fills 14 words, the marker word
        /// raises blockOffset to 15, and an extra block then holds only the length.
        /// </summary>
        internal void ProcessLength( long bitLength )
        {
            if ( this.blockOffset > 14 )
            {
                this.ProcessBlock();
            }
            // The low 32 bits go into word 14 and the high 32 bits into word 15.
            this.block[ 14 ] = (int) ( bitLength & 4294967295L );
            this.block[ 15 ] = (int) ( bitLength >> 32 );
        }

        private void UnpackWord( int word, byte[] output, int offset )
        {
            // Writes the word low byte first, the order the digest bytes use.
            output[ offset ] = ( (byte) word );
            output[ ( offset + 1 ) ] = ( (byte) ( word >> 8 ) );
            output[ ( offset + 2 ) ] = ( (byte) ( word >> 16 ) );
            output[ ( offset + 3 ) ] = ( (byte) ( word >> 24 ) );
        }

        internal int DoFinal( byte[] output, int offset )
        {
            // output must have 16 bytes free from offset. Finish processes the last block, state A
            // to D is written in that order, and Reset prepares the instance for a new message.
            this.Finish();
            this.UnpackWord( this.stateA, output, offset );
            this.UnpackWord( this.stateB, output, offset + 4 );
            this.UnpackWord( this.stateC, output, offset + 8 );
            this.UnpackWord( this.stateD, output, offset + 12 );

            this.Reset();
            return DigestLength;
        }

        internal void Reset()
        {
            this.byteCount = 0L;
            this.wordBufferOffset = 0;
            Array.Clear( this.wordBuffer, 0, this.wordBuffer.Length );
            this.stateA = 1732584193; //67452301
            this.stateB = -271733879; //EFCDAB89
            this.stateC = -1732584194; //98BADCFE
            this.stateD = 271733878; //10325476
            this.blockOffset = 0;
            // Keeps the rule that unused block words are zero, which Finish and ProcessLength
            // depend on.
            for ( int i = 0; i != this.block.Length; i++ )
            {
                this.block[ i ] = 0;
            }
        }

        private int RotateLeft( int x, int n )
        {
            // The unsigned shift stops the sign bit from spreading into the wrapped bits. It is
            // valid for n from 1 to 31, and the amounts used here run from 4 to 23.
            return x << n | (int) ( (uint) x >> ( 32 - n ) );
        }

        private int F( int u, int v, int w )
        {
            // Takes bits of v where u is set and bits of w where it is not.
            return u & v | ~u & w;
        }

        private int G( int u, int v, int w )
        {
            // Takes bits of u where w is set and bits of v where it is not.
            return u & w | v & ~w;
        }

        private int H( int u, int v, int w )
        {
            // The parity of the three words.
            return u ^ v ^ w;
        }

        private int I( int u, int v, int w )
        {
            // Drives the fourth round.
            return v ^ ( u | ~w );
        }

        /// <summary>
        /// Runs four rounds of sixteen steps, one round each for F, G, H and I. Each step adds the
        /// function value, one block word and a constant to one state variable, rotates it, and
        /// adds the next variable.
        /// </summary>
        internal void ProcessBlock()
        {
            int a = this.stateA;
            int b = this.stateB;
            int c = this.stateC;
            int d = this.stateD;

            // The first round reads the block words in order 0 to 15.
            a = this.RotateLeft( a + this.F( b, c, d ) + this.block[ 0 ] + -680876936, S11 ) + b;
            d = this.RotateLeft( d + this.F( a, b, c ) + this.block[ 1 ] + -389564586, S12 ) + a;
            c = this.RotateLeft( c + this.F( d, a, b ) + this.block[ 2 ] + 606105819, S13 ) + d;
            b = this.RotateLeft( b + this.F( c, d, a ) + this.block[ 3 ] + -1044525330, S14 ) + c;
            a = this.RotateLeft( a + this.F( b, c, d ) + this.block[ 4 ] + -176418897, S11 ) + b;
            d = this.RotateLeft( d + this.F( a, b, c ) + this.block[ 5 ] + 1200080426, S12 ) + a;
            c = this.RotateLeft( c + this.F( d, a, b ) + this.block[ 6 ] + -1473231341, S13 ) + d;
            b = this.RotateLeft( b + this.F( c, d, a ) + this.block[ 7 ] + -45705983, S14 ) + c;

            a = this.RotateLeft( a + this.F( b, c, d ) + this.block[ 8 ] + 1770035416, S11 ) + b;
            d = this.RotateLeft( d + this.F( a, b, c ) + this.block[ 9 ] + -1958414417, S12 ) + a;
            c = this.RotateLeft( c + this.F( d, a, b ) + this.block[ 10 ] + -42063, S13 ) + d;
            b = this.RotateLeft( b + this.F( c, d, a ) + this.block[ 11 ] + -1990404162, S14 ) + c;
            a = this.RotateLeft( a + this.F( b, c, d ) + this.block[ 12 ] + 1804603682, S11 ) + b;
            d = this.RotateLeft( d + this.F( a, b, c ) + this.block[ 13 ] + -40341101, S12 ) + a;
            c = this.RotateLeft( c + this.F( d, a, b ) + this.block[ 14 ] + -1502002290, S13 ) + d;
            b = this.RotateLeft( b + this.F( c, d, a ) + this.block[ 15 ] + 1236535329, S14 ) + c;

            // The second round reads the words starting at 1 and stepping by 5 modulo 16: 1, 6,
            // 11, 0, 5 and so on.
            a = this.RotateLeft( a + this.G( b, c, d ) + this.block[ 1 ] + -165796510, S21 ) + b;
            d = this.RotateLeft( d + this.G( a, b, c ) + this.block[ 6 ] + -1069501632, S22 ) + a;
            c = this.RotateLeft( c + this.G( d, a, b ) + this.block[ 11 ] + 643717713, S23 ) + d;
            b = this.RotateLeft( b + this.G( c, d, a ) + this.block[ 0 ] + -373897302, S24 ) + c;
            a = this.RotateLeft( a + this.G( b, c, d ) + this.block[ 5 ] + -701558691, S21 ) + b;
            d = this.RotateLeft( d + this.G( a, b, c ) + this.block[ 10 ] + 38016083, S22 ) + a;
            c = this.RotateLeft( c + this.G( d, a, b ) + this.block[ 15 ] + -660478335, S23 ) + d;
            b = this.RotateLeft( b + this.G( c, d, a ) + this.block[ 4 ] + -405537848, S24 ) + c;

            a = this.RotateLeft( a + this.G( b, c, d ) + this.block[ 9 ] + 568446438, S21 ) + b;
            d = this.RotateLeft( d + this.G( a, b, c ) + this.block[ 14 ] + -1019803690, S22 ) + a;
            c = this.RotateLeft( c + this.G( d, a, b ) + this.block[ 3 ] + -187363961, S23 ) + d;
            b = this.RotateLeft( b + this.G( c, d, a ) + this.block[ 8 ] + 1163531501, S24 ) + c;
            a = this.RotateLeft( a + this.G( b, c, d ) + this.block[ 13 ] + -1444681467, S21 ) + b;
            d = this.RotateLeft( d + this.G( a, b, c ) + this.block[ 2 ] + -51403784, S22 ) + a;
            c = this.RotateLeft( c + this.G( d, a, b ) + this.block[ 7 ] + 1735328473, S23 ) + d;
            b = this.RotateLeft( b + this.G( c, d, a ) + this.block[ 12 ] + -1926607734, S24 ) + c;

            // The third round starts at 5 and steps by 3 modulo 16: 5, 8, 11, 14, 1 and so on.
            a = this.RotateLeft( a + this.H( b, c, d ) + this.block[ 5 ] + -378558, S31 ) + b;
            d = this.RotateLeft( d + this.H( a, b, c ) + this.block[ 8 ] + -2022574463, S32 ) + a;
            c = this.RotateLeft( c + this.H( d, a, b ) + this.block[ 11 ] + 1839030562, S33 ) + d;
            b = this.RotateLeft( b + this.H( c, d, a ) + this.block[ 14 ] + -35309556, S34 ) + c;
            a = this.RotateLeft( a + this.H( b, c, d ) + this.block[ 1 ] + -1530992060, S31 ) + b;
            d = this.RotateLeft( d + this.H( a, b, c ) + this.block[ 4 ] + 1272893353, S32 ) + a;
            c = this.RotateLeft( c + this.H( d, a, b ) + this.block[ 7 ] + -155497632, S33 ) + d;
            b = this.RotateLeft( b + this.H( c, d, a ) + this.block[ 10 ] + -1094730640, S34 ) + c;

            a = this.RotateLeft( a + this.H( b, c, d ) + this.block[ 13 ] + 681279174, S31 ) + b;
            d = this.RotateLeft( d + this.H( a, b, c ) + this.block[ 0 ] + -358537222, S32 ) + a;
            c = this.RotateLeft( c + this.H( d, a, b ) + this.block[ 3 ] + -722521979, S33 ) + d;
            b = this.RotateLeft( b + this.H( c, d, a ) + this.block[ 6 ] + 76029189, S34 ) + c;
            a = this.RotateLeft( a + this.H( b, c, d ) + this.block[ 9 ] + -640364487, S31 ) + b;
            d = this.RotateLeft( d + this.H( a, b, c ) + this.block[ 12 ] + -421815835, S32 ) + a;
            c = this.RotateLeft( c + this.H( d, a, b ) + this.block[ 15 ] + 530742520, S33 ) + d;
            b = this.RotateLeft( b + this.H( c, d, a ) + this.block[ 2 ] + -995338651, S34 ) + c;

            // The fourth round starts at 0 and steps by 7 modulo 16: 0, 7, 14, 5 and so on.
            a = this.RotateLeft( a + this.I( b, c, d ) + this.block[ 0 ] + -198630844, S41 ) + b;
            d = this.RotateLeft( d + this.I( a, b, c ) + this.block[ 7 ] + 1126891415, S42 ) + a;
            c = this.RotateLeft( c + this.I( d, a, b ) + this.block[ 14 ] + -1416354905, S43 ) + d;
            b = this.RotateLeft( b + this.I( c, d, a ) + this.block[ 5 ] + -57434055, S44 ) + c;
            a = this.RotateLeft( a + this.I( b, c, d ) + this.block[ 12 ] + 1700485571, S41 ) + b;
            d = this.RotateLeft( d + this.I( a, b, c ) + this.block[ 3 ] + -1894986606, S42 ) + a;
            c = this.RotateLeft( c + this.I( d, a, b ) + this.block[ 10 ] + -1051523, S43 ) + d;
            b = this.RotateLeft( b + this.I( c, d, a ) + this.block[ 1 ] + -2054922799, S44 ) + c;

            a = this.RotateLeft( a + this.I( b, c, d ) + this.block[ 8 ] + 1873313359, S41 ) + b;
            d = this.RotateLeft( d + this.I( a, b, c ) + this.block[ 15 ] + -30611744, S42 ) + a;
            c = this.RotateLeft( c + this.I( d, a, b ) + this.block[ 6 ] + -1560198380, S43 ) + d;
            b = this.RotateLeft( b + this.I( c, d, a ) + this.block[ 13 ] + 1309151649, S44 ) + c;
            a = this.RotateLeft( a + this.I( b, c, d ) + this.block[ 4 ] + -145523070, S41 ) + b;
            d = this.RotateLeft( d + this.I( a, b, c ) + this.block[ 11 ] + -1120210379, S42 ) + a;
            c = this.RotateLeft( c + this.I( d, a, b ) + this.block[ 2 ] + 718787259, S43 ) + d;
            b = this.RotateLeft( b + this.I( c, d, a ) + this.block[ 9 ] + -343485551, S44 ) + c;

            // The result of the block is added onto the state rather than replacing it.
            this.stateA += a;
            this.stateB += b;
            this.stateC += c;
            this.stateD += d;

            // Clearing the block lets the next block, or the padding in Finish, assume that unused
            // words are zero.
            this.blockOffset = 0;
            for ( int i = 0; i != this.block.Length; i++ )
            {
                this.block[ i ] = 0;
            }
        }
    }
}
