/*
 * Reads and writes SteelGradeUnitCost, whose SteelGradeId is a nested object handed to the
 * serializer and whose UnitCost is a plain number. Handing the identifier to the serializer lets
 * its settings and registered converters apply to that nested object.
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

	public class SteelGradeUnitCostConverter : JsonConverter<SteelGradeUnitCost>
	{
		public override SteelGradeUnitCost ReadJson(JsonReader reader, Type objectType, SteelGradeUnitCost existingValue, bool hasExistingValue, JsonSerializer serializer)
		{
			var item = JObject.Load(reader);
			MprlItemIdentifier steelGradeId = null;
			// Only a JSON object is deserialized; a missing property, a null or any other token
			// shape leaves SteelGradeId null.
			if (item.TryGetValue("SteelGradeId", out var token) && token is JObject @object)
			{
				steelGradeId = serializer.Deserialize<MprlItemIdentifier>(@object.CreateReader());
			}

			return new SteelGradeUnitCost
			{
				SteelGradeId = steelGradeId,
				UnitCost = item["UnitCost"].Value<double>()
			};
		}

		public override void WriteJson(JsonWriter writer, SteelGradeUnitCost value, JsonSerializer serializer)
		{
			writer.WriteStartObject();
			writer.WritePropertyName("SteelGradeId");
			if (value.SteelGradeId != null)
			{
				serializer.Serialize(writer, value.SteelGradeId);
			}
			else
			{
				// Here SteelGradeId is null, so this writes JSON null, which reading maps back to
				// null because it is not a JObject.
				writer.WriteValue(value.SteelGradeId);
			}

			writer.WritePropertyName("UnitCost");
			writer.WriteValue(value.UnitCost);
			writer.WriteEndObject();
		}
	}
}
