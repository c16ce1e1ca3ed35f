/*
 * Builds one shared System.Text.Json configuration once, in the static constructor, that names
 * properties in camelCase.
 */
using System.Text.Json.Serialization;
using System.Text.Json;

namespace PrideZa.Launcher.Other;

public static class Global
{
    public static readonly JsonSerializerOptions SerializerOptions;

    static Global()
    {
        SerializerOptions = new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase
        };

        // Enums are written as camelCase strings, and allowIntegerValues still lets numeric enum
        // values be read.
        SerializerOptions.Converters.Add(new JsonStringEnumConverter(JsonNamingPolicy.CamelCase, allowIntegerValues: true));
    }
}
