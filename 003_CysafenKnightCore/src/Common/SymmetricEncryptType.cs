/*
 * Byte-sized codes naming four symmetric ciphers from System.Security.Cryptography.
 */
using System.Security.Cryptography;

namespace Cysafen.Knight.Core.Common
{
    public enum SymmetricEncryptType : byte
    {
        DES = 0,      
        RC2 = 1,
        Rijndael = 2,
        TripleDES = 3
    }
}
