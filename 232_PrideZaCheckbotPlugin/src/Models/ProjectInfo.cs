namespace PrideZa.CheckbotPlugin.Models
{
	/// <summary>The host's open project, as a plug-in sends it on with its data.</summary>
	public class ProjectInfo
	{
		public string Name { get; set; }

		public string Description { get; set; }

		public override string ToString() => Name;
	}

	/// <summary>One application setting of the host (key and value).</summary>
	public class SettingsValue
	{
		public string Key { get; set; }

		public string Value { get; set; }

		public override string ToString() => Key + "=" + Value;
	}
}
