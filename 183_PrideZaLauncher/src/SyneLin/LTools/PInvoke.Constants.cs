using System;

namespace SyneLin.LTools
{
    /// <summary>
    /// Values are passed to native WinVerifyTrust as raw numbers, so none may be renumbered.
    /// </summary>
    internal enum DigitalSignatureVerificationChoice : uint
    {
        File = (1u),
        Catalog = (2u),
        Blob = (3u),
        Signer = (4u),
        Certificate = (5u),
    }

    /// <summary>
    /// Single-bit flags that are combined with bitwise OR. Each value must keep its exact bit.
    /// </summary>
    [Flags()]
    internal enum DigitalSignatureVerificationProvFlags : uint
    {
        UseIe4TrustFlag = (0x00000001u),
        NoIe4ChainFlag = (0x00000002u),
        NoPolicyUsageFlag = (0x00000004u),
        /// <summary>
        /// Only one of these revocation-check flags is meant to be set at a time.
        /// </summary>
        RevocationCheckNone = (0x00000010u),
        RevocationCheckEndCert = (0x00000020u),
        RevocationCheckChain = (0x00000040u),
        RevocationCheckChainExcludeRoot = (0x00000080u),
        SaferFlag = (0x00000100u),
        HashOnlyFlag = (0x00000200u),
        UseDefaultOsverCheck = (0x00000400u),
        LifetimeSigningFlag = (0x00000800u),
        CacheOnlyUrlRetrieval = (0x00001000u),
        DisableMD2andMD4 = (0x00002000u),
    }

    /// <summary>
    /// None is 0, so a zeroed field means no revocation check.
    /// </summary>
    internal enum DigitalSignatureVerificationRevocationChecks : uint
    {
        None = (0u),
        WholeChain = (1u),
    }

    /// <summary>
    /// A Verify call holds state data that a later Close call must release.
    /// </summary>
    internal enum DigitalSignatureVerificationStateAction : uint
    {
        Ignore = (0u),
        Verify = (1u),
        Close = (2u),
        AutoCache = (3u),
        AutoCacheFlush = (4u),
    }

    /// <summary>
    /// None is 2, not 0, so a zeroed field is not a valid choice.
    /// </summary>
    internal enum DigitalSignatureVerificationUIChoice : uint
    {
        All = (1u),
        None = (2u),
        NoBad = (3u),
        NoGood = (4u),
    }

    /// <summary>
    /// Execute is 0, so a zeroed field selects it.
    /// </summary>
    internal enum DigitalSignatureVerificationUIContext : uint
    {
        Execute = (0u),
        Install = (1u),
    }

    /// <summary>
    /// Verification via <see cref = "PInvoke.WinTrust.WinVerifyTrust(nint,System.Guid,PInvoke.WinTrust.WinTrustData)" /> result.
    /// </summary>
    internal enum WinVerifyTrustResult : uint
    {
        /// <summary>
        /// The operation succeeded.
        /// </summary>
        Success = (0u),

        /// <summary>
        /// The certificate or signature cannot be found.
        /// </summary>
        /// <remarks>
        /// <para>If the client was verifying the file by a file name stored on disk and got this error then there was no certificate embedded in the file and the certificate also could not be found in the catalog files installed on the system.</para>
        /// 
        /// <para>If the client is verifying an AnSI format certificate or signature that has been stored in a catalog file and got this error then the certificate or signature could not be found in any of the catalog files installed on the system.</para>
        /// </remarks>
        ObjectNotFound = (0x80092004u),

        /// <summary>
        /// The certificate passed in was self-signed and the root certificate could not be found or is invalid.
        /// </summary>
        /// <remarks>
        /// At this time software publishers can generate their own X.509 certificates to use for signing. This allows software publishers to generate a self-signed certificate that would allow them to sign their files with their certificate. This self-signed certificate can be used to put a private mark on the file, but it provides no counter signature. It is expected that most users will use managed signing.
        /// </remarks>
        SelfSignedCertificate = (0x80092007u),

        /// <summary>
        /// The digital signature of the object did not verify.
        /// </summary>
        SignatureOrFileCorrupt = (0x80096010u),

        /// <summary>
        /// The trust provider is not recognized on this system.
        /// </summary>
        ProviderUnknown = (0x800B0001u),

        /// <summary>
        /// The trust provider does not support the specified action.
        /// </summary>
        ActionUnknown = (0x800B0002u),

        /// <summary>
        /// The trust provider does not support the form specified for the subject.
        /// </summary>
        SubjectFormUnknown = (0x800B0003u),

        /// <summary>
        /// The subject failed the specified verification action.
        /// </summary>
        SubjectNotTrusted = (0x800B0004u),

        /// <summary>
        /// The subject is a file that was not signed by a signer.
        /// </summary>
        FileNotSigned = (0x800B0100u),

        /// <summary>
        /// The signature was validated but the certificate is expired.
        /// </summary>
        SubjectCertExpired = (0x800B0101u),

        /// <summary>
        /// A certification chain processed correctly, but one of the CA certificates is not trusted by the policy provider.
        /// </summary>
        UntrustedRoot = (0x800B0109u),

        /// <summary>
        /// One of the certificates in the chain has been revoked.
        /// </summary>
        SubjectCertificateRevoked = (0x800B010Cu),

        /// <summary>
        /// The certificate was explicitly marked as untrusted by the user.
        /// </summary>
        SubjectExplicitlyDistrusted = (0x800B0111u),
    }
}
