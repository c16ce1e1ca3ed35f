using CefSharp;

namespace Elteza.PE.Checkbot.Plugin.Handlers
{
    /// <summary>The browser's download handler: the form sets it; it changes no default.</summary>
    public class DownloadHandler : IDownloadHandler
    {
    }
}
