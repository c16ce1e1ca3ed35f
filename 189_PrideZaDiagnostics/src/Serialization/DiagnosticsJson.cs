using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PrideZa.Diagnostics.Serialization
{
	/// <summary>
	/// The JSON form of the data the diagnostics hand between processes: enums by name.
	/// </summary>
	public static class DiagnosticsJson
	{
		private static readonly JsonSerializerSettings settings = new JsonSerializerSettings
		{
			Converters = { new StringEnumConverter() },
			NullValueHandling = NullValueHandling.Ignore
		};

		public static string Serialize(object value)
		{
			return JsonConvert.SerializeObject(value, Formatting.Indented, settings);
		}

		public static T Deserialize<T>(string json)
		{
			return JsonConvert.DeserializeObject<T>(json, settings);
		}
	}
}
