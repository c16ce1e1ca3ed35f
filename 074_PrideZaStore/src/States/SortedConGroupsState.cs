using PrideZa.Translation;
using PrideZa.Store.ProjectItemsGrouping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Store.States
{
    /// <summary>
    /// The top-level groupings of the connections (a node - connection point). Connections are grouped by their typology by default, but the edit of the project or user settings may change the state.
    /// </summary>
    public class SortedConGroupsState
    {
        public SortedConGroup MainConnectionGroup { get; set; }

        public ConnectionGroupingOptions ConnectionGrouping { get; set; }

        public ConnectionSortingOptions ConnectionSorting { get; set; }

        /// <summary>
        /// The root group uses id 0 and lists all given ids. The ids are enumerated twice, once for
        /// Count and once for ToList.
        /// </summary>
        public SortedConGroupsState(IEnumerable<int> connectionIds)
        {
            MainConnectionGroup = new SortedConGroup(0, GroupLevel.ConnectionsNode, Resources.Connections, connectionIds.Count())
            {
                ConnectionIds = connectionIds.ToList()
            };
            // Defaults: grouping by typology and sorting by node.
            ConnectionGrouping = ConnectionGroupingOptions.TypologyCss;
            ConnectionSorting = ConnectionSortingOptions.Node;
        }

        /// <summary>
        /// The grouping and sorting options keep their enum defaults unless they are set
        /// afterwards.
        /// </summary>
        public SortedConGroupsState(SortedConGroup connectionGroup)
        {
            this.MainConnectionGroup = connectionGroup;
        }

        /// <summary>
        /// Shallow: the clone shares the same MainConnectionGroup instance and copies only the two
        /// options.
        /// </summary>
        public SortedConGroupsState Clone()
        {
            return new SortedConGroupsState(this.MainConnectionGroup)
            {
                ConnectionGrouping = this.ConnectionGrouping,
                ConnectionSorting = this.ConnectionSorting
            };
        }
    }
}
