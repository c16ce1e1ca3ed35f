using DraneNia.ThirdParty.SDK.Commands;
using DraneNia.ThirdParty.SDK.Delegates;
using DraneNia.ThirdParty.SDK.Models.Configuration;
using System;

namespace DraneNia.ThirdParty.SDK.Services.Communication
{
    /// <summary>
    /// Message communicator: watches one folder for <see cref="IApiMessage"/> files and writes
    /// messages into the other.
    /// </summary>
    public interface IApiCommunicator : IDisposable
    {
        event ApiCommunicatorMessageReceivedHandler MessageReceived;

        void Initialize(ApiCommunicatorSettings configuration);

        void Send<T>(T command) where T : class, IApiMessage;

        void Send<T>(T command, string writeFolder) where T : class, IApiMessage;
    }
}
