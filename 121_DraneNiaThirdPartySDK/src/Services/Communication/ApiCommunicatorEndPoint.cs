using DraneNia.ThirdParty.SDK.Models.Commands;
using DraneNia.ThirdParty.SDK.Services.Utils;
using System;

namespace DraneNia.ThirdParty.SDK.Services.Communication
{
    /// <summary>
    /// This API communicator reads messages from the ReadFolder.
    /// It looks for a file starting with "api_command_" and ending with ".json" and parses it to <see cref="ApiCommand"/>
    /// This communicator is used to write <see cref="ApiResponse"/> to the WriteFolder. 
    /// </summary>
    [Obsolete("Will be replaced by ApiCommunicatorConnectorWithThirdParty")]
    internal sealed class ApiCommunicatorEndPoint : ApiCommunicatorBase<ApiCommand, ApiResponse>, IApiCommunicatorEndPoint
    {
        /// <summary>
        /// The mirror of ApiCommunicator3RdParty: it reads "api_command_" files from the configured
        /// WriteFolder and writes "api_response_" files into the configured ReadFolder.
        /// </summary>
        public ApiCommunicatorEndPoint(IFolderMonitor readFolderWatcher, IApiFileWriter writer) : base(readFolderWatcher, writer)
        {
        }

        /// <inheritdoc cref="IApiCommunicator{ApiRead, ApiWrite}"/>
        /// <inheritdoc/>
        public override string ReadFolder => configuration?.WriteFolder ?? string.Empty;

        /// <inheritdoc cref="IApiCommunicator{ApiRead, ApiWrite}"/>
        /// <inheritdoc/>
        public override string WriteFolder => configuration?.ReadFolder ?? string.Empty;


        /// <inheritdoc cref="ApiCommunicatorBase{ApiRead, ApiWrite}"/>
        /// <inheritdoc/>
        protected override string ReadFilePrefix => ApiCommand.FileStart;

        /// <inheritdoc cref="ApiCommunicatorBase{ApiRead, ApiWrite}"/>
        /// <inheritdoc/>
        protected override string WriteFilePrefix => "api_response_";
    }
}
