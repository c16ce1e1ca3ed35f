/*
 * Reads and writes ISegment values as JSON objects tagged with a "Type" property that holds the
 * concrete class name.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using PrideZa.UserMprl.CssData;

namespace PrideZa.UserMprl.CssData;

public class SegmentConverter : JsonConverter<ISegment>
{
    public override ISegment Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        using var doc = JsonDocument.ParseValue(ref reader);
        var root = doc.RootElement;
        if (root.TryGetProperty("Type", out var typeElement))
        {
            var typeName = typeElement.GetString() ?? "";
            var rawText = root.GetRawText();
            // Only LineSegment and CircularArcSegment can be read back; a missing or null Type, or
            // any other name, throws JsonException.
            return typeName switch
            {
                nameof(LineSegment) => JsonSerializer.Deserialize<LineSegment>(rawText, options)!,
                nameof(CircularArcSegment) => JsonSerializer.Deserialize<CircularArcSegment>(rawText, options)!,
                _ => throw new JsonException("Unknown type: " + typeName),
            };
        }
        throw new JsonException("Missing type information.");
    }

    public override void Write(Utf8JsonWriter writer, ISegment value, JsonSerializerOptions options)
    {
        var typeName = value.GetType().Name;
        // Serializes with the runtime type so the concrete record's properties are included, then
        // copies them after the Type tag, which is always written first.
        using var doc = JsonDocument.Parse(JsonSerializer.Serialize(value, value.GetType(), options));
        writer.WriteStartObject();
        writer.WriteString("Type", typeName);
        foreach (var property in doc.RootElement.EnumerateObject())
        {
            property.WriteTo(writer);
        }
        writer.WriteEndObject();
    }
}
