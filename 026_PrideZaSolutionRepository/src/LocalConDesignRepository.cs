namespace PrideZa.SolutionRepository
{
    using PrideZa.ConDesignProposer.Common;
    using PrideZa.Diagnostics;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// A class implementing the local storage for design item templates.
    /// </summary>
    public class LocalConDesignRepository : IConDesignRepository, IDesignSetSynchronizer
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger ( "con.browser.localrepository" );

        /// <summary>
        /// A path to a location where the templates are cached.
        /// </summary>
        private string cachePath;

        /// <summary>
        /// A data source for the items from the IDEA set.
        /// </summary>
        private readonly IConDesignDataSource ideaSetDataSource;

        /// <summary>
        /// A data source using cloud cache.
        /// </summary>
        private readonly IConDesignDataSource cloudDataSource;

        /// <summary>
        /// The most recent data snapshot from the IDEA data set.
        /// </summary>
        private IConDesignDataSnapshot ideaSetDataSnapshot;

        /// <summary>
        /// The most recent data snapshot from the cloud.
        /// </summary>
        private IConDesignDataSnapshot cloudDataSnapshot;

        /// <summary>
        /// The combined list of design sets from the IDEA set and the cloud.
        /// </summary>
        private IEnumerable<ConDesignSet> designSets;

        /// <summary>
        /// The combined data with design items from the IDEA set and the cloud.
        /// </summary>
        private IEnumerable<ConDesignItem> designItems;

        /// <summary>
        /// The data with design items from the IDEA set.
        /// </summary>
        private IEnumerable<ConDesignItem> localDesignItems;

        /// <summary>
        /// The task that performs the first data update.
        /// </summary>
        private Task ideaSetInitializationTask;

        /// <summary>
        /// A lock to provide thread safety.
        /// </summary>
        private object dataLock = new object();

        /// <inheritdoc/>
        public IQueryable<ConDesignSet> ConDesignSets
        {
            get
            {
                lock (dataLock)
                {
                    // The queryable wraps the current sequence reference; a later update replaces
                    // the field but does not change queries already handed out.
                    return designSets.AsQueryable();
                }
            }
        }

        /// <inheritdoc/>
        public IEnumerable<ConDesignItem> LocalConDesignItems
        {
            get
            {
                // Read without the lock; it is null until the first UpdateData has run.
                return localDesignItems;
            }
        }

        /// <inheritdoc/>
        public IQueryable<ConDesignItem> ConDesignItems
        {
            get
            {
                lock (dataLock)
                {
                    return designItems.AsQueryable();
                }
            }
        }

        /// <inheritdoc/>
        public IQueryable<ConDesignItemUserAttributes> UserAttributes => throw new NotImplementedException();

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalConDesignRepository"/> class.
        /// </summary>
        /// <param name="ideaSetDataSource">A data source for the items from the IDEA set.</param>
        /// <param name="cloudDataSource">A data source using cloud cache.</param>
        /// <param name="cachePath">A path for the cache files.</param>
        public LocalConDesignRepository(IConDesignDataSource ideaSetDataSource, IConDesignDataSource cloudDataSource, string cachePath)
        {
            this.ideaSetDataSource = ideaSetDataSource;
            this.cloudDataSource = cloudDataSource;
            this.cachePath = cachePath;

            // Loading starts in the background at construction; the cloud paths in UpdateData read
            // ideaSetDataSnapshot, so callers should await InitializeIdeaSetAsync before pulling
            // or loading cloud data.
            ideaSetInitializationTask = Task.Run(async () => { await InitializeIdeaSetInternalAsync(); });
        }

        /// <inheritdoc/>
        public async Task InitializeIdeaSetAsync()
        {
            // Awaiting the stored task lets any number of callers wait for the single initial
            // load, and rethrows its failure to each of them.
            await ideaSetInitializationTask;
        }

        /// <inheritdoc/>
        public async Task InitializeIdeaSetInternalAsync()
        {
            // A null cloud argument keeps whatever cloud snapshot is already held.
            UpdateData(await ideaSetDataSource.GetDataSnapshotAsync(false), null);
        }

        /// <inheritdoc/>
        public async Task PullAllDataFromCloudAsync(CancellationToken cancellationToken)
        {
            ideaLogger.LogDebug("Pulling all data from cloud...");
            // Update the cache
            UpdateData(null, await cloudDataSource.GetDataSnapshotAsync(true));
        }

        /// <inheritdoc/>
        public async Task LoadAllDataFromCacheAsync( CancellationToken cancellationToken)
        {
            ideaLogger.LogDebug("Loading all data from cache...");
            UpdateData(null, await cloudDataSource.GetDataSnapshotAsync(false));
        }

        /// <summary>
        /// Updates the repository with new data sets.
        /// </summary>
        /// <param name="newIdeaSetDataSnapshot">New IDEA set data snapshot.</param>
        /// <param name="newCloudDataSnapshot">New CLoud set data snapshot.</param>
        private void UpdateData(IConDesignDataSnapshot newIdeaSetDataSnapshot, IConDesignDataSnapshot newCloudDataSnapshot)
        {
            // All snapshot and combined-field updates happen under one lock, so readers never see
            // sets and items from different updates.
            lock (dataLock)
            {
                if (newIdeaSetDataSnapshot != null)
                {
                    ideaLogger.LogTrace("Updating IDEA set data snapshot reference.");
                    this.ideaSetDataSnapshot = newIdeaSetDataSnapshot;
                }
                else
                    ideaLogger.LogTrace("Skipping update of IDEA set data snapshot.");

                // A null cloud snapshot means "keep the previous one", so a pure IDEA update still
                // merges with earlier cloud data.
                if (newCloudDataSnapshot != null)
                {
                    ideaLogger.LogTrace("Deleting the obsolete pictures from cache.");
                    ideaLogger.LogTrace("Updating cloud data snapshot reference.");
                    cloudDataSnapshot = newCloudDataSnapshot;
                }
                else
                    ideaLogger.LogTrace("Skipping update of cloud data snapshot.");

                if (cloudDataSnapshot != null)
                {
                    ideaLogger.LogTrace("Combining IDEA set and cloud data...");
                    // Concat is lazy: the combined sequence reads the snapshot lists when
                    // enumerated, not when built, and duplicates between sources are kept.
                    designSets = ideaSetDataSnapshot.DesignSets.Concat(cloudDataSnapshot.DesignSets);
                    designItems = ideaSetDataSnapshot.DesignItems.Concat(cloudDataSnapshot.DesignItems);
                    // Materialized so LocalConDesignItems holds a fixed copy rather than a view
                    // over the snapshot list.
                    localDesignItems = ideaSetDataSnapshot.DesignItems.ToList();
                }
                else
                {
                    ideaLogger.LogTrace("Using only IDEA set...");
                    designSets = ideaSetDataSnapshot.DesignSets;
                    designItems = ideaSetDataSnapshot.DesignItems;
                    localDesignItems = ideaSetDataSnapshot.DesignItems.ToList();
                }

                // Count() enumerates the lazy concatenations once just for this log entry.
                ideaLogger.LogDebug($"Total {designSets.Count()} design sets and {designItems.Count()} design items are available in the local storage.");
            }
        }

        /// <inheritdoc/>
        public async Task<byte[]> GetPictureAsync(Guid pictureId)
        {
            // The local set is tried first only for ids it has registered; any failure there falls
            // through to the cloud.
            if (this.ideaSetDataSource.CanGetPicture(pictureId))
            {
                try
                {
                    ideaLogger.LogTrace($"Trying to get the picture with id '{pictureId}' from the IDEA set source...");
                    var iset = await this.ideaSetDataSource.GetPictureAsync(pictureId);
                    ideaLogger.LogTrace($"Returning {iset.Length} bytes loaded from the IDEA set source.");
                    return iset;
                }
                catch (Exception ex)
                {
                    ideaLogger.LogTrace($"Getting the picture from the IDEA set source failed", ex);
                }
            }

            ideaLogger.LogTrace($"Requesting the picture with id '{pictureId}' from the cloud cache...");
            // Cloud failures are not caught and propagate to the caller.
            var cloud = await this.cloudDataSource.GetPictureAsync(pictureId);
            ideaLogger.LogTrace($"Returning {cloud.Length} bytes obtained from the cloud cache.");

            return cloud;
        }
    }
}
