using System;
using System.Threading.Tasks;
using SyneLin;

namespace PrideZa.AppAutomation
{
	/// <summary>
	/// State of a module (a check application run by the host): flags, so a running module can
	/// also hold an open item.
	/// </summary>
	[Flags]
	public enum ModuleStatus
	{
		Closed = 0,
		Running = 1,
		ActiveItem = 2,
	}

	/// <summary>
	/// A module of the application (the connection or member check application it starts).
	/// </summary>
	public interface IModule
	{
		string Name { get; }

		ModuleStatus Status { get; }

		/// <summary>
		/// Shuts the module down.
		/// </summary>
		int Close();

		/// <summary>
		/// Called when the host's project is closed.
		/// </summary>
		void OnProjectClose();
	}

	/// <summary>
	/// A module that checks items of type T of the host's project in its own application.
	/// </summary>
	public interface ICheckModule<T> : IModule
	{
		T CurrentItem { get; }

		/// <summary>
		/// Makes the module's application reread its current item when the host's state changed.
		/// </summary>
		Task RefreshCurrentItemAsync();
	}

	/// <summary>
	/// The host's modules: makes a project item's module data and closes every module.
	/// </summary>
	public interface IModuleService
	{
		/// <summary>
		/// Gives the module data of an item of the project (for a connection point, its
		/// connection data); isConProjectChanged tells that the item's check project changed.
		/// </summary>
		object InitProjectItem(IIdeaProject project, object item, bool isConProjectChanged);

		/// <summary>
		/// Closes every running module (before the project is closed).
		/// </summary>
		void CloseAllModules();
	}
}
