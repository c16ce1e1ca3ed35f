using PrideZa.Diagnostics;
using PrideZa.Connections.PresentationLogic.ViewModels;
using System;
using System.Linq;
using System.Resources;
using System.Text;

namespace PrideZa.Connections.PresentationLogic.Helpers
{
	public static class TranslationHelper
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("presentationlogic.helpers.newitemwizardviewmodel");

		/// <summary>
		/// Get a string from resourceManager using input variable neutralStringKey as a key
		/// Used for Connection Template data, where MetaDescription and PrideZaToGeneralMapping attributes contain neutral keys for languages resource
		/// Replaced following neutral characters $ § ° ` with underscore to match our naming convention in language resource file
		/// In case of null or missing language string key, return neutralStringKey so it is still visible contect to user
		/// </summary>
		/// <param name="neutralStringKey"></param>
		/// <param name="resourceManager"></param>
		/// <param name="resourceLogContext">custom identifier for log file in case of missing language string</param>
		/// <returns></returns>
		public static string GetByNeutralStringAsKey(string neutralStringKey, ResourceManager resourceManager, string resourceLogContext)
		{
			// Null or empty keys are returned as they are, without a lookup.
			if (string.IsNullOrEmpty(neutralStringKey))
			{
				return neutralStringKey;
			}

			// neutral characters $ § ° ` are replaces with underscore to match our naming convention in language resource file 
			var neutralStringKeyWithUnderscore = neutralStringKey.Replace('$', '_').Replace('§', '_').Replace('°', '_').Replace('`', '_');

			try
			{
				// A missing key returns null here, which falls back to the original key below.
				string translation = resourceManager.GetString(neutralStringKeyWithUnderscore);
				if (string.IsNullOrEmpty(translation))
				{
					// The original key, not the underscored one, is shown so the user sees the
					// template's text.
					return neutralStringKey;
				}

				return translation;
			}
			catch
			{
				// in case of key not existing in resources
				string message = $"Failed to find {neutralStringKeyWithUnderscore} in {resourceLogContext} resource";
				// Failures are logged at information level and never thrown to the caller.
				ideaLogger.LogInformation(message);
				return neutralStringKey;
			}
		}
	}
}
