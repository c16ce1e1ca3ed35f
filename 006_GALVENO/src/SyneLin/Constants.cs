namespace SyneLin
{
	/// <summary>
	/// Names shared by the modules of the application.
	/// </summary>
	public static class Constants
	{
		/// <summary>
		/// Name of the application's log4net logger, which every module that logs to the
		/// application log asks for.
		/// </summary>
		public const string AppLogger = "AppLogger";

		/// <summary>
		/// Folder of a connection project's shared settings files (*.ideasettings), under the
		/// project's working directory.
		/// </summary>
		public const string CCM_ProjectSettingsDir = "ProjectSettings";

		/// <summary>
		/// Folder of the user's settings templates, under LocalApplicationData\SYNELIN.
		/// </summary>
		public const string SettingsTemplateFolder = "SettingsTemplates";
	}
}
