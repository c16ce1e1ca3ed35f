namespace PrideZa.AppErrorHandler
{
    using PrideZa.Diagnostics;
    using PrideZa.SupportCenterConnector;

    /// <summary>Helper static classes for exception handling.</summary>
    public static class ErrorMessageHelper
    {
        /// <summary>The exit code for exceptions causing process to fail and exit.</summary>
        public static readonly int UnhandledExceptionExitCode = 1;

        /// <summary>The exit code for canceling a long-duration operation.</summary>
        public static readonly int ApplicationRunCanceledExitCode = -1;
    }
}
