/*
 * Adapts a ProposalFilter to IProposalFilterWrapper. Each item and its filtering options are
 * forwarded with a null third argument and a reason callback that discards its messages.
 */
using PrideZa.ConDesignProposer.Common;

namespace PrideZa.Connections.PresentationLogic.Helpers
{
    internal class ProposalFilterWrapper : IProposalFilterWrapper
    {
        private readonly ProposalFilter proposalFilter;

        public ProposalFilterWrapper(ProposalFilter proposalFilter)
        {
            this.proposalFilter = proposalFilter;
        }

        public bool FilterItem(IConDesignItem item, ProposalFilteringOptions filteringOptions)
        {
            return proposalFilter.FilterItem(item, filteringOptions, null, LogReason);
        }

        private void LogReason(string message, object[] parameters) { }
    }
}
