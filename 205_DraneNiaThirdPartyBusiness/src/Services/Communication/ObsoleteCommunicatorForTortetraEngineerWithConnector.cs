using DraneNia.ThirdParty.Business.Implementation.Models.Api;
using DraneNia.ThirdParty.SDK.Models.Commands;
using DraneNia.ThirdParty.SDK.Models.Configuration;
using DraneNia.ThirdParty.SDK.Services.Communication;
using DraneNia.ThirdParty.SDK.Services.Utils;
using System;

namespace DraneNia.ThirdParty.Business.Implementation.Services.Communication
{
    /// <summary>
    /// Reads api_endpoint_command_ files from the session's Read folder and writes
    /// api_endpoint_response_ files into its Write folder. The connector announces itself with a
    /// command carrying the "third party ready" id: that one raises OnThirdPartyConnectorReady
    /// instead of reaching the callback.
    /// </summary>
    internal sealed class ObsoleteCommunicatorForTortetraEngineerWithConnector : ApiCommunicatorBase<ApiEndPointCommand, ApiEndPointResponse>, IObsoleteCommunicatorForTortetraEngineerWithConnector
    {
        internal ObsoleteCommunicatorForTortetraEngineerWithConnector(IFolderMonitor readFolderWatcher, IApiFileWriter writer) : base(readFolderWatcher, writer)
        {
        }

        public event EventHandler OnThirdPartyConnectorReady;

        public override string ReadFolder => configuration?.ReadFolder ?? string.Empty;

        public override string WriteFolder => configuration?.WriteFolder ?? string.Empty;

        protected override string ReadFilePrefix => "api_endpoint_command_";

        protected override string WriteFilePrefix => "api_endpoint_response_";

        public override void Init(ApiCommunicatorSettings configurationInput, Action<ApiEndPointCommand> userCallback)
        {
            base.Init(configurationInput, command =>
            {
                if (command.Api?.Identification?.Id == ApiCommandIdentification.ThirdPartyReadyId())
                {
                    OnThirdPartyConnectorReady?.Invoke(this, EventArgs.Empty);
                    return;
                }
                userCallback(command);
            });
        }
    }
}
