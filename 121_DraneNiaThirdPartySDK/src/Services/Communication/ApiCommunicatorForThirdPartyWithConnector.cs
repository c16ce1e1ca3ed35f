/*
 * Third-party-side communicator that uses the configured folders as named, the reverse of
 * ApiCommunicatorForConnectorWithThirdParty.
 */
using DraneNia.ThirdParty.SDK.Services.Infrastructure;
using DraneNia.ThirdParty.SDK.Services.Utils;
using System;

namespace DraneNia.ThirdParty.SDK.Services.Communication
{
    internal sealed class ApiCommunicatorForThirdPartyWithConnector : ApiCommunicator, IThirdPartyApiCommunicator
    {
        public ApiCommunicatorForThirdPartyWithConnector(IFolderMonitor readFolderWatcher, IApiFileWriter writer, IApiLogger logger) : base(readFolderWatcher, writer, logger)
        {
        }

        /// <summary>
        /// Throws NotSupportedException when either configuration or the folder it refers to is
        /// null, which Send's earlier initialization check avoids.
        /// </summary>
        protected override string ReadFolder => configuration?.ReadFolder ?? throw new NotSupportedException($"{nameof(ApiCommunicatorForThirdPartyWithConnector)} is not initialized properly. No ReadFolder configured.");
        protected override string WriteFolder => configuration?.WriteFolder ?? throw new NotSupportedException($"{nameof(ApiCommunicatorForThirdPartyWithConnector)} is not initialized properly. No WriteFolder configured.");
    }
}
