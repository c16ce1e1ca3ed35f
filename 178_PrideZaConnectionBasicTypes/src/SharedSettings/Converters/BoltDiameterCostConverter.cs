/*
 * Reads and writes BoltDiameterCost as a JSON object with BoltDiameter and UnitCost properties.
 * Reading loads the whole object and matches properties by name, so their order in the input does
 * not matter. It always builds a new instance and ignores existingValue.
 */
using System;
using PrideZa.ConnectionBasicTypes.SharedSettings.Helpers;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Converters
{
	using System;
	using PrideZa.ConnectionBasicTypes.SharedSettings.Helpers;
	using global::PrideZa.ConnectionBasicTypes.SharedSettings.Models;
	using global::PrideZa.SharedSettings.Providers;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;

	public class BoltDiameterCostConverter : JsonConverter<BoltDiameterCost>
	{
		public override BoltDiameterCost ReadJson(JsonReader reader, Type objectType, BoltDiameterCost existingValue, bool hasExistingValue, JsonSerializer serializer)
		{
			var item = JObject.Load(reader);
			return new BoltDiameterCost
			{
				BoltDiameter = item["BoltDiameter"].Value<double?>(),
				UnitCost = item["UnitCost"].Value<double>()
			};
		}

		public override void WriteJson(JsonWriter writer, BoltDiameterCost value, JsonSerializer serializer)
		{
			writer.WriteStartObject();
			writer.WritePropertyName("BoltDiameter");
			// A BoltDiameter with no value is written as JSON null, which reads back as null
			// through Value<double?>.
			writer.WriteValue(value.BoltDiameter);
			writer.WritePropertyName("UnitCost");
			writer.WriteValue(value.UnitCost);
			writer.WriteEndObject();
		}
	}
}
