/*
 * Tests whether a design item passes the given proposal filtering options.
 */
using PrideZa.ConDesignProposer.Common;

namespace PrideZa.Connections.PresentationLogic.Helpers
{
    public interface IProposalFilterWrapper
    {
        bool FilterItem(IConDesignItem item, ProposalFilteringOptions filteringOptions);
    }
}
