using DraneNia.ThirdParty.SDK.Models.Commands;
using DraneNia.ThirdParty.SDK.Models.Communication;
using DraneNia.ThirdParty.SDK.Models.Configuration;
using DraneNia.ThirdParty.SDK.Models.Utils;
using DraneNia.ThirdParty.SDK.Services.Factory;
using DraneNia.ThirdParty.SDK.Services.Utils;
using System;

namespace DraneNia.ThirdParty.SDK.Services.Communication
{
    /// <summary>
    /// This API communicator reads messages from the ReadFolder.
    /// It looks for a file starting with "api_response_" and ending with ".json" and parses it to <see cref="ApiResponse"/>
    /// This communicator is used to write <see cref="ApiCommand"/> to the WriteFolder. 
    /// </summary>
    [Obsolete("Will be replaced by ApiCommunicatorThirdPartyWithConnector")]
    internal sealed class ApiCommunicator3RdParty : ApiCommunicatorBase<ApiResponse, ApiCommand>, IApiCommunicator3RdParty
    {
        public ApiCommunicator3RdParty(IFolderMonitor readFolderWatcher, IApiFileWriter writer)
            : base(readFolderWatcher, writer)
        { }

        /// <inheritdoc cref="IApiCommunicator{ApiRead, ApiWrite}"/>
        /// <inheritdoc/>
        public override string ReadFolder => configuration?.ReadFolder ?? string.Empty;


        /// <inheritdoc cref="IApiCommunicator{ApiRead, ApiWrite}"/>
        /// <inheritdoc/>
        public override string WriteFolder => configuration?.WriteFolder ?? string.Empty;


        /// <inheritdoc cref="ApiCommunicatorBase{ApiRead, ApiWrite}"/>
        /// <inheritdoc/>
        protected override string ReadFilePrefix => "api_response_";

        /// <inheritdoc cref="ApiCommunicatorBase{ApiRead, ApiWrite}"/>
        /// <inheritdoc/>
        protected override string WriteFilePrefix => ApiCommand.FileStart;


        /// <inheritdoc cref="ApiCommunicatorBase{ApiRead, ApiWrite}"/>
        /// <inheritdoc/>
        public override void Init(ApiCommunicatorSettings configurationInput, Action<ApiResponse> userCallback)
        {
            // Monitoring starts before the ready command is sent, so a response to it is not
            // missed.
            base.Init(configurationInput, userCallback);
            // Announces readiness to the end point; this happens on every successful Init.
            Execute(ApiCommandFactory.CreateThirdPartyReadyApiCommand());
        }
    }
}
