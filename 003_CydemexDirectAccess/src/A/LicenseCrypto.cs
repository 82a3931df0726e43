/*
 * Signs and checks license data with a key blob. The message is hashed, any leading zero bytes of
 * the hash are replaced, and the result is run through RsaBlockCipher. The DH overload decodes the
 * license text, splits it into a message and a trailing signature sized from the key blob, and
 * passes the message to license.UG only when it checks out. Hashing goes through the ComputeHash
 * overloads, which choose SHA-1 or the local Md5Digest by an algorithm code.
 */
using System;
using System.Text;

namespace A
{
    internal class LicenseCrypto
    {
        public LicenseCrypto()
        {
        }

        /// <summary>
        /// Returns null when WH.R reports true for the text; otherwise it hashes the UTF-8 bytes of
        /// the text.
        /// </summary>
        internal static byte[] ComputeHash( string text, uint algorithm )
        {
            if ( WH.R( text ) )
                return null;
            return ComputeHash( Encoding.UTF8.GetBytes( text ), algorithm );
        }

        internal static byte[] ComputeHash( byte[] data, uint algorithm )
        {
            return ComputeHash( new byte[ 1 ][] { data }, algorithm );
        }

        /// <summary>
        /// Hashes all arrays as one stream, in order. Code 32772 gives a 20-byte SHA-1 hash; every
        /// other code, including the 32771 used in this class, gives a 16-byte Md5Digest hash.
        /// </summary>
        internal static byte[] ComputeHash( byte[][] data, uint algorithm )
        {
            byte[] hash = null;
            if ( algorithm == 32772 )
            {
                var sha1 = System.Security.Cryptography.SHA1.Create();
                foreach ( var item in data )
                {
                    sha1.TransformBlock( item, 0, item.Length, item, 0 );
                }
                // The zero-length final block only closes the SHA-1 run; data[0] serves just as a
                // non-null buffer.
                sha1.TransformFinalBlock( data[ 0 ], 0, 0 );
                hash = sha1.Hash;
            }
            else
            {
                var digest = new Md5Digest();
                hash = new byte[ 16 ];
                foreach ( var part in data )
                {
                    digest.BlockUpdate( part, 0, part.Length );
                }
                digest.DoFinal( hash, 0 );
            }
            return hash;
        }

        internal static bool VerifySignature( DH license, byte[] key )
        {
            int keySize = GetKeySize( key );
            // The key size chooses the decoding of license.C: WH.DB for size 64, Base64 otherwise.
            byte[] data = ( keySize == 64 ) ? WH.DB( license.C ) : Convert.FromBase64String( license.C );
            // The signature is the last keySize/8 bytes. For example, a size of 1024 makes the
            // final 128 bytes the signature and everything before them the message.
            int messageLength = data.Length - keySize / 8;
            byte[] message = new byte[ messageLength ];
            Buffer.BlockCopy( data, 0, message, 0, messageLength );
            byte[] signature = new byte[ data.Length - messageLength ];
            Buffer.BlockCopy( data, messageLength, signature, 0, signature.Length );
            bool valid = VerifySignature( message, signature, key );
            if ( valid )
            {
                // Only a message whose signature matched is handed to the license.
                license.UG( message );
            }
            return valid;
        }

        internal static bool VerifySignature( byte[] message, byte[] signature, byte[] key )
        {
            byte[] decrypted = RsaBlockCipher.Decrypt( signature, key );
            byte[] hash = null;
            // Keys of size 128 or less are compared against the 7-byte short hash and larger keys
            // against the full 16-byte hash. Sign makes the same choice, so both sides agree.
            if ( GetKeySize( key ) <= 128 )
            {
                hash = ComputeShortHash( message );
            }
            else
            {
                hash = ComputeHash( message, 32771u );
            }
            int i=0;
            // Leading zero bytes become their position plus one, and the loop stops at the first
            // non-zero byte, so 00 00 5C … becomes 01 02 5C …. Sign applies the same step.
            for (  i = 0; i < hash.Length; i++ )
            {
                if ( hash[ i ] != 0 )
                {
                    break;
                }
                hash[ i ] = (byte) ( i + 1 );
            }
            // WH.QB compares the first hash.Length bytes of the decrypted signature with the
            // adjusted hash.
            bool result = WH.QB( decrypted, 0, hash, 0, hash.Length );
            return result;
        }

        internal static byte[] GenerateRandomBytes( int length )
        {
            byte[] bytes = new byte[ length ];
            var randomProvider = new System.Security.Cryptography.RNGCryptoServiceProvider();
            // The bytes are random but never zero.
            randomProvider.GetNonZeroBytes( bytes );
            return bytes;
        }

        internal static int GetKeySize( byte[] key )
        {
            // Reads a 16-bit value at offset 1 of the key blob, in machine byte order, and doubles
            // it, so a stored 512 yields 1024.
            return BitConverter.ToInt16( key, 1 ) * 2;
        }

        internal static string CombineToBase64( byte[] first, byte[] second )
        {
            byte[] combined = new byte[ first.Length + second.Length ];
            first.CopyTo( combined, 0 );
            second.CopyTo( combined, first.Length );
            return ( Convert.ToBase64String( combined ) );
        }

        internal static string CombineToKeyString( byte[] first, byte[] second )
        {
            byte[] combined = new byte[ first.Length + second.Length ];
            first.CopyTo( combined, 0 );
            second.CopyTo( combined, first.Length );
            string keyString = WH.IB( combined );
            keyString = WH.TB( keyString, DL.B( 37893 ), 4 );
            return ( keyString );
        }

        private static byte[] ComputeShortHash( byte[] data )
        {
            byte[] fullHash = ComputeHash( data, 32771u );
            var shortHash = new byte[ 7 ];
            int index = 0;
            // From the 16-byte hash it keeps bytes 0, 2, …, 12, because i stops before 14. That
            // fills exactly 7 bytes.
            for ( int i = 0; i < fullHash.Length - 2; i += 2 )
            {
                shortHash[ index ] = fullHash[ i ];
                index++;
            }
            return shortHash;
        }

        internal static byte[] Sign( byte[] key, byte[] message )
        {
            byte[] hash = null;
            if ( GetKeySize( key ) <= 128 )
            {
                hash = ComputeShortHash( message );
            }
            else
            {
                hash = ComputeHash( message, 32771u );
            }
            int i=0;
            for (  i = 0; i < hash.Length; i++ )
            {
                if ( hash[ i ] != 0 )
                {
                    break;
                }
                hash[ i ] = (byte) ( i + 1 );
            }
            // Encrypting the adjusted hash with the key produces the signature that
            // VerifySignature later decrypts and compares.
            byte[] signature = RsaBlockCipher.Encrypt( hash, key );
            return signature;
        }

        internal static byte[] ConvertKey( byte[] key )
        {
            // Parses a private key blob and returns the matching public blob.
            RsaPrivateKeyParameters parsedKey = RsaPrivateKeyParameters.ReadPrivateKey( key );
            return parsedKey.ToPublicBlob();
        }
    }
}
