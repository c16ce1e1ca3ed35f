using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// The design sets and design items available to the proposer (the built-in set and the
    /// sets of the cloud connection library).
    /// </summary>
    public interface IConDesignRepository
    {
        IQueryable<ConDesignSet> ConDesignSets { get; }

        IQueryable<ConDesignItem> ConDesignItems { get; }

        /// <summary>
        /// The items of the built-in set only.
        /// </summary>
        IEnumerable<ConDesignItem> LocalConDesignItems { get; }

        IQueryable<ConDesignItemUserAttributes> UserAttributes { get; }

        /// <summary>
        /// Completes when the built-in set is loaded.
        /// </summary>
        Task InitializeIdeaSetAsync();

        Task<byte[]> GetPictureAsync(Guid pictureId);
    }
}
