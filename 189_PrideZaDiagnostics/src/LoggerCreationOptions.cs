using System;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// Options given to <see cref="IdeaDiagnostics.GetLogger"/>. The parts name them in many ways;
	/// each name is a flag and <see cref="None"/> / <see cref="Default"/> mean a plain logger.
	/// </summary>
	[Flags]
	public enum LoggerCreationOptions
	{
		None = 0,
		Default = 0,
		/// <summary>The logger writes one line when created and one when the process exits.</summary>
		LogHeaderAndFooter = 1 << 0,
		InitializePushedProperties = 1 << 1,
		InitializeForPerformanceTransactions = 1 << 2,
		EnableUserEvents = 1 << 3,
		/// <summary>Errors of this logger are not sent to Sentry.</summary>
		SuppressSentryErrorReporting = 1 << 4,
		/// <summary>The logger name is written without its dotted prefix.</summary>
		ShortCategoryNameOnly = 1 << 5,
		/// <summary>A new logger is made even when one of that name exists.</summary>
		CreateAlways = 1 << 6,
		Singleton = 1 << 7,
		IdeaOnly = 1 << 8,
		IdeaLoggerOnly = IdeaOnly,
		NoTroubleshootingService = 1 << 9,
		NoEnrichedLogs = 1 << 10,
		NoModelImage = 1 << 11,
		NoLogControlCheck = 1 << 12,
		OneFilePerRun = 1 << 13,
		RegistreListener = 1 << 14,
		Restricted = 1 << 15,
		Standalone = 1 << 16,
		Create = 1 << 17,
		CurrentClassLogger = 1 << 18,
		Debug = 1 << 19
	}
}
