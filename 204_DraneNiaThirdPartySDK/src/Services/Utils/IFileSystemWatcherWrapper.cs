using System;
using System.IO;

namespace DraneNia.ThirdParty.SDK.Services.Utils
{
    /// <summary>
    /// The parts of <see cref="FileSystemWatcher"/> that the folder monitor uses.
    /// </summary>
    internal interface IFileSystemWatcherWrapper : IDisposable
    {
        event FileSystemEventHandler Created;

        event RenamedEventHandler Renamed;

        void Watch(string folder, string filter);
    }
}
