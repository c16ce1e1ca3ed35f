using System.Collections.Generic;

namespace DotNetKit
{
	public interface ITeklaSettings
	{
		// runtime v30
		///<summary>
		/// Gets the bin directory of Tekla where the application is installed (runtime).
		///</summary>
		///<returns>bin dir</returns>
		string GetBinDir();

		/// <summary>
		/// Gets the configurations data (runtime).
		/// </summary>
		/// <returns>The configuration data</returns>
		Dictionary <string, string> GetConfigurations();

		/// <summary>
		/// Gets the default languages (runtime).
		/// </summary>
		/// <returns>The available languages.</returns>
		IEnumerable<TeklaLanguage> GetAvailableLanguages();

        /// <summary>
        /// Gets the default init file path (runtime).
        /// </summary>
        /// <returns>The default ini file path.</returns>
        string GetDefaultInitFile();

        /// <summary>
        /// Gets the Tekla build version type like RC or DAILY (runtime).
        /// </summary>
        /// <returns>The Tekla build version type</returns>
        TsBuildVersionType GetTsBuildType();

		/// <summary>
		/// Gets the version (runtime).
		/// </summary>
		/// <returns>The Tekla version</returns>
		string GetVersion();

		/// <summary>
		/// Gets the Release Version Text of the products, for instance: 'TEKLA_PRODUCT_NAME Release version x.x'
		/// </summary>
		/// <returns>Release Version Text</returns>
		string GetReleaseVersionText();

        /// <summary>
        /// Gets the Model DB version (runtime).
        /// </summary>
        /// <returns>The Tekla model DB version</returns>
        string GetModelDbVersion();

		/// <summary>
		/// Gets the product version (runtime).
		/// </summary>
		/// <returns>The product version</returns>
		string GetProductVersion();

		/// <summary>
		/// Gets the major version (runtime).
		/// </summary>
		/// <returns>The major product version</returns>
		string GetMajorVersion();
        // ------

        /// <summary>
        /// Reads an advanced option from Tekla's settings. (From the user ini file first then Tekla installation folder ini file)
        /// </summary>
        /// <param name="propName">The ini setting.</param>
        /// <returns>Returns the value of the ini file if found else empty</returns>
        string ReadAdvancedOption(string propName);

        /// <summary>
        /// Reads advanced option from Tekla's settings. (target file)
        /// </summary>
        /// <param name="key"> key of the setting.</param>
        /// <param name="defaultValue"> default value if the value in env variables doesn't exists.</param>
        /// <returns> value of the setting.</returns>
        string ReadSetting(string key, string defaultValue);

        /// <summary>
        /// Changing specific setting in Tekla common Settings (target file).
        /// Remember reload settings after setting.
        /// </summary>
        /// <param name="keyData"> (key, value)-pair where to value gets stored</param>
        /// <param name="value"> value of the setting</param>
        /// <returns></returns>
        string WriteStringSetting(string keyData, string value);

		/// <summary>
		/// Return the user (Data) folder specified for the Tekla
        /// </summary>
		/// <returns>The user Data settings folder.(%AppData%\Local\Tekla\Settings)</returns>
        string GetUserDataFolder();

        /// <summary>
        /// Return the user per version settings folder specified (e.g. should be in actual user Tekla data folder: %AppData%\Local\Tekla\Settings\20.30)
        /// </summary>
        /// <returns>Returns the user per version settings folder.</returns>
        string GetPerVersionUserSettingsFolder();

        /// <summary>
        /// Return the user settings values that should be shared between all the installation applications versions
        /// </summary>
        /// <remarks>
        /// For instance Tekla, e.g %AppData%\Local\Tekla\Settings\21.0\settings.ini
        /// </remarks>
        /// <returns>Returns the user settings folder that should be shared between all installed versions</returns>
        string GetAllVersionSharedUserSettingsFolder();

		/// <summary>
		/// Returns the Tekla Structures product name for the version. The user profile settings and Unilicenses.xml 
		/// </summary>
		/// <returns>Tekla Structures product name</returns>
		string GetProductName();

        /// <summary>
        /// Returns the Tekla environments base path folder(where the environments are created in user profile).
        /// </summary>
        /// <returns>The Tekla environments base path</returns>
        string GetEnvsFolder();

		/// <summary>
		/// Gets the user's environment cache env data base folder.
		/// </summary>
		/// <returns>The environment cache env data base folder.</returns>
		string GetEnvironmentCacheEnvDataFolder();

		/// <summary>
		/// Gets the user's environment cache ext data base folder.
		/// </summary>
		/// <returns> The environment cache ext data base folder.</returns>
		string GetEnvironmentCacheExtDataFolder();

		/// <summary>
		/// Gets the user's environment cache model templates data base folder.
		/// </summary>
		/// <returns>The environment cache model templates data base folder.</returns>
		string GetEnvironmentCacheModelTemplatesDataFolder();

		/// <summary>
		/// Gets the user's environment cache model trials data base folder.
		/// </summary>
		/// <returns>The environment cache model trials data base folder.</returns>
		string GetEnvironmentCacheModelTrialsDataFolder();

		/// <summary>
		/// Gets the user's environment translations cache folder base folder. (e.g. %LOCALAPPDATA%\Tekla\Settings\20.30\Translations)
		/// </summary>
		/// <returns>The user's environment translations cache folder base folder.</returns>
		string GetTranslationsCacheFolder();

        /// <summary>
        /// Gets the installation machine default data dir folder (Read from UNI licenses file) or (XSDATADIR in \bin\Environment.ini)
        /// </summary>
        /// <returns>The configured default environment folder</returns>
        string GetDefaultDataDirFolder();

        /// <summary>
        /// Gets the installation ID.
        /// </summary>
        /// <returns>The installation ID.</returns>
        string GetInstallationId();

		/// <summary>
		/// Will clean files from log folder
		/// </summary>
		/// <param name="filesToFind">the pattern of files to delete</param>
		/// <param name="numberOfFilesToKeep"></param>
		void CleanOldLogEntriesByFileSearch(string filesToFind, int numberOfFilesToKeep);

		/// <summary>
		/// Same as the overload above, but searches the given base folder.
		/// </summary>
		void CleanOldLogEntriesByFileSearch(string baseFolder, string filesToFind, int numberOfFilesToKeep);

		/// <summary>
		/// Gets the user logs folder specified for the Tekla (e.g %LOCALAPPDATA%\Tekla\Tekla Structures\21.0\logs\*.*
		/// )
		/// </summary>
		/// <returns></returns>
		string GetLogsFolder();
	}
}
