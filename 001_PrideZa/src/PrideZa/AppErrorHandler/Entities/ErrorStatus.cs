namespace PrideZa.AppErrorHandler.Entities
{
    /// <summary>
    /// State of a reported failure: the states the troubleshooting service gives, and the
    /// states the client sets when it could not ask.
    /// </summary>
    public enum ErrorStatus
    {
        Open,
        InProgress,
        Resolved,
        NotReportedToSentry,
        TroubleshootingTimedOut,
        TroubleshootingFailedWithError
    }
}
