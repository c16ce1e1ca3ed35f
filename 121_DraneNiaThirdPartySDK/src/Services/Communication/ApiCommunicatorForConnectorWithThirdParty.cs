/*
 * Connector-side communicator that swaps the configured folders: it reads what the third-party
 * side writes and writes where that side reads.
 */
using DraneNia.ThirdParty.SDK.Services.Infrastructure;
using DraneNia.ThirdParty.SDK.Services.Utils;
using System;

namespace DraneNia.ThirdParty.SDK.Services.Communication
{
    internal sealed class ApiCommunicatorForConnectorWithThirdParty : ApiCommunicator, IThirdPartyApiCommunicator
    {
        public ApiCommunicatorForConnectorWithThirdParty(IFolderMonitor readFolderWatcher, IApiFileWriter writer, IApiLogger logger) : base(readFolderWatcher, writer, logger)
        {
        }

        /// <summary>
        /// The ?? throw fires when either configuration or the mapped folder is null, and reports
        /// it as NotSupportedException.
        /// </summary>
        protected override string ReadFolder => configuration?.WriteFolder ?? throw new NotSupportedException($"{nameof(ApiCommunicatorForConnectorWithThirdParty)} is not initialized properly. No ReadFolder configured.");
        protected override string WriteFolder => configuration?.ReadFolder ?? throw new NotSupportedException($"{nameof(ApiCommunicatorForConnectorWithThirdParty)} is not initialized properly. No WriteFolder configured.");
    }
}
