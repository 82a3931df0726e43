using System;
using System.Globalization;
using LicenseProtector;

namespace Cydemex.DirectAccess.Helpers
{
    /// <summary>
    /// Gives the number that identifies this installation on the buy page of an unlicensed copy:
    /// the first 31 bits of the licence protector's machine code, so it stays the same on every
    /// call on the same machine.
    /// </summary>
    public class InstallationNumberGenerator : IDisposable
    {
        private readonly Protector protector = new Protector();

        public int Generate()
        {
            string code = protector.MachineCode.Replace("-", string.Empty);
            return (int)(uint.Parse(code.Substring(0, 8), NumberStyles.HexNumber) & 0x7FFFFFFF);
        }

        public void Dispose()
        {
            protector.Dispose();
        }
    }
}
