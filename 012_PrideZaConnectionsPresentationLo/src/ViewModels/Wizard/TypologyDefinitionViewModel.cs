/*
 * Represents one geometry choice in the wizard and also acts as a filter on design items. An item
 * passes only when all three checks hold: it has anchoring if this geometry needs a concrete
 * block, the proposal filter accepts it for at least one of the geometry's typologies, and none of
 * its ordered members is timber.
 */
using PrideZa.ConDesignProposer.Common;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.ConnectionChecks.Service;
using PrideZa.Connection.Common.Helpers;
using PrideZa.ConnectionChecks.Service.Service;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{
    public class TypologyDefinitionViewModel : IGeometryDefinitionViewModel, IWizardFilter
    {
        private readonly IProposalFilterWrapper proposalFilterWrapper;
        private readonly bool hasConcreteBlock;
        private readonly IEnumerable<ProposalFilteringOptions> filteringOptions;

        public TypologyDefinitionViewModel(
            string name,
            IProposalFilterWrapper proposalFilterWrapper,
            IEnumerable<ConTypology> typologies,
            byte[] picture,
            bool hasConcreteBlock,
            bool ignoreInclination,
            IAddConnectionGeometry addConnectionGeometry,
            string tooltip
            )
        {
            Name = name;
            this.proposalFilterWrapper = proposalFilterWrapper;
            Picture = picture;
            this.hasConcreteBlock = hasConcreteBlock;
            AddConnectionGeometry = addConnectionGeometry;
            Tooltip = tooltip;

            // Builds one filtering option per typology, requiring inclination unless
            // ignoreInclination is set, with the country left Unknown. Select is deferred, so the
            // options are rebuilt each time they are enumerated.
            filteringOptions = typologies.Select(
                t => new ProposalFilteringOptions(SyneLin.OpenModel.CountryCode.Unknown)
                {
                    Inclination = ignoreInclination ? TripleState.DoesNotMatter : TripleState.Yes,
                    RequiredTypology = t,
                });
        }

        public string Name { get; }

        public byte[] Picture { get; }

        public IAddConnectionGeometry AddConnectionGeometry { get; }

        public string Tooltip { get; }

        public bool FilterItem(IConnectionDesignItemViewModel itemViewModel)
        {
            var connectionDesignItem = itemViewModel.ConnectionDesignItem;
            // The checks short-circuit in this order, so the proposal filter runs only for items
            // that pass the concrete-block check.
            return ApplyConcreteBlockFilter(connectionDesignItem.DesignData)
                && ApplyProposalFilters(connectionDesignItem)
                && ApplyTimberFilter(connectionDesignItem.DesignData.Typology);
        }

        private bool ApplyTimberFilter(ConTypology typology)
        {
            // An item with no ordered members passes, because All returns true on an empty
            // sequence.
            return typology.GetOrderedMembers().All(Helpers.MemberMaterialHelper.IsNotTimber);
        }

        private bool ApplyProposalFilters(IConDesignItem connectionDesignItem)
        {
            // With no typologies the options are empty and Any returns false, so every item is
            // rejected.
            return filteringOptions.Any(o => proposalFilterWrapper.FilterItem(connectionDesignItem, o));
        }

        private bool ApplyConcreteBlockFilter(ConDesignData designData)
        {
            // support of connection without concrete
            if (!hasConcreteBlock)
            {
                return true;
            }

            // When a concrete block is required, an item passes only if its manufacture operations
            // include anchoring.
            return designData.Manufacture.OperationsInfo.Anchoring != null;
        }
    }
}
