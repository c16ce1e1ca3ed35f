using PrideZa.Store.Reducers;

namespace PrideZa.Store.ProjectItemsGrouping
{
    /// <summary>
    /// Selector for <see cref="IConnectionReducer"/>
    /// </summary>
    public enum ConnectionSortingOptions
    {
        /// <summary>
        /// Sort connections by node ID
        /// </summary>
        Node,
        /// <summary>
        /// Sort connections by connection name
        /// </summary>
        Name,
        /// <summary>
        /// Sort connections by connection status
        /// </summary>
        Status
    }
}
