using DraneNia.ThirdParty.SDK.Models.Communication;
using DraneNia.ThirdParty.SDK.Models.Utils;
using DraneNia.ThirdParty.SDK.Services.Infrastructure;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DraneNia.ThirdParty.SDK.Services.Utils
{
    /// <summary>
    /// Folder mailbox reader: every file named prefix*extension that appears in the folder (and
    /// every one already there when monitoring starts) is read once it can be read whole, handed
    /// to the callback and deleted, so each message is taken exactly once. A callback that throws
    /// is logged; monitoring goes on.
    /// </summary>
    internal sealed class FolderMonitor : IFolderMonitor
    {
        private readonly IFileSystemWatcherWrapper watcher;
        private readonly IUntilConditionWorker worker;
        private readonly IApiLogger logger;
        private readonly IJsonService jsonService;
        private readonly HashSet<string> taken = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly object gate = new object();
        private Action<string> onFile;

        internal FolderMonitor(IFileSystemWatcherWrapper watcher, IUntilConditionWorker worker, IApiLogger logger, IJsonService jsonService)
        {
            this.watcher = watcher;
            this.worker = worker;
            this.logger = logger;
            this.jsonService = jsonService;
        }

        public void MonitorFolder<T>(FolderMonitorSettings settings, Action<T> callback) where T : class
        {
            if (onFile != null)
            {
                throw new InvalidOperationException($"{nameof(FolderMonitor)} already monitors a folder.");
            }
            string filter = settings.Prefix + "*" + settings.Extension;
            onFile = path => Take(path, callback);
            watcher.Created += (sender, e) => onFile?.Invoke(e.FullPath);
            watcher.Renamed += (sender, e) => onFile?.Invoke(e.FullPath);
            watcher.Watch(settings.DirectoryInfo.FullName, filter);
            logger.Debug($"Monitoring '{settings.DirectoryInfo.FullName}' for '{filter}'", nameof(MonitorFolder), GetType().Name);

            foreach (var file in settings.DirectoryInfo.GetFiles(filter).OrderBy(f => f.CreationTimeUtc))
            {
                onFile?.Invoke(file.FullName);
            }
        }

        private void Take<T>(string path, Action<T> callback) where T : class
        {
            lock (gate)
            {
                if (!taken.Add(path))
                {
                    return;
                }
            }

            T data = null;
            bool read = worker.Execute(() =>
            {
                try
                {
                    data = jsonService.ReadJson<T>(path);
                    return data != null;
                }
                catch (IOException)
                {
                    return false;
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
            }, UntilConditionWorkerSettings.ReadData());

            try
            {
                if (!read)
                {
                    logger.Error($"Unable to read '{path}'", nameof(Take), GetType().Name);
                    return;
                }
                worker.Execute(() => TryDelete(path), UntilConditionWorkerSettings.Default());
                callback(data);
            }
            catch (Exception e)
            {
                logger.Error($"Handling '{path}' failed: {e.Message}", nameof(Take), GetType().Name);
            }
            finally
            {
                lock (gate)
                {
                    taken.Remove(path);
                }
            }
        }

        private static bool TryDelete(string path)
        {
            try
            {
                File.Delete(path);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            onFile = null;
            watcher.Dispose();
        }
    }
}
