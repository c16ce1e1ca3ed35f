namespace PrideZa.SolutionRepository
{
    using PrideZa.ConDesignProposer.Common;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Common interface for cloud cache storage
    /// </summary>
    public interface ICloudCacheStorage
    {
        /// <summary>
        /// Opens a named file with storage.
        /// </summary>
        /// <param name="fileName">A name of the file.</param>
        /// <param name="cancellationToken">A token used for cancellation.</param>
        Task<ICloudCacheStorageFile> OpenFileStorageAsync(string fileName, CancellationToken cancellationToken);

        /// <summary>
        /// Deletes data of items no more necessary form the cache.
        /// </summary>
        /// <param name="conDesignDataSnapshot">A new data snapshot from the cloud.</param>
        void DeleteObsoleteItems(IConDesignDataSnapshot conDesignDataSnapshot);
    }
}
