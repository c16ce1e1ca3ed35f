/*
 * Turns the store's connection states into a tree of SortedConGroup nodes for display.
 * CreateSortedGroups first orders the states with SortConnectionStates, which uses CalculateStatus
 * for status ordering. It drops states without an extended typology code and projects each
 * remaining one into a MappedConnectionState holding its typology codes, design group id and
 * member count. It then builds one root node and, depending on the grouping option, hangs
 * user-made design groups, typology groups or arrangement groups beneath it, numbering each level
 * from 1 in build order.
 */
using PrideZa.Diagnostics;
using PrideZa.Store.ProjectItemsGrouping;
using PrideZa.Store.States;
using PrideZa.Translation;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Store.Services;

public class ConGroupSortService : IConGroupSortService
{
    /// <summary>
    /// Static logger shared by all instances; CreateSortedGroups writes one debug entry per call.
    /// </summary>
    private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("ccm.store.services.congroupsortservice");

    /// <summary>
    /// Reads state.ConnectionsState both for the connections and for the design group names, and
    /// builds a new result on each call. An unhandled sorting option yields an empty root, because
    /// SortConnectionStates then returns no states.
    /// </summary>
    public ConGroupSortResult CreateSortedGroups(State state, ConnectionGroupingOptions groupingOptions, ConnectionSortingOptions sortingOptions)
    {
        var result = new ConGroupSortResult();
        ideaLogger.LogDebug("CreateSortedGroups");

        //sort the connections and keep only those with an extended typology code
        var sortedStates = SortConnectionStates(state.ConnectionsState.States, sortingOptions).Where(e => e.Value.ProjItemConnectionData.ConnectionRecord.TypologyCodeExtended != null);

        //Gathering the data to sort
        var connectionGroupMap = sortedStates.Select(e =>
        {
            string typologyCode = e.Value.ProjItemConnectionData.ConnectionRecord.TypologyCode_V2;
            string typologyCodeExtended = e.Value.ProjItemConnectionData.ConnectionRecord.TypologyCodeExtended;
            int designGroupAssignment = int.MinValue;

            //connection has a design group assigned
            if (state.ConnectionsState.States.TryGetValue(e.Key, out var masterConState) && state.ConnectionsState.TryGetConGroupState(masterConState, out var conGroupState))
            {
                // A connection in a design group takes the master connection's typology codes, so
                // it lands in the same typology and arrangement groups as its master. Without a
                // group the id stays int.MinValue, which the branches below treat as unassigned
                // through their DesignGroupId < 0 tests.
                designGroupAssignment = conGroupState.Id;
                typologyCode = conGroupState.MasterConnectionState.ProjItemConnectionData.ConnectionRecord.TypologyCode_V2;
                typologyCodeExtended = conGroupState.MasterConnectionState.ProjItemConnectionData.ConnectionRecord.TypologyCodeExtended;
            }

            var connectionGroupEntry = new MappedConnectionState
            {
                Id = e.Key,
                TypologyCode = typologyCode,
                TypologyCodeExtended = typologyCodeExtended,
                DesignGroupId = designGroupAssignment
            };
            // Counts closing brackets in the connection's own extended code, not the master's; for
            // example "[a][b][c]" gives 3.
            connectionGroupEntry.MemberCount = e.Value.ProjItemConnectionData.ConnectionRecord.TypologyCodeExtended?.Count(f => f == ']') ?? 0;
            return connectionGroupEntry;
        }).ToList();

        //create the default main group which contains all the data
        result.MainConnectionGroup = new SortedConGroup(0, GroupLevel.ConnectionsNode, Resources.Connections, 0);   

        //start the grouping
        var designGroupCounter = 0;
        // Pre-increment makes the first node of each level 1; designGroupCounter keeps running
        // across all parents, so user-made group ids are unique over the whole tree.
        var typologyGroupCounter = 0;
        var cssGroupCounter = 0;
        // Any option other than these three leaves the root with neither child groups nor
        // connection ids.
        switch (groupingOptions)
        {
            case ConnectionGroupingOptions.None:
                // Only design groups remain here: assigned connections form user-made groups
                // ordered by group id, and unassigned ones sit directly on the root.
                var connectionsWithAssignment = connectionGroupMap.Where(e => e.DesignGroupId >= 0).ToList();
                var copyConnectionsUnassigned = connectionGroupMap.Where(e => e.DesignGroupId < 0).ToList();

                result.MainConnectionGroup.Groups = connectionsWithAssignment.GroupBy(e => e.DesignGroupId).OrderBy(e => e.Key).Select(e =>
                {
                    // A group id missing from ConGroupStates gets the generic Resources.Group
                    // name.
                    var name = state.ConnectionsState.ConGroupStates.TryGetValue(e.Key, out var val) ? val.Name : Resources.Group;
                    return new SortedConGroup(++designGroupCounter, GroupLevel.UserMade, name, e.First().MemberCount)
                    {
                        ConnectionIds = e.Select(h => h.Id).ToList(),
                    };
                }).ToList();
                result.MainConnectionGroup.ConnectionIds = copyConnectionsUnassigned.Select(e => e.Id).ToList();
                break;

            case ConnectionGroupingOptions.Typology:
                // The key falls back from typology code to extended code to "None", which is
                // reached only when a master connection supplied two null codes. Groups are
                // ordered by their first connection's member count, then by key.
                var groups = connectionGroupMap
                    .GroupBy(e => e.TypologyCode ?? e.TypologyCodeExtended ?? "None")
                    .OrderBy(e => e.First().MemberCount)
                    .ThenBy(e => e.Key)
                    .Select(e =>
                    {
                        // The counter is incremented while the first argument is evaluated, before
                        // string.Format runs, so the header number equals the node's id: the third
                        // typology group gets id 3 and a header formatted with 3.
                        return new SortedConGroup(++typologyGroupCounter, GroupLevel.Typology,
                                e.Key == "None" ? Resources.TypologyUndefinedHeader : string.Format(Resources.TypologyHeader, typologyGroupCounter), e.First().MemberCount)
                        {
                            ConnectionIds = e.Where(f => f.DesignGroupId < 0).Select(f => f.Id).ToList(),
                            Groups = e
                            .Where(f => f.DesignGroupId >= 0)
                            .GroupBy(f => f.DesignGroupId)
                            .OrderBy(a => a.Key)
                            .Select(f =>
                            {
                                var name = state.ConnectionsState.ConGroupStates.TryGetValue(f.Key, out var val) ? val.Name : Resources.Group;
                                // Design groups nest one level below their typology, while
                                // unassigned connections stay directly on the typology node.
                                return new SortedConGroup(++designGroupCounter, GroupLevel.UserMade, name, e.First().MemberCount)
                                {
                                    ConnectionIds = f.Select(h => h.Id).ToList(),
                                };
                            }).ToList()
                        };
                    })
                    .ToList();
                result.MainConnectionGroup.Groups = groups;

                break;

            case ConnectionGroupingOptions.TypologyCss:
                // Each typology is split again by extended code into arrangement groups; the
                // SelectMany below then drops the typology nodes, so the root holds the
                // arrangement groups directly, and the typology nodes only supply numbering.
                var restGroups = connectionGroupMap
                    .GroupBy(e => e.TypologyCode ?? e.TypologyCodeExtended ?? "None")
                    .OrderBy(e => e.First().MemberCount)
                    .ThenBy(e => e.Key)
                    .Select(e =>
                    {
                        var typologyGroup = new SortedConGroup(++typologyGroupCounter, GroupLevel.Typology,
                                e.Key == "None" ? Resources.TypologyUndefinedHeader : string.Format(Resources.TypologyHeader, typologyGroupCounter), e.First().MemberCount)
                        {
                            Undefined = e.Key == "None",
                        };

                        // The Select index restarts at 0 for every typology while cssGroupCounter
                        // keeps counting, so each arrangement gets a global id and a local number.
                        var cssGroups = 
                        e
                        .GroupBy(f => f.TypologyCodeExtended)
                        .OrderBy(f => f.Key)
                        .Select((f, counter) =>
                        {
                            // The first arrangement of the second typology is formatted with 2 and
                            // 1. The undefined header tests the enclosing typology's key, while
                            // the Undefined flag tests the arrangement's own key.
                            return new SortedConGroup(++cssGroupCounter, GroupLevel.TypologyCss,
                               e.Key.Contains("None") ? Resources.ArrangementUndefinedHeader : string.Format(Resources.ArrangementHeader, typologyGroupCounter,counter+1), e.First().MemberCount)
                            {
                                Undefined = f.Key.Contains("None"),
                                ConnectionIds = f.Where(g => g.DesignGroupId < 0).Select(g => g.Id).ToList(),
                                Groups = f
                                    .Where(g => g.DesignGroupId >= 0)
                                    .GroupBy(g => g.DesignGroupId)
                                    .OrderBy(g => g.Key)
                                    .Select(g =>
                                    {
                                        var name = state.ConnectionsState.ConGroupStates.TryGetValue(g.Key, out var val) ? val.Name : Resources.Group;
                                        return new SortedConGroup(++designGroupCounter, GroupLevel.UserMade, name, e.First().MemberCount)
                                        {
                                            ConnectionIds = g.Select(h => h.Id).ToList(),
                                        };
                                    }).ToList()
                            };
                        })
                        .ToList();
                        typologyGroup.Groups = cssGroups;
                        return typologyGroup;
                    })
                    .ToList()
                    .SelectMany(e =>  e.Groups) //this flattens the typology level into its arrangement groups
                    .ToList();
                result.MainConnectionGroup.Groups = restGroups;

                break;
        }

        return result;
    }

    /// <summary>
    /// Collects the states into a new dictionary in the chosen order; CreateSortedGroups enumerates
    /// it, so this order decides which connection comes first in each group and feeds the
    /// First()-based member counts.
    /// </summary>
    private static IDictionary<int, ConnectionState> SortConnectionStates(Dictionary<int, ConnectionState> states, ConnectionSortingOptions sortingOptions)
    {
        switch (sortingOptions)
        {
            case ConnectionSortingOptions.Node:
                return states.OrderBy(e => e.Key).ToDictionary(e => e.Key, e => e.Value);
            case ConnectionSortingOptions.Name:
                return states.OrderBy(e => e.Value.ProjItemConnectionData.ConnectionRecord.Name).ToDictionary(e => e.Key, e => e.Value);
            case ConnectionSortingOptions.Status:
                return states
                    .OrderByDescending(e => CalculateStatus(e.Value))
                    .ThenBy(e => e.Value.ProjItemConnectionData.ConnectionRecord.Name)
                    .ToDictionary(e => e.Key, e => e.Value);
            default: return new Dictionary<int, ConnectionState>();
        }
    }

    /// <summary>
    /// Scores the record's flags from 0 to 7: results add 4, Check adds 2 only when results exist,
    /// and operations add 1. Results with Check and no operations give 6, while operations alone
    /// give 1; scores 2 and 3 cannot occur.
    /// </summary>
    private static int CalculateStatus(ConnectionState connectionState)
    {
        var status = 0;
        if (connectionState.ProjItemConnectionData.ConnectionRecord.HasResults)
        {
            status += 4;
            if (connectionState.ProjItemConnectionData.ConnectionRecord.Check)
            {
                status += 2;
            }
        }

        if (connectionState.ProjItemConnectionData.ConnectionRecord.HasOperations)
        {
            status += 1;
        }

        return status;
    }

    /// <summary>
    /// Flat projection used only for grouping; DesignGroupId holds int.MinValue when there is no
    /// design group, and the typology codes may be the master's rather than the connection's own.
    /// </summary>
    private class MappedConnectionState
    {
        public int Id { get; set; }
        public string TypologyCode { get; set; }
        public string TypologyCodeExtended { get; set; }
        public int DesignGroupId { get; set; }
        public int MemberCount { get; set; }
    }
}
