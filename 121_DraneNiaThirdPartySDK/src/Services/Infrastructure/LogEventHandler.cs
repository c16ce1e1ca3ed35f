using System.Runtime.CompilerServices;

namespace DraneNia.ThirdParty.SDK.Services.Infrastructure
{
    /// <summary>
    /// One log line with where it came from; callers may pass the source themselves, otherwise the
    /// compiler fills in the calling member, file and line.
    /// </summary>
    public delegate void LogEventHandler(string message,
        [CallerMemberName] string source = null,
        [CallerFilePath] string sourceMethod = null,
        [CallerLineNumber] int sourceLineNumber = -1);
}
