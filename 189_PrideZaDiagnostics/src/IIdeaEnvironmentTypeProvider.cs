namespace PrideZa.Diagnostics
{
	/// <summary>
	/// Tells in which environment (production, development, testing) the application runs.
	/// </summary>
	public interface IIdeaEnvironmentTypeProvider
	{
		bool RunningInProductionEnvironment();

		bool RunningInDevOrTestingEnvironment();
	}
}
