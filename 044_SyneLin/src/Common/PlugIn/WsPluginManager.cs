using System;
using System.Collections.Generic;
using SyneLin.WsBase;

namespace SyneLin.Common.PlugIn
{
	/// <summary>
	/// A plug-in of the application (a controller with its header tasks).
	/// </summary>
	public interface IPlugIn
	{
	}

	/// <summary>
	/// What an add-on gives the plug-in manager: it creates its plug-ins for a project the
	/// application opens.
	/// </summary>
	public interface IPluginModule
	{
		void CreatePluginsForProject(IProjectInfo projectInfo, IWsPluginManager pluginManager);
	}

	/// <summary>
	/// The application's plug-ins: the add-ons register their modules, the manager asks them for
	/// their plug-ins for each project it opens.
	/// </summary>
	public interface IWsPluginManager
	{
		IEnumerable<IPlugIn> Plugins { get; }

		/// <summary>
		/// Adds the plug-in of the type, made by the factory from the type.
		/// </summary>
		void Add(Type pluginType, Func<Type, IPlugIn> factory);

		void RegisterModule(IPluginModule module);

		/// <summary>
		/// Lets every registered module create its plug-ins for the project.
		/// </summary>
		void CreatePluginsForProject(IProjectInfo projectInfo);
	}

	/// <summary>
	/// The plug-in manager of the application: keeps the registered modules and the plug-ins they
	/// added, in the order they came.
	/// </summary>
	public class WsPluginManager : IWsPluginManager
	{
		private readonly List<IPluginModule> modules = new List<IPluginModule>();
		private readonly List<IPlugIn> plugins = new List<IPlugIn>();

		public IEnumerable<IPlugIn> Plugins => plugins;

		public void Add(Type pluginType, Func<Type, IPlugIn> factory)
		{
			IPlugIn plugin = factory(pluginType);
			if (plugin == null || !pluginType.IsInstanceOfType(plugin))
			{
				throw new ArgumentException($"The factory made no plug-in of type {pluginType}.", nameof(factory));
			}

			plugins.Add(plugin);
		}

		public void RegisterModule(IPluginModule module)
		{
			if (module != null && !modules.Contains(module))
			{
				modules.Add(module);
			}
		}

		public void CreatePluginsForProject(IProjectInfo projectInfo)
		{
			foreach (IPluginModule module in modules.ToArray())
			{
				module.CreatePluginsForProject(projectInfo, this);
			}
		}
	}
}
