/*
 * Registers a plugin factory with the container's plugin manager while Prism registers module
 * types, and skips this when no plugin manager is registered.
 */
using System.Windows;
using Prism.Ioc;
using Prism.Modularity;
using Unity;

namespace SyneLin.UserDefinedForces.Client
{
    public class Module: IModule
    {
        private IUnityContainer container;
        public Module()
        {
        }
        
        public Module(IUnityContainer container)
        {
            this.container = container;
        }

        public void Initialize()
        {
            // Without a registered plugin manager, initialization does nothing, so Resolve is
            // never called.
            if (! container.IsRegistered<SyneLin.Common.PlugIn.IWsPluginManager>())
                return;
            container.Resolve<SyneLin.Common.PlugIn.IWsPluginManager>().RegisterModule(new PluginFactory(container));
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // The plugin work runs here; OnInitialized stays empty.
            Initialize();
        }
    }
}
