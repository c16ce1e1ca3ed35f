/*
 * Declares one asynchronous design-set synchronization operation that takes a cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.ConDesignProposer.Common
{
	public interface IConDesignSetSynchronizer
	{
		Task SynchronizeAsync(CancellationToken cancellationToken);
	}
}
