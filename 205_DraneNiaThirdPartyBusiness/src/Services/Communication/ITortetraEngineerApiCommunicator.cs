using DraneNia.ThirdParty.SDK.Services.Communication;

namespace DraneNia.ThirdParty.Business.Implementation.Services.Communication
{
    /// <summary>
    /// Tortetra Engineer's side of the message protocol: reads messages from the session's Read
    /// folder, sends into its Write folder for the connector to pass on.
    /// </summary>
    public interface ITortetraEngineerApiCommunicator : IApiCommunicator
    {
    }
}
