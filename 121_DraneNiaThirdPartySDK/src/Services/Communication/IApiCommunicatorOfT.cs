using DraneNia.ThirdParty.SDK.Models.Commands;
using DraneNia.ThirdParty.SDK.Models.Configuration;
using System;

namespace DraneNia.ThirdParty.SDK.Services.Communication
{
    /// <summary>
    /// Communicator of the first protocol: reads <typeparamref name="TRead"/> files from one folder
    /// and writes <typeparamref name="TWrite"/> files into the other.
    /// </summary>
    public interface IApiCommunicator<TRead, TWrite> : IDisposable where TRead : class, IApiBase where TWrite : class, IApiBase
    {
        string ReadFolder { get; }

        string WriteFolder { get; }

        void Init(ApiCommunicatorSettings configurationInput, Action<TRead> userCallback);

        void Execute(TWrite command);
    }
}
