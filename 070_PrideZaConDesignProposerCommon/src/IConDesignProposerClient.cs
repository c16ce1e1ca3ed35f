using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.ConDesignProposer.Common
{
	/// <summary>
	/// Interface for Connection Design Proposer client
	/// </summary>
	/// <remarks>
	/// Its members can throw exception when calling them if errors occur
	/// </remarks>
	public interface IConDesignProposerClient
	{
		#region Design Set operations
		/// <summary>
		/// Return all design sets
		/// </summary>
		/// <param name="cancellationToken">TA cancellationToken</param>
		Task<IEnumerable<ConDesignSet>> GetDesignSetsAsync(CancellationToken cancellationToken);

		/// <summary>
		/// Get design set by id
		/// </summary>
		/// <param name="cancellationToken">TA cancellationToken</param>
		Task<ConDesignSet> GetDesignSetAsync(Guid designSetId, CancellationToken cancellationToken);

		/// <summary>
		/// Create new design set from modified keySetting
		/// </summary>
		/// <param name="cancellationToken">TA cancellationToken</param>
		Task<ConDesignSet> CreateDesignSetAsync(ConDesignSet designSet, CancellationToken cancellationToken);

		/// <summary>
		/// Return items of a design set
		/// </summary>
		/// <param name="cancellationToken">TA cancellationToken</param>
		/// <returns>
		/// List of all items
		/// </returns>
		Task<IEnumerable<IConDesignItem>> GetDesignItemsAsync(Guid designSetId, CancellationToken cancellationToken);

		/// <summary>
		/// Delete a design set
		/// </summary>
		/// <param name="cancellationToken">TA cancellationToken</param>
		Task<bool> DeleteDesignSetAsync(Guid designSetId, CancellationToken cancellationToken);

		/// <summary>
		/// Get design item by id
		/// </summary>
		/// <param name="cancellationToken">TA cancellationToken</param>
		Task<IConDesignItem> GetDesignItem(Guid designItemId, CancellationToken cancellationToken);

		/// <summary>
		/// Get design item picture
		/// </summary>
		/// <param name="cancellationToken">TA cancellationToken</param>
		Task<byte[]> GetDesignItemPictureAsync(Guid designItemId, CancellationToken cancellationToken);

		#endregion

		#region ConnectionDesignItem operations
		/// <summary>
		/// Publish a design item
		/// </summary>
		/// <param name="picture">Picture for design item</param>
		Task<IConDesignItem> PublishAsync(IConDesignItem designItem, byte[] picture, CancellationToken cancellationToken);

		/// <summary>
		/// Delete a design item
		/// </summary>
		/// <param name="cancellationToken">TA cancellationToken</param>
		Task DeleteDesignItemAsync(Guid designItemId, CancellationToken cancellationToken);

		/// <summary>
		/// Update desing item data
		/// </summary>
		Task UpdateDesignItemAsync(IConDesignItem designItem, CancellationToken cancellationToken);
		#endregion
	}
}
