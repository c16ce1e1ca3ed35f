/*
 * Numeric option sets for digital-signature verification. Unnumbered members take the previous
 * value plus one, so inserting or reordering members changes the values.
 */
using System;

namespace SyneLin.LTools {
   // https://docs.microsoft.com/en-us/windows/desktop/WinTrust/using-wintrust-functions
   // https://docs.microsoft.com/en-gb/windows/desktop/api/Softpub/ns-softpub-_wintrust_file_info
   // https://docs.microsoft.com/en-gb/windows/desktop/SecCrypto/signtool
   internal enum DigitalSignatureVerificationRevocationChecks : uint {
      /// <summary>
      /// None is 0 and WholeChain is 1.
      /// </summary>
      None,
      WholeChain
   }

   /// <summary>
   /// Sequential values from Ignore = 0 to AutoCacheFlush = 4.
   /// </summary>
   internal enum DigitalSignatureVerificationStateAction : uint {
      Ignore,
      Verify,
      Close,
      AutoCache,
      AutoCacheFlush
   }

   /// <summary>
   /// Each member is a single bit, so members combine with bitwise OR.
   /// </summary>
   [Flags]
   internal enum DigitalSignatureVerificationProvFlags : uint {
      UseIe4TrustFlag = 0x00000001,
      NoIe4ChainFlag = 0x00000002,
      NoPolicyUsageFlag = 0x00000004,
      RevocationCheckNone = 0x00000010,
      RevocationCheckEndCert = 0x00000020,
      RevocationCheckChain = 0x00000040,
      RevocationCheckChainExcludeRoot = 0x00000080,
      SaferFlag = 0x00000100,       // Used by software restriction policies. Should not be used.
      HashOnlyFlag = 0x00000200,
      UseDefaultOsverCheck = 0x00000400,
      LifetimeSigningFlag = 0x00000800,
      CacheOnlyUrlRetrieval = 0x00001000,
      DisableMD2andMD4 = 0x00002000       // Disallows use of MD2 and MD4
   }

   /// <summary>
   /// Numbering starts at 1, so the values run from File = 1 to Certificate = 5 and no member is 0.
   /// </summary>
   internal enum DigitalSignatureVerificationChoice : uint {
      File = 1,
      Catalog,
      Blob,
      Signer,
      Certificate
   }
}
