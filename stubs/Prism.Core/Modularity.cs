// Stands in for Prism.Modularity.IModule of Prism.Core: a module of a Prism application registers
// its types, then is told the application's container is ready.
using Prism.Ioc;

namespace Prism.Modularity
{
	public interface IModule
	{
		void RegisterTypes(IContainerRegistry containerRegistry);

		void OnInitialized(IContainerProvider containerProvider);
	}
}
