/*
 * Decides which connection design items are proposed for a connection and in what order.
 * FilterItems returns the input unchanged when the options are inactive; otherwise it runs
 * FilterItem on each item and collects the survivors into a list. FilterItem checks, in a fixed
 * order, the design set type, the required typology, the design code, the anchor count, the pin
 * grid and then the tri-state flags, and returns false at the first failure. Nearly every
 * exclusion reports a reason through the caller's reasonLogger, and each kept item gets one
 * include message. OrderItemsByTypologyRelevance sorts items into three buckets by how far their
 * bearing member inclination is from the required one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.OpenModel;
using PrideZa.ConDesignProposer.Common.Impl;
using LoadTransferType = SyneLin.OpenModel.Connection.LoadTransferType;

namespace PrideZa.ConDesignProposer.Common
{
    public class ProposalFilter : IProposalFilter
    {
        /// <summary>
        /// Evaluates the tri-state filter and logs the reason of filtering.
        /// </summary>
        /// <param name="item">The item to be filtered.</param>
        /// <param name="filterName">The display name of the appropriate filter for a logger.</param>
        /// <param name="filterButtonState">The tri-state value of the filter.</param>
        /// <param name="reasonStr">The filtered out item reason string for a logger.</param>
        /// <param name="evaluateProperty">A function that evaluates the result.</param>
        /// <param name="reasonLogger">A reason Logger.</param>
        /// <returns></returns>
        private bool EvaluateAndLogTriStateFilter(IConDesignItem item, string filterName, TripleState filterButtonState, string reasonStr, Func<bool> evaluateProperty, IProposalFilter.LogMessage reasonLogger)
        {
            // Ignore passes without calling evaluateProperty. Must passes only when it returns
            // true, and MustNot only when it returns false.
            switch (filterButtonState)
            {
                case TripleState.Ignore:
                    return true;
                case TripleState.Must:
                    // The delegate runs only for Must and MustNot. With Ignore, the lambdas in the
                    // overloads below never run, so they never read item.DesignData or its parts.
                    if (!evaluateProperty())
                    {
                        reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because item does not have a {Property} required by filter {Filter}",
                            item.ConDesignItemId,
                            item.Name,
                            reasonStr,
                            filterName);                            
                        return false;
                    }
                    else return true;
                case TripleState.MustNot:
                    if (evaluateProperty())
                    {
                        reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because item has a {Property} excluded by filter {Filter}",
                                item.ConDesignItemId,
                                item.Name,
                                reasonStr,
                                filterName);
                        return false;
                    }
                    else return true;
                // Values outside the three handled states, such as an integer cast to TripleState,
                // throw instead of passing silently.
                default: throw new NotImplementedException(string.Format("Unsupported tri-state button status value {0}", filterButtonState));
            }
        }      

        /// <summary>
        /// Evaluates the tri-state filter and logs the reason of filtering.
        /// </summary>
        /// <param name="item">The item to be filtered.</param>
        /// <param name="filterName">The display name of the appropriate filter for a logger.</param>
        /// <param name="filterButtonState">The tri-state value of the filter.</param>
        /// <param name="reasonLogger">A reason Logger.</param>
        /// <returns></returns>
        private bool EvaluateAndLogTriStateFilter(IConDesignItem item, string filterName, TripleState filterButtonState, IProposalFilter.LogMessage reasonLogger)
        {
            // The parametric variant tests item.IsParametric and passes "loading type" as the
            // reason text.
            return EvaluateAndLogTriStateFilter(item, filterName, filterButtonState, "loading type", () => item.IsParametric, reasonLogger);              
        }

        /// <summary>
        /// Evaluates the tri-state filter and logs the reason of filtering.
        /// </summary>
        /// <param name="item">The item to be filtered.</param>
        /// <param name="filterName">The display name of the appropriate filter for a logger.</param>
        /// <param name="filterButtonState">The tri-state value of the filter.</param>
        /// <param name="filteredManufacturingType">The type of the manufacturing operation to be filtered.</param>
        /// <param name="reasonLogger">A reason Logger.</param>
        /// <returns></returns>
        private bool EvaluateAndLogTriStateFilter(IConDesignItem item, string filterName, TripleState filterButtonState, ManufacturingTypes filteredManufacturingType, IProposalFilter.LogMessage reasonLogger)
        {
            // A bitwise AND of flag values, true when the item has any bit of the filtered type.
            // Example: an item with Bolted and Welded tested for Welded gives Welded, which is
            // nonzero, so the result is true. It reads DesignData.Manufacture without null checks,
            // which matters only for Must and MustNot.
            return EvaluateAndLogTriStateFilter(item, filterName, filterButtonState, "manufacturing operation", () => (item.DesignData.Manufacture.ManufacturingType & filteredManufacturingType) != 0, reasonLogger);              
        }

        /// <summary>
        /// Evaluates the tri-state filter and logs the reason of filtering.
        /// </summary>
        /// <param name="item">The item to be filtered.</param>
        /// <param name="filterName">The display name of the appropriate filter for a logger.</param>
        /// <param name="filterButtonState">The tri-state value of the filter.</param>
        /// <param name="tt">The load transfer type to be filtered.</param>
        /// <param name="reasonLogger">A reason Logger.</param>
        /// <returns></returns>
        private bool EvaluateAndLogTriStateFilter(IConDesignItem item, string filterName, TripleState filterButtonState, LoadTransferType tt, IProposalFilter.LogMessage reasonLogger)
        {
            // The flag test for load transfer types goes to
            // BitMultiplicationFromFlags.HasTransferType with the item's and the filter's values.
            return EvaluateAndLogTriStateFilter(item, filterName, filterButtonState, "loading type", () => BitMultiplicationFromFlags.HasTransferType(item.LoadTransferType, tt), reasonLogger);          
        }

        /// <inheritdoc/>
        public bool FilterItem(IConDesignItem item, ProposalFilteringOptions filteringOptions, Func<Guid, ConDesignSetType> conDesignSetTypeProvider, IProposalFilter.LogMessage reasonLogger)
        {
            // Each step below can only exclude. The first failing step returns false, so later
            // checks and their log messages are skipped, and an excluded item gets at most one
            // reason message.
            if (filteringOptions.DesignSetTypeFilterCriteria != null)
            {
                if (!FilterByDesignSetTypeCriteria(item, filteringOptions, conDesignSetTypeProvider, reasonLogger))
                    return false;
            }

            // With no RequiredTypology, none of the member-by-member typology comparisons run.
            if (filteringOptions.RequiredTypology != null)
            {
                if (!FilterByRequiredTypology(item, filteringOptions, reasonLogger))
                    return false;
            }

            // A null, empty or whitespace Code turns this check off. Otherwise the comparison is
            // exact string equality, which is case-sensitive.
            if (!string.IsNullOrWhiteSpace(filteringOptions.Code))
            {
                if (item.DesignCode != filteringOptions.Code)
                {
                    reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because the design code " + item.DesignCode + " does not match required value " + filteringOptions.Code + ".",
                        item.ConDesignItemId,
                        item.Name);
                    return false;
                }
            }

            // The anchor-count checks run only when DesignData, Manufacture and OperationsInfo all
            // exist. An item without them passes here whatever AnchorsInWizard is.
            if (item.DesignData != null && item.DesignData.Manufacture != null && item.DesignData.Manufacture.OperationsInfo != null)
            {
                if (filteringOptions.AnchorsInWizard == TripleState.Must)
                {
                    // Under Must, a missing Anchoring counts as zero anchors. Example:
                    // AnchorsCount 0 or no Anchoring excludes the item, and AnchorsCount 2 keeps
                    // it.
                    if (item.DesignData.Manufacture.OperationsInfo.Anchoring == null || item.DesignData.Manufacture.OperationsInfo.Anchoring?.AnchorsCount == 0)
                    {
                        reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because filtering acc to anchors count is desired and the AnchorsCount " + item.DesignData.Manufacture.OperationsInfo.Anchoring?.AnchorsCount + " is not higher than 0.",
                        item.ConDesignItemId,
                        item.Name);
                        return false;
                    }
                }

                if (filteringOptions.AnchorsInWizard == TripleState.MustNot)
                {
                    // Under MustNot, only an existing Anchoring with a positive count excludes. A
                    // missing Anchoring or a count of 0 passes.
                    if (item.DesignData.Manufacture.OperationsInfo.Anchoring != null)
                    {
                        if (item.DesignData.Manufacture.OperationsInfo.Anchoring?.AnchorsCount > 0)
                        {
                            reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because filtering acc to anchors count is NOT desired and the AnchorsCount " + item.DesignData.Manufacture.OperationsInfo.Anchoring?.AnchorsCount + " is higher than 0.",
                            item.ConDesignItemId,
                            item.Name);
                            return false;
                        }
                    }
                }
            }

            // Outside the American design code, items with a pin grid are dropped without a logged
            // reason. Items without DesignData.Manufacture.OperationsInfo have no pin grid here.
            if (filteringOptions.CurrentDesignCode != CountryCode.American &&
                item.DesignData?.Manufacture?.OperationsInfo?.PinGrid != null)
            {
                return false;
            }

            // The || chain short-circuits: the first tri-state filter that fails logs its reason
            // and ends the chain. Filters set to Ignore always return true and cost no evaluation.
            if (!EvaluateAndLogTriStateFilter(item, "Bolt", filteringOptions.Bolted, ManufacturingTypes.Bolted, reasonLogger) ||
                !EvaluateAndLogTriStateFilter(item, "Weld", filteringOptions.Welded, ManufacturingTypes.Welded, reasonLogger) ||
                !EvaluateAndLogTriStateFilter(item, "Anchor", filteringOptions.Anchor, ManufacturingTypes.Anchoring, reasonLogger) ||
                !EvaluateAndLogTriStateFilter(item, "Cleat", filteringOptions.Cleat, ManufacturingTypes.Cleat, reasonLogger) ||
                !EvaluateAndLogTriStateFilter(item, "Modification", filteringOptions.Modification, ManufacturingTypes.Modification, reasonLogger) ||
                !EvaluateAndLogTriStateFilter(item, "Moment", filteringOptions.Moment, LoadTransferType.Moment, reasonLogger) ||
                !EvaluateAndLogTriStateFilter(item, "Shear", filteringOptions.Shear, LoadTransferType.Shear, reasonLogger) ||
                !EvaluateAndLogTriStateFilter(item, "Truss", filteringOptions.Truss, LoadTransferType.Truss, reasonLogger) ||
                !EvaluateAndLogTriStateFilter(item, "Parametric", filteringOptions.Parametric, reasonLogger))
            {
                return false;
            }

            // Reached only when every enabled criterion passed.
            return true;
        }

        /// <summary>
        /// Called only when RequiredTypology is non-null. It also needs the item's
        /// DesignData.Typology and both bearing members, which it dereferences without null checks.
        /// </summary>
        private bool FilterByRequiredTypology(IConDesignItem proposedItem, ProposalFilteringOptions filteringOptions, IProposalFilter.LogMessage reasonLogger)
        {
            // filtering based on the members count
            if (proposedItem.DesignData.Typology.ConnectedMembers.Count != filteringOptions.RequiredTypology.ConnectedMembers.Count)
            {
                reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because the members count " + proposedItem.DesignData.Typology.ConnectedMembers.Count + " does not match required value " + filteringOptions.RequiredTypology.ConnectedMembers.Count + ".",
                    proposedItem.ConDesignItemId,
                    proposedItem.Name);
                return false;
            }

            // After the member counts have been checked, the bearing members are compared next,
            // before any connected member.
            var proposedBearingMember = proposedItem.DesignData.Typology.BearingMember;
            var requiredBearingMember = filteringOptions.RequiredTypology.BearingMember;
            // The bearing member's continuity type must match exactly. There is no wildcard here.
            if (proposedBearingMember.ContinuityType != requiredBearingMember.ContinuityType)
            {
                reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because the continuity type " + proposedBearingMember.ContinuityType + " does not match required value " + requiredBearingMember.ContinuityType + ".",
                    proposedItem.ConDesignItemId,
                    proposedItem.Name);
                return false;
            }

            // A true result from this helper means a timber mismatch, so true excludes the item.
            if (IfOneMemberTimberThenBothMembersTimber(proposedBearingMember, requiredBearingMember))
            {
                reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because the CSS type " + proposedBearingMember.CssMetaData?.Type + " does not match required value " + requiredBearingMember.CssMetaData?.Type + ", where both should be timber if one is timber.",
                    proposedItem.ConDesignItemId,
                    proposedItem.Name);
                return false;
            }

            // FormCode.Any on the required side turns off the form check. Otherwise the proposed
            // form code must be equal, with a missing CssMetaData giving null on that side.
            if (requiredBearingMember.CssMetaData?.FormCode != FormCode.Any &&
                proposedBearingMember.CssMetaData?.FormCode != requiredBearingMember.CssMetaData?.FormCode)
            {
                reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because the CSS form code " + proposedBearingMember.CssMetaData?.FormCode + " does not match required value " + requiredBearingMember.CssMetaData?.FormCode + ".",
                    proposedItem.ConDesignItemId,
                    proposedItem.Name);
                return false;
            }

            // filtering based on bearing member inclination
            if (filteringOptions.Inclination == TripleState.Must)
            {
                // Only Must enforces the inclination tolerance here. Ignore and MustNot add no
                // inclination condition in this method.
                if (!IsInclinationWithinTolerance10Degrees(proposedBearingMember, requiredBearingMember))
                {
                    reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because the bearing member inclination " + proposedBearingMember.Inclination + " does not match required value " + requiredBearingMember.Inclination + ".",
                        proposedItem.ConDesignItemId,
                        proposedItem.Name);
                    return false;
                }
            }

            // The earlier count check makes the two lists the same length, so index i is valid in
            // both. Members are paired by position, so the same members listed in a different
            // order fail.
            for (int i = 0, l = proposedItem.DesignData.Typology.ConnectedMembers.Count; i < l; ++i)
            {
                // filtering based of connectivity of explicitly recognized members
                var proposedConnectedMember = proposedItem.DesignData.Typology.ConnectedMembers[i];
                var requiredConnectedMember = filteringOptions.RequiredTypology.ConnectedMembers[i];
                if (proposedConnectedMember.ContinuityType != requiredConnectedMember.ContinuityType)
                {
                    reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because the member "+i+" continuity type " + proposedConnectedMember.ContinuityType + " does not match required value " + requiredConnectedMember.ContinuityType + ".",
                        proposedItem.ConDesignItemId,
                        proposedItem.Name);
                    return false;
                }

                // The typological sector code must match exactly for each paired member.
                if (proposedConnectedMember.TypologicalSectorCode != requiredConnectedMember.TypologicalSectorCode)
                {
                    reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because the member "+i+" selector code " + proposedConnectedMember.TypologicalSectorCode + " does not match required value " + requiredConnectedMember.TypologicalSectorCode + ".",
                        proposedItem.ConDesignItemId,
                        proposedItem.Name);
                    return false;
                }

                // This is the same timber rule as for the bearing member, applied to each pair.
                // True excludes.
                if (IfOneMemberTimberThenBothMembersTimber(proposedConnectedMember, requiredConnectedMember))
                {
                    reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because the CSS type " + proposedConnectedMember.CssMetaData?.Type + " does not match required value " + requiredConnectedMember.CssMetaData?.Type + ", where both should be timber if one is timber.",
                        proposedItem.ConDesignItemId,
                        proposedItem.Name);
                    return false;
                }

                if (requiredConnectedMember.CssMetaData?.FormCode != FormCode.Any &&
                    proposedConnectedMember.CssMetaData?.FormCode != requiredConnectedMember.CssMetaData?.FormCode)
                {
                    reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because the member "+i+" CSS form code " + proposedConnectedMember.CssMetaData?.FormCode + " does not match required value " + requiredConnectedMember.CssMetaData?.FormCode + ".",
                        proposedItem.ConDesignItemId,
                        proposedItem.Name);
                    return false;
                }

                // The direction relative to the bearing member must match exactly for each pair.
                if (proposedConnectedMember.DirRelatedToBearing != requiredConnectedMember.DirRelatedToBearing)
                {
                    reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because the member "+i+" direction related to bearing " + proposedConnectedMember.DirRelatedToBearing + " does not match required value " + requiredConnectedMember.DirRelatedToBearing + ".",
                        proposedItem.ConDesignItemId,
                        proposedItem.Name);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true when either side has CSS type "TimberRectangle" and the two types differ.
        /// Example: required "TimberRectangle" and proposed of another type gives true, so the item
        /// is excluded. Both "TimberRectangle" gives false. If neither side is "TimberRectangle",
        /// the result is false whatever the types are.
        /// </summary>
        private bool IfOneMemberTimberThenBothMembersTimber(IMemberInTypology proposedMember, IMemberInTypology requiredMember)
        {
            const string RectangularTimberMemberCssType = "TimberRectangle";

            if (requiredMember.CssMetaData?.Type == RectangularTimberMemberCssType ||
                proposedMember.CssMetaData?.Type == RectangularTimberMemberCssType)
            {
                return proposedMember.CssMetaData?.Type != requiredMember.CssMetaData?.Type;
            }

            return false;
        }

        private bool IsInclinationWithinTolerance10Degrees(BearingMemberData proposedMember, BearingMemberData requiredMember)
        {
            // The tolerance is 10 degrees expressed in radians (π/18), so inclinations are
            // compared as radians. The bound is inclusive: a difference of exactly 10 degrees
            // passes.
            double tolerance10Degrees = 0.17453292519943295;
            return Math.Abs(proposedMember.Inclination - requiredMember.Inclination) <= tolerance10Degrees;
        }

        /// <summary>
        /// Only disabled set types exclude anything. When all three types are enabled, every item
        /// passes without the provider being called.
        /// </summary>
        private bool FilterByDesignSetTypeCriteria(IConDesignItem item, ProposalFilteringOptions filteringOptions, Func<Guid, ConDesignSetType> conDesignSetTypeProvider, IProposalFilter.LogMessage reasonLogger)
        {
            // The Guid is parsed from Constants.PrideZaDesignSetID on every call. A malformed
            // constant would make the Guid constructor throw a FormatException.
            Guid prideZaDesignSetID = new Guid(Constants.PrideZaDesignSetID);
            // if any of the design set types is disabled
            if (!(filteringOptions.DesignSetTypeFilterCriteria.IdeaSet) || !filteringOptions.DesignSetTypeFilterCriteria.PrivateSet || !filteringOptions.DesignSetTypeFilterCriteria.CompanySet)
            {
                // if all of the design set types are disabled - the result set is empty
                if (!(filteringOptions.DesignSetTypeFilterCriteria.IdeaSet) && !filteringOptions.DesignSetTypeFilterCriteria.PrivateSet && !filteringOptions.DesignSetTypeFilterCriteria.CompanySet)
                {
                    reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because all the design set types are disabled",
                    item.ConDesignItemId,
                    item.Name);
                    return false;
                }
                
                // The provider is called at most once per item, and only when at least one set
                // type is disabled and not all three are.
                var setType = conDesignSetTypeProvider(item.ConDesignSetId);
                
                if (!(filteringOptions.DesignSetTypeFilterCriteria.IdeaSet))
                {
                    // the item belongs to the IDEA set
                    if (item.ConDesignSetId.Equals(prideZaDesignSetID))
                    {
                        reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because it is in the disabled set type: IDEA",
                        item.ConDesignItemId,
                        item.Name);
                        return false;
                    }
                }
                
                if (!(filteringOptions.DesignSetTypeFilterCriteria.PrivateSet))
                {
                    // the item belongs to a user's private set
                    if (setType == ConDesignSetType.Private)
                    {
                        reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because it is in the disabled set type: Private",
                        item.ConDesignItemId,
                        item.Name);
                        return false;
                    }
                }

                if (!(filteringOptions.DesignSetTypeFilterCriteria.CompanySet))
                {
                    // the item belongs to a company set
                    if (setType == ConDesignSetType.Company)
                    {
                        reasonLogger("(-) Excluding design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}', because it is in the disabled set type: Company",
                        item.ConDesignItemId,
                        item.Name);
                        return false;
                    }
                }
            }

            // When all set types are enabled, or when the item is not in any disabled set, the
            // item passes.
            return true;
        }

        /// <inheritdoc cref="IProposalFilter.FilterItems"/>
        public IEnumerable<IConDesignItem> FilterItems(IEnumerable<IConDesignItem> items, ProposalFilteringOptions filteringOptions, Func<Guid, ConDesignSetType> conDesignSetTypeProvider, IProposalFilter.LogMessage debugLogger, IProposalFilter.LogMessage reasonLogger)
        {
            // Count() walks the whole sequence once just for this message. The filtering below
            // walks it again.
            debugLogger("Filtering {Count} design set items using filter {Filter}.",
                items.Count(),
                filteringOptions);
            if (!filteringOptions.IsActive)
            {
                debugLogger("The filter is inactive, all items are included into the filtered set.");
                // An inactive filter returns the same sequence object unfiltered and logs no
                // include messages.
                return items;
            }

            // ToList makes the filtering run now, once per item. A lazy Where would repeat
            // FilterItem and its logging every time the result was enumerated.
            return items.Where((item) =>
            {
                var res = FilterItem(item, filteringOptions, conDesignSetTypeProvider, reasonLogger);
                if (res)
                {
                    reasonLogger("(+) Including design item id = {ConBrowser_DesignItemId}, name = '{ConBrowser_DesignItemName}'.",
                        item.ConDesignItemId,
                        item.Name);
                }
                return res;
            }).ToList();
        }

        /// <inheritdoc cref="IProposalFilter.OrderItemsByTypologyRelevance"/>
        public IEnumerable<IConDesignItem> OrderItemsByTypologyRelevance(IEnumerable<IConDesignItem> items, ProposalFilteringOptions filter, IProposalFilter.LogMessage debugLogger)
        {
            debugLogger("Ordering {Count} design set items using filter {Filter}.",
                items.Count(),
                filter);
            // OrderBy is deferred, so the keys are computed when the result is enumerated. It is
            // stable, so items in the same bucket keep their input order. It needs
            // filter.RequiredTypology and each item's DesignData.Typology to be non-null.
            return items.OrderBy((item) =>
            {
                var relevanceByAngle = (byte)0;

                var designItemBearingMember = item.DesignData.Typology.BearingMember;
                var searchedBearingMember = filter.RequiredTypology.BearingMember;
                { // the relevance for the angle of the bearing
                    double tolerance10Degrees = 0.17453292519943295;
                    double tolerance80Degrees = 1.3962634015954636;
                    // Bucket keys: 1 up to 10 degrees inclusive, 2 below 80 degrees, 3 from 80
                    // degrees up, all in radians. Example: a difference of 0.5 rad (about 28.6
                    // degrees) falls in bucket 2, which sorts after every bucket 1 item.
                    var angularDiff = Math.Abs(designItemBearingMember.Inclination - searchedBearingMember.Inclination);
                    if (angularDiff <= tolerance10Degrees)
                        relevanceByAngle = 1;
                    else if (angularDiff < tolerance80Degrees)
                        relevanceByAngle = 2;
                    else
                        relevanceByAngle = 3;
                    }
                    return relevanceByAngle;
            });
        }
    }
}
