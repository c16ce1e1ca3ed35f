using System.IO;

namespace DraneNia.ThirdParty.SDK.Services.Utils
{
    internal sealed class FileService : IFileService
    {
        public bool Exists(string path)
        {
            return File.Exists(path);
        }
    }
}
