using System.Runtime.CompilerServices;

namespace CSInfrastructure.Events
{
    public enum LogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error
    }

    /// <summary>
    /// A log message sent through <see cref="IEventService"/>, with the member, file and line that
    /// wrote it.
    /// </summary>
    public sealed class LogEvent
    {
        private LogEvent(LogLevel level, string message, string source, string sourceFile, int sourceLineNumber)
        {
            this.Level = level;
            this.Message = message;
            this.Source = source;
            this.SourceFile = sourceFile;
            this.SourceLineNumber = sourceLineNumber;
        }

        public LogLevel Level { get; }
        public string Message { get; }
        public string Source { get; }
        public string SourceFile { get; }
        public int SourceLineNumber { get; }

        public static LogEvent Trace(string message = null, [CallerMemberName] string source = null, [CallerFilePath] string sourceFile = null, [CallerLineNumber] int sourceLineNumber = -1)
            => new LogEvent(LogLevel.Trace, message, source, sourceFile, sourceLineNumber);

        public static LogEvent Debug(string message, [CallerMemberName] string source = null, [CallerFilePath] string sourceFile = null, [CallerLineNumber] int sourceLineNumber = -1)
            => new LogEvent(LogLevel.Debug, message, source, sourceFile, sourceLineNumber);

        public static LogEvent Info(string message, [CallerMemberName] string source = null, [CallerFilePath] string sourceFile = null, [CallerLineNumber] int sourceLineNumber = -1)
            => new LogEvent(LogLevel.Info, message, source, sourceFile, sourceLineNumber);

        public static LogEvent Warn(string message, [CallerMemberName] string source = null, [CallerFilePath] string sourceFile = null, [CallerLineNumber] int sourceLineNumber = -1)
            => new LogEvent(LogLevel.Warn, message, source, sourceFile, sourceLineNumber);

        public static LogEvent Error(string message, [CallerMemberName] string source = null, [CallerFilePath] string sourceFile = null, [CallerLineNumber] int sourceLineNumber = -1)
            => new LogEvent(LogLevel.Error, message, source, sourceFile, sourceLineNumber);

        public override string ToString() => $"{this.Level} {this.Source}: {this.Message}";
    }
}
