using System;
using System.IO;

namespace DraneNia.ThirdParty.Business.Implementation.Services.Utils
{
    internal sealed class MarkerFileService : IMarkerFileService
    {
        internal const string MarkerFileName = "ThirdPartyConnector.ready";

        public void CreateMarkerFile(string folder)
        {
            File.WriteAllText(Path.Combine(folder, MarkerFileName), DateTime.UtcNow.ToString("o"));
        }
    }
}
