using DraneNia.ThirdParty.SDK.Models.Utils;

namespace DraneNia.ThirdParty.SDK.Services.Utils
{
    /// <summary>
    /// Reads and writes the SDK's JSON: configuration files and the exchanged messages.
    /// </summary>
    internal interface IJsonService
    {
        T ReadJson<T>(string path);

        string GetJsonString(object data);

        string GetJsonString(object data, JsonServiceSettings settings);

        void WriteJson(string path, object data);
    }
}
