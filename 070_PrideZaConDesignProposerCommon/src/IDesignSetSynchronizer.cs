using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Brings the design sets of the cloud into a repository.
    /// </summary>
    public interface IDesignSetSynchronizer
    {
        /// <summary>
        /// Downloads what changed in the cloud into the cache and takes it into the repository.
        /// </summary>
        Task PullAllDataFromCloudAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Takes the cached cloud data into the repository (downloading only what is not cached).
        /// </summary>
        Task LoadAllDataFromCacheAsync(CancellationToken cancellationToken);
    }
}
