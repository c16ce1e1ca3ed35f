/*
 * Enumerations whose unsigned values match the Windows WinVerifyTrust result codes and the
 * WINTRUST_DATA UI choice, UI context and state action fields, so they can be passed to native
 * calls or compared with native results without conversion.
 */
namespace SyneLin.LTools
{
    /// <summary>
    /// The uint backing lets HRESULT codes with the high bit set, such as 0x800B0100, fit without
    /// sign issues.
    /// </summary>
    internal enum WinVerifyTrustResult : uint
    {
        Success = 0,
        ActionUnknown = 0x800B0002,
        SubjectFormUnknown = 0x800B0003,
        ProviderUnknown = 0x800B0001,
        SelfSignedCertificate = 0x80092007,
        ObjectNotFound = 0x80092004,
        SubjectExplicitlyDistrusted = 0x800B0111,
        SignatureOrFileCorrupt = 0x80096010,
        SubjectNotTrusted = 0x800B0004,
        FileNotSigned = 0x800B0100,
        SubjectCertExpired = 0x800B0101,
        UntrustedRoot = 0x800B0109,
        SubjectCertificateRevoked = 0x800B010C

    }

    internal enum DigitalSignatureVerificationUIChoice : uint
    {
        All = 1,
        None = 2,
        NoBad = 3,
        NoGood = 4
    }

    internal enum DigitalSignatureVerificationUIContext : uint
    {
        Execute = 0,
        Install = 1
    }

    internal enum DigitalSignatureVerificationStateAction : uint
    {
        Ignore = 0,
        Verify = 1,
        /// <summary>
        /// Verify leaves trust state open until a matching Close call.
        /// </summary>
        Close = 2,
        AutoCache = 3,
        AutoCacheFlush = 4
    }
}
