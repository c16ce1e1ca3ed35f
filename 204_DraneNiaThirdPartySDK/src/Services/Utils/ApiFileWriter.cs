using DraneNia.ThirdParty.SDK.Models.Utils;
using System;
using System.IO;

namespace DraneNia.ThirdParty.SDK.Services.Utils
{
    /// <summary>
    /// Writes prefix + new guid + extension in the folder. The text goes to a hidden temporary
    /// name first and is then renamed, so a monitor never sees a half-written file; a locked
    /// target is retried as <see cref="UntilConditionWorkerSettings.WriteData"/> allows.
    /// </summary>
    internal sealed class ApiFileWriter : IApiFileWriter
    {
        private readonly IUntilConditionWorker worker;
        private readonly IJsonService jsonService;

        internal ApiFileWriter(IUntilConditionWorker worker, IJsonService jsonService)
        {
            this.worker = worker;
            this.jsonService = jsonService;
        }

        public string Write<T>(string folder, T data, ApiFileWriterSettings settings) where T : class
        {
            string text = jsonService.GetJsonString(data, new JsonServiceSettings
            {
                ShouldFormatString = settings.ShouldFormatFile,
                ShouldIncludeTypeName = settings.ShouldIncludeTypeName
            });
            string name = settings.Prefix + Guid.NewGuid().ToString("N") + settings.Extension;
            string path = Path.Combine(folder, name);
            string temporary = Path.Combine(folder, "." + name + ".tmp");

            bool written = worker.Execute(() =>
            {
                try
                {
                    File.WriteAllText(temporary, text);
                    File.Move(temporary, path);
                    return true;
                }
                catch (IOException)
                {
                    return false;
                }
            }, UntilConditionWorkerSettings.WriteData());

            if (!written)
            {
                throw new IOException($"Unable to write '{path}'");
            }
            return path;
        }
    }
}
