/*
 * Holds a matched public and private key of type CI. The constructor checks that the first key is
 * not private and the second is, and both are then exposed read-only.
 */
using System;

namespace A
{
    using CI = Cydemex.DirectAccess.Execution.Macro.AsymmetricKeyParameter;

    internal class KeyPair
    {
        private readonly CI publicKey;
        private readonly CI privateKey;

        /// <summary>
        /// Swapped arguments fail here with ArgumentException instead of surfacing later during
        /// signing or checking.
        /// </summary>
        internal KeyPair( CI publicKey, CI privateKey )
        {
            if ( publicKey.IsPrivate )
                throw new ArgumentException( DL.B( 221574 ), DL.B( 221617 ) );
            if ( !privateKey.IsPrivate )
                throw new ArgumentException( DL.B( 221648 ), DL.B( 221693 ) );

            this.publicKey = publicKey;
            this.privateKey = privateKey;
        }

        internal CI PublicKey
        {
            get { return publicKey; }
        }

        internal CI PrivateKey
        {
            get { return privateKey; }
        }
    }
}
