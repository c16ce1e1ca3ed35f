using DraneNia.ThirdParty.SDK.Models.Utils;

namespace DraneNia.ThirdParty.SDK.Services.Utils
{
    /// <summary>
    /// Writes one message as a JSON file into a folder that a peer monitors.
    /// </summary>
    internal interface IApiFileWriter
    {
        string Write<T>(string folder, T data, ApiFileWriterSettings settings) where T : class;
    }
}
