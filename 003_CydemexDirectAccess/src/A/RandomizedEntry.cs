/*
 * Pairs a value of type SG with an integer index, on top of the EI base, which receives the random
 * generator and the size. Both fields are set once in the constructor and only read afterwards.
 */
using System;
using System.Security.Cryptography;

namespace A
{
    using EI = Cydemex.DirectAccess.Execution.Macro.KeyGenerationParameters;
    using SG = Cydemex.DirectAccess.Execution.Macro.BigInteger;

    internal class RandomizedEntry : EI
    {
        private readonly SG _value;
        private readonly int _index;

        internal RandomizedEntry(SG value, RNGCryptoServiceProvider random, int size, int index)
            : base(random, size)
        {
            this._value = value;
            this._index = index;
        }

        internal SG Value
        {
            get
            {
                return _value;
            }
        }

        internal int Index
        {
            get
            {
                return _index;
            }
        }
    }
}
