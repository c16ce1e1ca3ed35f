using System;

namespace PrideZa.Store.ProjectItemsGrouping
{
    /// <summary>
    /// Depth levels of group sorting
    /// </summary>
    [Flags]
    public enum GroupLevel
    {
        /// <summary>
        /// Default -> No group, all connection points are put into single uncategorized group.
        /// </summary>
        ConnectionsNode = 1,
        /// <summary>
        /// In case of <see cref="ConnectionGroupingOptions.TypologyCss"/>, level is for grouping <see cref="CI.StructModel.Structure.ConnectionTypology"/>
        /// </summary>
        Typology = 2,
        /// <summary>
        /// In case of <see cref="ConnectionGroupingOptions.TypologyCss"/>, level is for grouping <see cref="CI.StructModel.Structure.IConnectionPoint.IdeaCodePlugInName"/>
        /// </summary>
        TypologyCss = 4,
        /// <summary>
        /// Level for <see cref="ConGroupType.UserDefined"/> Group
        /// </summary>
        UserMade = 8,
        /// <summary>
        /// Grouping not recognized
        /// </summary>
        Other = 16
    }
}
