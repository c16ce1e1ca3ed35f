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
	}
}
