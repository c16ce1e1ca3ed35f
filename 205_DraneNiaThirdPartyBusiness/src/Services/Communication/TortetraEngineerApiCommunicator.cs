using DraneNia.ThirdParty.SDK.Services.Communication;
using DraneNia.ThirdParty.SDK.Services.Infrastructure;
using DraneNia.ThirdParty.SDK.Services.Utils;
using System;

namespace DraneNia.ThirdParty.Business.Implementation.Services.Communication
{
    internal sealed class TortetraEngineerApiCommunicator : ApiCommunicator, ITortetraEngineerApiCommunicator
    {
        internal TortetraEngineerApiCommunicator(IFolderMonitor folderMonitor, IApiFileWriter writer, IApiLogger logger) : base(folderMonitor, writer, logger)
        {
        }

        protected override string ReadFolder => configuration?.ReadFolder ?? throw new NotSupportedException($"{nameof(TortetraEngineerApiCommunicator)} is not initialized properly. No ReadFolder configured.");
        protected override string WriteFolder => configuration?.WriteFolder ?? throw new NotSupportedException($"{nameof(TortetraEngineerApiCommunicator)} is not initialized properly. No WriteFolder configured.");
    }
}
