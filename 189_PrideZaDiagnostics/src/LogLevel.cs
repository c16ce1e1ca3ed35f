namespace PrideZa.Diagnostics
{
	/// <summary>
	/// Severity of a log line, a breadcrumb or an event sent to Sentry.
	/// </summary>
	public enum LogLevel
	{
		Trace,
		Debug,
		Information,
		Warning,
		Error,
		Critical
	}
}
