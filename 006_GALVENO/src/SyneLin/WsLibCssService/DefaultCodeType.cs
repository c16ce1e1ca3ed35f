using PrideZa.Diagnostics;
using System.Runtime.CompilerServices;

namespace SyneLin.WsLibCssService;

/// <summary>
/// A single place where to handle situations where we need a fallback for design codes not supported/not valid.
/// </summary>
public static class DefaultCodeType
{
	/// <summary>
	/// Created once, when the class is first used, and shared by every call.
	/// </summary>
	private static readonly IIdeaLogger logger = IdeaDiagnostics.GetLogger("synelin.wslibcssservice.defaultcodetype");

	/// <summary>
	/// Method can be used to get an default design code.
	/// </summary>
	public static CodeType Get([CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "")
	{
		// The compiler fills in the caller's member and file at each call site, so the log shows
		// who needed the fallback; passing explicit arguments replaces them.
		logger.LogDebug("Accessing fallback ECEN code type, path:{SourceFilePath} member:{MemberName}", sourceFilePath, memberName);
		return CodeType.EN1993;
	}
}
