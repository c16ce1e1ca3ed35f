using System.Collections.Generic;
using System.Threading.Tasks;

namespace PrideZa.CheckbotPlugin.Services
{
	// Inside the namespace: PrideZa.ProjectInfo (an enclosing namespace) would hide the host's.
	using PrideZa.CheckbotPlugin.Models;

	/// <summary>Takes the host's events once subscribed with IEventService.</summary>
	public interface IEventListener
	{
		void OnEvent(Event evt);
	}

	/// <summary>The host's events.</summary>
	public interface IEventService
	{
		void Subscribe(IEventListener listener);
	}

	/// <summary>The host's open project.</summary>
	public interface IProjectService
	{
		/// <summary>The objects as an open model (OpenModelContainer) in XML.</summary>
		string GetObjects(ModelObject[] objects, ModelExportOptions options = null);

		Task<ProjectInfo> GetInfo();
	}

	/// <summary>Values a plug-in keeps in the host between runs.</summary>
	public interface IKeyValueStorage
	{
		/// <summary>The value kept under the key, or null.</summary>
		string GetValue(string key);

		void SetValue(string key, string value);
	}

	/// <summary>The host application.</summary>
	public interface IApplicationService
	{
		Task<IReadOnlyCollection<SettingsValue>> GetAllSettings();
	}
}
