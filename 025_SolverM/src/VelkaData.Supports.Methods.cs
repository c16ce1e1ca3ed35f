/*
 * Queries and reshapes a structure's supports: nodal, line and surface supports, member and
 * surface subsoils, and warping supports, all kept in dictionaries keyed by id. The counting and
 * node-listing methods expand each support to mesh node ids and merge the results. Line supports
 * expand through the mesh's line node lists, and surface supports through macro 2d element ranges
 * or macro node sets. ShapeTheWholeStructure clears every support kind but nodal supports and
 * rewrites those so each mesh node numbered 1 to the node count ends up with rigid x, y and z
 * springs. The Delete, Modify and Add methods apply structure modifications by id, and the static
 * useNewDeactivationIndication flag decides whether a support left with no components stays in its
 * dictionary.
 */
namespace SolverM
{
    using SolverMc;
    using System.Collections.Generic;
    using System.Linq;

    public partial class VelkaData
    {
        public partial class Supports
        {
            /// <summary>
            /// Gets the number of rigidly supported degrees of freedom.
            /// </summary>
            /// <param name="mesh">The mesh.</param>
            /// <returns>System.Int64.</returns>
            public long GetSupportedRigidNeq(Mesh mesh)
            {
                // Counts distinct rigid directions per node. Each support contributes its rigid
                // linear springs, turned into global directions when the support has a rotation.
                // The sets are merged per node id, so a direction held by two supports at one node
                // counts once. Example: node 5 in a nodal support with rigid x and z, and on a
                // line support with rigid z and phi_x, ends with {x, z, phi_x} and adds 3.
                long count = 0;
                // Maps node id to the set of global directions found rigid at that node; the final
                // count is the sum of the set sizes.
                Dictionary<int, HashSet<direction>> nodes_id_in_global_coo = new Dictionary<int, HashSet<direction>>();
                // Local helper that turns directions given in a support's rotated frame into
                // global ones; with a null rotation the input set itself is returned unchanged.
                HashSet<direction> ConvertToGlobalDir(Rotation ex, HashSet<direction> dir)
                {
                    if (ex == null) return dir;

                    HashSet<direction> new_dirs = new HashSet<direction>();

                    // Rotation array handed to MatrixXVector below to carry each local unit axis
                    // into the global frame.
                    double[] rot = ex.AssignRotationMatrixArray(false);

                    double[] ui = new double[3], u;
                    u = new double[3];

                    // Alignment tolerance: a mapped unit axis yields a global direction only if a
                    // component has magnitude above 1 - 1e-6. If the array turns 90 degrees about
                    // z, local x (1,0,0) maps to about (0,±1,0) and gives y. A 45 degree turn
                    // gives components near 0.707 and adds nothing for that axis.
                    double eps = 1e-6;

                    foreach (direction item in dir)
                    {
                        switch (item)
                        {
                            // Translations keep their kind: the mapped x, y or z axis picks the
                            // global translation it lines up with, sign ignored through Math.Abs.
                            case direction.x:
                                ui = new double[] { 1, 0, 0 };
                                u = rot.MatrixXVector(ui);
                                if (System.Math.Abs(u[0]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.x);
                                }
                                if (System.Math.Abs(u[1]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.y);
                                }
                                if (System.Math.Abs(u[2]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.z);
                                }
                                break;
                            case direction.y:
                                ui = new double[] { 0, 1, 0 };
                                u = rot.MatrixXVector(ui);
                                if (System.Math.Abs(u[0]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.x);
                                }
                                if (System.Math.Abs(u[1]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.y);
                                }
                                if (System.Math.Abs(u[2]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.z);
                                }
                                break;
                            case direction.z:
                                ui = new double[] { 0, 0, 1 };
                                u = rot.MatrixXVector(ui);
                                if (System.Math.Abs(u[0]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.x);
                                }
                                if (System.Math.Abs(u[1]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.y);
                                }
                                if (System.Math.Abs(u[2]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.z);
                                }
                                break;
                            // Rotational directions use the same axis test but yield the matching
                            // phi_ global direction instead of a translation.
                            case direction.phi_x:
                                ui = new double[] { 1, 0, 0 };
                                u = rot.MatrixXVector(ui);
                                if (System.Math.Abs(u[0]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.phi_x);
                                }
                                if (System.Math.Abs(u[1]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.phi_y);
                                }
                                if (System.Math.Abs(u[2]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.phi_z);
                                }
                                break;
                            case direction.phi_y:
                                ui = new double[] { 0, 1, 0 };
                                u = rot.MatrixXVector(ui);
                                if (System.Math.Abs(u[0]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.phi_x);
                                }
                                if (System.Math.Abs(u[1]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.phi_y);
                                }
                                if (System.Math.Abs(u[2]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.phi_z);
                                }
                                break;
                            case direction.phi_z:
                                ui = new double[] { 0, 0, 1 };
                                u = rot.MatrixXVector(ui);
                                if (System.Math.Abs(u[0]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.phi_x);
                                }
                                if (System.Math.Abs(u[1]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.phi_y);
                                }
                                if (System.Math.Abs(u[2]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.phi_z);
                                }
                                break;
                            // Grouped directions expand to all their members without the axis
                            // test, since a full triple of axes stays a full triple in any frame;
                            // dof_7 is passed through as is.
                            case direction.all:
                                new_dirs.Add(direction.x);
                                new_dirs.Add(direction.y);
                                new_dirs.Add(direction.z);
                                new_dirs.Add(direction.phi_x);
                                new_dirs.Add(direction.phi_y);
                                new_dirs.Add(direction.phi_z);
                                break;
                            case direction.dof_7:
                                new_dirs.Add(direction.dof_7);
                                break;
                            case direction.translation:
                                new_dirs.Add(direction.x);
                                new_dirs.Add(direction.y);
                                new_dirs.Add(direction.z);
                                break;
                            case direction.rotation:
                                new_dirs.Add(direction.phi_x);
                                new_dirs.Add(direction.phi_y);
                                new_dirs.Add(direction.phi_z);
                                break;
                            // shear_ directions are tested like the matching translation axis and,
                            // when aligned, are reported as the global translation x, y or z, not
                            // as shear directions.
                            case direction.shear_x:
                                ui = new double[] { 1, 0, 0 };
                                u = rot.MatrixXVector(ui);
                                if (System.Math.Abs(u[0]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.x);
                                }
                                if (System.Math.Abs(u[1]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.y);
                                }
                                if (System.Math.Abs(u[2]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.z);
                                }
                                break;
                            case direction.shear_y:
                                ui = new double[] { 0, 1, 0 };
                                u = rot.MatrixXVector(ui);
                                if (System.Math.Abs(u[0]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.x);
                                }
                                if (System.Math.Abs(u[1]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.y);
                                }
                                if (System.Math.Abs(u[2]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.z);
                                }
                                break;
                            case direction.shear_z:
                                ui = new double[] { 0, 0, 1 };
                                u = rot.MatrixXVector(ui);
                                if (System.Math.Abs(u[0]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.x);
                                }
                                if (System.Math.Abs(u[1]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.y);
                                }
                                if (System.Math.Abs(u[2]) > 1 - eps)
                                {
                                    new_dirs.Add(direction.z);
                                }
                                break;
                            // Any other direction value stops the count with an exception naming
                            // it.
                            default:
                                throw new System.Exception("Unexpected direction: " + item.ToString() + "!");
                        }
                    }

                    // Holds only global directions; a local direction whose mapped axis lines up
                    // with no global axis is simply absent.
                    return new_dirs;
                }

                // Nodal supports: collect the rigid directions, convert once per support, then
                // merge them into each listed node id, which is Item1 of each node tuple.
                foreach (KeyValuePair<int, NodalSupport> nsc in nodal_support)
                {
                    HashSet<direction> dir = new HashSet<direction>();

                    foreach (Spring_base item in nsc.Value.components)
                    {
                        // Only linear springs whose nullable rigid flag is true count; springs
                        // with rigid null or false, and other Spring_base kinds, add nothing.
                        if (item is Spring_linear i)
                        {
                            if (i.rigid.HasValue)
                            {
                                if (i.rigid.Value)
                                {
                                    dir.Add(i.direction);
                                }
                            }
                        }
                    }

                    // Supports with no rigid spring are skipped entirely, so their nodes get no
                    // entry unless another support adds one.
                    if (dir.Count > 0)
                    {
                        if (nsc.Value.rotation != null)
                        {
                            dir = ConvertToGlobalDir(nsc.Value.rotation, dir);
                        }

                        // If conversion left the set empty, nodes still get an empty entry here,
                        // which adds 0 to the count.
                        foreach ((int, int) item in nsc.Value.node)
                        {
                            if (nodes_id_in_global_coo.TryGetValue(item.Item1, out HashSet<direction> directions))
                            {
                                directions.UnionWith(dir);
                            }
                            else
                            {
                                // A copy is stored because dir is shared by every node of this
                                // support; storing dir itself would let a later UnionWith on one
                                // node change the others too.
                                nodes_id_in_global_coo.Add(item.Item1, new HashSet<direction>(dir));
                            }
                        }
                    }
                }

                // Line supports: same collection of rigid directions, expanded to every mesh node
                // lying on each supported line.
                foreach (KeyValuePair<int, LineSupport> ls in line_support)
                {
                    HashSet<direction> dir = new HashSet<direction>();

                    foreach (Spring_base item in ls.Value.components)
                    {
                        if (item is Spring_linear i)
                        {
                            if (i.rigid.HasValue)
                            {
                                if (i.rigid.Value)
                                {
                                    dir.Add(i.direction);
                                }
                            }
                        }
                    }

                    if (dir.Count > 0)
                    {
                        if (ls.Value.rotation != null)
                        {
                            dir = ConvertToGlobalDir(ls.Value.rotation, dir);
                        }

                        foreach (var item in ls.Value.line)
                        {
                            // Node ids on this line in mesh order; the dir.Count check below skips
                            // them when rotation conversion left no aligned direction.
                            List<int> nodes_on_line = mesh.lin.GetNodesOnLine(item.Item1);

                            if (dir.Count > 0)
                            {
                                foreach (int node_id in nodes_on_line)
                                {
                                    if (nodes_id_in_global_coo.TryGetValue(node_id, out HashSet<direction> directions))
                                    {
                                        directions.UnionWith(dir);
                                    }
                                    else
                                    {
                                        nodes_id_in_global_coo.Add(node_id, new HashSet<direction>(dir));
                                    }
                                }
                            }
                        }
                    }
                }

                // Surface supports: same collection, expanded to the node set that GetMacro2dNodes
                // returns for each surface id (Item1 of each surface tuple).
                foreach (KeyValuePair<int, SurfaceSupport> ss in surface_support)
                {
                    HashSet<direction> dir = new HashSet<direction>();

                    foreach (Spring_base item in ss.Value.components)
                    {
                        if (item is Spring_linear i)
                        {
                            if (i.rigid.HasValue)
                            {
                                if (i.rigid.Value)
                                {
                                    dir.Add(i.direction);
                                }
                            }
                        }
                    }

                    if (dir.Count > 0)
                    {
                        if (ss.Value.rotation != null)
                        {
                            dir = ConvertToGlobalDir(ss.Value.rotation, dir);
                        }

                        foreach (int id in ss.Value.surfaces.Select(x => x.Item1))
                        {
                            HashSet<int> nodes_on_surface = mesh.GetMacro2dNodes(id);

                            if (dir.Count > 0)
                            {
                                foreach (int node_id in nodes_on_surface)
                                {
                                    if (nodes_id_in_global_coo.TryGetValue(node_id, out HashSet<direction> directions))
                                    {
                                        directions.UnionWith(dir);
                                    }
                                    else
                                    {
                                        nodes_id_in_global_coo.Add(node_id, new HashSet<direction>(dir));
                                    }
                                }
                            }
                        }
                    }
                }

                // Sum of set sizes; a node under several supports contributes each of its
                // directions once.
                foreach (KeyValuePair<int, HashSet<direction>> entry in nodes_id_in_global_coo)
                {
                    count += entry.Value.Count;
                }

                return count;
            }

            /// <summary>
            /// Gets the list of supported nodes.
            /// </summary>
            /// <returns>List&lt;System.Int32&gt;.</returns>
            public List<int> GetListOfSupportedNodes(Mesh mesh)
            {
                // Gathers node ids from all three support kinds without looking at directions or
                // rigidity. Repeats are removed at the end, so each supported node appears once,
                // in order of first appearance.
                List<int> nodes = new List<int>();
                foreach (var ns in nodal_support.Values)
                {
                    foreach (var s in ns.node)
                    {
                        nodes.Add(s.Item1);
                    }
                }
                foreach (var ls in line_support.Values)
                {
                    foreach (var l in ls.line)
                    {
                        nodes.AddRange(mesh.lin.GetNodesOnLine(l.Item1));
                    }
                }
                foreach (var surf in surface_support.Values)
                {
                    // Per-surface set, so nodes shared by neighbouring elements of one surface are
                    // added once before the final Distinct.
                    HashSet<int> nodes_per_surface = new HashSet<int>();
                    foreach (var macro2d_elem in surf.surfaces.Select(x => x.Item1))
                    {
                        // Surface ids with no macro 2d entry in the mesh are skipped without
                        // error.
                        if (mesh.mto.macro2d.TryGetValue(macro2d_elem, out Mesh.Mto.Macro2d m2d))
                        {
                            // Elements firstElem to lastElem inclusive make up the surface;
                            // firstElem 11 and lastElem 14 visit elements 11, 12, 13 and 14.
                            for (int i = m2d.firstElem; i <= m2d.lastElem; i++)
                            {
                                foreach (var item in mesh.elem2d.GetNodes(i))
                                {
                                    nodes_per_surface.Add(item);
                                }
                            }
                        }
                    }
                    nodes.AddRange(nodes_per_surface.ToList());
                }
                return nodes.Distinct().ToList();
            }

            /// <summary>
            /// Gets the nodal support by identifier.
            /// </summary>
            /// <param name="id">The identifier.</param>
            /// <returns>Supports.NodalSupport.</returns>
            public NodalSupport GetNodalSupportById(int id)
            {
                NodalSupport ns = null;
                // An unknown id throws with the id in the message instead of returning null, so
                // callers never receive null from this lookup.
                if (!nodal_support.TryGetValue(id, out ns)) throw new System.Exception("Unable to find NodalSupport ID: \"" + id + "\".");
                return ns;
            }

            /// <summary>
            /// Gets the member soil by identifier.
            /// </summary>
            /// <param name="id">The identifier.</param>
            /// <returns>Supports.MemberSoil.</returns>
            public MemberSubsoil GetMemberSubsoilById(int id)
            {
                MemberSubsoil ms = null;
                // Same lookup-or-throw pattern as GetNodalSupportById, over the member subsoil
                // dictionary.
                if (!member_subsoil.TryGetValue(id, out ms)) throw new System.Exception("Unable to find MemberSubsoil ID: \"" + id + "\".");
                return ms;
            }

            /// <summary>
            /// Gets the line support by identifier.
            /// </summary>
            /// <param name="id">The identifier.</param>
            /// <returns>Supports.LineSupport.</returns>
            public LineSupport GetLineSupportById(int id)
            {
                LineSupport ls = null;
                // Same lookup-or-throw pattern, over line supports.
                if (!line_support.TryGetValue(id, out ls)) throw new System.Exception("Unable to find LineSupport ID: \"" + id + "\".");
                return ls;
            }

            /// <summary>
            /// Gets the surface soil by identifier.
            /// </summary>
            /// <param name="id">The identifier.</param>
            /// <returns>Supports.SurfaceSoil.</returns>
            public SurfaceSubsoil GetSurfaceSubsoilById(int id)
            {
                SurfaceSubsoil ss = null;
                // Same lookup-or-throw pattern, over surface subsoils.
                if (!surface_subsoil.TryGetValue(id, out ss)) throw new System.Exception("Unable to find SurfaceSubsoil ID: \"" + id + "\".");
                return ss;
            }

            /// <summary>
            /// Gets the surface support by identifier.
            /// </summary>
            /// <param name="id">The identifier.</param>
            /// <returns>Supports.SurfaceSupport.</returns>
            public SurfaceSupport GetSurfaceSupportById(int id)
            {
                SurfaceSupport ss = null;
                // Same lookup-or-throw pattern, over surface supports.
                if (!surface_support.TryGetValue(id, out ss)) throw new System.Exception("Unable to find SurfaceSupport ID: \"" + id + "\".");
                return ss;
            }

            /// <summary>
            /// Gets the supported nodes.
            /// </summary>
            /// <param name="direction">The direction.</param>
            /// <returns>List&lt;System.Int32&gt;.</returns>
            public List<int> GetSupportedNodes(Mesh mesh, direction direction = direction.all)
            {
                // Unlike GetListOfSupportedNodes, this list is not deduplicated across supports: a
                // node under several supports, or shared by two lines, appears several times.
                List<int> nodes = new List<int>();
                foreach (var ns in nodal_support.Values)
                {
                    // A specific direction keeps only supports with a component whose direction
                    // equals it exactly; a component stored as direction.all or translation does
                    // not match a request for x.
                    if (direction != direction.all)
                    {
                        if (!ns.components.Any(x => x.direction == direction)) continue;
                    }
                    nodes.AddRange(ns.node.Select(x => x.Item1));
                }
                foreach (var ls in line_support.Values)
                {
                    if (direction != direction.all)
                    {
                        if (!ls.components.Any(x => x.direction == direction)) continue;
                    }
                    foreach (var l in ls.line) nodes.AddRange(mesh.lin.GetNodesOnLine(l.Item1));
                }
                foreach (var ss in surface_support.Values)
                {
                    if (direction != direction.all)
                    {
                        if (!ss.components.Any(x => x.direction == direction)) continue;
                    }
                    // Nodes are deduplicated within one surface support only, not against nodes
                    // added earlier.
                    HashSet<int> nodes_per_surface = new HashSet<int>();
                    foreach (var macro2d_elem in ss.surfaces.Select(x => x.Item1))
                    {
                        if (mesh.mto.macro2d.TryGetValue(macro2d_elem, out Mesh.Mto.Macro2d m2d))
                        {
                            for (int i = m2d.firstElem; i <= m2d.lastElem; i++)
                            {
                                foreach (var item in mesh.elem2d.GetNodes(i))
                                {
                                    nodes_per_surface.Add(item);
                                }
                            }
                        }
                    }
                    nodes.AddRange(nodes_per_surface);
                }

                // Warping supports have no component filter and are included only for
                // direction.all or dof_7; entries whose node is null are skipped.
                if (direction == direction.all || direction == direction.dof_7)
                {
                    foreach (var item in member_warping_sup.Values)
                    {
                        foreach (var n in item)
                        {
                            if (n.node.HasValue)
                                nodes.Add(n.node.Value);
                        }
                    }
                }

                return nodes;
            }

            /// <summary>
            /// Returns node ids at beam ends whose hinge frees warping and where nothing else
            /// restrains warping; for any model_real other than WARPING the list is empty. Nodes
            /// are first taken from start and end hinges. Nodes with a dof_7 support are then
            /// dropped, and so are nodes inside a beam part whose start section has warping active.
            /// The HashSet keeps each node once.
            /// </summary>
            public static List<int> GetWarpingSupportsForSingulatityTreatment(VelkaData vd)
            {
                HashSet<int> outset = new HashSet<int>();

                if (vd.globalStructureSettings.model_real == model_type.WARPING)
                {
                    // In this first pass, dof holds the FindIndex result: -1 when no hinge
                    // component passes IsWarpingAndFree with tolerance 0.001, otherwise that
                    // component's index.
                    int dof = -1;
                    foreach (Member item in vd.members.member)
                    {
                        dof = -1;
                        if (item is Member_beam mb)
                        {
                            if (mb.start_hinge != null)
                            {
                                dof = mb.start_hinge.components.FindIndex(x => x.IsWarpingAndFree(0.001));
                            }

                            if (dof > -1)
                            {
                                outset.Add(item.line.GetStartAndEndNodes().Item1.id);
                                // Reset after use so that a beam with a null end_hinge does not
                                // inherit the start hinge's result and wrongly add its end node.
                                dof = -1;
                            }

                            if (mb.end_hinge != null)
                            {
                                dof = mb.end_hinge.components.FindIndex(x => x.IsWarpingAndFree(0.001));
                            }

                            if (dof > -1)
                            {
                                outset.Add(item.line.GetStartAndEndNodes().Item2.id);
                            }
                        }
                    }

                    // Only dof_7 nodes are subtracted; for this direction GetSupportedNodes
                    // returns supports with a dof_7 component plus every warping support node.
                    if (outset.Count > 0)
                    {
                        //Remove nodes where warping is supported
                        foreach (var item in vd.supports.GetSupportedNodes(vd.mesh, direction.dof_7))
                        {
                            outset.Remove(item);
                        }
                    }

                    if (outset.Count > 0)
                    {
                        //Remove nodes where warping is released due to section warping modification
                        foreach (Member item in vd.members.member)
                        {
                            // In this pass dof is reused as a 1-based part counter: dof == 1 marks
                            // the first part and dof == parts.Count the last.
                            dof = 0;

                            if (item is Member_beam mb)
                            {
                                // Node ids along the member's line in line order; positions in
                                // this list bound each part's stretch of nodes.
                                List<int> nodes_on_line = vd.mesh.lin.GetNodesOnLine(mb.line.GetId());

                                Mesh.Mto.Macro1d m1d = vd.mesh.mto.GetMacro1d(mb.id);

                                foreach (var part in mb.parts)
                                {
                                    dof++;
                                    if (part.start_section.IsWarpingActive())
                                    {
                                        // The part's start node is located by its first occurrence
                                        // in the list and its end node by its last occurrence.
                                        int n0 = nodes_on_line.FindIndex(x => x == part.start_node);
                                        if (n0 > -1)
                                        {
                                            // On the first part, a first0dElem above 0 in the
                                            // macro 1d record moves the stretch one node later, so
                                            // the beam's start node stays in outset. The last part
                                            // does the same at its end with last0dElem.
                                            if (dof == 1)
                                            {
                                                if (m1d.first0dElem > 0)
                                                {
                                                    n0++;
                                                }
                                            }
                                        }

                                        int n1 = nodes_on_line.FindLastIndex(x => x == part.end_node);
                                        if (n1 > -1)
                                        {
                                            if (dof == mb.parts.Count)
                                            {
                                                if (m1d.last0dElem > 0)
                                                {
                                                    n1--;
                                                }
                                            }
                                        }

                                        // Worked case: nodes_on_line [10, 11, 12, 13], one part
                                        // from 10 to 13, and both 0d values above 0, give n0 = 1
                                        // and n1 = 2. So 11 and 12 are removed while end nodes 10
                                        // and 13 stay. If either node is not found, the part
                                        // removes nothing.
                                        if (n0 > -1 && n1 > -1)
                                        {
                                            for (int i = n0; i <= n1; i++)
                                            {
                                                outset.Remove(nodes_on_line[i]);
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }

                // Order follows the HashSet's enumeration, not the order along the members.
                return outset.ToList();
            }

            /// <summary>
            /// Shapes the support.
            /// </summary>
            public void ShapeTheWholeStructure(VelkaData vd)
            {
                //Remove free hinges
                vd.contacts.SetSelected0dContactsFree(); //must be very first!

                // Runs after the contact call above, whose comment requires it to come first, and
                // before any support is rebuilt.
                vd.sections.ModifySections(true);

                // Every support kind except nodal supports is emptied; the rewritten nodal
                // supports, plus the extra support added at the end, then carry all restraints.
                member_subsoil.Clear();
                member_warping_sup.Clear();
                line_support.Clear();
                surface_subsoil.Clear();
                surface_support.Clear();

                // Three rigid translation springs, at index 0 for x, 1 for y and 2 for z;
                // free_springs below stores these indexes. The same instances are added to several
                // supports, so a later change to one of them shows up in every support holding it.
                List<Spring_base> all_free = new List<Spring_base>()
                {
                    new Spring_linear(direction.x,rigid:true),
                    new Spring_linear(direction.y,rigid:true),
                    new Spring_linear(direction.z,rigid:true)
                };

                // Node ids are taken as 1 to xyz.count.
                List<int> all_nodes = new List<int>(vd.mesh.xyz.count);
                for (int i = 0; i < vd.mesh.xyz.count; i++)
                    all_nodes.Add(i + 1);

                List<int> nodes_supported = new List<int>();

                int ns_cnt_init = nodal_support.Count;
                // Keys are copied first so supports can be removed from the dictionary while the
                // loop walks them backwards.
                List<int> keys = nodal_support.Keys.ToList();
                for (int i = ns_cnt_init - 1; i >= 0; i--)
                {
                    nodes_supported.AddRange(nodal_support[keys[i]].GetNodesIds());

                    List<int> free_springs = new List<int>() { 0, 1, 2, };
                    // A WARPING model is switched to SHELL inside the loop, so the switch happens
                    // only when at least one nodal support exists.
                    if (vd.globalStructureSettings.model == model_type.WARPING)
                        vd.globalStructureSettings.model = model_type.SHELL;

                    // Walking components backwards lets RemoveAt(j) drop dof_7 springs without
                    // shifting the ones still to be visited.
                    for (int j = nodal_support[keys[i]].components.Count - 1; j >= 0; j--)
                    {
                        if (nodal_support[keys[i]].components[j] is Spring_linear s)
                        {
                            // x, y and z springs are made rigid and their index leaves
                            // free_springs; dof_7 springs are removed; other directions, rotations
                            // included, stay as they are.
                            switch (s.direction)
                            {
                                case direction.x:
                                    s.SetRigid(true);
                                    free_springs.Remove(0);
                                    break;
                                case direction.y:
                                    s.SetRigid(true);
                                    free_springs.Remove(1);
                                    break;
                                case direction.z:
                                    s.SetRigid(true);
                                    free_springs.Remove(2);
                                    break;
                                case direction.dof_7:
                                    nodal_support[keys[i]].components.RemoveAt(j);
                                    continue;
                            }
                            nodal_support[keys[i]].components[j] = s;
                        }
                    }

                    // Each of x, y and z that the support lacked is filled with the shared rigid
                    // spring from all_free; a support with only a z spring gains x and y.
                    for (int j = 0; j < free_springs.Count; j++)
                    {
                        nodal_support[keys[i]].components.Add(all_free[free_springs[j]]);
                    }

                    if (nodal_support[keys[i]].components.Count == 0)
                    {
                        nodes_supported.RemoveRange(System.Math.Max(0, nodes_supported.Count - 1 - nodal_support[keys[i]].node.Count), nodal_support[keys[i]].node.Count);
                        nodal_support.Remove(keys[i]);
                    }
                }


                // Except drops every node already under a nodal support, and any repeated id.
                all_nodes = all_nodes.Except(nodes_supported).ToList();

                // One support under key 0 holds all remaining nodes with the rigid x, y, z
                // springs. Dictionary.Add throws if key 0 is already taken, so no surviving nodal
                // support may use id 0.
                nodal_support.Add(0, new NodalSupport(0, 0, all_nodes.Select(x => new System.ValueTuple<int, int>(x, int.MaxValue)).ToList(), null, all_free, null));
            }

            /// <summary>
            /// Deletes the supports.
            /// </summary>
            /// <param name="m">The modifications.</param>
            public void DeleteSupports(List<StructureModification.DeactivationNodalSupportModification> m)
            {
                // Each listed support id found in nodal_support is passed to that support's Modify
                // together with this Supports object; ids not present are ignored, and a null list
                // does nothing.
                if (m != null)
                {
                    int max_j = m.Count;
                    for (int j = 0; j < max_j; j++)
                    {
                        int max_selected_sup = m[j].nodal_supports.Count;
                        for (int i = 0; i < max_selected_sup; i++)
                        {
                            if (nodal_support.TryGetValue(m[j].nodal_supports[i], out NodalSupport ns))
                            {
                                ns.Modify(m[j], this);
                                // With the static flag true, its initial value, a support emptied
                                // by Modify stays in the dictionary; only when the flag is false
                                // is it removed.
                                if (!useNewDeactivationIndication)
                                {
                                    if (ns.components.Count == 0)
                                    {
                                        nodal_support.Remove(m[j].nodal_supports[i]);
                                    }
                                }
                            }

                        }
                    }
                }
            }

            /// <summary>
            /// Deletes the supports.
            /// </summary>
            /// <param name="m">The modifications.</param>
            public void DeleteSupports(List<StructureModification.DeactivationLineSupportModification> m)
            {
                // Same flow as the nodal overload, for line supports named in each modification's
                // line_supports list.
                if (m != null)
                {
                    int max_j = m.Count;
                    for (int j = 0; j < max_j; j++)
                    {
                        int max_selected = m[j].specific_lines.Count;

                        int max_selected_sup = m[j].line_supports.Count;
                        for (int i = 0; i < max_selected_sup; i++)
                        {
                            if (line_support.TryGetValue(m[j].line_supports[i], out LineSupport ls))
                            {
                                ls.Modify(m[j], this);
                                if (!useNewDeactivationIndication)
                                {
                                    if (ls.components.Count == 0)
                                    {
                                        line_support.Remove(m[j].line_supports[i]);
                                    }
                                }
                            }

                        }
                    }
                }
            }

            /// <summary>
            /// Adds the nodal support.
            /// </summary>
            /// <param name="ns">The ns.</param>
            public void AddNodalSupport(NodalSupport ns)
            {
                // Dictionary.Add throws on a duplicate id, so each support id can be added only
                // once; the same holds for the Add methods below.
                nodal_support.Add(ns.id, ns);
            }

            /// <summary>
            /// Adds the line support.
            /// </summary>
            /// <param name="ls">The ls.</param>
            public void AddLineSupport(LineSupport ls)
            {
                line_support.Add(ls.id, ls);
            }

            /// <summary>
            /// Adds the member soil.
            /// </summary>
            /// <param name="ms">The ms.</param>
            public void AddMemberSubsoil(MemberSubsoil ms)
            {
                member_subsoil.Add(ms.id, ms);
            }

            /// <summary>
            /// Adds the surface soil.
            /// </summary>
            /// <param name="ss">The ss.</param>
            public void AddSurfaceSubsoil(SurfaceSubsoil ss)
            {
                surface_subsoil.Add(ss.id, ss);
            }

            /// <summary>
            /// Applies each modification to every nodal support it lists. GetNodalSupportById
            /// throws on an unknown id, so one bad id stops all remaining modifications.
            /// </summary>
            public void ModifySupports(List<StructureModification.NodalSupportModification> m)
            {
                if (m != null)
                {
                    int n = m.Count;
                    for (int j = 0; j < n; j++)
                    {
                        int n_supports = m[j].supports.Count;
                        for (int i = 0; i < n_supports; i++)
                        {
                            var ns = GetNodalSupportById(m[j].supports[i]);
                            if (ns != null)
                            {
                                ns.Modify(m[j], this);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Line-support counterpart of the overload above, with the same exception on unknown
            /// ids.
            /// </summary>
            public void ModifySupports(List<StructureModification.LineSupportModification> m)
            {
                if (m != null)
                {
                    int n = m.Count;
                    for (int j = 0; j < n; j++)
                    {
                        int n_supports = m[j].supports.Count;
                        for (int i = 0; i < n_supports; i++)
                        {
                            var ns = GetLineSupportById(m[j].supports[i]);
                            if (ns != null)
                            {
                                ns.Modify(m[j], this);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Works through each modification's member list from the front. A member without
            /// subsoil is dropped from the list here. Otherwise the subsoil's Modify receives the
            /// list by ref and must remove entries from it, or the while loop never ends. Removals
            /// act on the same List object that m[j].members holds, unless Modify assigns a new
            /// list through the ref.
            /// </summary>
            public void ModifySupports(List<StructureModification.MemberSubsoilModification> m, Members members)
            {
                if (m != null)
                {
                    int n = m.Count;
                    for (int j = 0; j < n; j++)
                    {
                        List<int> list_of_members = m[j].members;
                        while (list_of_members.Count > 0)
                        {
                            var ms = members.GetMemberById(list_of_members[0]).GetSubsoil();
                            if (ms != null)
                            {
                                ms.Modify(m[j], this, members, ref list_of_members);
                            }
                            else
                            {
                                list_of_members.RemoveAt(0);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Surface counterpart of the member subsoil overload: Modify must remove entries from
            /// list_of_surfaces, and a surface without subsoil is dropped here.
            /// </summary>
            public void ModifySupports(List<StructureModification.SurfaceSubsoilModification> m, Surfaces surfaces)
            {
                if (m != null)
                {
                    int n = m.Count;
                    for (int j = 0; j < n; j++)
                    {
                        List<int> list_of_surfaces = m[j].surfaces;
                        while (list_of_surfaces.Count > 0)
                        {
                            var ss = surfaces.GetSurfaceById(list_of_surfaces[0]).GetSubsoil();
                            if (ss != null)
                            {
                                ss.Modify(m[j], this, surfaces, ref list_of_surfaces);
                            }
                            else
                            {
                                list_of_surfaces.RemoveAt(0);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Each flag selects one support kind independently, and every entry of that kind gets
            /// ModifyDeactivateNonlinearity; a null mod does nothing. Keys are copied to a list so
            /// entries are reached by key through an index loop.
            /// </summary>
            public void ModifyDeactivate(StructureModification.DeactivationNonlinearities mod)
            {
                if (mod != null)
                {
                    if (mod.nodal_supports)
                    {
                        List<int> keys = nodal_support.Keys.ToList();

                        int n = nodal_support.Count;
                        for (int i = 0; i < n; i++)
                        {
                            nodal_support[keys[i]].ModifyDeactivateNonlinearity();
                        }
                    }

                    if (mod.line_supports)
                    {
                        List<int> keys = line_support.Keys.ToList();

                        int n = line_support.Count;
                        for (int i = 0; i < n; i++)
                        {
                            line_support[keys[i]].ModifyDeactivateNonlinearity();
                        }
                    }

                    if (mod.member_subsoils)
                    {
                        List<int> keys = member_subsoil.Keys.ToList();

                        int n = member_subsoil.Count;
                        for (int i = 0; i < n; i++)
                        {
                            member_subsoil[keys[i]].ModifyDeactivateNonlinearity();
                        }
                    }

                    if (mod.surface_subsoils)
                    {
                        List<int> keys = surface_subsoil.Keys.ToList();

                        int n = surface_subsoil.Count;
                        for (int i = 0; i < n; i++)
                        {
                            surface_subsoil[keys[i]].ModifyDeactivateNonlinearity();
                        }
                    }

                }
            }

            /// <summary>
            /// Reuses or derives a member subsoil for a member whose section is rotated; id must
            /// exist in member_subsoil or the indexer throws. The cache member_subsoil_section_rot
            /// maps (original id, rotation) to a derived subsoil id. A hit needs exactly the same
            /// double rotation and moves the member from the original subsoil to the cached one.
            /// </summary>
            public MemberSubsoil ModifySubsoilDueToSectionRotation(int id, int member, double rotation)
            {
                MemberSubsoil ms;
                System.ValueTuple<int, double> key = new System.ValueTuple<int, double>(id, rotation);
                if (member_subsoil_section_rot.TryGetValue(key, out int value))
                {
                    member_subsoil[id].RemoveMember(member);
                    member_subsoil[value].AddMember(member);
                    ms = member_subsoil[value];
                }
                else
                {
                    // On a miss, a derived subsoil is built for this member alone and given an id
                    // one above the largest key and an index equal to the current count; keys {1,
                    // 2, 5} give id 6 and index 3. It is then cached, so the next member with the
                    // same id and rotation reuses it.
                    ms = member_subsoil[id].ModifySubsoilDueToSectionRotation(rotation);
                    ms.SetMembers(new List<int>() { member });
                    ms.SetIdIx(member_subsoil.Keys.Max() + 1, member_subsoil.Count);
                    AddMemberSubsoil(ms);

                    member_subsoil_section_rot.Add(key, ms.id);
                }

                return ms;
            }

            /// <summary>
            /// if true - the new approach to deactivation indication, that is that valid supports have even 0 components to be
            /// available to solver; does influence structure deactivation when clicking load level or SLS/ULS deactivation
            /// </summary>
            public static bool useNewDeactivationIndication = true;
        }
    }
}
