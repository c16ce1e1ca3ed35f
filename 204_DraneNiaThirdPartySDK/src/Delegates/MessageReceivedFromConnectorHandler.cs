using DraneNia.ThirdParty.SDK.Commands;

namespace DraneNia.ThirdParty.SDK.Delegates
{
    /// <summary>
    /// Raised by the SDK facade for every message the connector passes on from Tortetra Engineer.
    /// </summary>
    public delegate void MessageReceivedFromConnectorHandler(object sender, IApiMessage message);
}
