/*
 * Builds and maintains the support model of a structure. The constructor reads solver input into
 * dictionaries of nodal, line and surface supports and member and surface subsoils, each keyed by
 * id. Column-base nodal supports become either surface subsoils carrying a column or nodal
 * supports carrying a column. Nodes listed with fixed rotations get extra rotational subsoils
 * through CreateSubsoilsWithRotationalComponent. IndexSupports then numbers every supported node,
 * line and surface in one running sequence. Warping supports are first collected per member and
 * become nodal supports only once a mesh exists, in CreateWarpingSupports, which can be rerun
 * because it drops its own earlier output.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using static SolverMi.XML.Enums;
using SolverMc;

namespace SolverM;
public partial class VelkaData
{
    public partial class Supports
    {
        /// <summary>
        /// Reads each support section of the input in turn, skipping any section whose array is
        /// null; a repeated id within a section makes Dictionary.Add throw. Nodal supports are read
        /// after surface subsoils because foundation columns are appended to surface_subsoil with
        /// ids above those already read.
        /// </summary>
        public Supports(ref SolverMi.XML.solver_input RSI, ref VelkaData VD)
        {
            if (RSI.structure?.member_subsoils != null)
            {
                for (int i = 0; i < RSI.structure.member_subsoils.Length; i++)
                {
                    // The loop position i is passed as the object's index, while the dictionary
                    // key is the id the object reports.
                    MemberSubsoil newSub = new(ref RSI.structure.member_subsoils[i], ref VD, i);
                    member_subsoil.Add(newSub.id, newSub);
                }
            }//if (RSI.structure.member_subsoils != null)

            if (RSI.structure?.line_supports != null)
            {
                for (int i = 0; i < RSI.structure.line_supports.Length; i++)
                {
                    LineSupport newLineSup = new(ref RSI.structure.line_supports[i], ref VD, i);
                    line_support.Add(newLineSup.id, newLineSup);
                }
            }//if (RSI.structure.line_supports != null)

            if (RSI.structure?.surface_subsoils != null)
            {
                for (int i = 0; i < RSI.structure.surface_subsoils.Length; i++)
                {
                    SurfaceSubsoil newSub = new(ref RSI.structure.surface_subsoils[i], ref VD, i);
                    surface_subsoil.Add(newSub.id, newSub);
                }
            }//if (RSI.structure.surface_subsoils != null)

            if (RSI.structure?.nodal_supports != null)
            {
                // Ids for surface subsoils made from foundation columns continue after the largest
                // existing key, e.g. keys 1 and 4 give 5, 6 and so on; with no surface subsoils
                // the first generated id is 0.
                int surfId = 0;
                if (surface_subsoil != null && surface_subsoil.Count > 0) surfId = surface_subsoil.Keys.Max() + 1;

                if (RSI.structure.nodal_supports.nodal_support != null)
                {
                    for (int i = 0; i < RSI.structure.nodal_supports.nodal_support.Length; i++)
                    {
                        if (RSI.structure.nodal_supports.nodal_support[i] is SolverMi.XML.nodal_support_general nsg)
                        {
                            // The index is the current count, so general supports and nodal
                            // columns share one index sequence in order of creation.
                            NodalSupport newNodSup = new(ref nsg, ref VD, nodal_support.Count);
                            nodal_support.Add(newNodSup.id, newNodSup);
                        }//if (RSI.structure.nodal_supports.nodal_support[i] is SolverMi.XML.nodal_support_general nsg)
                        else if (RSI.structure.nodal_supports.nodal_support[i] is SolverMi.XML.nodal_support_column_base nscb)
                        {
                            // A column base must state a circular or rectangular shape, otherwise
                            // no column can be built.
                            if (nscb.Item == null) throw new Exception("Missing column type specification in: " + nscb.ToString());
                            List<int> surfOnCol = null;
                            surfOnCol = ConvertUintArrayToList(nscb.surface_ids);
                            // surface_ids is optional, but when given it must pair one surface
                            // with each node, e.g. 3 nodes with 2 surface ids throws; an empty
                            // list is then turned into null so the column gets no surface list.
                            if (surfOnCol.Count > 0 && surfOnCol.Count != nscb.nodes.Count()) throw new Exception("Column nodal support has different number of nodes and surface_ids: " + nscb.ToString());
                            if (surfOnCol.Count == 0) surfOnCol = null;

                            List<Spring_base> comps = new();

                            // Foundation columns are stored as surface subsoils, not nodal
                            // supports, and take only translational and shear springs.
                            if (nscb is SolverMi.XML.nodal_support_column_foundations nscf)
                            {
                                SurfaceSubsoil.Column col;

                                // A rectangular column with no rotation given is treated as
                                // rotation 0.
                                if (nscb.Item is SolverMi.XML.nodal_support_column_circular ct)
                                    col = new SurfaceSubsoil.Column_circular(ConvertUintArrayToList(nscb.nodes), ct.diameter, surfOnCol);
                                else if (nscb.Item is SolverMi.XML.nodal_support_column_rectangle cr)
                                    col = new SurfaceSubsoil.Column_rectangular(ConvertUintArrayToList(nscb.nodes), cr.breadth, cr.height, nscb.rotationSpecified ? nscb.rotation : 0, surfOnCol);
                                else throw new Exception("Unknown column nodal support type: " + nscb.ToString());

                                // Every spring is created with the last argument true; a direction
                                // left null in the input gets no component at all.
                                if (nscf.translation_x != null) comps.Add(CreateSpringComponent(nscf.translation_x, direction.x, VD, true));
                                if (nscf.translation_y != null) comps.Add(CreateSpringComponent(nscf.translation_y, direction.y, VD, true));
                                if (nscf.translation_z != null) comps.Add(CreateSpringComponent(nscf.translation_z, direction.z, VD, true));

                                if (nscf.shear_xz != null) comps.Add(CreateSpringComponent(nscf.shear_xz, direction.shear_x, VD, true));
                                if (nscf.shear_yz != null) comps.Add(CreateSpringComponent(nscf.shear_yz, direction.shear_y, VD, true));

                                // The subsoil's index is the count before insertion, and surfId
                                // advances only after the add, so the next foundation gets the
                                // following id.
                                SurfaceSubsoil newSurfSubsoil = new(surfId, surface_subsoil.Count, null, comps, col);
                                if (newSurfSubsoil != null)
                                {
                                    surface_subsoil.Add(surfId, newSurfSubsoil);
                                    surfId++;
                                }
                            }//if (nscb is SolverMi.XML.nodal_support_column_foundations nscf)
                            else if (nscb is SolverMi.XML.nodal_support_column_nodal nscn)
                            {
                                // Nodal columns become ordinary nodal supports with springs in all
                                // six directions plus warping, and an optional rotation.
                                NodalSupport.Column col;

                                if (nscb.Item is SolverMi.XML.nodal_support_column_circular ct)
                                    col = new NodalSupport.Column_circular(ct.diameter, surfOnCol);
                                else if (nscb.Item is SolverMi.XML.nodal_support_column_rectangle cr)
                                    col = new NodalSupport.Column_rectangular(cr.breadth, cr.height, nscb.rotationSpecified ? nscb.rotation : 0, surfOnCol);
                                else throw new Exception("Unknown column nodal support type: " + nscb.ToString());

                                if (nscn.x != null) comps.Add(CreateSpringComponent(nscn.x, direction.x, VD, true));
                                if (nscn.y != null) comps.Add(CreateSpringComponent(nscn.y, direction.y, VD, true));
                                if (nscn.z != null) comps.Add(CreateSpringComponent(nscn.z, direction.z, VD, true));

                                if (nscn.phi_x != null) comps.Add(CreateSpringComponent(nscn.phi_x, direction.phi_x, VD, true));
                                if (nscn.phi_y != null) comps.Add(CreateSpringComponent(nscn.phi_y, direction.phi_y, VD, true));
                                if (nscn.phi_z != null) comps.Add(CreateSpringComponent(nscn.phi_z, direction.phi_z, VD, true));
                                //7DOF warping
                                if (nscn.dof_7 != null) comps.Add(CreateSpringComponent(nscn.dof_7, direction.dof_7, VD, true));

                                Rotation rot = null;
                                if (nscn.rotation1 != null)
                                    rot = Rotation.AssignRotation(nscn.rotation1, VD);

                                // Nodes are stored as (node, 0); the second value is filled in
                                // later by IndexSupports.
                                NodalSupport newNodSup = new(ConvertUint(nscn.id), nodal_support.Count,
                                    ConvertUintArrayToList(nscb.nodes).Select(x => (x, 0)).ToList(),
                                    rot, comps, col);
                                if (newNodSup != null) nodal_support.Add(newNodSup.id, newNodSup);
                            }//else if (nscb is SolverMi.XML.nodal_support_column_nodal nscn)
                            else throw new Exception("Type: " + nscb.ToString() + " is not supported yet.");
                        }
                        else throw new Exception("Unknown nodal support type: " + RSI.structure.nodal_supports.nodal_support[i].ToString());
                    }
                }//if (RSI.structure.nodal_supports.nodal_support!=null)

                // Nodes fixed in rotation get rotational subsoils, first those already inside a
                // nodal support and then the rest.
                List<int> nsfr = ConvertUintArrayToList(RSI.structure.nodal_supports.fix_rotations_at_nodes);
                if (nsfr.Count > 0)
                {
                    nodalSupportFixedRotations = SolverMc.Functions.CopyList(nsfr);
                    // mk starts from the largest nodal support key, or 0 when there are none, and
                    // is passed by reference so each call below continues from the state the
                    // previous one left.
                    ModCreatedNodSub mk = new()
                    {
                        fId = nodal_support.Count > 0 ? nodal_support.Keys.Max() : 0
                    };

                    List<int> keys = nodal_support.Keys.ToList();
                    for (int i = 0; i < keys.Count; i++)
                    {
                        NodalSupport ns = nodal_support[keys[i]];
                        // Collects this support's node entries that are also listed as fixed in
                        // rotation.
                        List<(int, int)> intersection = ns.node.Where(x => nodalSupportFixedRotations.Contains(x.Item1)).ToList();

                        if (intersection.Count > 0)
                        {
                            // dirList keeps the rotational directions the support has no spring
                            // for; removing a translational or warping direction changes nothing.
                            List<direction> dirList = new(3) { direction.phi_x, direction.phi_y, direction.phi_z };
                            ns.components.ForEach(x => dirList.Remove(x.direction));

                            // Only supports with at least one rotational spring are handled here,
                            // adding just the missing rotations with a clone of the support's
                            // rotation. Example: a support with only phi_z on node 5, with fixed
                            // nodes 5 and 7, gives node 5 phi_x and phi_y here, drops 5 from the
                            // list and leaves 7 for the step below. A support without rotational
                            // springs leaves its nodes in the list.
                            if (dirList.Count < 3)
                            {
                                Rotation rot = ns.rotation == null ? null : DeepClone(ns.rotation);
                                CreateSubsoilsWithRotationalComponent(intersection, rot, dirList, ref mk);
                                nodalSupportFixedRotations = nodalSupportFixedRotations.Except(intersection.Select(x => x.Item1)).ToList();
                            }
                        }
                    }

                    // Nodes still left get all three rotations and no rotation object.
                    if (nodalSupportFixedRotations.Count > 0)
                    {
                        List<direction> dirList = new(3) { direction.phi_x, direction.phi_y, direction.phi_z };
                        CreateSubsoilsWithRotationalComponent(nodalSupportFixedRotations.Select(x => (x, 0)).ToList(), null, dirList, ref mk);
                    }

                    // The working list was used up above, so it is reset to the full input list of
                    // fixed nodes.
                    nodalSupportFixedRotations = SolverMc.Functions.CopyList(nsfr);
                }
            }//if (RSI.structure.nodal_supports != null)

            if (RSI.structure?.surface_supports != null)
            {
                for (int i = 0; i < RSI.structure.surface_supports.Length; i++)
                {
                    SurfaceSupport newSurfSup = new(ref RSI.structure.surface_supports[i], ref VD, i);
                    surface_support.Add(newSurfSup.id, newSurfSup);
                }
            }//if (RSI.structure.surface_supports != null)
        }//public Supports(ref SolverMi.XML.solver_input RSI, ref VelkaData VD)


        /// <summary>
        /// Each dictionary below is keyed by the id the stored object reports.
        /// </summary>
        public Dictionary<int, NodalSupport> nodal_support { get; private set; } = new();
        /// <summary>
        /// Node numbers from fix_rotations_at_nodes, in input order.
        /// </summary>
        public List<int> nodalSupportFixedRotations { get; private set; } = new();
        public Dictionary<int, MemberSubsoil> member_subsoil { get; private set; } = new();
        public Dictionary<int, LineSupport> line_support { get; private set; } = new();
        public Dictionary<int, SurfaceSubsoil> surface_subsoil { get; private set; } = new();
        public Dictionary<int, SurfaceSupport> surface_support { get; private set; } = new();
        //(member id, distFromStart)->id of generated nodal support
        public Dictionary<(int, double), int> member_subsoil_section_rot { get; private set; } = new();

        //key is member id
        public Dictionary<int, List<MemberWarpingSupport>> member_warping_sup { get; private set; } = new();

        private Dictionary<Tuple<int, int>, int> mod_created_nod_sub { get; set; } = new();

        

        

        /// <summary>
        /// Indexes supports from 1. Orders by node/line/surface number.
        /// </summary>
        public void IndexSupports()
        {
            int Id = 1;
            foreach (KeyValuePair<int, NodalSupport> nsup in nodal_support)
            {
                // Entries are sorted by node number first, so within each support the running
                // number follows node order.
                nsup.Value.SetNodes(nsup.Value.node.OrderBy(x => x.Item1).ToList());
				for (int i = 0; i < nsup.Value.node.Count; i++) nsup.Value.node[i] = (nsup.Value.node[i].Item1, Id++);
            }
            foreach (KeyValuePair<int, LineSupport> lsup in line_support)
            {
				lsup.Value.SetLines(lsup.Value.line.OrderBy(x => x.Item1).ToList());
				for (int i = 0; i < lsup.Value.line.Count; i++) lsup.Value.line[i] = (lsup.Value.line[i].Item1, Id++);
            }
            foreach (KeyValuePair<int, SurfaceSupport> ssup in surface_support)
            {
				ssup.Value.SetSurfaces(ssup.Value.surfaces.OrderBy(x => x.Item1).ToList());
				for (int i = 0; i < ssup.Value.surfaces.Count; i++) ssup.Value.surfaces[i] = (ssup.Value.surfaces[i].Item1, Id++);
            }
        }//public void IndexSupports()

        public void AddMemberWarpingSupport(int memberId, SolverMi.XML.warping_support_type[] ws)
        {
            // A null or empty array adds nothing and creates no entry for the member.
            if (ws == null || ws.Length == 0)
                return;

            List<MemberWarpingSupport> wars = new List<MemberWarpingSupport>(ws.Length);

            foreach (var item in ws)
            {
                // An unspecified value is stored as null; distance and rigid are taken as given.
                wars.Add(new MemberWarpingSupport(
                    ConvertUint(item.id),
                    item.distance,
                    item.rigid,
                    item.valueSpecified ? item.value : null,
                    null));
            }

            // Repeated calls for the same member append to its existing list.
            if (member_warping_sup.TryGetValue(memberId, out List<MemberWarpingSupport> mem_w_s))
            {
                mem_w_s.AddRange(wars);
            }
            else
            {
                member_warping_sup.Add(memberId, wars);
            }
        }//public void AddMemberWarpingSupport(int memberId, SolverMi.XML.warping_support_type[] ws)

        public void CreateWarpingSupports(VelkaData.Mesh mesh, FileTR fileTR)
        {
            // Without a mesh nothing changes, including supports generated earlier.
            if (mesh == null)
                return;


            // remove previous (already calculated) warping supports
            var tmp1 = nodal_support.Where(x => x.Value.generated_after_mesh).Select(x => x.Key)?.ToList();
            // Supports generated by an earlier run are removed first, so calling this again after
            // remeshing does not duplicate them.
            if (tmp1 != null)
                foreach (var item in tmp1)
                {
                    nodal_support.Remove(item);
                }

            foreach (var item in member_warping_sup)
            {
                // lin_cs starts at 0 and then holds one length per segment, so it must have
                // exactly one entry per node of the member.
                List<double> lin_cs = new List<double>() { 0 };
                lin_cs.AddRange(mesh.GetMacro1dLenghts(item.Key, true, true, true, false, fileTR));
                int[] nodes = mesh.GetMacro1dNodes(item.Key, true);

                if (lin_cs.Count != nodes.Length) throw new Exception("Error in warping supports asignment.");

                // Example: lengths 2, 3, 5 give [0,2,3,5], then [0,2,5,10] after the prefix sum
                // and [0,0.2,0.5,1] after dividing by the total, one relative position per node.
                int n = lin_cs.Count;
                //prefix sum
                for (int i = 1; i < n; i++)
                    lin_cs[i] += lin_cs[i - 1];

                //normalize to linear coordinate 0-1
                double max_val = lin_cs[n - 1];
                for (int i = 1; i < n; i++)
                    lin_cs[i] /= max_val;

                //sometimes last value is slightly above 1
                if (lin_cs[n - 1] > 1)
                    lin_cs[n - 1] = 1;

                //now we can find closest node to desired coordinate
                foreach (var war_s in item.Value)
                {
                    // Each warping support's distance is matched on this 0 to 1 scale; a result of
                    // -1 adds no support.
                    int valInd = SolverMc.Functions.FindClosestIndex(lin_cs, war_s.distance, true);

                    if (valInd > -1)
                    {
                        // A new support takes the next index and the largest key plus one (1 when
                        // empty), and is flagged generated_after_mesh so the next run removes it.
                        int new_nod_sup_ind = nodal_support.Count;
                        // we want to add to end of supports, so the id can be the same as on the end.
                        int new_nod_sup_id = nodal_support.Count > 0 ? nodal_support.Keys.Max() + 1 : 1;

                        // The support sits on one node and holds a single linear spring in the
                        // warping direction with the support's value and rigid flag.
                        NodalSupport newSup = new(new_nod_sup_id, new_nod_sup_ind,
                            new List<(int, int)>(1) { (nodes[valInd], 0) }, null,
                            new List<Spring_base>(1) { new Spring_linear(direction.dof_7, war_s.value, war_s.rigid) });

                        newSup.generated_after_mesh = true;
                        nodal_support.Add(newSup.id, newSup);
                    }
                }
            }//foreach(var item in member_warping_sup) 
        }//public void CreateWarpingSupports(VelkaData.Mesh mesh, FileTR fileTR)

        /// <summary>
        /// All truss members share one member subsoil, created on the first call with id equal to
        /// the largest key plus one (1 when empty) and one non-rigid phi_x spring of 0.001; later
        /// calls only add the member to it.
        /// </summary>
        public void AddMemberTrussSubsoil(int memberId)
        {
            if (memberTrussSubsoil == null)
            {
                int tId;
                if (member_subsoil.Count > 0)
                {
                    tId = member_subsoil.Keys.Max() + 1;
                }
                else
                {
                    tId = 1;
                }

                int tInd = member_subsoil.Count;


                MemberSubsoil tmp = new MemberSubsoil(tId, tInd);
                tmp.AddComponent(new Spring_linear(direction.phi_x, 0.001, false));
                member_subsoil.Add(tmp.id, tmp);
                memberTrussSubsoil = tmp.id;
            }

            member_subsoil[(int)memberTrussSubsoil].AddMember(memberId);
        }//public void AddMemberTrussSubsoil(int memberId)

        public MemberSubsoil GetMemberTrussSubsoil()
        {
            // Returns null until AddMemberTrussSubsoil has created the shared subsoil.
            return memberTrussSubsoil == null ? null : member_subsoil[(int)memberTrussSubsoil];
        }//public MemberSubsoil GetMemberTrussSubsoil()

        /// <summary>
        /// Approximate because a node is counted once for each support it appears in: nodes shared
        /// by two nodal supports, or end nodes shared by lines, are counted each time. Nodes are
        /// deduplicated only within a single surface support.
        /// </summary>
        public long GetNumberOfSupportedNodesApproximate(VelkaData.Mesh mesh)
        {
            long count = 0;
            foreach (NodalSupport node_sup in nodal_support.Values)
            {
                count += node_sup.node.Count;
            }

            foreach (LineSupport line_sup in line_support.Values)
            {
                foreach (var l in line_sup.line)
                {
                    // Adds the number of nodes the mesh reports on each supported line.
                    count += mesh.lin.GetNodesOnLine(l.Item1).Count;
                }
            }

            foreach (SurfaceSupport surf_sup in surface_support.Values)
            {
                HashSet<int> unique_nodes = new();
                foreach (var item in surf_sup.surfaces.Select(x => x.Item1))
                {
                    // Surfaces with no macro2d entry add nothing; otherwise every node of elements
                    // firstElem through lastElem inclusive is collected.
                    if (mesh.mto.macro2d.TryGetValue(item, out var m2d))
                        for (int i = m2d.firstElem; i <= m2d.lastElem; i++)
                        {
                            foreach (var item2 in mesh.elem2d.GetNodes(i))
                            {
                                unique_nodes.Add(item2);
                            }
                        }
                }
                count += unique_nodes.Count;
            }

            // Each warping support adds one; nodal supports already generated from them by
            // CreateWarpingSupports are also in nodal_support and were counted above.
            foreach (var item in member_warping_sup.Values)
            {
                count += item.Count();
            }
            //нямаме повърхностни пружини

            return count;
        }//public long GetNumberOfSupportedNodesApproximate(VelkaData.Mesh mesh)
    }//public class Supports
}//namespace SolverM
