/*
 * Declares three uint-backed option sets for signature verification: provider flags, a
 * revocation-check choice, and the kind of object to verify.
 */
using System;
using System.IO;

namespace SyneLin.LTools
{
    /// <summary>
    /// Each member is a distinct power of two, so options combine with bitwise OR.
    /// </summary>
    [Flags]
    internal enum DigitalSignatureVerificationProvFlags : uint
	{
		UseIe4TrustFlag = 1,
		NoIe4ChainFlag = 2,
		NoPolicyUsageFlag = 4,
		RevocationCheckNone = 16, // 0x00000010
		RevocationCheckEndCert = 32, // 0x00000020
		RevocationCheckChain = 64, // 0x00000040
		RevocationCheckChainExcludeRoot = 128, // 0x00000080
		SaferFlag = 256, // 0x00000100
		HashOnlyFlag = 512, // 0x00000200
		UseDefaultOsverCheck = 1024, // 0x00000400
		LifetimeSigningFlag = 2048, // 0x00000800
		CacheOnlyUrlRetrieval = 4096, // 0x00001000
		DisableMD2andMD4 = 8192, // 0x00002000
	}

    internal enum DigitalSignatureVerificationRevocationChecks : uint
    {
        None = 0,
        WholeChain = 1,
    }

    /// <summary>
    /// Values start at 1, so zero has no named member.
    /// </summary>
    internal enum DigitalSignatureVerificationChoice : uint
    {
        File = 1,
        Catalog = 2,
        Blob = 3,
        Signer = 4,
        Certificate = 5
    }
}
