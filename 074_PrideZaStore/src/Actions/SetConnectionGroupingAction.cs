using PrideZa.Store.ProjectItemsGrouping;
using PrideZa.Store.Reducers;
using Redux;
using System.Collections.Immutable;

namespace PrideZa.Store.Actions
{
    /// <summary>
    /// Carries a grouping change, a sorting change or both; a null property means that setting is
    /// left as it is.
    /// </summary>
    public class SetConnectionGroupingAction : IAction
    {
        /// <summary>
        /// Setting for grouping <see cref="IConnectionReducer"/>
        /// </summary>
        public ConnectionGroupingOptions? GroupingSetting { get; }

        /// <summary>
        /// Setting for sorting <see cref="IConnectionReducer"/>
        /// </summary>
        public ConnectionSortingOptions? SortingSetting { get; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public SetConnectionGroupingAction()
        {

        }

        /// <summary>
        /// Constructor setting grouping setting.
        /// </summary>
        /// <param name="setting"><see cref="ConnectionGroupingOptions"/></param>
        /// <remarks>
        /// Supplied groupingSetting will be applied, sortingSetting will remain agnostic.
        /// </remarks>
        public SetConnectionGroupingAction(ConnectionGroupingOptions setting)
        {
            // Only grouping is set, so SortingSetting stays null and the current sorting is kept.
            GroupingSetting = setting;
        }

        /// <summary>
        /// Constructor setting sorting setting.
        /// </summary>
        /// <param name="setting"><see cref="ConnectionSortingOptions"/></param>
        /// <remarks>
        /// Supplied sortingSetting will be applied, groupingSetting will remain agnostic.
        /// </remarks>
        public SetConnectionGroupingAction(ConnectionSortingOptions setting)
        {
            // Only sorting is set, so GroupingSetting stays null and the current grouping is kept.
            SortingSetting = setting;
        }

        /// <summary>
        /// Full constructor setting grouping and sorting settings.
        /// </summary>
        /// <param name="gSetting"><see cref="ConnectionGroupingOptions"/></param>
        /// <param name="sSetting"><see cref="ConnectionSortingOptions"/></param>
        /// <remarks>
        /// Both, supplied groupingSetting and sortingSetting will be applied.
        /// </remarks>
        public SetConnectionGroupingAction(ConnectionGroupingOptions gSetting, ConnectionSortingOptions sSetting)
        {
            // Both are set, so one dispatch replaces grouping and sorting together.
            GroupingSetting = gSetting;
            SortingSetting = sSetting;
        }
    }
}
