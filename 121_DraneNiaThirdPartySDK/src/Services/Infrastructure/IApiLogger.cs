namespace DraneNia.ThirdParty.SDK.Services.Infrastructure
{
    /// <summary>
    /// The SDK's logging sink: one handler per level.
    /// </summary>
    public interface IApiLogger
    {
        LogEventHandler Debug { get; }

        LogEventHandler Info { get; }

        LogEventHandler Error { get; }
    }
}
