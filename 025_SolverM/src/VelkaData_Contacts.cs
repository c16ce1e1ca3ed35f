/*
 * Loads the contact-related parts of a solver input in stages and keeps them in lists and id
 * tables that later solver steps read. Load1 reads member warping connections and member hinges.
 * Load2 must follow it: it validates the warping connections and then builds hanging nodes,
 * release types, releases, contact solids, connections, nodal constraints and k/d contacts, and
 * finally flags whether anything is nonlinear. LoadMesh runs after both, once a mesh exists, and
 * ties nodes lying on beams to member mesh nodes through rigid-body constraints. The load1 and
 * load2 flags enforce this order, and the remaining methods derive constraints, add hinge releases
 * or drop contact solids.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using static SolverMi.XML;
using SolverMc;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class Contacts
        {
            /// <summary>
            /// First loading stage. It must run exactly once and before Load2 and LoadMesh, because
            /// both of those check the load1 flag that this method sets.
            /// </summary>
            public void Load1(ref solver_input SI, ref VelkaData VD)
            {
                // The flag is set right after the check, so a second call throws even if the first
                // one failed partway.
                if (load1) throw new Exception("Wrong initialization!");
                load1 = true;

                ///XML data are copied to temporary variables here
                if (SI.structure?.member_warping_connections != null)
                {
                    // An XML value is copied only when its Specified flag is set; otherwise the
                    // field keeps its current value.
                    if (SI.structure.member_warping_connections.set_default_as_freeSpecified) set_default_as_free = SI.structure.member_warping_connections.set_default_as_free;
                    if (SI.structure.member_warping_connections.set_default_at_hinges_as_freeSpecified) set_default_at_hinges_as_free = SI.structure.member_warping_connections.set_default_at_hinges_as_free;
                    // Warping connections are read only when at least one default is free, because
                    // Get_member_warping_connections ignores them otherwise.
                    if (set_default_as_free || set_default_at_hinges_as_free)
                    {
                        if (SI.structure.member_warping_connections.member_warping_connection != null)
                        {
                            int cnt = SI.structure.member_warping_connections.member_warping_connection.Length;
                            for (int i = 0; i < cnt; i++)
                            {
                                // Each connection becomes an ordered chain of (member_id, sign)
                                // tuples. The sign of a member is overwritten below with the node
                                // it shares with the next member in the chain.
                                List<(int member_id, int sign)> w = ConvertUintArrayToListOfTuplesIntInt(SI.structure.member_warping_connections.member_warping_connection[i].members);
                                member_warping_connection.Add(w);
                            }

                            //convert sign from node number to line number
                            if (SI.structure.members != null && SI.structure.members.member != null)
                            {
                                // Only the first member of each adjacent pair gets a new sign, so
                                // the last member of every chain keeps the sign produced by the
                                // conversion.
                                for (int i = 0; i < member_warping_connection.Count; i++) //for each warping connection
                                {
                                    for (int mi = 1; mi < member_warping_connection[i].Count; mi++) //for each pair of adjacent members
                                    {
                                        // A linear search over the XML members for each pair end.
                                        // If either id is missing, FirstOrDefault gives null and
                                        // the pair is skipped.
                                        var member1_tmp = SI.structure.members.member.OfType<member_base>().FirstOrDefault(x => ConvertUint(x.id) == member_warping_connection[i][mi - 1].member_id);
                                        var member2_tmp = SI.structure.members.member.OfType<member_base>().FirstOrDefault(x => ConvertUint(x.id) == member_warping_connection[i][mi].member_id);
                                        if (member1_tmp != null && member2_tmp != null)
                                        {
                                            // The checked cast throws an OverflowException for a
                                            // line id above int.MaxValue instead of wrapping to a
                                            // negative id.
                                            Line member1_line = VD.GetLineById(checked((int)member1_tmp.line));
                                            Line member2_line = VD.GetLineById(checked((int)member2_tmp.line));
                                            var m1 = member1_line.GetStartAndEndNodesInts();
                                            var m2 = member2_line.GetStartAndEndNodesInts();
                                            int sign1 = 0;
                                            int sign2 = 0;
                                            // The four shared-node cases are tried in the order
                                            // end-start, end-end, start-end, start-start, and the
                                            // first match wins. Example: member1 line (3,7) and
                                            // member2 line (7,9) match the first case, so sign1 =
                                            // sign2 = 7. In every branch the two values are equal.
                                            if (m1.end == m2.start)
                                            {
                                                sign1 = m1.end;
                                                sign2 = m2.start;
                                            }
                                            else if (m1.end == m2.end)
                                            {
                                                sign1 = m1.end;
                                                sign2 = m2.end;
                                            }
                                            else if (m1.start == m2.end)
                                            {
                                                sign1 = m1.start;
                                                sign2 = m2.end;
                                            }
                                            else if (m1.start == m2.start)
                                            {
                                                sign1 = m1.start;
                                                sign2 = m2.start;
                                            }

                                            // Zero stands for "no shared node found". A pair of
                                            // lines that do not touch therefore leaves the tuple
                                            // unchanged.
                                            if (sign1 != 0 && sign2 != 0)
                                            {
                                                // Value tuples cannot be changed in place inside a
                                                // List, so the whole element is replaced with the
                                                // same id and the new sign.
                                                member_warping_connection[i][mi - 1] = (member_warping_connection[i][mi - 1].member_id, sign1);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Each hinge gets its XML index i and is stored both in the list and in the id
                // table.
                if (SI.structure?.member_hinges != null)
                {
                    int member_hinges_cnt = SI.structure.member_hinges.Count();
                    for (int i = 0; i < member_hinges_cnt; i++)
                    {
                        General_MemberHinge mh = new General_MemberHinge(ref SI.structure.member_hinges[i], ref VD, i);
                        member_hinges.Add(mh);
                        table.member_hinges.Add(mh.id, mh);
                    }

                    //Setting default super node as free
                    if (set_default_at_hinges_as_free)
                    {
                        for (int i = 0; i < member_hinges.Count; i++)
                        {
                            member_hinges[i].SetWarpingFree();
                        }
                    }
                }
            }

            /// <summary>
            /// Second loading stage. It throws unless Load1 has run and Load2 has not. It reads
            /// VD.members and VD.solids, so those must already be loaded in VD.
            /// </summary>
            public void Load2(ref solver_input SI, ref VelkaData VD)
            {
                if (!load1) throw new Exception("Wrong initialization!");
                if (load2) throw new Exception("Wrong initialization!");
                load2 = true;

                //Just checks
                if (VD.contacts.member_warping_connection != null && VD.contacts.member_warping_connection.Count > 0)
                {
                    // Every member id in every warping chain must be a known member. The first
                    // unknown id throws, and the message includes the whole tuple.
                    foreach (List<(int member_id, int sign)> w in VD.contacts.member_warping_connection)
                    {
                        foreach ((int member_id, int sign) item in w)
                        {
                            if (!VD.members.memberIds.ContainsKey(item.member_id)) throw new Exception("Not found member id: " + item.ToString() + " !");
                        }
                    }
                }

                #region HangingNodes
                if (SI.structure?.hanging_nodes != null)
                {
                    int hanging_node_types_cnt = SI.structure.hanging_nodes.Count();
                    // The list is replaced, not appended to, and sized to the XML count.
                    hanging_nodes_svar = new List<HangingNodesSvar>(hanging_node_types_cnt);

                    for (int i = 0; i < hanging_node_types_cnt; i++)
                    {
                        HangingNodesSvar hns;
                        // Only the 2D hanging-node variant is accepted. Any other runtime type
                        // throws with the item serialized to JSON for diagnosis.
                        if (SI.structure.hanging_nodes[i] is hanging_nodes_2d hn2d)
                        {
                            hns = new HangingNodesSvar(ConvertUint(hn2d.id),
                                i,
                                ConvertUintArrayToList(hn2d.master_surfaces),
                                hn2d.slave_surfacesSpecified ? new List<int>(1) { ConvertUint(hn2d.slave_surfaces) } : null, //there can be only 1 slave surface in one hanging node surf-surf interaction
                                ConvertUintArrayToList(hn2d.slave_lines),
                                ConvertUintArrayToList(hn2d.slave_nodes)
                            );
                        }
                        else
                        {
                            throw new Exception("Unsupported hanging_nodes type: " + JsonConvert.SerializeObject(SI.structure.hanging_nodes[i], Formatting.None));
                        }

                        // Each hanging-node set is preprocessed against VD before it is stored.
                        hns.Preprocessing(VD);

                        hanging_nodes_svar.Add(hns);
                    }
                }
                #endregion
                #region Releases

                #region Node Release Types
                if (SI.structure?.node_release_types != null)
                {
                    int node_release_type_cnt = SI.structure.node_release_types.Count();
                    node_release_type = new List<NodeReleaseType>(node_release_type_cnt);

                    for (int i = 0; i < node_release_type_cnt; i++)
                    {
                        // The XML index i is passed with each type, which is then registered in
                        // the table under its own id.
                        NodeReleaseType b = new NodeReleaseType(ref SI.structure.node_release_types[i], ref VD, i);
                        node_release_type.Add(b);
                        table.node_release_type.Add(b.id, b);
                    }
                }
                #endregion

                #region Line Release Types
                // Same pattern as node release types, for lines.
                if (SI.structure?.line_release_types != null)
                {
                    int line_release_type_cnt = SI.structure.line_release_types.Count();
                    line_release_type = new List<LineReleaseType>(line_release_type_cnt);

                    for (int i = 0; i < line_release_type_cnt; i++)
                    {
                        LineReleaseType b = new LineReleaseType(ref SI.structure.line_release_types[i], ref VD, i);
                        line_release_type.Add(b);
                        table.line_release_type.Add(b.id, b);
                    }
                }
                #endregion

                #region Surface Release Types
                // Same pattern again, for surfaces.
                if (SI.structure?.surface_release_types != null)
                {
                    int surface_release_type_cnt = SI.structure.surface_release_types.Count();
                    surface_release_type = new List<SurfaceReleaseType>(surface_release_type_cnt);

                    for (int i = 0; i < surface_release_type_cnt; i++)
                    {
                        SurfaceReleaseType b = new SurfaceReleaseType(ref SI.structure.surface_release_types[i], ref VD, i);
                        surface_release_type.Add(b);
                        table.surface_release_type.Add(b.id, b);
                    }
                }
                #endregion

                #region Node Releases
                if (SI.structure?.node_releases != null)
                {
                    int node_release_cnt = SI.structure.node_releases.Count();

                    for (int i = 0; i < node_release_cnt; i++)
                    {
                        // Each node release receives this Contacts instance and its XML index.
                        node_releases.Add(new NodeRelease(this, ref SI.structure.node_releases[i], ref VD, i));
                    }
                }
                #endregion

                #region Line Releases
                if (SI.structure?.line_releases != null)
                {
                    // XML line releases are numbered by index: release i gets i and i + 1 as its
                    // two counters.
                    int line_release_cnt = SI.structure.line_releases.line_release.Length;
                    // The merge flag defaults to false when the XML leaves it unspecified.
                    bool om = SI.structure.line_releases.old_merge_in_intersectionsSpecified ? SI.structure.line_releases.old_merge_in_intersections : false;

                    for (int i = 0; i < line_release_cnt; i++)
                    {
                        // This constructor gets false in the flag slot where the surface line
                        // hinges below pass true.
                        line_releases.Add(new LineRelease(this, ref SI.structure.line_releases.line_release[i], ref VD, i, i + 1, false, om));
                    }
                }

                if (SI.structure?.surfaces != null)
                {
                    // Surface line hinges continue the numbering after the XML line releases.
                    // Example: with 3 XML line releases, the first hinge gets 3 and 4, the next
                    // one 4 and 5.
                    int line_release_id = line_releases.Count();

                    for (int i = 0; i < SI.structure.surfaces.surface.Length; i++) //surface releases
                    {
                        if (SI.structure.surfaces.surface[i].line_hinge != null)
                        {
                            for (int e = 0; e < SI.structure.surfaces.surface[i].line_hinge.Count(); e++) //line hinges
                            {
                                line_hinge_base lh = SI.structure.surfaces.surface[i].line_hinge[e];

                                // Only the first line listed in the hinge is used. The owning
                                // surface id and the looked-up release type are passed along.
                                line_releases.Add(new LineRelease(line_release_id, line_release_id + 1, VD.GetLineReleaseTypeById(ConvertUint(lh.release_type)), ConvertUint(lh.lines[0]), ConvertUint(SI.structure.surfaces.surface[i].id), VD, true));
                                line_release_id++;
                            }
                        }
                    }
                }
                #endregion

                #region Surface Releases
                if (SI.structure?.surface_releases != null)
                {
                    int surface_release_cnt = SI.structure.surface_releases.Count();

                    for (int i = 0; i < surface_release_cnt; i++)
                    {
                        surface_releases.Add(new SurfaceRelease(this, ref SI.structure.surface_releases[i], ref VD, i));
                    }
                }
                #endregion
                #endregion
                #region Contacts
                // One counter is shared by solid-based and surface contacts, so their indices run
                // on without a gap. Example: two contact solids take 0 and 1, and the first
                // surface contact takes 2.
                int contact_solid_counter = 0;

                //Get data for contacts
                if (SI.structure?.solids != null && SI.structure.contact_solid_types != null)
                {
                    // The keys are copied to an array first, and each key is resolved back to its
                    // Solid through VD.
                    int cnt1 = VD.solids.contactSolidIds.Count;
                    int[] solid_keys = VD.solids.contactSolidIds.Keys.ToArray();

                    for (int i = 0; i < cnt1; i++)
                    {
                        Solid solid = VD.solids.GetSolidById(solid_keys[i]);

                        // solid.ix indexes the XML solids array. The exact runtime type must be
                        // solid_type_contact, so even a derived type throws here.
                        if (SI.structure.solids.solid[solid.ix].GetType() != typeof(solid_type_contact))
                            throw new Exception("Wrong solid type \"" + SI.structure.solids.solid[solid.ix].GetType().ToString() + "\".");
                        solid_type_contact stc = (solid_type_contact)SI.structure.solids.solid[solid.ix];

                        // The contact type id is converted with a checked cast and resolved in
                        // contact_solid_types. The counter is post-incremented, so this contact
                        // gets the value before the increment.
                        contact_solid.Add(CreateContactSolid(stc, GetXML_solid_contact_ById(SI.structure.contact_solid_types, checked((int)stc.contact_type)), ref VD, contact_solid_counter++));
                    }
                }

                // Surface contacts also need contact_solid_types, since their contact type is
                // resolved the same way.
                if (SI.structure?.surface_contacts != null && SI.structure.contact_solid_types != null)
                {
                    int surface_contacts_cnt = SI.structure.surface_contacts.Count();
                    for (int i = 0; i < surface_contacts_cnt; i++)
                    {
                        contact_solid.Add(CreateContactSolid(SI.structure.surface_contacts[i], GetXML_solid_contact_ById(SI.structure.contact_solid_types, checked((int)SI.structure.surface_contacts[i].contact_type)), ref VD, contact_solid_counter++));
                    }
                }
                #endregion
                #region Connections
                // Connections continue the numbering after all line releases, including surface
                // line hinges.
                int temp_connectionCounter = 0;

                if (SI.structure?.line_connections != null)
                {
                    int con_cnt = SI.structure.line_connections.connection.Count();
                    // Example: with 5 line releases, the first connection gets 5 and
                    // release_counter_var1 = 6, and the next gets 6 and 7.
                    temp_connectionCounter = line_releases.Count();

                    // use_releases decides whether connections are built as plain Connection
                    // objects or as LineConnection objects with the merge flag.
                    if (!use_releases)
                    {
                        for (int i = 0; i < con_cnt; i++)
                        {
                            // Computed before the post-increment below, so it is always the
                            // connection's own counter plus one.
                            int release_counter_var1 = temp_connectionCounter + 1;
                            connection.Add(new Connection(SI.structure.line_connections.connection[i], temp_connectionCounter++,
                                                        VD, release_counter_var1, false));
                        }
                    }
                    else
                    {
                        //in case use_releases=true
                        bool om = SI.structure.line_connections.old_merge_in_intersectionsSpecified ? SI.structure.line_connections.old_merge_in_intersections : false;

                        for (int i = 0; i < con_cnt; i++)
                        {
                            int release_counter_var1 = temp_connectionCounter + 1;
                            connection.Add(new LineConnection(ref SI.structure.line_connections.connection[i], ref VD,
                                                        temp_connectionCounter++, release_counter_var1, om));
                        }
                    }
                }
                #endregion

                #region Nodal Constraints
                // Counts only the constraints that were actually created, so stored constraints
                // are numbered without gaps even when some inputs are skipped.
                int temp_nodalConstraintsCounter = 0;

                if (SI.structure?.nodal_constraints != null)
                {
                    int nc_cnt = SI.structure.nodal_constraints.Count();

                    for (int i = 0; i < nc_cnt; i++)
                    {
                        // A constraint is stored only when TryCreateNodalConstraint succeeds. Its
                        // data is first loaded from files located by the model name and working
                        // folder. Failed inputs are skipped without an error.
                        if (NodalConstraint.TryCreateNodalConstraint(SI.structure.nodal_constraints[i], temp_nodalConstraintsCounter, VD, out NodalConstraint nodalConstraint, false))
                        {
                            nodalConstraint.LoadFromFile(VD.name, VD.workingFolder);
                            this.nodalConstraints.Add(nodalConstraint);
                            temp_nodalConstraintsCounter++;
                        }
                    }
                }
                #endregion

                #region K contact
                // K and D contacts are each indexed by their position in the XML array.
                if (SI.structure?.k_contacts != null)
                {
                    for (int i = 0; i < SI.structure.k_contacts.Length; i++)
                        k_contact.Add(new K_contact(SI.structure.k_contacts[i], ref VD, i));
                }
                #endregion
                #region D contact
                if (SI.structure?.d_contacts != null)
                {
                    for (int i = 0; i < SI.structure.d_contacts.Length; i++)
                        d_contact.Add(new D_contact(SI.structure.d_contacts[i], ref VD, i));
                }
                #endregion

                // Called with false, so if nonlinearHinges is already true, the flag is kept
                // without checking again.
                IsThereNonlinearHinge(false);
            }

            /// <summary>
            /// Mesh-dependent stage. It requires both loading stages, but it may run repeatedly;
            /// load_mesh counts the calls.
            /// </summary>
            public void LoadMesh(VelkaData vd)
            {
                if (!load1) throw new Exception("Wrong initialization!");
                if (!load2) throw new Exception("Wrong initialization!");
                load_mesh++;

                if (vd.members != null && vd.members.member.Count > 0)
                {
                    int index = 0;
                    int id = 0;

                    // Guards against a list that was never created, for example when Load2 added
                    // no constraints.
                    if (nodalConstraints == null) nodalConstraints = new List<NodalConstraint>();

                    List<int> del_nc = new List<int>();
                    for (int i = 0; i < nodalConstraints.Count; i++)
                    {
                        // Constraints flagged node_on_member are collected for removal, and the
                        // loop below creates node-on-member constraints anew for the current mesh.
                        if (nodalConstraints[i].node_on_member) del_nc.Add(i);
                    }
                    if (del_nc.Count > 0)
                    {
                        // Removing from the highest index down keeps the remaining indices valid.
                        // Example: indices [1,4] remove 4 first, then 1.
                        del_nc = del_nc.OrderByDescending(x => x).ToList();
                        foreach (int x in del_nc)
                        {
                            nodalConstraints.RemoveAt(x);
                        }
                    }

                    //initial index calc
                    nodalConstraints.ForEach(x => { if (x.ix >= index) index = x.ix + 1; });


                    int member_cnt = vd.members.member.Count;
                    for (int i = 0; i < member_cnt; i++)
                    {
                        // Only beam members carry nodes_on_member, so all other member types are
                        // skipped.
                        if (vd.members.member[i] is Member_beam mb)
                        {
                            foreach (var x in mb.nodes_on_member)
                            {
                                // A node that is already one of the member's macro 1D mesh nodes
                                // needs no constraint.
                                if (!vd.mesh.GetMacro1dNodes(mb.id, false).Contains(x.node_id))
                                {
                                    //find member node
                                    if (!vd.mesh.GetClosestNodeOnMemberLine(mb.id, x.position, x.distance_type, out int m_node_id))
                                    {
                                        // A node that cannot be matched to any node on the member
                                        // line stops the load, with the offending entry serialized
                                        // to JSON.
                                        throw new Exception("Unable to find member node to connect node_on_member: " + JsonConvert.SerializeObject(x, Formatting.None));
                                    }

                                    // A rigid-body constraint links the free node to the closest
                                    // member mesh node. index advances only when creation
                                    // succeeds, so the numbering stays contiguous.
                                    rigid_body_constraint rbc = new rigid_body_constraint();
                                    rbc.id = (uint)id;
                                    rbc.nodes = new uint[] { (uint)x.node_id, (uint)m_node_id };
                                    if (NodalConstraint.TryCreateNodalConstraint(rbc, index, vd, out NodalConstraint nc, true))
                                    {
                                        nodalConstraints.Add(nc);
                                        index++;
                                    }
                                }
                            }
                        }
                    }
                }

                // The sum table is loaded on every call, even when there are no members.
                vd.contacts.sumTable.Load(vd);
            }

            /// <summary>
            /// Sets nonlinearHinges to true if any contact, release, hinge or connection is
            /// nonlinear. It uses a non-short-circuit |, and the check runs when the flag is false
            /// or reevaluate is true. Once the flag is true, it stays true until a reevaluating
            /// call finds nothing nonlinear.
            /// </summary>
            public void IsThereNonlinearHinge(bool reevaluate = false)
            {
                if (!nonlinearHinges | reevaluate)
                {
                    // The flag is cleared first, so it ends up false when none of the checks below
                    // hits.
                    nonlinearHinges = false;

                    //Detecting nonlinear stuff
                    if (contact_solid.Any(x => x.perpendicular_contact != Contact_solid.perp_cont_type.FullForceTransmission
                                            || !double.IsPositiveInfinity(x.friction_coef)
                                            || !double.IsPositiveInfinity(x.shear_c)
                                            || !double.IsPositiveInfinity(x.shear_limit)
                                            ))
                    {
                        // A contact solid counts as nonlinear unless it has full force
                        // transmission and infinite friction, shear stiffness and shear limit.
                        // Example: friction_coef = 0.3 is enough. The method returns at the first
                        // hit.
                        nonlinearHinges = true;
                        return;
                    }
                    // For releases, hinges and connections, any Spring_nonlinear component among
                    // their components makes the model nonlinear.
                    if (surface_releases.Any(x => x.release.components.Any(item => item is Spring_nonlinear)))
                    {
                        nonlinearHinges = true;
                        return;
                    }
                    if (line_releases.Any(x => x.release.components.Any(item => item is Spring_nonlinear)))
                    {
                        nonlinearHinges = true;
                        return;
                    }
                    if (node_releases.Any(x => x.release.components.Any(item => item is Spring_nonlinear)))
                    {
                        nonlinearHinges = true;
                        return;
                    }
                    if (member_hinges.Any(x => x.components.Any(item => item is Spring_nonlinear)))
                    {
                        nonlinearHinges = true;
                        return;
                    }
                    if (connection.Any(x => x.components.Any(item => item is Spring_nonlinear)))
                    {
                        nonlinearHinges = true;
                        return;
                    }
                }
            }

            /// <summary>
            /// Evaluates node constraints in member-warping connection (member means also wall etc.)
            /// Hinges that hinge warping are included later, in function IterationRestart().
            /// </summary>
            public List<NodalConstraint> Get_member_warping_connections(Mesh mesh)
            {
                // The result stays empty when neither default is free, whatever the stored chains
                // contain.
                List<NodalConstraint> nc = new List<NodalConstraint>();

                if (set_default_as_free || set_default_at_hinges_as_free)
                {
                    for (int i = 0; i < member_warping_connection.Count; i++) //for each solid warping connection
                    {
                        // A chain of a single member has no pair, so it yields no constraint.
                        if (member_warping_connection[i].Count > 1)
                        {
                            for (int j = 1; j < member_warping_connection[i].Count; j++) //for each member pair (j-1,j) that periodically makes a member chain (with length = warping connection count)
                            {
                                // The mesh macro of each member is found by member id. The stored
                                // sign values are not read here; the shared nodes are found again
                                // from mesh elements.
                                Mesh.Mto.Macro1d member1 = mesh.mto.GetMacro1d(member_warping_connection[i][j - 1].member_id);
                                Mesh.Mto.Macro1d member2 = mesh.mto.GetMacro1d(member_warping_connection[i][j].member_id);

                                (int start, int end) d1 = mesh.GetElem1dNodes(member1.lastElem);
                                (int start, int end) d2 = mesh.GetElem1dNodes(member2.firstElem);

                                (int start, int end) n0d1 = mesh.GetElem1dNodes(member1.firstElem); //0D node1
                                (int start, int end) n0d2 = mesh.GetElem1dNodes(member2.lastElem); //0D node2

                                //search correct nodes
                                int sign1 = 0;
                                // The tries run in the order member1 end to member2 start, end to
                                // end, start to end, start to start, and the first match wins.
                                int sign2 = 0;
                                //1st try
                                if (d1.end == d2.start)
                                {
                                    // When a boundary 0D element exists at that end (a nonzero
                                    // id), the node at the far side of the boundary element is
                                    // used instead of the shared one. Example: d1 = (10,11), d2 =
                                    // (11,12), member1.last0dElem = 0, member2.first0dElem = 5
                                    // give sign1 = 11 and sign2 = 12.
                                    sign1 = member1.last0dElem != 0 ? d1.start : d1.end;
                                    sign2 = member2.first0dElem != 0 ? d2.end : d2.start;
                                }
                                //2nd try
                                else if (d1.end == n0d2.end)
                                {
                                    sign1 = member1.last0dElem != 0 ? d1.start : d1.end;
                                    sign2 = member2.last0dElem != 0 ? n0d2.start : n0d2.end;
                                }
                                //3rd try
                                else if (n0d1.start == n0d2.end)
                                {
                                    sign1 = member1.first0dElem != 0 ? n0d1.end : n0d1.start;
                                    sign2 = member2.last0dElem != 0 ? n0d2.start : n0d2.end;
                                }
                                //4th try
                                else if (d2.start == n0d1.start)
                                {
                                    sign1 = member1.first0dElem != 0 ? n0d1.end : n0d1.start;
                                    sign2 = member2.first0dElem != 0 ? d2.end : d2.start;
                                }

                                // Equal nodes, including 0 and 0 when no try matched, produce no
                                // constraint. Otherwise the two nodes are tied together.
                                if (sign1 != sign2)
                                {
                                    nc.Add(NodalConstraint.CreateFromWarpingConnection(new List<int>(2) { sign1, sign2 }));
                                }
                            }
                        }
                    }
                }

                return nc;
            }

            /// <summary>
            /// Appends hinge releases for the given nodes, lines and surfaces. It returns, per
            /// kind, a map from entity id to new release id. Null or empty lists are skipped.
            /// Passing hinges = false always throws.
            /// </summary>
            public (Dictionary<int, int> node_releases, Dictionary<int, int> line_releases, Dictionary<int, int> surface_releases) CreateReleases(bool hinges, bool setWapingFree, List<int> nodes = null, List<int> lines = null, List<int> surfs = null)
            {
                if (!hinges) throw new NotImplementedException("CreateReleases that is not hinged is not supported yet!");

                (Dictionary<int, int>, Dictionary<int, int>, Dictionary<int, int>) out_dic = (new Dictionary<int, int>(), new Dictionary<int, int>(), new Dictionary<int, int>());

                //Node releases
                if (nodes != null && nodes.Count > 0)
                {
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        // The new release id is the current count, so ids continue after the
                        // existing releases. setWapingFree selects which hinge release type is
                        // used.
                        NodeRelease nr = new NodeRelease(nodes[i], GetNodeReleaseTypeHinge(setWapingFree), null, node_releases.Count);
                        node_releases.Add(nr);
                        // A duplicate entity id in an input list throws from Dictionary.Add, after
                        // its release has already been appended to the list.
                        out_dic.Item1.Add(nodes[i], nr.id);
                    }
                }

                //Line releases
                if (lines != null && lines.Count > 0)
                {
                    for (int i = 0; i < lines.Count; i++)
                    {
                        // As in Load2, a line release gets the current count and count + 1. It has
                        // no surface and no VD, and the flag is false.
                        LineRelease lr = new LineRelease(line_releases.Count, line_releases.Count + 1, GetLineReleaseTypeHinge(setWapingFree), lines[i], null, null, false);
                        line_releases.Add(lr);
                        out_dic.Item2.Add(lines[i], lr.id);
                    }
                }

                //Surface releases
                if (surfs != null && surfs.Count > 0)
                {
                    for (int i = 0; i < surfs.Count; i++)
                    {
                        // Surface releases follow the same numbering as node releases.
                        SurfaceRelease sr = new SurfaceRelease(surfs[i], GetSurfaceReleaseTypeHinge(setWapingFree), surface_releases.Count);
                        surface_releases.Add(sr);
                        out_dic.Item3.Add(surfs[i], sr.id);
                    }
                }

                return out_dic;
            }

            /// <summary>
            /// Removes the contact solids created from any of the given solid ids. A null list does
            /// nothing.
            /// </summary>
            public void DeleteSolids(List<int> solids)
            {
                if (solids != null)
                {
                    // Iterating backwards lets RemoveAt shift only elements that have already been
                    // visited.
                    for (int i = contact_solid.Count - 1; i > -1; i--)
                    {
                        bool del = false;

                        // Only solid-based contacts are matched. Surface contacts and other kinds
                        // are always kept.
                        if (contact_solid[i] is ContactSolidBySolid csbs)
                        {
                            del = solids.Contains(csbs.solid.id);
                        }

                        if (del)
                        {
                            contact_solid.RemoveAt(i);
                        }
                    }

                }
            }
        }
    }
}
