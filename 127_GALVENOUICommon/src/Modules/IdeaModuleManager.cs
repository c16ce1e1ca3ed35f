/*
 * Registers and starts each module type the catalog lists, in catalog order: the type is
 * registered in the container, resolved, then asked to register its own types before it is
 * initialized.
 */
using System;
using PrideZa.IoC;

namespace GALVENO.UI.Common.Modules
{
	public class IdeaModuleManager : IIdeaModuleManager
	{
		#region Fields

		private readonly IIdeaModuleCatalog _catalog;

		#endregion

		#region Constructors

		public IdeaModuleManager(IIdeaModuleCatalog catalog)
		{
			_catalog = catalog;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Run the process of registering and initializing modules.
		/// </summary>
		public void Run(IIdeaContainer container)
		{
			foreach (Type moduleType in this._catalog.GetModules())
			{
				container.RegisterType(moduleType);
				// The cast throws InvalidCastException if a catalog type does not implement
				// IIdeaModule.
				IIdeaModule moduleInstance = (IIdeaModule)container.Resolve(moduleType);
				moduleInstance.RegisterTypes(container);
				moduleInstance.OnInitialized(container);
			}
		}

		#endregion
	}
}
