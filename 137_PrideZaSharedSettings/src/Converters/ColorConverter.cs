using System;
using System.Drawing;
using System.Globalization;
using Newtonsoft.Json;

namespace PrideZa.SharedSettings.Converters
{
	/// <summary>
	/// Stores a color as one value, its ARGB as "#AARRGGBB", so the settings tree treats it as a
	/// final value.
	/// </summary>
	public class ColorConverter : JsonConverter<Color>
	{
		public override Color ReadJson(JsonReader reader, Type objectType, Color existingValue, bool hasExistingValue, JsonSerializer serializer)
		{
			var text = (string)reader.Value;
			return Color.FromArgb(int.Parse(text.TrimStart('#'), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
		}

		public override void WriteJson(JsonWriter writer, Color value, JsonSerializer serializer)
		{
			writer.WriteValue("#" + value.ToArgb().ToString("X8", CultureInfo.InvariantCulture));
		}
	}
}
