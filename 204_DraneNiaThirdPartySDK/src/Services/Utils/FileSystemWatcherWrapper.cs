using System.IO;

namespace DraneNia.ThirdParty.SDK.Services.Utils
{
    internal sealed class FileSystemWatcherWrapper : IFileSystemWatcherWrapper
    {
        private FileSystemWatcher watcher;

        public event FileSystemEventHandler Created;

        public event RenamedEventHandler Renamed;

        public void Watch(string folder, string filter)
        {
            watcher = new FileSystemWatcher(folder, filter) { NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite };
            watcher.Created += (sender, e) => Created?.Invoke(this, e);
            watcher.Renamed += (sender, e) => Renamed?.Invoke(this, e);
            watcher.EnableRaisingEvents = true;
        }

        public void Dispose()
        {
            if (watcher != null)
            {
                watcher.EnableRaisingEvents = false;
                watcher.Dispose();
                watcher = null;
            }
        }
    }
}
