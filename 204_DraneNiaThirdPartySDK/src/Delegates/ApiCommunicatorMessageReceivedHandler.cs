using DraneNia.ThirdParty.SDK.Commands;

namespace DraneNia.ThirdParty.SDK.Delegates
{
    /// <summary>
    /// Raised by a communicator for every message file found in the folder it reads.
    /// </summary>
    public delegate void ApiCommunicatorMessageReceivedHandler(object sender, IApiMessage message);
}
