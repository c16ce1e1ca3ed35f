/*
 * Adds a single ConnectionExportPlugin to the plug-in manager, and only for steel projects; the
 * plug-in is built from the container held by this factory.
 */
using System.Linq;
using SyneLin.Common.PlugIn;
using SyneLin.WsBase;
using Unity;

namespace SyneLin.BimToConnections.Client
{
	public class ConnectionPluginFactory :IPluginModule
	{
		public ConnectionPluginFactory(IUnityContainer container)
		{
			this.container = container;
		}
		private IUnityContainer container;
		public void CreatePluginsForProject(IProjectInfo projectInfo, IWsPluginManager pluginManager)
		{
			//add only once
			if (pluginManager.Plugins.Any(p => p is ConnectionExportPlugin) == false && projectInfo.IsSteel)
			{
				// The factory lambda ignores its type argument and always builds the plug-in with
				// the stored container.
				pluginManager.Add(typeof(ConnectionExportPlugin), t => new ConnectionExportPlugin(container));
			}
		}
	}
}
