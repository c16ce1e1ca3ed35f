namespace PrideZa.Diagnostics
{
	/// <summary>
	/// The environment of an installed program: production (as <see cref="IdeaDiagnostics.Init"/>
	/// takes it when no provider is given).
	/// </summary>
	public class IdeaEnvironmentTypeProvider : IIdeaEnvironmentTypeProvider
	{
		public bool RunningInProductionEnvironment()
		{
			return true;
		}

		public bool RunningInDevOrTestingEnvironment()
		{
			return false;
		}
	}
}
