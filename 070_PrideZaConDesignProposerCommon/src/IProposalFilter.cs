using System;
using System.Collections.Generic;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Filters and orders design items against proposal filtering options.
    /// </summary>
    public interface IProposalFilter
    {
        /// <summary>
        /// Writes a log message: a template with named placeholders filled by the arguments in order.
        /// </summary>
        delegate void LogMessage(string messageTemplate, params object[] args);

        /// <summary>
        /// Whether the item passes the filter; the reason of an exclusion goes to the reason logger.
        /// </summary>
        bool FilterItem(IConDesignItem item, ProposalFilteringOptions filteringOptions, Func<Guid, ConDesignSetType> conDesignSetTypeProvider, LogMessage reasonLogger);

        /// <summary>
        /// The items that pass the filter (all of them when the filter is inactive).
        /// </summary>
        IEnumerable<IConDesignItem> FilterItems(IEnumerable<IConDesignItem> items, ProposalFilteringOptions filteringOptions, Func<Guid, ConDesignSetType> conDesignSetTypeProvider, LogMessage debugLogger, LogMessage reasonLogger);

        /// <summary>
        /// The items ordered by how close their typology is to the required one of the filter.
        /// </summary>
        IEnumerable<IConDesignItem> OrderItemsByTypologyRelevance(IEnumerable<IConDesignItem> items, ProposalFilteringOptions filter, LogMessage debugLogger);
    }
}
