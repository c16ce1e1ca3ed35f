/*
 * A tree of connection groups, each node holding its own connection ids and its child groups. The
 * constructor derives a node's Id from its order and level so that IsGroupLevel can recover the
 * level from the Id alone. FindGroupWithId and GetAllConnectionIds walk the tree recursively,
 * visiting a node before its children.
 */
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Store.ProjectItemsGrouping
{
    public class SortedConGroup : IProjectItemOrGroup
    {
        public IList<SortedConGroup> Groups { get; set; } = new List<SortedConGroup>();
        public int Id { get; }
        public int Order { get; }
        public string Name { get; set; }
        public int MemberCount { get; }
        public GroupLevel GroupLevel { get; }

        public bool Undefined { get; set; }
        public IList<int> ConnectionIds { get; set; } = new List<int>();

        public SortedConGroup(int order, GroupLevel groupLevel, string name, int memberCount)
        {
            Order = order;
            // The level is encoded in the Id's remainder modulo 3. For example, order 2 gives 6
            // for Typology, 7 for TypologyCss and 8 for UserMade. ConnectionsNode always gets 0,
            // and any other level gets -1.
            Id = groupLevel switch
            {
                GroupLevel.ConnectionsNode => 0,
                GroupLevel.Typology => order * 3,
                GroupLevel.TypologyCss => order * 3 + 1,
                GroupLevel.UserMade => order * 3 + 2,
                _ => -1,
            };
            GroupLevel = groupLevel;
            Name = name;
            MemberCount = memberCount;
        }

        /// <summary>
        /// Searches depth first and returns the first node whose Id matches, checking the node
        /// itself before its children. Returns null when nothing in the subtree matches.
        /// </summary>
        public static SortedConGroup FindGroupWithId(SortedConGroup group, int id)
        {
            if (group.Id == id)
            {
                return group;
            }

            if (group.Groups?.Any() == true)
            {
                foreach (SortedConGroup g in group.Groups)
                {
                    var found = FindGroupWithId(g, id);
                    if (found is not null)
                    {
                        return found;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Takes this node's ids first, then each child's ids recursively in child order. Ids
        /// appearing in several nodes are not merged.
        /// </summary>
        public static IEnumerable<int> GetAllConnectionIds(SortedConGroup group)
        {
            var ids = new List<int>(group.ConnectionIds);
            var nestedIds = group.Groups?.SelectMany(e => GetAllConnectionIds(e))
                ?? Enumerable.Empty<int>();
            return ids.Concat(nestedIds);
        }

        /// <summary>
        /// Levels are tested with HasFlag, so a combined flag value matches if any one of its
        /// levels matches. Ids 1 and 2, and negative ids such as -1, satisfy only the Other test.
        /// </summary>
        public static bool IsGroupLevel(int groupId, GroupLevel groupLevel)
        {
            if ((groupLevel.HasFlag(GroupLevel.ConnectionsNode) && groupId == 0) ||
                (groupLevel.HasFlag(GroupLevel.Typology) && groupId > 2 && groupId % 3 == 0) ||
                (groupLevel.HasFlag(GroupLevel.TypologyCss) && groupId > 2 && groupId % 3 == 1) ||
                (groupLevel.HasFlag(GroupLevel.UserMade) && groupId > 2 && groupId % 3 == 2) ||
                (groupLevel.HasFlag(GroupLevel.Other) && groupId < 3 && groupId != 0)
                )
            {
                return true;
            }
            return false;
        }
    }
}
