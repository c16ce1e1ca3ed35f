namespace PrideZa.SolutionRepository
{
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Common interface for cloud cache storage
    /// </summary>
    public interface ICloudCacheStorageFile : IDisposable
    {
        /// <summary>
        /// Returns a value indicating whether the file is empty.
        /// </summary>
        bool IsEmpty();

        /// <summary>
        /// Reads the file content from the storage making sure the update was completed.
        /// </summary>
        Task<byte[]> ReadDataAsync();

        /// <summary>
        /// Saves the binary data in the file with storage.
        /// </summary>
        /// <param name="data">The data to be saved.</param>
        Task StoreDataAsync(byte[] data);
    }
}
