namespace PrideZa.Diagnostics
{
	/// <summary>
	/// Reads the per-user values the application is pointed with (service URLs set in the user's
	/// environment).
	/// </summary>
	public interface IIdeaCurrentUserInformationGetter
	{
		string GetVersionUrlEnvironmentValue();

		string GetLauncherBackendUrlEnvironmentValue();
	}
}
