namespace GALVENO.ProjectData
{
	using GALVENO.ApplicationSettings;
	using SyneLin.WsLibCssService;

	/// <summary>
	/// The application settings of a project: the design code and setups it was made for and its
	/// settings of each kind, looked up and stored by their settings type.
	/// </summary>
	public interface IAppSettings
	{
		CodeType DesignCode { get; }

		bool ConcreteSetup { get; }

		bool FireDesignSetup { get; }

		/// <summary>
		/// The settings of the given kind, or null when the project has none of that kind.
		/// </summary>
		ISettings GetSettings(SettingsType settingsType);

		/// <summary>
		/// Stores the settings under their own kind.
		/// </summary>
		void SetSettings(ISettings settings);
	}
}
