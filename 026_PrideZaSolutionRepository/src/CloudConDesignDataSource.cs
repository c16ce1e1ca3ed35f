/*
 * Builds snapshots of design sets and their design items from a cloud cache, and serves item
 * pictures straight from that cache. GetDataSnapshotAsync chooses between reading only cached data
 * and a refresh that compares the cloud set list with the cached one by Id and Modified. Both
 * paths deserialize a JSON set list and start one concurrent task per set. Each task fetches the
 * set's items, attaches each item's template as Base64 and merges the items into one shared list
 * under a lock. The refresh path then has the cache delete items missing from the new snapshot,
 * and pictures for loaded items are prefetched without being awaited.
 */
using PrideZa.ConDesignProposer.Common;
using PrideZa.Diagnostics;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.SolutionRepository
{
    /// <summary>
    /// Data source providing design sets and design items from the cloud cache
    /// </summary>
    internal class CloudConDesignDataSource : IConDesignDataSource
    {
        /// <summary>
        /// Static, so every instance and the nested tasks log through the same logger.
        /// </summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.browser.clouddatasource");

        /// <summary>
        /// All set, item, template and picture data is read through this cache; the class keeps no
        /// other state between calls.
        /// </summary>
        private readonly ICloudCache cloudCache;

        public CloudConDesignDataSource(ICloudCache cloudCache)
        {
            this.cloudCache = cloudCache;
        }

        /// <summary>
        /// Both branches pass CancellationToken.None, so a snapshot build cannot be cancelled once
        /// started.
        /// </summary>
        public async Task<IConDesignDataSnapshot> GetDataSnapshotAsync(bool refreshData)
        {
            if (refreshData)
            {
                ideaLogger.LogTrace("Creating data snapshot based on the cloud data...");
                return await UpdateCloudDataIfRequired(CancellationToken.None);
            }

            ideaLogger.LogTrace("Creating data snapshot based on the cached data...");
            return await LoadCachedData(CancellationToken.None);
        }

        public async Task<byte[]> GetPictureAsync(Guid pictureId)
        {
            ideaLogger.LogTrace($"Getting the picture id {pictureId} content from cloud cache...");
            return await cloudCache.GetCachedPictureAsync(pictureId, CancellationToken.None);
        }

        /// <summary>
        /// Returns true for every id without consulting the cache, so callers always go on to
        /// GetPictureAsync.
        /// </summary>
        public bool CanGetPicture(Guid pictureId)
        {
            return true;
        }

        /// <summary>
        /// Passes true as fallbackDownload to the cache. Unlike the refresh path, the deserialized
        /// set list is used as is: Local sets are not removed and null data is not checked.
        /// </summary>
        private async Task<IConDesignDataSnapshot> LoadCachedData(CancellationToken cancellationToken)
        {
            ideaLogger.LogTrace("Getting data sets from the cache...");
            byte[] designSetsData = await cloudCache.GetCachedDesignSetsAsync(cancellationToken, true);
            ideaLogger.LogTrace($"Obtained {designSetsData.Length} data sets from the cache.");

            List<ConDesignSet> designSets = DeserializeJson<List<ConDesignSet>>(designSetsData);
            // One lock object shared by all per-set tasks, because List<T> is not safe for
            // concurrent AddRange.
            object designItemsLock = new object();
            List<ConDesignItem> designItems = new List<ConDesignItem>();
            List<Task> tasks = new List<Task>();

            // Sets are processed concurrently, so the final item order follows task completion
            // order, not set order.
            foreach (ConDesignSet designSet in designSets)
            {
                tasks.Add(Task.Run(async () =>
                {
                    ideaLogger.LogTrace($"Getting data items for the data set id = '{designSet.Id}', name = '{designSet.Name}' from the cache...");
                    byte[] itemsData = await cloudCache.GetCachedDesignItemsAsync(designSet.Id, cancellationToken);
                    List<ConDesignItem> items = await DownloadAndProcessDesignItemsFiles(itemsData, designItemsLock, cancellationToken);
                    lock (designItemsLock)
                    {
                        designItems.AddRange(items);
                    }
                    ideaLogger.LogTrace($"Obtained {designItems.Count} data items for the data set id = '{designSet.Id}' from the cache.");
                }));
            }

            // If any set's task throws, WhenAll rethrows and no snapshot is returned.
            await Task.WhenAll(tasks);
            ideaLogger.LogTrace($"Obtained total {designItems.Count} data items for all the data sets from the cache.");
            return new DataSnapshot(designSets, designItems);
        }

        /// <summary>
        /// Passes false as fallbackDownload; if the cache returns no data, the cached list is empty
        /// and every cloud set counts as outdated. Example: cached {A mod1, B mod1, D}, cloud {A
        /// mod1, B mod2, C} gives outdated {B, C}, up to date {A}, and D is dropped.
        /// </summary>
        private async Task<IConDesignDataSnapshot> UpdateCloudDataIfRequired(CancellationToken cancellationToken)
        {
            ideaLogger.LogDebug("Getting data sets from the cloud...");
            List<ConDesignSet> cachedDesignSets = await GetCachedDesignSetsAsync(cancellationToken, false);
            List<ConDesignSet> cloudDesignSets = await GetUpdatedDesignSetsAsync(cancellationToken);
            IList<ConDesignSet> outdatedSets = GetOutdatedDesignSets(cloudDesignSets, cachedDesignSets);
            // Only cached sets that are still in the cloud list are loaded from the cache, since
            // the snapshot's set list is the cloud one.
            IEnumerable<ConDesignSet> upToDateSets = cachedDesignSets.Where(cachedSet => cloudDesignSets.Any(cloudSet => cloudSet.Id == cachedSet.Id) && !outdatedSets.Any(outdatedSet => outdatedSet.Id == cachedSet.Id));

            object designItemsLock = new object();
            List<ConDesignItem> designItems = new List<ConDesignItem>();
            List<Task> tasks = new List<Task>();
            // Outdated sets reload their items from the cloud, while unchanged sets reuse cached
            // items; both task groups fill the same list under the same lock.
            tasks.AddRange(CreateCloudUpdateTasks(outdatedSets, designItems, designItemsLock, cancellationToken));
            tasks.AddRange(CreateCachedUpdateTasks(upToDateSets, designItems, designItemsLock, cancellationToken));

            await Task.WhenAll(tasks);
            ideaLogger.LogTrace($"Obtained total {designItems.Count} data items for all the data sets from the cloud.");

            // The set list is the cloud one, so sets that exist only in the cache leave the
            // snapshot.
            IConDesignDataSnapshot snapshot = new DataSnapshot(cloudDesignSets, designItems);

            ideaLogger.LogDebug("Searching for obsolete design items in the cache.");
            // Runs only after every task succeeded, so the cleanup sees the complete new item
            // list.
            cloudCache.DeleteObsoleteItems(snapshot);
            ideaLogger.LogDebug("The cache was cleared successfully.");

            return snapshot;
        }

        /// <summary>
        /// ToList makes the Task.Run calls run once, here; re-enumerating the lazy Select would
        /// start a duplicate task for every set.
        /// </summary>
        private IEnumerable<Task> CreateCachedUpdateTasks(IEnumerable<ConDesignSet> designSets, List<ConDesignItem> designItems, object designItemsLock, CancellationToken cancellationToken)
        {
            return designSets.Select(designSet => Task.Run(async () =>
            {
                ideaLogger.LogTrace($"Getting data items for the data set id = '{designSet.Id}', name = '{designSet.Name}' from the cache...");
                byte[] itemsData = await cloudCache.GetCachedDesignItemsAsync(designSet.Id, cancellationToken);
                List<ConDesignItem> items = await DownloadAndProcessDesignItemsFiles(itemsData, designItemsLock, cancellationToken);
                lock (designItemsLock)
                {
                    designItems.AddRange(items);
                }
                ideaLogger.LogTrace($"Obtained {designItems.Count} data items for the data set id = '{designSet.Id}' from the cache.");
            })).ToList();
        }

        /// <summary>
        /// Same shape as the cached variant, but items come from GetUpdatedDesignItemsAsync rather
        /// than from the cache.
        /// </summary>
        private IEnumerable<Task> CreateCloudUpdateTasks(IList<ConDesignSet> designSets, List<ConDesignItem> designItems, object designItemsLock, CancellationToken cancellationToken)
        {
            return designSets.Select(designSet => Task.Run(async () =>
            {
                ideaLogger.LogTrace($"Getting data items for the data set id = '{designSet.Id}', name = '{designSet.Name}' from the cloud...");
                byte[] itemsData = await cloudCache.GetUpdatedDesignItemsAsync(designSet.Id, cancellationToken);
                List<ConDesignItem> items = await DownloadAndProcessDesignItemsFiles(itemsData, designItemsLock, cancellationToken);
                lock (designItemsLock)
                {
                    designItems.AddRange(items);
                }
                ideaLogger.LogTrace($"Obtained {designItems.Count} data items for the data set id = '{designSet.Id}' from the cloud.");
            })).ToList();
        }

        /// <summary>
        /// Null data from the cache yields an empty list instead of a failure, and sets of type
        /// Local are filtered out so only cloud sets take part in the comparison.
        /// </summary>
        private async Task<List<ConDesignSet>> GetCachedDesignSetsAsync(CancellationToken cancellationToken, bool fallbackDownload)
        {
            byte[] designSetsData = await cloudCache.GetCachedDesignSetsAsync(cancellationToken, fallbackDownload);
            if (designSetsData == null)
            {
                ideaLogger.LogTrace("Obtained 0 bytes of data sets from the cache.");
                return new List<ConDesignSet>();
            }

            ideaLogger.LogTrace($"Obtained {designSetsData.Length} bytes of data sets from the cache.");
            return DeserializeJson<List<ConDesignSet>>(designSetsData)
                .Where(designSet => designSet.Type != ConDesignSetType.Local)
                .ToList();
        }

        /// <summary>
        /// Unlike the cached variant there is no null check, so missing cloud data makes this
        /// throw.
        /// </summary>
        private async Task<List<ConDesignSet>> GetUpdatedDesignSetsAsync(CancellationToken cancellationToken)
        {
            byte[] designSetsData = await cloudCache.GetUpdatedDesignSetsAsync(cancellationToken);
            ideaLogger.LogTrace($"Obtained {designSetsData.Length} bytes of data sets from the cloud.");
            return DeserializeJson<List<ConDesignSet>>(designSetsData)
                .Where(designSet => designSet.Type != ConDesignSetType.Local)
                .ToList();
        }

        /// <summary>
        /// A cloud set counts as outdated when no cached set has its Id or when the Modified values
        /// differ. SingleOrDefault throws if two cached sets share an Id, and the lookup scans the
        /// cached list once per cloud set.
        /// </summary>
        private IList<ConDesignSet> GetOutdatedDesignSets(IEnumerable<ConDesignSet> updatedDesignSets, IEnumerable<ConDesignSet> cachedDesignSets)
        {
            List<ConDesignSet> outdatedSets = new List<ConDesignSet>();
            foreach (ConDesignSet updatedDesignSet in updatedDesignSets)
            {
                ConDesignSet cachedDesignSet = cachedDesignSets.SingleOrDefault(s => s.Id == updatedDesignSet.Id);
                if (cachedDesignSet == null)
                {
                    outdatedSets.Add(updatedDesignSet);
                }
                else if (cachedDesignSet.Modified != updatedDesignSet.Modified)
                {
                    outdatedSets.Add(updatedDesignSet);
                }
            }
            return outdatedSets;
        }

        /// <summary>
        /// Items whose template fetch throws HttpRequestException are dropped with an information
        /// log. Any other exception escapes and fails the whole set's task. The returned list holds
        /// only the kept items.
        /// </summary>
        private async Task<List<ConDesignItem>> DownloadAndProcessDesignItemsFiles(byte[] dataSetDesignItemsData, object designItemsLock, CancellationToken cancellationToken)
        {
            List<ConDesignItem> designItems = new List<ConDesignItem>();
            List<ConDesignItem> dataSetDesignItems = DeserializeJson<List<ConDesignItem>>(dataSetDesignItemsData);
            List<ConDesignItem> successfullyDownloadedDesignItems = new List<ConDesignItem>();

            foreach (ConDesignItem designItem in dataSetDesignItems)
            {
                try
                {
                    byte[] template = await cloudCache.GetCachedDesignItemTemplateAsync(designItem.ConDesignItemId, cancellationToken);
                    // The template bytes are stored as a Base64 string in the item's manufacture
                    // data, replacing whatever ConnectionTemplate the JSON held.
                    designItem.DesignData.Manufacture.ConnectionTemplate = Convert.ToBase64String(template);
                    successfullyDownloadedDesignItems.Add(designItem);
                }
                catch (HttpRequestException ex)
                {
                    ideaLogger.LogInformation("Loading the cache has failed. Excluding the design item from the list.", ex);
                }
            }

            dataSetDesignItems = successfullyDownloadedDesignItems;
            lock (designItemsLock)
            {
                designItems.AddRange(dataSetDesignItems);
            }

            // Prefetch starts only for kept items and is not awaited, so this method returns
            // before any picture is cached.
            PrefetchPictures(dataSetDesignItems, cancellationToken);
            return designItems;
        }

        /// <summary>
        /// Starts one fire-and-forget task per item; failures are logged at debug level and
        /// swallowed, so they never reach the snapshot build.
        /// </summary>
        private void PrefetchPictures(List<ConDesignItem> dataSetDesignItems, CancellationToken cancellationToken)
        {
            foreach (ConDesignItem dataSetDesignItem in dataSetDesignItems)
            {
                _ = Task.Run(async () =>
                {
                    try
                    {
                        ideaLogger.LogDebug("Prefetching picture for item with id '{ConBrowser_DesignItemId}'...", dataSetDesignItem.ConDesignItemId);
                        await cloudCache.PrefetchPictureToCacheAsync(dataSetDesignItem.ConDesignItemId, cancellationToken);
                    }
                    catch (Exception ex)
                    {
                        ideaLogger.LogDebug("Prefetchig of the picture for item with id '{ConBrowser_DesignItemId}' failed", ex, dataSetDesignItem.ConDesignItemId);
                    }
                });
            }
        }

        /// <summary>
        /// Decodes the bytes as UTF-8 and hands the text to Json.NET; a null buffer makes
        /// Encoding.GetString throw.
        /// </summary>
        private TDeserializedType DeserializeJson<TDeserializedType>(byte[] buffer)
        {
            return JsonConvert.DeserializeObject<TDeserializedType>(Encoding.UTF8.GetString(buffer));
        }

        /// <summary>
        /// Holds the two lists by reference and returns the same instances from its properties, so
        /// changes a caller makes to them change the snapshot.
        /// </summary>
        private class DataSnapshot : IConDesignDataSnapshot
        {
            private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.browser.clouddatasource.datasnapshot");

            private List<ConDesignSet> designSets;
            private List<ConDesignItem> designItems;

            public DataSnapshot(List<ConDesignSet> designSets, List<ConDesignItem> designItems)
            {
                this.designSets = designSets;
                this.designItems = designItems;
                // Reads the count through the DesignItems property, so constructing a snapshot
                // also logs that property's trace message.
                ideaLogger.LogTrace("Created data snapshot for the cloud data source with {setsCount} design sets and {ItemsCount} design items.", designSets.Count, DesignItems.Count);
            }

            public IList<ConDesignSet> DesignSets
            {
                get
                {
                    ideaLogger.LogTrace($"Returning {designSets.Count} design sets from the cloud data snapshot.");
                    return designSets;
                }
            }

            public IList<ConDesignItem> DesignItems
            {
                get
                {
                    ideaLogger.LogTrace($"Returning {designItems.Count} design items from the cloud data snapshot.");
                    return designItems;
                }
            }
        }
    }
}
