using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Internal;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;

namespace PrideZa.WindowsTools
{
	/// <summary>
	/// The user interface language of a desktop application.
	/// </summary>
	public static class LocalizationService
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("windowstools.localization");

		/// <summary>Command-line argument that names the language, e.g. <c>-lang de-DE</c>.</summary>
		public const string LanguageArgument = "-lang";

		/// <summary>
		/// The language the application is to run in: the one the command line names, else the one of
		/// the user's general settings, else the present UI culture of the thread.
		/// </summary>
		public static async Task<CultureInfo> EvaluateRequiredUiLanguage(ISettings<GeneralSettings> generalSettings, IIdeaWindowsInformationGetter windowsInformationGetter, string[] args)
		{
			string language = null;
			if (args != null)
			{
				int index = Array.FindIndex(args, a => string.Equals(a, LanguageArgument, StringComparison.OrdinalIgnoreCase));
				if (index >= 0 && index + 1 < args.Length)
				{
					language = args[index + 1];
				}
			}

			if (string.IsNullOrEmpty(language) && generalSettings != null)
			{
				try
				{
					language = await generalSettings.FetchAsync(s => s.Customization.Localization.Language);
				}
				catch (Exception e)
				{
					ideaLogger.LogDebug("The language of the general settings of user {User} could not be read", e, windowsInformationGetter?.GetUserName());
				}
			}

			if (!string.IsNullOrEmpty(language))
			{
				try
				{
					return CultureInfo.GetCultureInfo(language);
				}
				catch (CultureNotFoundException e)
				{
					ideaLogger.LogWarning("Unknown language {Language}, the present UI language is kept", e, language);
				}
			}

			return Thread.CurrentThread.CurrentUICulture;
		}

		/// <summary>
		/// Sets the UI culture (and the culture) of a thread; the description names the thread in the log.
		/// </summary>
		public static void SetThreadUiLocale(Thread thread, CultureInfo culture, string threadDescription)
		{
			thread.CurrentUICulture = culture;
			thread.CurrentCulture = culture;
			thread.LogCurrentUICulture(threadDescription);
		}

		/// <summary>
		/// Writes the UI culture of a thread to the log.
		/// </summary>
		public static void LogCurrentUICulture(this Thread thread, string threadDescription)
		{
			ideaLogger.LogDebug("UI culture of {Thread} is {Culture}", threadDescription, thread.CurrentUICulture.Name);
		}
	}
}
