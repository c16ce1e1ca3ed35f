namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Settings of the diagnostics: where the log files go and what is written.
	/// </summary>
	public interface IIdeaDiagnosticsSettings
	{
		/// <summary>Folder of the log files.</summary>
		string LogFolder { get; }

		/// <summary>Lowest level written to the log file.</summary>
		LogLevel MinimumLogLevel { get; }
	}
}
