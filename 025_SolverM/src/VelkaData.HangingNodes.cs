/*
 * Turns the integrated-node maps of a FileTR into per-macro tables that tie each hanging slave
 * node to the master element and element node it follows. Calculate does the work once: for each
 * master group 1, 2 and 3 it takes that group's node map, in group 2 may drop nodes tied to
 * approximation macros, then walks solids, surface releases, surfaces, line releases and
 * connections, members and node releases. For every macro whose elements come back for the slave
 * nodes it stores a Data table in the list for that slave dimension and group. Last it gathers the
 * weight lists of each node the tables reference and sets calculated.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Marked Serializable, so binary serialization carries the nine Data lists, the weight
        /// map, exc and the calculated flag together; a restored object with calculated true
        /// returns at once from Calculate.
        /// </summary>
        [Serializable]
        public class HangingNodes
        {
            public bool spherical_approximation_region;
            /// <summary>
            /// Set only at the very end of a complete Calculate run; while true, later calls return
            /// at once and leave every list as it is.
            /// </summary>
            public bool calculated { get; private set; }

            /// <summary>
            /// One table per slave macro and master group: each row stands for one element of that
            /// macro and holds one OneLine per element node, in the node order the mesh returns.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// One slot of a row: node is the slave node id, slave_element the element of the
                /// slave macro that holds it, element the master element id from the group's node
                /// map, and exc receives that map's element-node number. A slot whose node is 0
                /// marks a node that is not hanging.
                /// </summary>
                [Serializable]
                public class OneLine
                {
                    

                    public int slave_element;
                    public int node;
                    public int element;
                    public int exc;

                    public OneLine()
                    {

                    }

                    /// <summary>
                    /// Arguments come node first, unlike the field order; Calculate passes node,
                    /// slave element, master elemId and elemNode in that order.
                    /// </summary>
                    public OneLine(int node, int slave_element, int element, int exc)
                    {
                        this.node = node;
                        this.slave_element = slave_element;
                        this.element = element;
                        this.exc = exc;
                    }
                }
                public enum e_slave_type
                {
                    /// <summary>
                    /// Numbering starts at 1, so _1d, _2d and _3d equal 1, 2 and 3, the dimension
                    /// of the slave macro's elements.
                    /// </summary>
                    _1d = 1, _2d, _3d
                }
                public e_slave_type slave_typ;
                public int slave_macro;
                /// <summary>
                /// Calculate sets this to the number of elements returned for the macro, which is
                /// also the number of rows it adds to slave_elem_nodes_map_to_master_elems.
                /// </summary>
                public int slave_macro_elem_count;
                public List<List<OneLine>> slave_elem_nodes_map_to_master_elems = new List<List<OneLine>>();
            }

            /// <summary>
            /// Named by slave dimension, then master group: dataXdToYd holds tables for slave
            /// elements of dimension X whose nodes come from the group Y map (nodesTo1D, nodesTo2D
            /// or nodesTo3D).
            /// </summary>
            public List<Data> data1dTo1d { get; private set; } = new List<Data>();
            public List<Data> data2dTo1d { get; private set; } = new List<Data>();
            public List<Data> data3dTo1d { get; private set; } = new List<Data>();
            public List<Data> data1dTo2d { get; private set; } = new List<Data>();
            public List<Data> data2dTo2d { get; private set; } = new List<Data>();
            public List<Data> data3dTo2d { get; private set; } = new List<Data>();
            public List<Data> data1dTo3d { get; private set; } = new List<Data>();
            public List<Data> data2dTo3d { get; private set; } = new List<Data>();
            public List<Data> data3dTo3d { get; private set; } = new List<Data>();

            /// <summary>
            /// Maps a slave node id to its list of (node id, double) pairs taken from vahove_fce;
            /// Item1 is treated as a node id in the approximation-macro search, and the map is
            /// filled by the last step of Calculate.
            /// </summary>
            public Dictionary<int, List<Tuple<int, double>>> approximation_region_weights = new Dictionary<int, List<Tuple<int, double>>>();
            
            /// <summary>
            /// Filled by Calculate only when the integrated nodes carry eccentricity entries;
            /// otherwise it stays null.
            /// </summary>
            public List<(double x, double y, double z)> exc { get; private set; }


            public HangingNodes()
            {

            }


            public HangingNodes(int id, int ix, List<int> master_surfaces, List<int> slave_surfaces, List<int> slave_lines, List<int> slave_nodes)
            {
                
            }

            /// <summary>
            /// Reads node maps and weights from fileTr.integrated_nodes, element lookups from the
            /// mesh argument and the model objects from vd; the approximation search alone calls
            /// vd.mesh instead of the mesh argument. The nine lists are only appended to, so a run
            /// that throws part-way keeps the tables built so far while calculated stays false.
            /// </summary>
            public void Calculate(VelkaData vd, VelkaData.Mesh mesh, FileTR fileTr)
            {
                if (calculated)
                {
                    return;
                }

                // A missing integrated_nodes ends the call without setting calculated, so a later
                // call tries again.
                if (fileTr.integrated_nodes == null)
                {
                    return;
                }
                // export excentricit pro volné uzly
                if (fileTr.integrated_nodes.exc.Count > 0)
                {
                    // Sorting by key fixes the list order: keys 5, 2 and 9 give the values for 2,
                    // 5 and 9 in that order. With no entries exc keeps its earlier value.
                    exc = fileTr.integrated_nodes.exc.OrderBy(x => x.Key).Select(x => x.Value).ToList();
                }

                // The group number picks nodesTo1D, nodesTo2D or nodesTo3D here and the target
                // list in every switch below, so it has to match in all of them.
                var dataGroups = new List<int> { 1, 2, 3 };

                foreach (int dataGroup in dataGroups)
                {
                    Dictionary<int, (int elemId, int elemNode)> slaveNodesEx;
                    // slaveNodesEx maps a slave node id to its master element and element-node
                    // number; its keys seed slaveNodesKeys, which may be filtered, while the slot
                    // lookups below read this unfiltered map.
                    switch (dataGroup)
                    {
                        case 1:
                            slaveNodesEx = fileTr.integrated_nodes.nodesTo1D;
                            break;
                        case 2:
                            slaveNodesEx = fileTr.integrated_nodes.nodesTo2D;
                            break;
                        case 3:
                            slaveNodesEx = fileTr.integrated_nodes.nodesTo3D;
                            break;
                        default:
                            throw new NotImplementedException($"Unsupported dataGroup in HangingNodes {dataGroup}!");
                    }
                    // Dictionary keys
                    HashSet<int> slaveNodesKeys = slaveNodesEx.Keys.ToHashSet();

                    // A group with no slave nodes adds no tables and skips the approximation step.
                    if (slaveNodesKeys.Count < 1)
                    {
                        continue;
                    }
                    // One shared instance fills every slot whose node is not hanging; its node of
                    // 0 makes the weight step at the end skip it.
                    VelkaData.HangingNodes.Data.OneLine noItem = new VelkaData.HangingNodes.Data.OneLine(0, 0, 0, 0);
                    // Spherical approximation region
                    if (fileTr.integrated_nodes.sphregion && dataGroup == 2)
                    {
                        // Only group 2 is filtered, and only when sphregion is set: an
                        // approximation macro is any macro2d key with no surface of the same id in
                        // vd.surfaces, found by a linear Any scan per key.
                        var approximationMacros = new List<int>();
                        foreach (var macro2d in mesh.mto.macro2d)
                        {
                            if (!vd.surfaces.surface.Any(x => x.id == macro2d.Key))
                            {
                                approximationMacros.Add(macro2d.Key);
                            }
                        }

                        if (approximationMacros.Count > 0)
                        {
                            // Uzly slave nodes najít v approximation i v obyčejných macrech:

                            // Není nutné procházet ode dna na vrch, stačí projít každý slaveNode jen jednou,
                            // když nepoužiji iterátor ale `i.Index`, protože jinak by se mi s každým vyřazením
                            // prvku recalculovaly indexy.
                            for(int i = slaveNodesKeys.Count - 1; i > -1; i--)
                            {
                                // First throws InvalidOperationException when vahove_fce has no
                                // entry for the key, so with sphregion set every slave node of
                                // group 2 needs a weight entry.
                                KeyValuePair<int, List<Tuple<int, double>>> approximationWeightNode = fileTr.integrated_nodes.vahove_fce.Where(x => x.Key == slaveNodesKeys.ElementAt(i)).First();
                                    
                                bool vahovaFunkceNodeFound = false;
                                foreach (int macroId in approximationMacros)
                                {
                                    foreach (Tuple<int, double> node2dInfluence in approximationWeightNode.Value)
                                    {
                                        // A node is dropped once any one of its influence nodes
                                        // (Item1) is located in any approximation macro, a
                                        // positive result counting as found; break leaves only the
                                        // inner loop, and the flag stays true while the outer loop
                                        // runs through the remaining macros.
                                        if (vd.mesh.FindElemForNodeInMacro2D(fileTr, node2dInfluence.Item1, macroId, out bool _, true, false) > 0)
                                        {
                                            vahovaFunkceNodeFound = true;
                                            break;
                                        }
                                    }
                                }
                                // A removed node gets no slot in this group's tables, so its
                                // weights are collected at the end only if another group's table
                                // references it.
                                if (vahovaFunkceNodeFound)
                                {
                                    // Removal changes slaveNodesKeys for the solid, release,
                                    // surface and member passes of this group.
                                    slaveNodesKeys.Remove(slaveNodesKeys.ElementAt(i));
                                }
                            }
                        }
                    }
                    // Hanging 3d na 3d
                    foreach (var solid in vd.solids.solid)
                    {
                        // Element lookup uses the filtered keys; an empty result adds no table for
                        // this solid.
                        var elems3d = mesh.GetMacro3dElementsContainingNodes(solid.id, slaveNodesKeys);
                        var elemIdsCount = elems3d.Count();
                        if (elemIdsCount > 0)
                        {
                            var data = new VelkaData.HangingNodes.Data();
                            data.slave_typ = VelkaData.HangingNodes.Data.e_slave_type._3d;
                            data.slave_macro = solid.id;
                            data.slave_macro_elem_count = elemIdsCount;
                            for (int j = 0; j < elemIdsCount; j++)
                            {
                                var tmp1 = new List<VelkaData.HangingNodes.Data.OneLine>();
                                foreach (var elem3dNode in mesh.GetElement3dNodes(elems3d[j]))
                                {
                                    // Example: with slave key 11 mapped to elemId 7 and elemNode
                                    // 2, element 40 with nodes 10, 11, 12, 13 gives the row
                                    // placeholder, (11, 40, 7, 2), placeholder, placeholder.
                                    if (slaveNodesKeys.Contains(elem3dNode))
                                    {
                                        tmp1.Add(
                                            new VelkaData.HangingNodes.Data.OneLine(elem3dNode, elems3d[j],
                                            slaveNodesEx[elem3dNode].elemId, slaveNodesEx[elem3dNode].elemNode)
                                        );
                                    }
                                    else
                                    {
                                        // Padding keeps every row as long as the element's node
                                        // list, so slot k always matches the k-th node the mesh
                                        // returns for that element.
                                        tmp1.Add(noItem);
                                    }
                                }
                                data.slave_elem_nodes_map_to_master_elems.Add(tmp1);
                            }
                            // The pass fixes the slave type and the group fixes the list: a
                            // solid's table found in group 2 goes to data3dTo2d.
                            switch (dataGroup)
                            {
                                case 1:
                                    data3dTo1d.Add(data);
                                    break;
                                case 2:
                                    data3dTo2d.Add(data);
                                    break;
                                case 3:
                                    data3dTo3d.Add(data);
                                    break;
                                default:
                                    throw new NotImplementedException($"Unsupported dataGroup in HangingNodes {dataGroup}!");
                            }
                        }
                    }
                    // Hanging 3d na 2d release
                    foreach (var release in vd.contacts.surface_releases)
                    {
                        // Macro na které je uvolnění odvozeno
                        if (mesh.relmacr.release_2d.TryGetValue(release.id, out var releaseId))
                        {
                            // Releases are matched by id through relmacr.release_2d, and one
                            // without a derived macro is skipped; the derived macro is searched as
                            // a 3d macro, so its tables are typed _3d and stored beside the
                            // solids' tables.
                            var elems3d = mesh.GetMacro3dElementsContainingNodes(releaseId, slaveNodesKeys);
                            var elemIdsCount = elems3d.Count();
                            if (elemIdsCount > 0)
                            {
                                var data = new VelkaData.HangingNodes.Data();
                                data.slave_typ = VelkaData.HangingNodes.Data.e_slave_type._3d;
                                data.slave_macro = releaseId;
                                data.slave_macro_elem_count = elemIdsCount;
                                for (int j = 0; j < elemIdsCount; j++)
                                {
                                    var tmp1 = new List<VelkaData.HangingNodes.Data.OneLine>();
                                    // Rows are built exactly as in the solid pass, with the same
                                    // shared placeholder for non-hanging nodes.
                                    foreach (var elem3dNode in mesh.GetElement3dNodes(elems3d[j]))
                                    {
                                        if (slaveNodesKeys.Contains(elem3dNode))
                                        {
                                            tmp1.Add(
                                                new VelkaData.HangingNodes.Data.OneLine(elem3dNode, elems3d[j],
                                                slaveNodesEx[elem3dNode].elemId, slaveNodesEx[elem3dNode].elemNode)
                                                );
                                        }
                                        else
                                        {
                                            tmp1.Add(noItem);
                                        }
                                    }
                                    data.slave_elem_nodes_map_to_master_elems.Add(tmp1);
                                }
                                switch (dataGroup)
                                {
                                    case 1:
                                        data3dTo1d.Add(data);
                                        break;
                                    case 2:
                                        data3dTo2d.Add(data);
                                        break;
                                    case 3:
                                        data3dTo3d.Add(data);
                                        break;
                                    default:
                                        throw new NotImplementedException($"Unsupported dataGroup in HangingNodes {dataGroup}!");
                                }
                            }
                        }
                    }
                    // Hanging 3d na 2d
                    foreach (var surface in vd.surfaces.surface)
                    {
                        // Surfaces of type Surface_modelling get no tables; every other surface id
                        // is searched as a 2d macro.
                        if (surface is Surface_modelling) continue;
                        var elems2d = mesh.GetMacro2dElementsContainingNodes(surface.id, slaveNodesKeys);

                        var elemIdsCount = elems2d.Count();
                        if (elemIdsCount > 0)
                        {
                            var data = new VelkaData.HangingNodes.Data();
                            data.slave_typ = VelkaData.HangingNodes.Data.e_slave_type._2d;
                            data.slave_macro = surface.id;
                            data.slave_macro_elem_count = elemIdsCount;
                            for (int j = 0; j < elemIdsCount; j++)
                            {
                                var tmp1 = new List<VelkaData.HangingNodes.Data.OneLine>();
                                foreach (var elem2dNode in mesh.GetElement2dNodes(elems2d[j]))
                                {
                                    if (slaveNodesKeys.Contains(elem2dNode))
                                    {
                                        tmp1.Add(
                                            new VelkaData.HangingNodes.Data.OneLine(elem2dNode, elems2d[j],
                                            slaveNodesEx[elem2dNode].elemId, slaveNodesEx[elem2dNode].elemNode)
                                            );
                                    }
                                    else
                                    {
                                        tmp1.Add(noItem);
                                    }
                                }
                                data.slave_elem_nodes_map_to_master_elems.Add(tmp1);
                            }
                            switch (dataGroup)
                            {
                                case 1:
                                    data2dTo1d.Add(data);
                                    break;
                                case 2:
                                    data2dTo2d.Add(data);
                                    break;
                                case 3:
                                    data2dTo3d.Add(data);
                                    break;
                                default:
                                    throw new NotImplementedException($"Unsupported dataGroup in HangingNodes {dataGroup}!");
                            }
                        }
                    }
                    // Hanging 3d na 1d release
                    var lineReleaseId = vd.contacts.line_releases.Select(x => x.general_id).Union(
                        vd.contacts.connection.Where(x => x is LineConnection).Select(x => x.general_id)
                        );
                    // Union drops repeated general_id values, so a line release and a line
                    // connection with the same id are handled once; ids are matched through
                    // relmacr.release_1d and the derived macro is searched as a 2d macro, giving
                    // _2d tables stored with the surfaces' tables.
                    foreach (var ixRelease in lineReleaseId)
                    {
                        // Macro na které je uvolnění odvozeno
                        if (mesh.relmacr.release_1d.TryGetValue(ixRelease, out var releaseId))
                        {
                            var elems2d = mesh.GetMacro2dElementsContainingNodes(releaseId, slaveNodesKeys);
                            var elemIdsCount = elems2d.Count();
                            if (elemIdsCount > 0)
                            {
                                var data = new VelkaData.HangingNodes.Data();
                                data.slave_typ = VelkaData.HangingNodes.Data.e_slave_type._2d;
                                data.slave_macro = releaseId;
                                data.slave_macro_elem_count = elemIdsCount;
                                for (int j = 0; j < elemIdsCount; j++)
                                {
                                    var tmp1 = new List<VelkaData.HangingNodes.Data.OneLine>();
                                    foreach (var elem2dNode in mesh.GetElement2dNodes(elems2d[j]))
                                    {
                                        if (slaveNodesKeys.Contains(elem2dNode))
                                        {
                                            tmp1.Add(
                                                new VelkaData.HangingNodes.Data.OneLine(elem2dNode, elems2d[j],
                                                slaveNodesEx[elem2dNode].elemId, slaveNodesEx[elem2dNode].elemNode)
                                                );
                                        }
                                        else
                                        {
                                            tmp1.Add(noItem);
                                        }
                                    }
                                    data.slave_elem_nodes_map_to_master_elems.Add(tmp1);
                                }
                                switch (dataGroup)
                                {
                                    case 1:
                                        data2dTo1d.Add(data);
                                        break;
                                    case 2:
                                        data2dTo2d.Add(data);
                                        break;
                                    case 3:
                                        data2dTo3d.Add(data);
                                        break;
                                    default:
                                        throw new NotImplementedException($"Unsupported dataGroup in HangingNodes {dataGroup}!");
                                }
                            }
                        }
                    }
                    // Hanging 3d na 1d
                    foreach (var member in vd.members.member)
                    {
                        // Members use their own id as a 1d macro; every 1d element yields a row of
                        // exactly two slots, node1 first, then node2.
                        var elems1d = mesh.GetMacro1dElementsContainingNodes(member.id, slaveNodesKeys);

                        var elemIdsCount = elems1d.Count;
                        if (elemIdsCount > 0)
                        {
                            var data = new VelkaData.HangingNodes.Data();
                            data.slave_typ = VelkaData.HangingNodes.Data.e_slave_type._1d;
                            data.slave_macro = member.id;
                            data.slave_macro_elem_count = elemIdsCount;
                            for (int j = 0; j < elemIdsCount; j++)
                            {
                                var tmp1 = new List<VelkaData.HangingNodes.Data.OneLine>();
                                (int node1, int node2) l1dNodes = mesh.GetElem1dNodes(elems1d[j]);
                                // Each end is checked on its own, so an element with both ends
                                // hanging gets two filled slots, (node1, e, ...) then (node2, e,
                                // ...), and one with neither gets two placeholders.
                                if (slaveNodesKeys.Contains(l1dNodes.node1))
                                {
                                    tmp1.Add(
                                        new VelkaData.HangingNodes.Data.OneLine(l1dNodes.node1, elems1d[j],
                                        slaveNodesEx[l1dNodes.node1].elemId, slaveNodesEx[l1dNodes.node1].elemNode)
                                        );
                                }
                                else
                                {
                                    tmp1.Add(noItem);
                                }
                                if (slaveNodesKeys.Contains(l1dNodes.node2))
                                {
                                    tmp1.Add(
                                        new VelkaData.HangingNodes.Data.OneLine(l1dNodes.node2, elems1d[j],
                                        slaveNodesEx[l1dNodes.node2].elemId, slaveNodesEx[l1dNodes.node2].elemNode)
                                        );
                                }
                                else
                                {
                                    tmp1.Add(noItem);
                                }
                                data.slave_elem_nodes_map_to_master_elems.Add(tmp1);
                            }
                            switch (dataGroup)
                            {
                                case 1:
                                    data1dTo1d.Add(data);
                                    break;
                                case 2:
                                    data1dTo2d.Add(data);
                                    break;
                                case 3:
                                    data1dTo3d.Add(data);
                                    break;
                                default:
                                    throw new NotImplementedException($"Unsupported dataGroup in HangingNodes {dataGroup}!");
                            }
                        }
                    }
                    // Hanging 3d na 0d release
                    foreach (var release in vd.contacts.node_releases)
                    {
                        // Macro na které je uvolnění odvozeno
                        if (mesh.relmacr.release_0d.TryGetValue(release.id, out var releaseId))
                        {
                            // Node releases are matched by id through relmacr.release_0d and the
                            // derived macro is searched as a 1d macro; the two-element array below
                            // keeps the node1, node2 slot order of the member pass.
                            var elems1d = mesh.GetMacro1dElementsContainingNodes(releaseId, slaveNodesKeys);
                            var elemIdsCount = elems1d.Count();
                            if (elemIdsCount > 0)
                            {
                                var data = new VelkaData.HangingNodes.Data();
                                data.slave_typ = VelkaData.HangingNodes.Data.e_slave_type._1d;
                                data.slave_macro = releaseId;
                                data.slave_macro_elem_count = elemIdsCount;
                                for (int j = 0; j < elemIdsCount; j++)
                                {
                                    var tmp1 = new List<VelkaData.HangingNodes.Data.OneLine>();
                                    (int node1, int node2) l1dNodes = mesh.GetElem1dNodes(elems1d[j]);
                                    foreach (var elem1dNode in new int[] { l1dNodes.node1, l1dNodes.node2 })
                                    {
                                        if (slaveNodesKeys.Contains(elem1dNode))
                                        {
                                            tmp1.Add(
                                                new VelkaData.HangingNodes.Data.OneLine(elem1dNode, elems1d[j],
                                                slaveNodesEx[elem1dNode].elemId, slaveNodesEx[elem1dNode].elemNode)
                                            );
                                        }
                                        else
                                        {
                                            tmp1.Add(noItem);
                                        }                                        
                                    }
                                    data.slave_elem_nodes_map_to_master_elems.Add(tmp1);
                                }
                                switch (dataGroup)
                                {
                                    case 1:
                                        data1dTo1d.Add(data);
                                        break;
                                    case 2:
                                        data1dTo2d.Add(data);
                                        break;
                                    case 3:
                                        data1dTo3d.Add(data);
                                        break;
                                    default:
                                        throw new NotImplementedException($"Unsupported dataGroup in HangingNodes {dataGroup}!");
                                }
                            }
                        }
                    }
                }

                // The concatenation order sets the order in which weights are collected below;
                // allData holds the same Data objects as the nine lists.
                var allData = data1dTo1d
                    .Concat(data2dTo1d)
                    .Concat(data3dTo1d)
                    .Concat(data1dTo2d)
                    .Concat(data2dTo2d)
                    .Concat(data3dTo2d)
                    .Concat(data1dTo3d)
                    .Concat(data2dTo3d)
                    .Concat(data3dTo3d)
                    .ToList();

                int lineCount = allData.Count();

                // Approximation region weights
                if (lineCount > 0)
                {
                    // Every slot of every row in every table is visited; placeholders carry node 0
                    // and fail the node > 0 test.
                    for (int dataIx = 0; dataIx < allData.Count(); dataIx++)
                    {
                        foreach (List<VelkaData.HangingNodes.Data.OneLine> data in allData[dataIx].slave_elem_nodes_map_to_master_elems)
                        {
                            foreach (VelkaData.HangingNodes.Data.OneLine line in data)
                            {
                                // Nodes without a vahove_fce entry are skipped, and a node
                                // referenced by several slots or tables is added once; the stored
                                // list is the same object that vahove_fce holds, not a copy.
                                if (line.node > 0 && fileTr.integrated_nodes.vahove_fce.TryGetValue(line.node, out var approx_weights))
                                {
                                    if (!approximation_region_weights.Keys.Contains(line.node))
                                    {
                                        approximation_region_weights.Add(line.node, approx_weights);
                                    }
                                }
                            }
                        }
                    }
                }

                // Reached only after every group and pass has finished, so any exception above
                // leaves this false.
                calculated = true;
            }
        }
    }
}
