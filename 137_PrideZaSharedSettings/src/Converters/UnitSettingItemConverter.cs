using System;
using GALVENO.Units;
using GALVENO.Units.WPF.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PrideZa.SharedSettings.Converters
{
	/// <summary>
	/// Stores a unit setting (unit, sign, decimals, format) as one value, so the settings tree
	/// treats it as a final value.
	/// </summary>
	public class UnitSettingItemConverter : JsonConverter<UnitSettingItem>
	{
		public override UnitSettingItem ReadJson(JsonReader reader, Type objectType, UnitSettingItem existingValue, bool hasExistingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null)
			{
				return null;
			}

			var item = JObject.Load(reader);
			return new UnitSettingItem
			{
				Key = item[nameof(UnitSettingItem.Key)].ToObject<UnitsEnum>(serializer),
				Sign = item[nameof(UnitSettingItem.Sign)].Value<string>(),
				Decimals = item[nameof(UnitSettingItem.Decimals)].Value<int>(),
				Format = item[nameof(UnitSettingItem.Format)].ToObject<UnitFormat>(serializer)
			};
		}

		public override void WriteJson(JsonWriter writer, UnitSettingItem value, JsonSerializer serializer)
		{
			writer.WriteStartObject();
			writer.WritePropertyName(nameof(UnitSettingItem.Key));
			writer.WriteValue(value.Key.ToString());
			writer.WritePropertyName(nameof(UnitSettingItem.Sign));
			writer.WriteValue(value.Sign);
			writer.WritePropertyName(nameof(UnitSettingItem.Decimals));
			writer.WriteValue(value.Decimals);
			writer.WritePropertyName(nameof(UnitSettingItem.Format));
			writer.WriteValue(value.Format.ToString());
			writer.WriteEndObject();
		}
	}
}
