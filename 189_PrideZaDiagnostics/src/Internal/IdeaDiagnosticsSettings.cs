namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Settings of the diagnostics; a null folder means the per-user log folder.
	/// </summary>
	public class IdeaDiagnosticsSettings : IIdeaDiagnosticsSettings
	{
		public string LogFolder { get; set; }

		public LogLevel MinimumLogLevel { get; set; } = LogLevel.Trace;
	}
}
