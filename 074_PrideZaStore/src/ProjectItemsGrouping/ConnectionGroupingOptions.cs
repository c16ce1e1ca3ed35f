using PrideZa.Store.Reducers;

namespace PrideZa.Store.ProjectItemsGrouping
{
    /// <summary>
    /// Selector for <see cref="IConnectionReducer"/>
    /// </summary>
    public enum ConnectionGroupingOptions
    {
        /// <summary>
        /// Grouping is disabled - all connection points are put into single uncategorized group.
        /// </summary>
        None,

        /// <summary>
        /// Groups connection points by <see cref="CI.StructModel.Structure.ConnectionTypology"/>.
        /// </summary>
        Typology,

        /// <summary>
        /// Groups connection points by <see cref="CI.StructModel.Structure.IConnectionTypology"/>
        /// then sorts by composite key consisting of #ConnectionPointId and #IdeaCodePlugInName
        /// </summary>
        TypologyCss
    }
}
