namespace PrideZa.AppErrorHandler.Entities
{
    /// <summary>
    /// The troubleshooting service's answer about a reported failure: its state and the release
    /// that fixes it.
    /// </summary>
    public class TroubleshootingReturnEntity
    {
        public ErrorStatus Status { get; set; }

        public string ReleaseVersion { get; set; }
    }
}
