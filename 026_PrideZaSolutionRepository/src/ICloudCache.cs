namespace PrideZa.SolutionRepository
{
    using PrideZa.ConDesignProposer.Common;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Common interface for cloud cache implementation
    /// </summary>
    public interface ICloudCache
    {
        /// <summary>
        /// Get design sets (stored or download)
        /// </summary>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="fallbackDownload">A flag meaning that if the data is not present, it will be downloaded.</param>
        Task<byte[]> GetCachedDesignSetsAsync(CancellationToken cancellationToken, bool fallbackDownload = true);

        /// <summary>
        /// Update design sets
        /// </summary>
        /// <param name="cancellationToken">A cancellation token.</param>
        Task<byte[]> GetUpdatedDesignSetsAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Get stored design items
        /// </summary>
        Task<byte[]> GetCachedDesignItemsAsync(System.Guid designSetId, CancellationToken cancellationToken);

        /// <summary>
        /// Get updated design items
        /// </summary>
        Task<byte[]> GetUpdatedDesignItemsAsync(System.Guid designSetId, CancellationToken cancellationToken);

        /// <summary>
        /// Get stored image
        /// </summary>
        Task<byte[]> GetCachedPictureAsync(System.Guid pictureId, CancellationToken cancellationToken);

        /// <summary>
        /// Prefetch image to cache 
        /// </summary>
        /// <param name="pictureId"> Id of the picture </param>
        Task PrefetchPictureToCacheAsync(System.Guid pictureId, CancellationToken cancellationToken);

        /// <summary>
        /// Get stored design item template
        /// </summary>
        Task<byte[]> GetCachedDesignItemTemplateAsync(System.Guid designItemId, CancellationToken cancellationToken);

        /// <summary>
        /// Get updated design item template
        /// </summary>
        Task<byte[]> GetUpdatedDesignItemTemplateAsync(System.Guid designItemId, CancellationToken cancellationToken);

        /// <summary>
        /// Deletes data of items no more necessary form the cache.
        /// </summary>
        /// <param name="cloudSnapshot">A new data snapshot from the cloud.</param>
        void DeleteObsoleteItems(IConDesignDataSnapshot cloudSnapshot);
    }
}
