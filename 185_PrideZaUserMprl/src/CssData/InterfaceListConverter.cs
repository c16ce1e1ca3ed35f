/*
 * Converts a JSON array to and from a list of interface-typed items by handing each element to a
 * TConverter, which is created once per list converter.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System;
using System.Collections.Generic;

namespace PrideZa.UserMprl.CssData;

public class InterfaceListConverter<TInterface, TConverter> : JsonConverter<List<TInterface>>
    where TConverter : JsonConverter<TInterface>, new()
{
    private readonly JsonConverter<TInterface> _itemConverter;

    public InterfaceListConverter()
    {
        _itemConverter = new TConverter();
    }

    public override List<TInterface> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        var list = new List<TInterface>();
        using var doc = JsonDocument.ParseValue(ref reader);
        var root = doc.RootElement;
        // Each element is re-read from its raw text with a fresh reader, so the item converter
        // sees one self-contained value; a root that is not an array makes EnumerateArray throw.
        foreach (var element in root.EnumerateArray())
        {
            var itemJson = element.GetRawText();
            var itemReader = new Utf8JsonReader(Encoding.UTF8.GetBytes(itemJson));
            var foundItem = _itemConverter.Read(ref itemReader,typeof(TInterface), options)!;
            list.Add(foundItem);
        }

        return list;
    }

    public override void Write(Utf8JsonWriter writer, List<TInterface> value, JsonSerializerOptions options)
    {
        writer.WriteStartArray();
        foreach (var item in value)
        {
            // Items are written in list order, one per array entry.
            _itemConverter.Write(writer, item, options);
        }
        writer.WriteEndArray();
    }
}
