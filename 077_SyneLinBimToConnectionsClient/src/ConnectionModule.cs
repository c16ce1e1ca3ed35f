/*
 * Prism module that, on initialization, hands a ConnectionPluginFactory built on the injected
 * Unity container to the plugin manager when one is registered; RegisterTypes adds nothing.
 */
using SyneLin.Common.PlugIn;
using Prism.Ioc;
using Prism.Modularity;
using Unity;

namespace SyneLin.BimToConnections.Client
{
    public class ConnectionModule : IModule
    {
        private IUnityContainer container;
        
        public ConnectionModule()
        {
        }

        
        public ConnectionModule(IUnityContainer container)
        {
            this.container = container;
        }
        
        /// <inheritdoc />
        public void OnInitialized(IContainerProvider containerProvider)
        {
            // If no plugin manager is registered, initialization ends quietly rather than failing
            // in Resolve.
            if (!container.IsRegistered<IWsPluginManager>())
            {
                return;
            }

            var pluginManager = container.Resolve<IWsPluginManager>();
            // The factory receives this same container, so what it creates resolves from it.
            pluginManager.RegisterModule(new ConnectionPluginFactory(container));
        }

        /// <inheritdoc />
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }
    }
}
