/*
 * Registers the connection export service with the web-service container.
 */
using SyneLin.Connections;
using SyneLin.Common;
using Unity;

namespace SyneLin.BimToConnections.Service
{
	/// <summary>
	/// Module for registration of services
	/// </summary>
    public class ConnectionModule : IWsServiceModule
    {
        public ConnectionModule()
        { }

        public ConnectionModule(IUnityContainer container)
        {

        }

        public void Registre(WsServiceContainer wsContainer)
        {
			// Maps IConnectionExport to ConnectionExportService, passing null as the second
			// argument.
			wsContainer.RegisterType<IConnectionExport, ConnectionExportService>(null);
		}
	}
}
