/*
 * Applies structure modifications to the contact, release and hinge data of a VelkaData model, and
 * creates on demand the shared hinge and release types that other code asks for. Each registry is
 * kept twice: as a list, where an object's position is its index, and as a dictionary in table
 * keyed by id. So each new object here is appended to the list with index equal to the old Count
 * and is added to the dictionary under an id one above the current maximum. Deactivation changes
 * clone a release type once and remember the clone in a table map, so later requests for the same
 * type reuse it. The static helpers turn XML contact definitions into Contact_solid objects.
 */
using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class Contacts
        {
            //methods ----------------------

            public void Modify(List<StructureModification.DeactivationContacts> deact)
            {
                // Records are applied in order, so a later record sees lists already shortened or
                // retargeted by earlier ones.
                foreach (var de in deact)
                {
                    if (de.nodal_constraints.Count > 0)
                    {
                        // The backward loop keeps the indices not yet visited valid after
                        // RemoveAt; a forward loop would skip the element that slides into the
                        // removed slot.
                        for (var ix = nodalConstraints.Count - 1; ix > -1; ix--)
                        {
                            if (de.nodal_constraints.Contains(nodalConstraints[ix].id))
                            {
                                nodalConstraints.RemoveAt(ix);
                            }
                        }
                    }

                    if (de.surface_contacts.Count > 0)
                    {
                        // Same backward removal for surface contacts whose id is listed.
                        for (var ix = contact_solid.Count - 1; ix > -1; ix--)
                        {
                            if (de.surface_contacts.Contains(contact_solid[ix].id))
                            {
                                contact_solid.RemoveAt(ix);
                            }
                        }
                    }

                    if (de.line_connections.Count > 0)
                    {
                        for (var ix = connection.Count - 1; ix > -1; ix--)
                        {
                            // Only LineConnection instances are removed; other connection kinds
                            // with a listed id stay.
                            if (de.line_connections.Contains(connection[ix].id) && connection[ix] is LineConnection)
                            {
                                connection.RemoveAt(ix);
                            }
                        }
                    }

                    // Node releases are handled first by release type (types) and then by
                    // individual release (ids).
                    if (de.node_releases != null)
                    {
                        for (var ix = 0; ix < de.node_releases.types.Count; ix++)
                        {
                            // Item1 is a release type id, Item2 the action and Item3 the value
                            // handed to Modify.
                            switch (de.node_releases.types[ix].Item2)
                            {
                                case StructureModification.DeactivationContacts.e_type.STIFFEN:
                                    // STIFFEN by type edits the shared type object in place, so
                                    // every node release using it changes. The deact_created map
                                    // stops it being applied twice, and an id missing from
                                    // table.node_release_type is skipped silently.
                                    if (!table.deact_created_node_release_type.ContainsKey(de.node_releases.types[ix].Item1) && table.node_release_type.TryGetValue(de.node_releases.types[ix].Item1, out var nrt))
                                    {
                                        nrt.Modify(true, false, de.node_releases.types[ix].Item3);
                                        // The key is the type's own id, so a later per-release
                                        // STIFFEN of a release using this type finds it at the
                                        // lookup below and reuses it instead of cloning.
                                        table.deact_created_node_release_type.Add(de.node_releases.types[ix].Item1, nrt);
                                    }
                                    break;
                                case StructureModification.DeactivationContacts.e_type.TURN_OFF:
                                    // TURN_OFF removes every node release whose type matches the
                                    // requested id through either id or id_org.
                                    for (var jx = node_releases.Count - 1; jx > -1; jx--)
                                    {
                                        if (node_releases[jx].release.id == de.node_releases.types[ix].Item1 || node_releases[jx].release.id_org == de.node_releases.types[ix].Item1)
                                        {
                                            node_releases.RemoveAt(jx);
                                        }
                                    }
                                    break;
                                default:
                                    throw new Exception("Unimplemented deactivation type " + de.line_releases.types[ix].Item2.ToString() + "!"); //nemělo by nastat
                            }
                        }

                        if (de.node_releases.ids.Count > 0)
                        {
                            for (var ix = 0; ix < de.node_releases.ids.Count; ix++)
                            {
                                // FindIndex returns only the first release with this id; an
                                // unknown id is ignored.
                                var nr = node_releases.FindIndex(x => x.id == de.node_releases.ids[ix].Item1);
                                if (nr > -1)
                                {
                                    switch (de.node_releases.ids[ix].Item2)
                                    {
                                        case StructureModification.DeactivationContacts.e_type.STIFFEN:
                                            // A clone is made once per original type. For example,
                                            // if two releases both use type 3 and both get
                                            // STIFFEN, the first creates the clone and the second
                                            // takes it from the map.
                                            if (!table.deact_created_node_release_type.TryGetValue(node_releases[nr].release.id, out var node_new))
                                            {
                                                node_new = DeepClone(node_releases[nr].release);
                                                // The new id is one above the largest, e.g. ids 1,
                                                // 4, 7 give 8. The index is the current Count, which
                                                // is the position the clone takes after Add.
                                                var maxid = node_release_type.Max(x => x.id);
                                                node_new.SetIdIx(node_new.id, maxid + 1, node_release_type.Count);
                                                node_new.Modify(true, false, de.node_releases.ids[ix].Item3);
                                                node_release_type.Add(node_new);
                                                // The clone is registered in the list and the
                                                // dictionary before the release points at it, so
                                                // GetNodeReleaseTypeById can find it.
                                                table.node_release_type.Add(node_new.id, node_new);
                                                table.deact_created_node_release_type.Add(node_releases[nr].release.id, node_new);
                                            }
                                            // Only this release switches to the stiffened clone;
                                            // other releases keep the original type.
                                            node_releases[nr].Modify(node_new);
                                            break;
                                        case StructureModification.DeactivationContacts.e_type.TURN_OFF:
                                            // Removes just the one release found by FindIndex.
                                            node_releases.RemoveAt(nr);
                                            break;
                                        default:
                                            throw new Exception("Unimplemented deactivation type " + de.node_releases.types[ix].Item2.ToString() + "!"); // nemelo by se stat
                                    }
                                }
                            }
                        }
                    }

                    // Line releases follow the same type-then-release pattern as node releases,
                    // plus a third pass for hinges on surfaces.
                    if (de.line_releases != null)
                    {
                        for (var ix = 0; ix < de.line_releases.types.Count; ix++)
                        {
                            switch (de.line_releases.types[ix].Item2)
                            {
                                case StructureModification.DeactivationContacts.e_type.STIFFEN:
                                    // As for node types, the shared type is stiffened in place and
                                    // guarded against repetition by the deact_created map.
                                    if (!table.deact_created_line_release_type.ContainsKey(de.line_releases.types[ix].Item1) && table.line_release_type.TryGetValue(de.line_releases.types[ix].Item1, out var lrt))
                                    {
                                        lrt.Modify(true, false, de.line_releases.types[ix].Item3);
                                        table.deact_created_line_release_type.Add(de.line_releases.types[ix].Item1, lrt);
                                    }
                                    break;
                                case StructureModification.DeactivationContacts.e_type.TURN_OFF:
                                    // Removes every line release whose type matches by id or
                                    // id_org, scanning backward.
                                    for (var jx = line_releases.Count - 1; jx > -1; jx--)
                                    {
                                        if (line_releases[jx].release.id == de.line_releases.types[ix].Item1 || line_releases[jx].release.id_org == de.line_releases.types[ix].Item1)
                                        {
                                            line_releases.RemoveAt(jx);
                                        }
                                    }
                                    break;
                                default:
                                    throw new Exception("Unimplemented deactivation type " + de.line_releases.types[ix].Item2.ToString() + "!"); //nemělo by nastat
                            }
                        }

                        if (de.line_releases.ids.Count > 0)
                        {
                            for (var ix = 0; ix < de.line_releases.ids.Count; ix++)
                            {
                                // Only the first line release with this id is affected; unknown
                                // ids are ignored.
                                var lr = line_releases.FindIndex(x => x.id == de.line_releases.ids[ix].Item1);
                                if (lr > -1)
                                {
                                    switch (de.line_releases.ids[ix].Item2)
                                    {
                                        case StructureModification.DeactivationContacts.e_type.STIFFEN:
                                            // Shares the map filled at type level above, so either
                                            // path reuses a type already stiffened.
                                            if (!table.deact_created_line_release_type.TryGetValue(line_releases[lr].release.id, out var line_new))
                                            {
                                                line_new = DeepClone(line_releases[lr].release);
                                                var maxid = line_release_type.Max(x => x.id);
                                                // New id is max existing id plus one; index is the
                                                // position after Add.
                                                line_new.SetIdIx(line_new.id, maxid + 1, line_release_type.Count);
                                                line_new.Modify(true, false, de.line_releases.ids[ix].Item3);
                                                line_release_type.Add(line_new);
                                                table.line_release_type.Add(line_new.id, line_new);
                                                table.deact_created_line_release_type.Add(line_releases[lr].release.id, line_new);
                                            }
                                            // Only this release is pointed at the stiffened type.
                                            line_releases[lr].Modify(line_new);
                                            break;
                                        case StructureModification.DeactivationContacts.e_type.TURN_OFF:
                                            line_releases.RemoveAt(lr);
                                            break;
                                        default:
                                            throw new Exception("Unimplemented deactivation type " + de.line_releases.types[ix].Item2.ToString() + "!");
                                    }
                                }
                            }
                        }

                        // Acts on line releases that are hinges on surfaces, selected by surface
                        // and optionally by line.
                        if (de.line_releases.surface_hinges.Count > 0) //uvolnění kloubů na plochách (tzv. plastifikace plochy)
                        {
                            // Backward loop because TURN_OFF removes the current element.
                            for (var ix = line_releases.Count - 1; ix > -1; ix--)
                            {
                                // Only releases marked surf_hinge are candidates.
                                if (!line_releases[ix].surf_hinge) continue;
                                bool release_it;
                                var removed = false;
                                // The removed flag ends the inner loop once line_releases[ix] is
                                // gone, since that index would then refer to another release or
                                // lie past the end.
                                for (var jx = 0; jx < de.line_releases.surface_hinges.Count && !removed; jx++)
                                {
                                    // A release qualifies only when its released surfaces include
                                    // the hinge entry's surface; a null list never qualifies.
                                    release_it = (line_releases[ix].relesed_surface != null && line_releases[ix].relesed_surface.Any(x => x.id == de.line_releases.surface_hinges[jx].surface)); //release only when the surface is present in the hinge
                                    if (release_it && de.line_releases.surface_hinges[jx].specific_lines.Count > 0) //release only specified groups
                                    {
                                        // With specific_lines given, the release's first line
                                        // decides: for specific_lines {5, 9}, lines[0] = 9 is
                                        // released but lines[0] = 6 is not.
                                        release_it = de.line_releases.surface_hinges[jx].specific_lines.Contains(line_releases[ix].lines[0].Value);
                                    }

                                    if (release_it)
                                    {
                                        switch (de.line_releases.surface_hinges[jx].type)
                                        {
                                            case StructureModification.DeactivationContacts.e_type.STIFFEN:
                                                // The clone is made once per original type id and
                                                // shared with the two earlier STIFFEN paths through
                                                // the same map.
                                                if (!table.deact_created_line_release_type.TryGetValue(line_releases[ix].release.id, out var line_new))
                                                {
                                                    line_new = DeepClone(line_releases[ix].release);
                                                    var maxid = line_release_type.Max(x => x.id);
                                                    line_new.SetIdIx(line_new.id, maxid + 1, line_release_type.Count);
                                                    // The hinge entry's specific_direction is the value
                                                    // passed to Modify here.
                                                    line_new.Modify(true, false, de.line_releases.surface_hinges[jx].specific_direction);
                                                    line_release_type.Add(line_new);
                                                    table.line_release_type.Add(line_new.id, line_new);
                                                    table.deact_created_line_release_type.Add(line_releases[ix].release.id, line_new);
                                                }
                                                // The release now uses the stiffened clone; the
                                                // inner loop continues, so further hinge entries are
                                                // still checked for it.
                                                line_releases[ix].Modify(line_new);
                                                break;
                                            case StructureModification.DeactivationContacts.e_type.TURN_OFF:
                                                line_releases.RemoveAt(ix);
                                                // Marks the element gone so no further hinge entry
                                                // touches this index.
                                                removed = true;
                                                break;
                                            default:
                                                throw new Exception("Unimplemented deactivation type " + de.line_releases.surface_hinges[jx].type.ToString() + "!");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Removes nonlinear behaviour from the selected kinds of contacts and releases, using
            /// Modify(false, true, null) on release types, where stiffening used Modify(true,
            /// false, value). It also records in nl whether any affected object existed.
            /// </summary>
            public void Modify(StructureModification.DeactivationNonlinearities mod)
            {
                bool nl = false;
                // With both line flags set, every line release type is edited in place; no clones
                // are needed because all line releases are affected.
                if (mod.line_hinges && mod.line_releases)
                {
                    // nl turns true only when at least one line release exists.
                    nl = nl || line_releases.Count > 0;
                    //Není potřeba nic filtrovat
                    for (var ix = 0; ix < line_release_type.Count; ix++)
                    {
                        line_release_type[ix].Modify(false, true, null);
                    }
                }
                else if (mod.line_hinges || mod.line_releases)
                {
                    //Filtrovat
                    for (int ix = line_releases.Count - 1; ix > -1; ix--)
                    {
                        // A release qualifies when hinges are selected and it is a surface hinge,
                        // or when releases are selected and it is not.
                        var release_it = false;
                        if ((mod.line_hinges && line_releases[ix].surf_hinge) ||
                            (mod.line_releases && !line_releases[ix].surf_hinge))
                        {
                            release_it = true;
                        }

                        if (release_it)
                        {
                            nl = true;
                            // Uses a map separate from the deactivation one, so clones made for
                            // this purpose are kept apart from stiffened clones; one clone is made
                            // per original type id.
                            if (table.nonlin_deact_created_line_release_type.TryGetValue(line_releases[ix].release.id, out var line_new) == false)
                            {
                                line_new = DeepClone(line_releases[ix].release);
                                var maxid = line_release_type.Max(x => x.id);
                                // New id is one above the current maximum; index is the position
                                // the clone takes after Add.
                                line_new.SetIdIx(line_new.id, maxid + 1, line_release_type.Count);
                                line_new.Modify(false, true, null);
                                line_release_type.Add(line_new);
                                table.line_release_type.Add(line_new.id, line_new);
                                table.nonlin_deact_created_line_release_type.Add(line_releases[ix].release.id, line_new);
                            }
                            // Only qualifying releases are redirected; the original type stays as
                            // it was for the others.
                            line_releases[ix].Modify(line_new);
                        }
                    }
                }

                if (mod.contacts)
                {
                    // nl is set only if some solid contact exists.
                    nl = nl || contact_solid.Count > 0;
                    for (var ix = contact_solid.Count - 1; ix > -1; ix--)
                    {
                        // Each contact applies its own changes from mod.
                        contact_solid[ix].Modify(mod);
                    }
                }

                if (mod.nodal_releases)
                {
                    nl = nl || node_releases.Count > 0;
                    // Every node release type is edited in place, with no cloning or filtering.
                    for (var ix = 0; ix < node_release_type.Count; ix++)
                    {
                        node_release_type[ix].Modify(false, true, null);
                    }
                }

                if (mod.member_hinges)
                {
                    nl = nl || member_hinges.Count > 0;
                    for (var ix = member_hinges.Count - 1; ix > -1; ix--)
                    {
                        // Each member hinge adjusts itself from mod.
                        member_hinges[ix].Modify(mod);
                    }
                }

                if (nl)
                {
                    // Called only when at least one affected object existed.
                    IsThereNonlinearHinge(true);
                }
            }

            /// <summary>
            /// Id lookup that throws instead of returning null when the id is unknown; the three
            /// getters below follow the same pattern.
            /// </summary>
            public MemberHinge GetMemberHingeById(int id)
            {
                var mh = default(MemberHinge);
                if (!(table.member_hinges.TryGetValue(id, out mh)))
                {
                    throw new Exception("Unable to find MemberHinge ID: \"" + id.ToString() + "\".");
                }
                return mh;
            }

            public NodeReleaseType GetNodeReleaseTypeById(int id)
            {
                var mh = default(NodeReleaseType);
                if (!(table.node_release_type.TryGetValue(id, out mh)))
                {
                    throw new Exception("Unable to find NodeReleaseType ID: \"" + id.ToString() + "\".");
                }
                return mh;
            }

            public LineReleaseType GetLineReleaseTypeById(int id)
            {
                var mh = default(LineReleaseType);
                if (!(table.line_release_type.TryGetValue(id, out mh)))
                {
                    throw new Exception("Unable to find LineReleaseType ID: \"" + id.ToString() + "\".");
                }
                return mh;
            }

            public SurfaceReleaseType GetSurfaceReleaseTypeById(int id)
            {
                var mh = default(SurfaceReleaseType);
                if (!(table.surface_release_type.TryGetValue(id, out mh)))
                {
                    throw new Exception("Unable to find SurfaceReleaseType ID: \"" + id.ToString() + "\".");
                }
                return mh;
            }

            private static contact_solid_types_base GetXML_solid_contact_ById(contact_solid_types_base[] sc, int id)
            {
                // Linear search over the XML array, comparing the id after a cast to long.
                var ix = Array.FindIndex(sc, x => (long)x.id == id);
                if (ix != -1)
                {
                    return sc[ix];
                }
                else
                {
                    // A missing id throws with the id in the message.
                    throw new Exception("Solid contact type id: \"" + id.ToString() + "\" was not found in input file!");
                }
            }

            /// <summary>
            /// Builds a solid-to-solid contact from an XML contact type. The three trailing doubles
            /// are filled from shear_stiffness, limit_stress and friction_coefficient, in that
            /// order, with PositiveInfinity where a type has no such field. Only the failure
            /// variant passes true.
            /// </summary>
            private static Contact_solid CreateContactSolid(solid_type_contact RS, contact_solid_types_base sc, ref VelkaData VD, int index)
            {
                switch (sc)
                {
                    case failure_if_perpendicular_contact_failed scs:
                        return new ContactSolidBySolid(ConvertUint(RS.id), ConvertUintArray(RS.surface1), ConvertUintArray(RS.surface2), ref VD, index, TransformPerpContType(scs.perpendicular_type), true, double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity);
                    case full_force_transmission scs:
                        return new ContactSolidBySolid(ConvertUint(RS.id), ConvertUintArray(RS.surface1), ConvertUintArray(RS.surface2), ref VD, index, TransformPerpContType(scs.perpendicular_type), false, double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity);
                    case rigid_friction scs:
                        // For example, rigid_friction with friction_coefficient 0.3 gives (∞, ∞,
                        // 0.3).
                        return new ContactSolidBySolid(ConvertUint(RS.id), ConvertUintArray(RS.surface1), ConvertUintArray(RS.surface2), ref VD, index, TransformPerpContType(scs.perpendicular_type), false, double.PositiveInfinity, double.PositiveInfinity, scs.friction_coefficient);
                    case rigid_friction_with_limit scs:
                        return new ContactSolidBySolid(ConvertUint(RS.id), ConvertUintArray(RS.surface1), ConvertUintArray(RS.surface2), ref VD, index, TransformPerpContType(scs.perpendicular_type), false, double.PositiveInfinity, scs.limit_stress, double.PositiveInfinity);
                    case elastic_friction scs:
                        return new ContactSolidBySolid(ConvertUint(RS.id), ConvertUintArray(RS.surface1), ConvertUintArray(RS.surface2), ref VD, index, TransformPerpContType(scs.perpendicular_type), false, scs.shear_stiffness, double.PositiveInfinity, scs.friction_coefficient);
                    case elastic_friction_with_limit scs:
                        return new ContactSolidBySolid(ConvertUint(RS.id), ConvertUintArray(RS.surface1), ConvertUintArray(RS.surface2), ref VD, index, TransformPerpContType(scs.perpendicular_type), false, scs.shear_stiffness, scs.limit_stress, double.PositiveInfinity);
                    case elastic_solid_behavior scs:
                        return new ContactSolidBySolid(ConvertUint(RS.id), ConvertUintArray(RS.surface1), ConvertUintArray(RS.surface2), ref VD, index, TransformPerpContType(scs.perpendicular_type), false, scs.shear_stiffness, double.PositiveInfinity, double.PositiveInfinity);
                    // Any XML contact type not listed throws and names its runtime type.
                    default:
                        throw new Exception("Unknown contact \"" + sc.GetType().ToString() + "\".");
                }
            }

            /// <summary>
            /// Surface-based variant of the builder above, with the same argument layout plus an
            /// optional material.
            /// </summary>
            private static Contact_solid CreateContactSolid(surface_contact RS, contact_solid_types_base sc, ref VelkaData VD, int index)
            {
                // The material is null when the XML does not specify one.
                var material = RS.materialSpecified ? ConvertUint(RS.material) : (int?)null;

                // Computed once before the switch because every branch passes the same value.
                var perp_cont_type = TransformPerpContType(sc.perpendicular_type);

                switch (sc)
                {
                    case failure_if_perpendicular_contact_failed scs:
                        return new ContactSolidBySurfaces(ConvertUint(RS.id), ConvertUintArray(RS.surface1), ConvertUintArray(RS.surface2), material, ref VD, index, perp_cont_type, true, double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity);
                    case full_force_transmission scs:
                        return new ContactSolidBySurfaces(ConvertUint(RS.id), ConvertUintArray(RS.surface1), ConvertUintArray(RS.surface2), material, ref VD, index, perp_cont_type, false, double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity);
                    case rigid_friction scs:
                        return new ContactSolidBySurfaces(ConvertUint(RS.id), ConvertUintArray(RS.surface1), ConvertUintArray(RS.surface2), material, ref VD, index, perp_cont_type, false, double.PositiveInfinity, double.PositiveInfinity, scs.friction_coefficient);
                    case rigid_friction_with_limit scs:
                        return new ContactSolidBySurfaces(ConvertUint(RS.id), ConvertUintArray(RS.surface1), ConvertUintArray(RS.surface2), material, ref VD, index, perp_cont_type, false, double.PositiveInfinity, scs.limit_stress, double.PositiveInfinity);
                    case elastic_friction scs:
                        return new ContactSolidBySurfaces(ConvertUint(RS.id), ConvertUintArray(RS.surface1), ConvertUintArray(RS.surface2), material, ref VD, index, perp_cont_type, false, scs.shear_stiffness, double.PositiveInfinity, scs.friction_coefficient);
                    case elastic_friction_with_limit scs:
                        return new ContactSolidBySurfaces(ConvertUint(RS.id), ConvertUintArray(RS.surface1), ConvertUintArray(RS.surface2), material, ref VD, index, perp_cont_type, false, scs.shear_stiffness, scs.limit_stress, double.PositiveInfinity);
                    case elastic_solid_behavior scs:
                        return new ContactSolidBySurfaces(ConvertUint(RS.id), ConvertUintArray(RS.surface1), ConvertUintArray(RS.surface2), material, ref VD, index, perp_cont_type, false, scs.shear_stiffness, double.PositiveInfinity, double.PositiveInfinity);
                    default:
                        throw new Exception("Unknown contact \"" + sc.GetType().ToString() + "\".");
                }
            }

            /// <summary>
            /// Maps the three XML perpendicular contact kinds one to one; any other value throws.
            /// </summary>
            private static Contact_solid.perp_cont_type TransformPerpContType(SolverMi.XML.perpendicular_contact_type perpendicular_contact_type)
            {
                switch (perpendicular_contact_type)
                {
                    case perpendicular_contact_type.FAILURE_UNDER_COMPRESSION:
                        return Contact_solid.perp_cont_type.FailureUnderConprecion;
                    case perpendicular_contact_type.FAILURE_UNDER_TENSIONS:
                        return Contact_solid.perp_cont_type.FailureUnderTension;
                    case perpendicular_contact_type.FULL_FORCE_TRANSMISSION:
                        return Contact_solid.perp_cont_type.FullForceTransmission;
                    default:
                        throw new Exception("Unknown perpendicular_contact_type \"" + perpendicular_contact_type.GetType().ToString() + "\".");
                }
            }

            /// <summary>
            /// Returns null when warpInfo points at a start or end node of a recorded warping
            /// chain. Otherwise it returns the single shared free-warping hinge, creating it on
            /// first use.
            /// </summary>
            public MemberHinge GetWarpingFreeMemberHinge((int ixref, int i)? warpInfo)
            {
                // A null warpInfo skips the search and goes straight to the shared hinge.
                if (warpInfo != null)
                {
                    //překontroluji, jestli náhodou není reference na začátek nebo konec vazby:
                    var found = false;
                    for (var ix = 0; ix < member_warping_connection.Count && !found; ix++)
                    {
                        // Walks consecutive pairs (jx-1, jx) in each chain, starting at 1 so the
                        // earlier entry exists.
                        for (var jx = 1; jx < member_warping_connection[ix].Count && !found; jx++)
                        {
                            // The earlier entry's sign must equal warpInfo's i.
                            if (member_warping_connection[ix][jx - 1].sign == warpInfo.Value.i) //patří mi to
                            {
                                // Either member of the pair may match ixref.
                                if (member_warping_connection[ix][jx - 1].member_id == warpInfo.Value.ixref ||
                                    member_warping_connection[ix][jx].member_id == warpInfo.Value.ixref)
                                {
                                    // Setting found also ends both loops.
                                    found = true;
                                    if (member_warping_connection_special_nodes.TryGetValue(warpInfo.Value.i, out var tmp))
                                    {
                                        // If the same position was recorded before, it returns
                                        // null. If a different position was recorded, it falls
                                        // through to the shared hinge.
                                        if (tmp.Item1 == ix && tmp.Item2 == jx) //duplicita - vše ok
                                        {
                                            return null;
                                        }
                                    }
                                    else
                                    {
                                        // The first sighting of this node records its chain
                                        // position and gets no hinge.
                                        member_warping_connection_special_nodes.Add(warpInfo.Value.i, (ix, jx));
                                        return null;
                                    }
                                }
                            }
                        }
                    }
                }

                // The shared hinge is created only once; member_warping_hinge holds its id
                // afterward.
                if (member_warping_hinge == null)
                {
                    // The id is 1 when no member hinges exist, or else the largest key plus one;
                    // keys {2, 5} give 6.
                    int member_warping_hingeId = 1;
                    if (member_hinges.Count > 0)
                    {
                        member_warping_hingeId = table.member_hinges.Keys.Max() + 1;
                    }

                    var mhingeWarp = new FreeWarping_MemberHinge(member_warping_hingeId, member_hinges.Count);
                    member_hinges.Add(mhingeWarp);
                    table.member_hinges.Add(mhingeWarp.id, mhingeWarp);
                    member_warping_hinge = member_warping_hingeId;
                }

                return GetMemberHingeById(member_warping_hinge.Value);
            }


            /// <summary>
            /// Creates the start hinge on first call only. setWarpingFree and freeNodesAreFixed
            /// take effect only on that creating call, and later calls return the cached hinge
            /// whatever flags they pass.
            /// </summary>
            public MemberHinge GetStartMemberHinge(bool setWarpingFree, bool freeNodesAreFixed)
            {
                if (member_hinges_start == null)
                {
                    int member_hinges_startId = 1;
                    if (member_hinges.Count > 0)
                    {
                        member_hinges_startId = table.member_hinges.Keys.Max() + 1;
                    }

                    // With freeNodesAreFixed the hinge is placed on both nodes rather than only
                    // the start node.
                    Truss_MemberHinge.location loc = freeNodesAreFixed ? Truss_MemberHinge.location.both_nodes : Truss_MemberHinge.location.start_node;
                    var m = new Truss_MemberHinge(loc, member_hinges_startId, member_hinges.Count);
                    if (setWarpingFree) m.SetWarpingFree();
                    member_hinges.Add(m);
                    table.member_hinges.Add(m.id, m);
                    member_hinges_start = member_hinges_startId;
                }
                // Resolving through the dictionary means a hinge that is missing from it throws.
                return GetMemberHingeById(member_hinges_start.Value);
            }

            /// <summary>
            /// Mirror of GetStartMemberHinge using the end node, with its own cached id.
            /// </summary>
            public MemberHinge GetEndMemberHinge(bool setWarpingFree, bool freeNodesAreFixed)
            {
                if (member_hinges_end == null)
                {
                    int member_hinges_endId = 1;
                    if (member_hinges.Count > 0)
                    {
                        member_hinges_endId = table.member_hinges.Keys.Max() + 1;
                    }

                    Truss_MemberHinge.location loc = freeNodesAreFixed ? Truss_MemberHinge.location.both_nodes : Truss_MemberHinge.location.end_node;
                    var m = new Truss_MemberHinge(loc, member_hinges_endId, member_hinges.Count);
                    if (setWarpingFree) m.SetWarpingFree();
                    member_hinges.Add(m);
                    table.member_hinges.Add(m.id, m);
                    member_hinges_end = member_hinges_endId;
                }
                return GetMemberHingeById(member_hinges_end.Value);
            }

            /// <summary>
            /// One shared node hinge type, created on first call; its id is cached in
            /// node_line_surf_release_hinges.nrt, and setWarpingFree counts only at creation.
            /// </summary>
            private NodeReleaseType GetNodeReleaseTypeHinge(bool setWarpingFree)
            {
                if (node_line_surf_release_hinges.nrt == null)
                {
                    int node_hingeId = 1;
                    if (node_release_type.Count > 0)
                    {
                        // The id is one above the largest key, or 1 when the list is empty.
                        node_hingeId = table.node_release_type.Keys.Max() + 1;
                    }

                    var nh = NodeReleaseType.CreateHingeReleaseType(node_hingeId, node_release_type.Count, setWarpingFree);
                    node_release_type.Add(nh);
                    table.node_release_type.Add(nh.id, nh);
                    node_line_surf_release_hinges.nrt = node_hingeId;
                }
                return GetNodeReleaseTypeById(node_line_surf_release_hinges.nrt.Value);
            }
            
            /// <summary>
            /// Same lazy single-instance pattern for the line hinge type, cached in lrt.
            /// </summary>
            private LineReleaseType GetLineReleaseTypeHinge(bool setWarpingFree)
            {
                if (node_line_surf_release_hinges.lrt == null)
                {
                    int line_hingeId = 1;
                    if (line_release_type.Count > 0)
                    {
                        line_hingeId = table.line_release_type.Keys.Max() + 1;
                    }

                    var lh = LineReleaseType.CreateHingeReleaseType(line_hingeId, line_release_type.Count, setWarpingFree);
                    line_release_type.Add(lh);
                    table.line_release_type.Add(lh.id, lh);
                    node_line_surf_release_hinges.lrt = line_hingeId;
                }
                return GetLineReleaseTypeById(node_line_surf_release_hinges.lrt.Value);
            }

            /// <summary>
            /// Same lazy single-instance pattern for the surface hinge type, cached in srt.
            /// </summary>
            private SurfaceReleaseType GetSurfaceReleaseTypeHinge(bool setWarpingFree)
            {
                if (node_line_surf_release_hinges.srt == null)
                {
                    int line_hingeId = 1;
                    if (surface_release_type.Count > 0)
                    {
                        line_hingeId = table.surface_release_type.Keys.Max() + 1;
                    }

                    var lh = SurfaceReleaseType.CreateHingeReleaseType(line_hingeId, surface_release_type.Count, setWarpingFree);
                    surface_release_type.Add(lh);
                    table.surface_release_type.Add(lh.id, lh);
                    node_line_surf_release_hinges.srt = line_hingeId;
                }
                return GetSurfaceReleaseTypeById(node_line_surf_release_hinges.srt.Value);
            }

            /// <summary>
            /// Returns a modified clone of hinge and leaves the original untouched. A null hinge is
            /// returned unchanged.
            /// </summary>
            public MemberHinge ModifyMemberHinge(StructureModification.MemberHingeModification m, MemberHinge hinge)
            {
                if (hinge != null)
                {
                    var cnt = new Tuple<int, int>(-1, -1);
                    // A cache is used only when m.ix is above -1; otherwise each call makes a
                    // fresh clone.
                    if (m.ix > -1)
                    {
                        cnt = new Tuple<int, int>(m.ix, hinge.id);
                        // A clone made earlier for the same modification index and hinge id is
                        // returned instead of a new one.
                        if (mod_created_member_hinges.TryGetValue(cnt, out var hingeid))
                        {
                            return GetMemberHingeById(hingeid);
                        }
                    }

                    MemberHinge newHinge = DeepClone(hinge);
                    // The clone gets an id one above the largest key and an index equal to the
                    // list count, which matches its position after Add.
                    newHinge.SetIdIx(hinge.id, table.member_hinges.Keys.Max() + 1, member_hinges.Count);
                    newHinge.Modify(m);
                    hinge = newHinge;
                    member_hinges.Add(hinge);
                    table.member_hinges.Add(hinge.id, hinge);
                    if (m.ix > -1)
                    {
                        // The cache key uses the clone's id_org and is stored only when id_org is
                        // set. The lookup above keys on the id of the hinge that was passed in.
                        if (hinge.id_org != null) mod_created_member_hinges.Add(new Tuple<int, int>(m.ix, hinge.id_org.Value), hinge.id);
                    }
                }
                // Returns the new clone, or null when no hinge was given.
                return hinge;
            }


        }
    }
}
