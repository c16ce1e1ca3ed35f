using Newtonsoft.Json;

namespace PrideZa.Api.Utilities
{
	/// <summary>
	/// The JSON settings of the API programs.
	/// </summary>
	public static class JsonTools
	{
		/// <summary>
		/// Sets the settings the API's types need: the check results are lists of an abstract result
		/// type (ConcreteCheckResultBase), so the kind of each item is written with it where it is not
		/// the declared one, and read back from there.
		/// </summary>
		public static void SetForIdea(JsonSerializerSettings settings)
		{
			settings.TypeNameHandling = TypeNameHandling.Auto;
		}
	}
}
