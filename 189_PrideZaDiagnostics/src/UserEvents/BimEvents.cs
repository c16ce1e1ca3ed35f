namespace PrideZa.Diagnostics.UserEvents
{
	public class BimPluginLoadedEvent : IdeaUserEvent
	{
		public BimPluginLoadedEvent(string bimApplication)
			: base("BimPlugin", "BimPluginLoaded", "Load", bimApplication)
		{
		}
	}

	public class BimPluginUnloadedEvent : IdeaUserEvent
	{
		public BimPluginUnloadedEvent()
			: base("BimPlugin", "BimPluginUnloaded", "Unload")
		{
		}
	}

	public class BimPluginCommandEvent : IdeaUserEvent
	{
		public BimPluginCommandEvent(string command, string source = null)
			: base("BimPlugin", "BimPluginCommand", command, source)
		{
		}
	}

	public class BimLinkConnectedEvent : IdeaUserEvent
	{
		public BimLinkConnectedEvent(string bimApplication)
			: base("BimLink", "BimLinkConnected", "Connect", bimApplication)
		{
		}
	}

	/// <summary>An action of a Checkbot link: its name, its action text, the application and a value.</summary>
	public class CheckbotEvent : IdeaUserEvent
	{
		public CheckbotEvent(string eventName, string eventAction, string eventLabel, long eventValue)
			: base("Checkbot", eventName, eventAction, eventLabel, eventValue)
		{
		}
	}

	/// <summary>An open model was upgraded from an older version.</summary>
	public class IomUpgradeEvent : IdeaUserEvent
	{
		public IomUpgradeEvent(string versionBefore)
			: base("Checkbot", "IomUpgrade", "Upgrade", versionBefore)
		{
		}
	}

	/// <summary>An open model was written for an older version.</summary>
	public class IomDowngradeEvent : IdeaUserEvent
	{
		public IomDowngradeEvent(string versionAfter)
			: base("Checkbot", "IomDowngrade", "Downgrade", versionAfter)
		{
		}
	}
}
