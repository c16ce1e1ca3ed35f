using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Publishes design items to the cloud connection library.
    /// </summary>
    public interface IPublisher
    {
        /// <summary>
        /// Whether the connection library service answers.
        /// </summary>
        Task<bool> IsAvailableAsync();

        /// <summary>
        /// Publishes the item with its picture and project into a design set of the given type.
        /// </summary>
        Task PublishAsync(IConDesignItem designItem, byte[] picture, byte[] publishedProject, CancellationToken cancellationToken, ConDesignSetType type);
    }
}
