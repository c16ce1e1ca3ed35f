namespace PrideZa.AppAutomation
{
	/// <summary>
	/// How the application was started (ApplicationConfig.Mode); the connection store runs as the
	/// CBFEM connection application.
	/// </summary>
	public enum ApplicationMode
	{
		CBFEM,
	}
}
