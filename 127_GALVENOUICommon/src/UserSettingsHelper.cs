/*
 * Opens the per-user configuration to check that it loads, and if that throws a
 * ConfigurationErrorsException, finds the file named in the exception chain, deletes it and logs
 * each outcome.
 */
using PrideZa.Diagnostics;
using System;
using System.Configuration;
using System.IO;

namespace GALVENO.UI.Common
{
	public static class UserSettingsHelper
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("ci.ui.common.usersettingshelper");

		public static void TestCorrectnessOfUserConfigFileAndRecoverThemIfNecessary()
		{
			try
			{
				// this will fail if user.config settings is corrupted
				var _ = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
			}
			catch (ConfigurationErrorsException ex)
			{
				ideaLogger.LogInformation("Loading of the user config file failed", ex);

				string userConfigFilePath = null;
				// Errors while finding or deleting the file are logged as warnings and swallowed,
				// so recovery does not rethrow.
				try
				{
					userConfigFilePath = GetUserConfigFilePath(ex);
					if (!string.IsNullOrEmpty(userConfigFilePath) && File.Exists(userConfigFilePath))
					{
						ideaLogger.LogDebug("Delete the user config file '{userConfigFilePath}'.", userConfigFilePath);
						File.Delete(userConfigFilePath);
					}
					else
					{
						ideaLogger.LogWarning("Unable to get user config file path from exception", ex);
					}
				}
				catch (Exception e)
				{
					ideaLogger.LogWarning("Unable to delete user settings '{userConfigFilePath}'", e, userConfigFilePath);
				}
			}
		}

		/// <summary>
		/// Follows nested ConfigurationErrorsException inner exceptions until one has a non-empty
		/// Filename, and returns null if none does.
		/// </summary>
		private static string GetUserConfigFilePath(ConfigurationErrorsException ceex)
		{
			if (!string.IsNullOrEmpty(ceex.Filename))
			{
				return ceex.Filename;
			}
			else if (ceex.InnerException is ConfigurationErrorsException innerCeex)
			{
				return GetUserConfigFilePath(innerCeex);
			}
			return null;
		}
	}
}
