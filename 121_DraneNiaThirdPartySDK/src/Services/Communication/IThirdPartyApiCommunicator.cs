namespace DraneNia.ThirdParty.SDK.Services.Communication
{
    /// <summary>
    /// The message communicator between a third party application and the connector, seen from
    /// either side.
    /// </summary>
    public interface IThirdPartyApiCommunicator : IApiCommunicator
    {
    }
}
