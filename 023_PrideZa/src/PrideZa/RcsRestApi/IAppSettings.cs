namespace PrideZa.RcsRestApi
{
	/// <summary>
	/// Settings of the REST API program.
	/// </summary>
	public interface IAppSettings
	{
		/// <summary>The folder of the program's temporary files.</summary>
		string GetApplicationTempDir();
	}
}
