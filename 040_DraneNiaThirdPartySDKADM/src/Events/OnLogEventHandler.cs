using CSInfrastructure.Events;

namespace DraneNia.ThirdParty.SDK.ADM.Events
{
    /// <summary>
    /// Receives the log lines of the SDK.ADM services (see
    /// <see cref="IThirdPartySdkAnalysisDataModelWrapper.EnableLogging"/>).
    /// </summary>
    public delegate void OnLogEventHandler(LogEvent logEvent);
}
