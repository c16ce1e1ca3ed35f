/*
 * Reads and writes PlateThicknessWeldCost as a JSON object with PlateThickness and UnitCost. Both
 * directions address properties by name. Reading always returns a new instance and leaves
 * existingValue unused, while writing emits PlateThickness before UnitCost.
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

	public class PlateThicknessWeldCostConverter : JsonConverter<PlateThicknessWeldCost>
	{
		public override PlateThicknessWeldCost ReadJson(JsonReader reader, Type objectType, PlateThicknessWeldCost existingValue, bool hasExistingValue, JsonSerializer serializer)
		{
			var item = JObject.Load(reader);
			return new PlateThicknessWeldCost()
			{
				PlateThickness = item["PlateThickness"].Value<double?>(),
				UnitCost = item["UnitCost"].Value<double>()
			};
		}

		public override void WriteJson(JsonWriter writer, PlateThicknessWeldCost value, JsonSerializer serializer)
		{
			writer.WriteStartObject();
			writer.WritePropertyName("PlateThickness");
			// A missing thickness is written as JSON null, and Value<double?> turns that null back
			// into a thickness with no value, so the round trip keeps it.
			writer.WriteValue(value.PlateThickness);
			writer.WritePropertyName("UnitCost");
			writer.WriteValue(value.UnitCost);
			writer.WriteEndObject();
		}
	}
}
