namespace PrideZa.AppAutomation
{
	/// <summary>
	/// Where and how the application was started: the members ApplicationConfig sets.
	/// </summary>
	public interface IApplicationConfig
	{
		ApplicationMode Mode { get; set; }

		string StartupProject { get; set; }

		string AutomationClientId { get; set; }

		string AutomationCmd { get; set; }

		string SharedLibraryPath { get; set; }

		string ApplicationTempDir { get; set; }

		string GrpcControlPort { get; set; }

		string GrpcDataPort { get; set; }
	}
}
