/*
 * Lists project kinds, which JSON serializes by name as strings rather than as numbers.
 */
using System.Text.Json.Serialization;

namespace PrideZa.Launcher.Models
{
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum ProjectType
    {
        Con,
        BIM,
        Det,
        RCS,
        Beam
    }
}
