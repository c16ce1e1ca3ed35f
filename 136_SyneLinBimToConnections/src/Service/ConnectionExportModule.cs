/*
 * Maps IConnectionExport to ConnectionExportService in the given service container, so resolving
 * that interface yields this type.
 */
using Unity;
using SyneLin.Common;

namespace SyneLin.BimToConnections.Service
{
    public class ConnectionExportModule : IWsServiceModule
    {
        public void Registre(WsServiceContainer wsContainer)
        {
            wsContainer.RegisterType<IConnectionExport, ConnectionExportService>();
        }
    }
}
