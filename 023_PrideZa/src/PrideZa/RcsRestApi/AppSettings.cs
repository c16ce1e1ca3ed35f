/*
 * Holds the temp folder path set at startup; it defaults to empty.
 */
namespace PrideZa.RcsRestApi
{
	public class AppSettings : IAppSettings
	{
		public string AppTempDir { get; set; } = string.Empty;

		public string GetApplicationTempDir()
		{
			return AppTempDir;
		}
	}
}
