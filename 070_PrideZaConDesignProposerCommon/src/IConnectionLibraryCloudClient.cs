using System;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Client of the cloud connection library web service. The downloads return the service's
    /// JSON (design sets, design items) or file content (pictures, templates) as bytes, as the
    /// cache stores them.
    /// </summary>
    public interface IConnectionLibraryCloudClient
    {
        /// <summary>
        /// Whether the service answers.
        /// </summary>
        Task<bool> IsAvailable();

        /// <summary>
        /// The design sets of the user (JSON list of ConDesignSet).
        /// </summary>
        Task<byte[]> GetDesignSetsAsync(CancellationToken cancellationToken);

        /// <summary>
        /// The design items of a design set (JSON list of ConDesignItem).
        /// </summary>
        Task<byte[]> GetDesignItemsAsync(Guid designSetId, CancellationToken cancellationToken);

        /// <summary>
        /// The picture of a design item.
        /// </summary>
        Task<byte[]> GetDesignItemPictureAsync(Guid designItemId, CancellationToken cancellationToken);

        /// <summary>
        /// The connection template of a design item.
        /// </summary>
        Task<byte[]> GetDesignItemTemplateAsync(Guid designItemId, CancellationToken cancellationToken);

        /// <summary>
        /// Publishes a design item with its picture and project into a design set of the given type.
        /// </summary>
        Task PublishFromDesktop_V9_Async(CdiPublishData publishData, CancellationToken cancellationToken, ConDesignSetType type);
    }
}
