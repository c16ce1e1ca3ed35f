using DraneNia.ThirdParty.SDK.Models.Utils;
using Newtonsoft.Json;
using System.IO;

namespace DraneNia.ThirdParty.SDK.Services.Utils
{
    /// <summary>
    /// Json.NET behind <see cref="IJsonService"/>. Type names found in a file are always honoured
    /// on reading, so a message written with its type name comes back as that type; whether they
    /// are written, and whether the text is indented, is set by <see cref="JsonServiceSettings"/>.
    /// </summary>
    internal sealed class JsonService : IJsonService
    {
        private readonly JsonServiceSettings settings;

        internal JsonService() : this(new JsonServiceSettings { ShouldFormatString = true })
        {
        }

        internal JsonService(JsonServiceSettings settings)
        {
            this.settings = settings;
        }

        public T ReadJson<T>(string path)
        {
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(path), new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.Auto,
                ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor
            });
        }

        public string GetJsonString(object data)
        {
            return GetJsonString(data, settings);
        }

        public string GetJsonString(object data, JsonServiceSettings with)
        {
            return JsonConvert.SerializeObject(data, with.ShouldFormatString ? Formatting.Indented : Formatting.None, new JsonSerializerSettings
            {
                TypeNameHandling = with.ShouldIncludeTypeName ? TypeNameHandling.Objects : TypeNameHandling.None
            });
        }

        public void WriteJson(string path, object data)
        {
            File.WriteAllText(path, GetJsonString(data));
        }
    }
}
