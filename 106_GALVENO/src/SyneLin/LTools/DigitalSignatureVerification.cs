using System;

namespace SyneLin.LTools;

/// <summary>
/// Kind of object whose signature is verified.
/// </summary>
internal enum DigitalSignatureVerificationChoice : uint
{
	/// <summary>
	/// Values are fixed unsigned numbers, so the members must not be reordered or renumbered.
	/// </summary>
	File = 1,
	Catalog = 2,
	Blob = 3,
	Signer = 4,
	Certificate = 5,
}

/// <summary>
/// Provider flags for signature verification.
/// </summary>
[Flags]
internal enum DigitalSignatureVerificationProvFlags : uint
{
	/// <summary>
	/// These are bit flags meant to be combined with bitwise OR; each member occupies its own bit.
	/// </summary>
	UseIe4TrustFlag = 0x00000001,
	NoIe4ChainFlag = 0x00000002,
	NoPolicyUsageFlag = 0x00000004,
	RevocationCheckNone = 0x00000010,
	RevocationCheckEndCert = 0x00000020,
	RevocationCheckChain = 0x00000040,
	RevocationCheckChainExcludeRoot = 0x00000080,
	SaferFlag = 0x00000100,
	HashOnlyFlag = 0x00000200,
	UseDefaultOsverCheck = 0x00000400,
	LifetimeSigningFlag = 0x00000800,
	CacheOnlyUrlRetrieval = 0x00001000,
	DisableMD2andMD4 = 0x00002000,
}

/// <summary>
/// Revocation checks for signature verification.
/// </summary>
internal enum DigitalSignatureVerificationRevocationChecks : uint
{
	None = 0,
	WholeChain = 1,
}

/// <summary>
/// State action for signature verification.
/// </summary>
internal enum DigitalSignatureVerificationStateAction : uint
{
	/// <summary>
	/// Members map to fixed numeric codes, so their order and values must stay as they are.
	/// </summary>
	Ignore = 0,
	Verify = 1,
	Close = 2,
	AutoCache = 3,
	AutoCacheFlush = 4,
}

/// <summary>
/// User interface choice for signature verification.
/// </summary>
internal enum DigitalSignatureVerificationUIChoice : uint
{
	All = 1,
	None = 2,
	NoBad = 3,
	NoGood = 4,
}

/// <summary>
/// User interface context for signature verification.
/// </summary>
internal enum DigitalSignatureVerificationUIContext : uint
{
	Execute = 0,
	Install = 1,
}

/// <summary>
/// Result codes of the trust verification.
/// </summary>
internal enum WinVerifyTrustResult : uint
{
	/// <summary>
	/// Only Success (0) means the signature verified; every other value is an HRESULT-style failure
	/// code with the high bit set, which is why the type is uint.
	/// </summary>
	Success = 0,
	ObjectNotFound = 0x80092004,
	SelfSignedCertificate = 0x80092007,
	SignatureOrFileCorrupt = 0x80096010,
	ProviderUnknown = 0x800B0001,
	ActionUnknown = 0x800B0002,
	SubjectFormUnknown = 0x800B0003,
	SubjectNotTrusted = 0x800B0004,
	FileNotSigned = 0x800B0100,
	SubjectCertExpired = 0x800B0101,
	UntrustedRoot = 0x800B0109,
	SubjectCertificateRevoked = 0x800B010C,
	SubjectExplicitlyDistrusted = 0x800B0111,
}
