/*
 * Caches one disc-backed blob storage per storage name and copies data between it and a "Project"
 * folder beside that name's path. GetBlobStorage builds and caches the storage on the first
 * request for a name and runs a copy between it and the Project folder. Commit runs the same copy
 * with the two arguments swapped. RefreshBlobStorage forces a fresh build, and CleanBlobStorages
 * disposes and forgets every cached entry. Commit relies on GetBlobStorage having cached the name
 * first.
 */
using PrideZa.Diagnostics;
using PrideZa.Public;
using System;
using System.Collections.Generic;
using System.IO;
using PrideZa.Common;
using System.Linq;

namespace GALVENO.Common.BlobStorage
{
    public class ConnectionBlobStorageProvider : IBlobStorageProvider
    {
        /// <summary>
        /// Keyed by the exact name passed in, with default case-sensitive comparison; replaced
        /// wholesale by CleanBlobStorages.
        /// </summary>
        private Dictionary<string, IBlobStorage> blobStorages = new Dictionary<string, IBlobStorage>();
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("common.storage.connectionblobstorageprovider");

        public ConnectionBlobStorageProvider()
        {
        }

        public void Commit(string blobStorageName)
        {
            ideaLogger.LogDebug("Commit '{BlobStorageName}'", blobStorageName);
            // The dictionary indexer throws KeyNotFoundException if GetBlobStorage was never
            // called for this name.
            var blobStorageFromMemory = blobStorages[blobStorageName];

            // Arguments are in the opposite order from the copy in GetBlobStorage.
            BlobStorageExtensions.CopyFrom(new BlobStorageOnDisc(GetBlobStorageTempDir(blobStorageName)), blobStorageFromMemory);
        }

        public IBlobStorage GetBlobStorage(string blobStorageName)
        {
            // Repeated calls with the same name return the same cached instance, with no further
            // copying.
            if (blobStorages.ContainsKey(blobStorageName))
            {
                ideaLogger.LogDebug("GetBlobStorage returning existing '{BlobStorageName}'", blobStorageName);
                return blobStorages[blobStorageName];
            }

            ideaLogger.LogDebug("GetBlobStorage creating new '{BlobStorageName}'", blobStorageName);
            string tempDir = GetBlobStorageTempDir(blobStorageName);
            var blobStorageOnDiscTemp = new BlobStorageOnDisc(tempDir);
            var blobStorageOnMemory = new BlobStorageOnDisc(blobStorageName);

            ideaLogger.LogDebug("GetBlobStorage copying data from member '{Path}' to temp '{BlobStorageName}'", tempDir, blobStorageName);
            // Runs before the instance is cached, so an exception here leaves nothing cached and
            // the next call tries again.
            BlobStorageExtensions.CopyFrom(blobStorageOnMemory, blobStorageOnDiscTemp);
            blobStorages.Add(blobStorageName, blobStorageOnMemory);

            return blobStorageOnMemory;
        }

        public void DeleteBlobStorage(string blobStorageName)
        {
            throw new NotImplementedException("TODO POS - not implemented");
        }

        public void CleanBlobStorages()
        {
            ideaLogger.LogDebug("CleanBlobStorages");
            foreach (var item in blobStorages.Values)
                if (item is IDisposable disposable)
                    disposable.Dispose();
            blobStorages = new Dictionary<string, IBlobStorage>();
        }

        public void RefreshBlobStorage(string blobStorageName)
        {
            // The dropped instance is not disposed here, unlike in CleanBlobStorages;
            // GetBlobStorage then builds and copies afresh.
            blobStorages.Remove(blobStorageName);
            GetBlobStorage(blobStorageName);
        }

        private string GetBlobStorageTempDir(string blobStorageName)
        {
            // For example, "C:\data\conn.ideaCon" gives "C:\data\Project", and a bare "conn" has
            // an empty directory part, giving the relative "Project".
            var result = Path.Combine(Path.GetDirectoryName(blobStorageName), @"Project");
            ideaLogger.LogTrace("Project path for '{BlobStorageName}' is '{Path}'", blobStorageName, result);

            return result;
        }
    }
}
