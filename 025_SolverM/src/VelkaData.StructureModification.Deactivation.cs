/*
 * Converts parsed schema objects that describe structure modifications into the solver's own
 * modification records. A static factory on SurfaceModification turns each supported surface
 * modification subtype into factor values. DeactivationModification gathers everything to be
 * switched off: node, member, surface and solid indices, contacts, subsoils, supports, section
 * layers, section parts and nonlinearity flags. A caller calls its TryAddDeactivationModification
 * overloads one or more times on the same instance, then IsEmpty to learn whether anything was
 * collected. Schema values are copied only when their paired "Specified" flag is set; otherwise
 * the record's default is kept.
 */
using Newtonsoft.Json;
using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class StructureModification
        {
            public partial class SurfaceModification
            {
                /// <summary>
                /// Returns false with a null result when the modification lists no surface
                /// references; in that case the switch is never reached, so even an unsupported
                /// subtype does not throw. Otherwise it builds one record for all referenced
                /// surfaces and returns true, or throws on a bad creep coefficient, an unknown
                /// subtype or an unknown semi-rigid type.
                /// </summary>
                public static bool TryCreateSurfaceModification(surface_modification_base m, out SurfaceModification modification)
                {
                    bool ret = false;
                    modification = null;
                    // The refs array is turned into surface indices; an empty list is the only
                    // condition that makes the method return false.
                    List<int> surfIndexList = VelkaData.ConvertUintArrayToList(m.refs);
                    if (surfIndexList.Count > 0)
                    {
                        // The record starts from false, null and a run of 1 values; each case
                        // below overwrites only the fields it concerns and leaves every other
                        // field as the constructor set it.
                        modification = new SurfaceModification(surfIndexList, false, null, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
                        // Pattern matching on the runtime type selects the case; each case reads
                        // its own subtype through the mc variable.
                        switch (m)
                        {
                            case surface_section_swap_modification mc:
                                // A section swap only replaces the section index; the stiffness
                                // factors keep their initial values.
                                modification.new_section = VelkaData.ConvertUint(mc.new_section); ;
                                break;
                            case surface_modification_deactivate mc:
                                modification.deactivate = true;
                                break;
                            case surface_modification_creep mc:
                                // A coefficient at or below -1 would make the denominator on the
                                // next line zero or negative, so it is rejected, and the offending
                                // object is serialized to JSON into the message.
                                if (mc.creep_coefficient <= -1.0) { throw new Exception("Creep_coefficient at " + JsonConvert.SerializeObject(mc, Newtonsoft.Json.Formatting.None) + " is out of its bounderies (-1;∞)!"); }
                                // The stored value is the reciprocal of one plus the coefficient:
                                // a coefficient of 0 gives 1.0, 2.0 gives 1/3 ≈ 0.333, and -0.5
                                // gives 2.0.
                                double creep = 1.0 / (1.0 + mc.creep_coefficient);
                                modification.creep = creep;
                                break;
                            case surface_modification_total_stiffness_factor mc:
                                // The same factor goes to all 21 k fields; factor_weight and
                                // factor_mass are not touched here.
                                modification.k11 = mc.total_stiffness_factor;
                                modification.k12 = mc.total_stiffness_factor;
                                modification.k13 = mc.total_stiffness_factor;
                                modification.k22 = mc.total_stiffness_factor;
                                modification.k23 = mc.total_stiffness_factor;
                                modification.k33 = mc.total_stiffness_factor;
                                modification.k44 = mc.total_stiffness_factor;
                                modification.k45 = mc.total_stiffness_factor;
                                modification.k55 = mc.total_stiffness_factor;
                                modification.k66 = mc.total_stiffness_factor;
                                modification.k67 = mc.total_stiffness_factor;
                                modification.k68 = mc.total_stiffness_factor;
                                modification.k77 = mc.total_stiffness_factor;
                                modification.k78 = mc.total_stiffness_factor;
                                modification.k88 = mc.total_stiffness_factor;
                                modification.k16 = mc.total_stiffness_factor;
                                modification.k17 = mc.total_stiffness_factor;
                                modification.k18 = mc.total_stiffness_factor;
                                modification.k27 = mc.total_stiffness_factor;
                                modification.k28 = mc.total_stiffness_factor;
                                modification.k38 = mc.total_stiffness_factor;

                                break;
                            case surface_modification_stiffness_matrix_factors mc:
                                // Each k factor is overwritten only when its Specified flag is
                                // set, so a partly filled object scales only the listed entries
                                // and the others keep their initial value.
                                if (mc.k11Specified) { modification.k11 = mc.k11; }
                                if (mc.k12Specified) { modification.k12 = mc.k12; }
                                if (mc.k13Specified) { modification.k13 = mc.k13; }
                                if (mc.k22Specified) { modification.k22 = mc.k22; }
                                if (mc.k23Specified) { modification.k23 = mc.k23; }
                                if (mc.k33Specified) { modification.k33 = mc.k33; }
                                if (mc.k44Specified) { modification.k44 = mc.k44; }
                                if (mc.k45Specified) { modification.k45 = mc.k45; }
                                if (mc.k55Specified) { modification.k55 = mc.k55; }
                                if (mc.k66Specified) { modification.k66 = mc.k66; }
                                if (mc.k67Specified) { modification.k67 = mc.k67; }
                                if (mc.k68Specified) { modification.k68 = mc.k68; }
                                if (mc.k77Specified) { modification.k77 = mc.k77; }
                                if (mc.k78Specified) { modification.k78 = mc.k78; }
                                if (mc.k88Specified) { modification.k88 = mc.k88; }
                                if (mc.k16Specified) { modification.k16 = mc.k16; }
                                if (mc.k17Specified) { modification.k17 = mc.k17; }
                                if (mc.k18Specified) { modification.k18 = mc.k18; }
                                if (mc.k27Specified) { modification.k27 = mc.k27; }
                                if (mc.k28Specified) { modification.k28 = mc.k28; }
                                if (mc.k38Specified) { modification.k38 = mc.k38; }
                                // Weight and mass factors follow the same Specified rule as the
                                // stiffness entries.
                                if (mc.weight_factorSpecified) { modification.factor_weight = mc.weight_factor; }
                                if (mc.mass_factorSpecified) { modification.factor_mass = mc.mass_factor; }
                                break;
                            case surface_modification_partial_factors mc:
                                // The bending and torsional factor covers the six entries k11,
                                // k12, k13, k22, k23 and k33.
                                if (mc.bending_and_torsional_stiffness_factorSpecified)
                                {
                                    modification.k11 = mc.bending_and_torsional_stiffness_factor;
                                    modification.k12 = mc.bending_and_torsional_stiffness_factor;
                                    modification.k13 = mc.bending_and_torsional_stiffness_factor;
                                    modification.k22 = mc.bending_and_torsional_stiffness_factor;
                                    modification.k23 = mc.bending_and_torsional_stiffness_factor;
                                    modification.k33 = mc.bending_and_torsional_stiffness_factor;
                                }
                                // The shear factor covers the three entries k44, k45 and k55.
                                if (mc.shear_stiffness_factorSpecified)
                                {
                                    modification.k44 = mc.shear_stiffness_factor;
                                    modification.k45 = mc.shear_stiffness_factor;
                                    modification.k55 = mc.shear_stiffness_factor;
                                }
                                // The membrane factor covers the six entries k66, k67, k68, k77,
                                // k78 and k88.
                                if (mc.membrane_stiffness_factorSpecified)
                                {
                                    modification.k66 = mc.membrane_stiffness_factor;
                                    modification.k67 = mc.membrane_stiffness_factor;
                                    modification.k68 = mc.membrane_stiffness_factor;
                                    modification.k77 = mc.membrane_stiffness_factor;
                                    modification.k78 = mc.membrane_stiffness_factor;
                                    modification.k88 = mc.membrane_stiffness_factor;
                                }
                                // The eccentric effects factor covers the six coupling entries
                                // k16, k17, k18, k27, k28 and k38; with the three groups above,
                                // these four groups cover the same 21 entries that the total
                                // stiffness case sets.
                                if (mc.eccentric_effects_stiffness_factorSpecified)
                                {
                                    modification.k16 = mc.eccentric_effects_stiffness_factor;
                                    modification.k17 = mc.eccentric_effects_stiffness_factor;
                                    modification.k18 = mc.eccentric_effects_stiffness_factor;
                                    modification.k27 = mc.eccentric_effects_stiffness_factor;
                                    modification.k28 = mc.eccentric_effects_stiffness_factor;
                                    modification.k38 = mc.eccentric_effects_stiffness_factor;

                                }

                                // Weight and mass factors are applied last, and only when
                                // specified.
                                if (mc.weight_factorSpecified) { modification.factor_weight = mc.weight_factor; }
                                if (mc.mass_factorSpecified) { modification.factor_mass = mc.mass_factor; }


                                break;
                            case surface_modification_semirigid mc:
                                // The schema's diaphragm type is mapped to the solver enum; an
                                // unmapped type throws from the helper.
                                modification.semirigid_diaph_type = ConvertSemirigidDiaphType(mc.type);
                                break;
                            default:
                                // Any subtype without a case ends conversion with an exception
                                // rather than a false return, so the caller cannot skip it
                                // silently.
                                throw new NotImplementedException("This Surface modification \"" + m.ToString() + "\" is not supported yet!");
                        }
                        // This is reached only after a case has completed without throwing.
                        ret = true;
                    }

                    return ret;
                }
                /// <summary>
                /// Maps the schema's semi-rigid type to the solver's diaphragm type. DEF is the one
                /// mapped value; every other value throws.
                /// </summary>
                private static semirigid_diaphragm_type ConvertSemirigidDiaphType(semirigid_type SRDT)
                {
                    semirigid_diaphragm_type value;
                    switch (SRDT)
                    {
                        case (semirigid_type.DEF):
                            value = semirigid_diaphragm_type.Def;
                            break;
                        default:
                            throw new Exception("Unknown type of semi-rigid diaphragm: \"" + SRDT.GetType().ToString() + "\".");
                    }
                    return value;
                }
            }
            /// <summary>
            /// Holds everything one deactivation step switches off. Every list starts empty and
            /// grows through the TryAddDeactivationModification overloads, which append and never
            /// remove or deduplicate, so an index given twice is stored twice.
            /// </summary>
            [Serializable]
            public class DeactivationModification
            {
                List<int> nodes = new List<int>();
                public List<int> Nodes { get { return nodes; } set { nodes = value; } }
                List<int> members = new List<int>();
                public List<int> Members { get { return members; } set { members = value; } }
                List<int> surfaces = new List<int>();
                public List<int> Surfaces { get { return surfaces; } set { surfaces = value; } }
                List<int> solids = new List<int>();
                public List<int> Solids { get { return solids; } set { solids = value; } }
                /// <summary>
                /// Holds contact deactivations from the schema and also the surface hinge entries
                /// that are generated when surfaces are deactivated.
                /// </summary>
                List<DeactivationContacts> contacts = new List<DeactivationContacts>();
                public List<DeactivationContacts> Contacts { get { return contacts; } set { contacts = value; } }
                List<int> subsoil_on_members = new List<int>();
                public List<int> Subsoil_on_members { get { return subsoil_on_members; } set { subsoil_on_members = value; } }
                List<int> subsoil_on_surfaces = new List<int>();
                public List<int> Subsoil_on_surfaces { get { return subsoil_on_surfaces; } set { subsoil_on_surfaces = value; } }
                /// <summary>
                /// Each support entry keeps its support indices together with an optional node
                /// filter and a direction list.
                /// </summary>
                List<DeactivationNodalSupportModification> nodal_supports = new List<DeactivationNodalSupportModification>();
                public List<DeactivationNodalSupportModification> Nodal_supports { get { return nodal_supports; } set { nodal_supports = value; } }
                List<DeactivationLineSupportModification> line_supports = new List<DeactivationLineSupportModification>();
                public List<DeactivationLineSupportModification> Line_supports { get { return line_supports; } set { line_supports = value; } }
                /// <summary>
                /// Holds section-based, surface-based and partial-thickness layer entries in one
                /// list; each entry's typ and partial fields tell them apart.
                /// </summary>
                List<DeactivationSurfaceSectionLayer> surface_section_layers = new List<DeactivationSurfaceSectionLayer>();
                public List<DeactivationSurfaceSectionLayer> Surface_section_layers { get { return surface_section_layers; } set { surface_section_layers = value; } }
                List<DeactivationMemberSectionPhysicalPart> member_section_parts = new List<DeactivationMemberSectionPhysicalPart>();
                public List<DeactivationMemberSectionPhysicalPart> Member_section_parts { get { return member_section_parts; } set { member_section_parts = value; } }
                /// <summary>
                /// Nonlinearity flags are combined by OR across calls, so a flag stays set once any
                /// call sets it.
                /// </summary>
                DeactivationNonlinearities nonlinearities = new DeactivationNonlinearities();
                public DeactivationNonlinearities Nonlinearities { get { return nonlinearities; } set { nonlinearities = value; } }
                /// <summary>
                /// IsEmpty counts this flag as content, but neither add overload assigns it.
                /// </summary>
                bool deactivate_section_warping = false;
                public bool Deactivate_section_warping { get { return deactivate_section_warping; } set { deactivate_section_warping = value; } }
                /// <summary>
                /// Merges only nonlinearity flags. A null argument, or one with no flag set,
                /// changes nothing, and the method still returns true.
                /// </summary>
                public bool TryAddDeactivationModification(deactivate_nonlinearities m)
                {
                    bool ret = false;
                    if (this != null)
                    {
                        DeactivationNonlinearities nonlin;
                        // The factory returns false with no flag set, and in that case nothing is
                        // merged.
                        if ((m != null) && (DeactivationNonlinearities.TryCreateDeactivationNonlinearitiesModification(m, out nonlin))) { Nonlinearities.Merge(nonlin); }
                        ret = true;
                    }
                    return ret;
                }
                /// <summary>
                /// Appends each part of one schema deactivation block that is present; absent
                /// (null) parts are skipped. The set value is used only for building contacts. The
                /// method returns true without reporting whether anything was added.
                /// </summary>
                public bool TryAddDeactivationModification(deactivation_type m, int set)
                {
                    bool ret = false;
                    if (this != null)
                    {
                        // Node indices are appended as they appear, so repeated calls accumulate
                        // them.
                        if (m.nodes != null) { Nodes.AddRange(VelkaData.ConvertUintArrayToList(m.nodes.refs)); }
                        if (m.members != null) { Members.AddRange(VelkaData.ConvertUintArrayToList(m.members.refs)); }
                        if (m.surfaces != null)
                        {
                            // Deactivated surfaces are recorded, and for every surface a hinge
                            // entry of type TURN_OFF is also generated so that their line contacts
                            // are switched off too.
                            List<int> surfIndexList = VelkaData.ConvertUintArrayToList(m.surfaces.refs);
                            if (surfIndexList.Count > 0)
                            {
                                Surfaces.AddRange(surfIndexList);
                                //At least one of the surfaces was deactivated, so deactivate any possible contacting lines by adding this piece of code:
                                List<DeactivationContacts.LineReleases.SurfaceHinge> surface_hinges = new List<DeactivationContacts.LineReleases.SurfaceHinge>(surfIndexList.Count);
                                // One hinge per surface index; with surfaces 3 and 7, two hinges
                                // are created, both TURN_OFF, and the other constructor arguments
                                // are left null.
                                surfIndexList.ForEach(x => surface_hinges.Add(new DeactivationContacts.LineReleases.SurfaceHinge(x, null, DeactivationContacts.e_type.TURN_OFF, null)));
                                // All generated hinges go into a single contacts entry whose other
                                // arguments are null.
                                Contacts.Add(new DeactivationContacts(null, null, new DeactivationContacts.LineReleases(null, null, surface_hinges), null, null));
                            }
                        }
                        if (m.solids != null) { Solids.AddRange(VelkaData.ConvertUintArrayToList(m.solids.refs)); }
                        if (m.contacts != null)
                        {
                            DeactivationContacts contact;
                            // A contacts entry is stored only when its factory succeeds; a failed
                            // conversion is dropped silently.
                            if (DeactivationContacts.TryCreateDeactivationContacts(m.contacts, set, out contact)) { Contacts.Add(contact); }
                        }
                        if (m.subsoil_on_members != null) { Subsoil_on_members.AddRange(VelkaData.ConvertUintArrayToList(m.subsoil_on_members.refs)); }
                        if (m.subsoil_on_surfaces != null) { Subsoil_on_surfaces.AddRange(VelkaData.ConvertUintArrayToList(m.subsoil_on_surfaces.refs)); }
                        // Each nodal support item is converted on its own; items whose factory
                        // returns false, for example because they have no support references, are
                        // skipped.
                        if (m.nodal_supports != null)
                        {
                            int len = m.nodal_supports.Length;
                            for (int i = 0; i < len; i++)
                            {
                                DeactivationNodalSupportModification sup;
                                if (DeactivationNodalSupportModification.TryCreateNodalSupportDeactivationModification(m.nodal_supports[i], out sup)) { Nodal_supports.Add(sup); }
                            }
                        }
                        if (m.line_supports != null)
                        {
                            int len = m.line_supports.Length;
                            for (int i = 0; i < len; i++)
                            {
                                DeactivationLineSupportModification sup;
                                // Line supports follow the same rule as nodal supports: only items
                                // with at least one support reference are kept.
                                if (DeactivationLineSupportModification.TryCreateLineSupportDeactivationModification(m.line_supports[i], out sup)) { Line_supports.Add(sup); }
                            }
                        }
                        if (m.surface_section_layers != null)
                        {
                            if (m.surface_section_layers.section != null)
                            {
                                int len = m.surface_section_layers.section.Length;
                                for (int i = 0; i < len; i++)
                                {
                                    // A section entry names a single section index and becomes a
                                    // by_section layer entry.
                                    DeactivationSurfaceSectionLayer layer = new DeactivationSurfaceSectionLayer(VelkaData.ConvertUint(m.surface_section_layers.section[i].@ref), VelkaData.ConvertUintArrayToList(m.surface_section_layers.section[i].layers));
                                    Surface_section_layers.Add(layer);
                                }
                            }
                            if (m.surface_section_layers.surface != null)
                            {
                                int len = m.surface_section_layers.surface.Length;
                                for (int i = 0; i < len; i++)
                                {
                                    // A surface entry names a list of surfaces and becomes a
                                    // by_surfaces layer entry.
                                    DeactivationSurfaceSectionLayer layer = new DeactivationSurfaceSectionLayer(VelkaData.ConvertUintArrayToList(m.surface_section_layers.surface[i].@ref), VelkaData.ConvertUintArrayToList(m.surface_section_layers.surface[i].layers));
                                    Surface_section_layers.Add(layer);
                                }
                            }
                        }
                        if ((m.surface_section_partial != null) && (m.surface_section_partial.surface != null))
                        {
                            int len = m.surface_section_partial.surface.Length;
                            for (int i = 0; i < len; i++)
                            {
                                // An item with neither top nor bottom specified is ignored.
                                if ((m.surface_section_partial.surface[i].topSpecified) || ((m.surface_section_partial.surface[i].bottomSpecified)))
                                {
                                    // A missing side becomes 0.0, so top 0.05 with no bottom gives
                                    // the pair (0.05, 0.0). The shift flag is read from the
                                    // enclosing partial block, not from each surface, and defaults
                                    // to false; it is stored as without_eccentricities.
                                    DeactivationSurfaceSectionLayer layer = new DeactivationSurfaceSectionLayer(VelkaData.ConvertUintArrayToList(m.surface_section_partial.surface[i].@ref), (m.surface_section_partial.surface[i].topSpecified ? m.surface_section_partial.surface[i].top : 0.0, m.surface_section_partial.surface[i].bottomSpecified ? m.surface_section_partial.surface[i].bottom : 0.0), m.surface_section_partial.without_reference_plane_shiftSpecified ? m.surface_section_partial.without_reference_plane_shift : false);
                                    Surface_section_layers.Add(layer);
                                }
                            }
                        }
                        // Member section parts mirror the surface layers: section items pass one
                        // section index, member items pass a list of member references, and both
                        // pass node, line and surface index lists.
                        if (m.member_section_physical_properties != null)
                        {
                            if (m.member_section_physical_properties.section != null)
                            {
                                int len = m.member_section_physical_properties.section.Length;
                                for (int i = 0; i < len; i++)
                                {
                                    DeactivationMemberSectionPhysicalPart part = new DeactivationMemberSectionPhysicalPart(VelkaData.ConvertUint(m.member_section_physical_properties.section[i].@ref), VelkaData.ConvertUintArrayToList(m.member_section_physical_properties.section[i].nodes), VelkaData.ConvertUintArrayToList(m.member_section_physical_properties.section[i].lines), VelkaData.ConvertUintArrayToList(m.member_section_physical_properties.section[i].surfaces));
                                    Member_section_parts.Add(part);
                                }
                            }
                            if (m.member_section_physical_properties.member != null)
                            {
                                int len = m.member_section_physical_properties.member.Length;
                                for (int i = 0; i < len; i++)
                                {
                                    DeactivationMemberSectionPhysicalPart part = new DeactivationMemberSectionPhysicalPart(VelkaData.ConvertUintArrayToList(m.member_section_physical_properties.member[i].@ref), VelkaData.ConvertUintArrayToList(m.member_section_physical_properties.member[i].nodes), VelkaData.ConvertUintArrayToList(m.member_section_physical_properties.member[i].lines), VelkaData.ConvertUintArrayToList(m.member_section_physical_properties.member[i].surfaces));
                                    Member_section_parts.Add(part);
                                }
                            }
                        }
                        // The nonlinearity flags inside the block are merged in the same way as in
                        // the single-argument overload.
                        if ((m.nonlinearities != null) && (DeactivationNonlinearities.TryCreateDeactivationNonlinearitiesModification(m.nonlinearities, out var nonlin))) { Nonlinearities.Merge(nonlin); }
                        ret = true;
                    }
                    return ret;
                }
                /// <summary>
                /// Returns true only when no list has an entry, no nonlinearity flag is set and
                /// section warping is off. The else-if chain stops at the first non-empty part
                /// found, so the order of checks does not change the result.
                /// </summary>
                public bool IsEmpty()
                {
                    bool ret = true;
                    // The flags are checked first; an instance that holds only flags is still not
                    // empty.
                    if (Nonlinearities.IsAny())
                    {
                        ret = false;
                    }
                    else if (Nodes.Count > 0)
                    {
                        ret = false;
                    }
                    else if (Members.Count > 0)
                    {
                        ret = false;
                    }
                    else if (Surfaces.Count > 0)
                    {
                        ret = false;
                    }
                    else if (Solids.Count > 0)
                    {
                        ret = false;
                    }
                    else if (Contacts.Count > 0)
                    {
                        ret = false;
                    }
                    else if (Subsoil_on_members.Count > 0)
                    {
                        ret = false;
                    }
                    else if (Subsoil_on_surfaces.Count > 0)
                    {
                        ret = false;
                    }
                    else if (Nodal_supports.Count > 0)
                    {
                        ret = false;
                    }
                    else if (Line_supports.Count > 0)
                    {
                        ret = false;
                    }
                    else if (Surface_section_layers.Count > 0)
                    {
                        ret = false;
                    }
                    else if (Member_section_parts.Count > 0)
                    {
                        ret = false;
                    }
                    else if (Deactivate_section_warping)
                    {
                        ret = false;
                    }
                    return ret;
                }
            }
            /// <summary>
            /// Holds 15 independent switches for kinds of nonlinearity to turn off; all are false
            /// after the parameterless constructor.
            /// </summary>
            [Serializable]
            public class DeactivationNonlinearities
            {
                public bool material_nonlinearity_models = false;
                public bool temperature_dependencies = false;
                public bool line_hinges = false;
                public bool line_releases = false;
                public bool member_types = false;
                public bool member_nonlinearity_types = false;
                public bool member_hinges = false;
                public bool member_nonlinearities = false;
                public bool contacts = false;
                public bool nodal_releases = false;
                public bool nodal_supports = false;
                public bool line_supports = false;
                public bool member_subsoils = false;
                public bool surface_subsoils = false;
                public bool surface_nonlinearity_types = false;
                public DeactivationNonlinearities() { }
                /// <summary>
                /// Takes the 15 flags in field order and stores them unchanged.
                /// </summary>
                public DeactivationNonlinearities(bool material_nonlinearity_models, bool temperature_dependencies, bool line_hinges, bool line_releases, bool member_types, bool member_nonlinearity_types, bool member_hinges, bool member_nonlinearities, bool contacts, bool nodal_releases, bool nodal_supports, bool line_supports, bool member_subsoils, bool surface_subsoils, bool surface_nonlinearity_types)
                {
                    this.material_nonlinearity_models = material_nonlinearity_models;
                    this.temperature_dependencies = temperature_dependencies;
                    this.line_hinges = line_hinges;
                    this.line_releases = line_releases;
                    this.member_types = member_types;
                    this.member_nonlinearity_types = member_nonlinearity_types;
                    this.member_hinges = member_hinges;
                    this.member_nonlinearities = member_nonlinearities;
                    this.contacts = contacts;
                    this.nodal_releases = nodal_releases;
                    this.nodal_supports = nodal_supports;
                    this.line_supports = line_supports;
                    this.member_subsoils = member_subsoils;
                    this.surface_subsoils = surface_subsoils;
                    this.surface_nonlinearity_types = surface_nonlinearity_types;
                }
                /// <summary>
                /// Combines by OR: flags already true stay true, and those set in the argument are
                /// added. Merging an instance with every flag false changes nothing.
                /// </summary>
                public void Merge(DeactivationNonlinearities non)
                {
                    material_nonlinearity_models |= non.material_nonlinearity_models;
                    temperature_dependencies |= non.temperature_dependencies;
                    line_hinges |= non.line_hinges;
                    line_releases |= non.line_releases;
                    member_types |= non.member_types;
                    member_nonlinearity_types |= non.member_nonlinearity_types;
                    member_hinges |= non.member_hinges;
                    member_nonlinearities |= non.member_nonlinearities;
                    contacts |= non.contacts;
                    nodal_supports |= non.nodal_supports;
                    nodal_releases |= non.nodal_releases;
                    line_supports |= non.line_supports;
                    member_subsoils |= non.member_subsoils;
                    surface_subsoils |= non.surface_subsoils;
                    surface_nonlinearity_types |= non.surface_nonlinearity_types;
                }
                /// <summary>
                /// True when at least one of the 15 flags is set.
                /// </summary>
                public bool IsAny()
                {
                    return (material_nonlinearity_models || temperature_dependencies || line_hinges || line_releases || member_types || member_nonlinearity_types || member_hinges || member_nonlinearities || contacts || nodal_releases || nodal_supports || line_supports || member_subsoils || surface_subsoils || surface_nonlinearity_types);
                }

                /// <summary>
                /// Builds the flags from the schema object, treating every unspecified value as
                /// false. It returns false with a null result when no flag ends up set, so callers
                /// merge only instances that carry something.
                /// </summary>
                public static bool TryCreateDeactivationNonlinearitiesModification(deactivate_nonlinearities m, out DeactivationNonlinearities modification)
                {
                    // The sixth argument, member_nonlinearity_types, is passed as the constant
                    // false, so this factory never sets that flag.
                    modification = new DeactivationNonlinearities((m.material_nonlinearity_modelsSpecified ? m.material_nonlinearity_models : false), (m.temperature_dependenciesSpecified ? m.temperature_dependencies : false), (m.line_hingesSpecified ? m.line_hinges : false), (m.line_releasesSpecified ? m.line_releases : false), (m.member_typesSpecified ? m.member_types : false), false, (m.member_hingesSpecified ? m.member_hinges : false), (m.member_nonlinearitiesSpecified ? m.member_nonlinearities : false), (m.contactsSpecified ? m.contacts : false), (m.nodal_releasesSpecified ? m.nodal_releases : false), (m.nodal_supportsSpecified ? m.nodal_supports : false), (m.line_supportsSpecified ? m.line_supports : false), (m.member_subsoilsSpecified ? m.member_subsoils : false), (m.surface_subsoilsSpecified ? m.surface_subsoils : false), (m.surface_nonlinearity_typesSpecified ? m.surface_nonlinearity_types : false));
                    // The IsAny result decides both the return value and whether the instance is
                    // kept.
                    bool ret = modification.IsAny();
                    if (!ret) { modification = null; }
                    return ret;
                }
            }
            /// <summary>
            /// Describes nodal supports to deactivate, with optional node filtering and
            /// per-direction filtering.
            /// </summary>
            [Serializable]
            public class DeactivationNodalSupportModification
            {
                public List<int> nodal_supports = new List<int>();
                public List<int> specific_nodes = new List<int>();
                /// <summary>
                /// A null list is stored when the schema gives no specific directions.
                /// </summary>
                public List<direction> deactivateList;
                public DeactivationNodalSupportModification() { }
                /// <summary>
                /// Null index lists keep the empty defaults, so both lists are never null after
                /// this constructor; the direction list is stored as given, including null.
                /// </summary>
                public DeactivationNodalSupportModification(List<int> nodal_supports, List<int> specific_nodes, List<direction> deactivateList)
                {
                    if (nodal_supports != null) { this.nodal_supports = nodal_supports; }
                    if (specific_nodes != null) { this.specific_nodes = specific_nodes; }
                    this.deactivateList = deactivateList;
                }

                /// <summary>
                /// Returns false with a null result when the item has no support references;
                /// otherwise it copies the node filter and converts directions only when they are
                /// present.
                /// </summary>
                public static bool TryCreateNodalSupportDeactivationModification(nodal_support_deactivate m, out DeactivationNodalSupportModification modification)
                {
                    bool ret = false;
                    modification = null;
                    List<int> suppIndexesList = VelkaData.ConvertUintArrayToList(m.refs);
                    if (suppIndexesList.Count > 0) { modification = new DeactivationNodalSupportModification(suppIndexesList, VelkaData.ConvertUintArrayToList(m.specific_nodes), (m.specific_directions != null) ? ConvertDirection(m.specific_directions) : null); ret = true; }
                    return ret;
                }
            }
            /// <summary>
            /// Same shape as the nodal support record, with line indices instead of node indices.
            /// </summary>
            [Serializable]
            public class DeactivationLineSupportModification
            {
                public List<int> line_supports = new List<int>();
                public List<int> specific_lines = new List<int>();
                public List<direction> deactivateList;
                public DeactivationLineSupportModification() { }
                /// <summary>
                /// Null index lists keep the empty defaults; the direction list defaults to null
                /// when omitted.
                /// </summary>
                public DeactivationLineSupportModification(List<int> line_supports, List<int> specific_lines, List<direction> deactivateList = null)
                {
                    if (line_supports != null) { this.line_supports = line_supports; }
                    if (specific_lines != null) { this.specific_lines = specific_lines; }
                    this.deactivateList = deactivateList;
                }

                /// <summary>
                /// Succeeds only with at least one support reference, like the nodal variant.
                /// </summary>
                public static bool TryCreateLineSupportDeactivationModification(line_support_deactivate m, out DeactivationLineSupportModification modification)
                {
                    bool ret = false;
                    modification = null;
                    List<int> suppIndexesList = VelkaData.ConvertUintArrayToList(m.refs);
                    if (suppIndexesList.Count > 0) { modification = new DeactivationLineSupportModification(suppIndexesList, VelkaData.ConvertUintArrayToList(m.specific_lines), (m.specific_directions != null) ? ConvertDirection(m.specific_directions) : null); ret = true; }
                    return ret;
                }
            }
            /// <summary>
            /// One layer deactivation entry, addressed either by a section or by a set of surfaces;
            /// the surface form can carry a partial top and bottom thickness instead of layer
            /// indices.
            /// </summary>
            [Serializable]
            public class DeactivationSurfaceSectionLayer
            {
                /// <summary>
                /// Tells the consumer which of section or surfaces holds the address.
                /// </summary>
                public enum e_type
                {
                    by_section,//section has effect
                    by_surfaces,//layer and surfaces have effect
                }
                public e_type typ;
                public int section;
                public List<int> surfaces = new List<int>();
                public List<int> layers = new List<int>();
                /// <summary>
                /// Null unless the partial-thickness constructor ran; it holds the top and bottom
                /// values as given.
                /// </summary>
                public (double top, double bottom)? @partial;
                /// <summary>
                /// Set only by the partial-thickness constructor, from the block's reference plane
                /// shift flag.
                /// </summary>
                public bool without_eccentricities;

                /// <summary>
                /// Marks the entry by_section; section stays unused in the surface forms, and a
                /// null layers argument keeps the empty default list.
                /// </summary>
                public DeactivationSurfaceSectionLayer(int section, List<int> layers)
                {
                    typ = e_type.by_section;
                    this.section = section;
                    if (layers != null) { this.layers = layers; }
                }
                /// <summary>
                /// Marks the entry by_surfaces and stores the surface list as given; a null layers
                /// argument keeps the empty default list.
                /// </summary>
                public DeactivationSurfaceSectionLayer(List<int> surfaces, List<int> layers)
                {
                    typ = e_type.by_surfaces;
                    this.surfaces = surfaces;
                    if (layers != null) { this.layers = layers; }
                }
                /// <summary>
                /// Leaves layers empty and records only the partial thickness and the eccentricity
                /// flag.
                /// </summary>
                public DeactivationSurfaceSectionLayer(List<int> surfaces, (double top, double bottom)? partial, bool without_eccentricities)
                {
                    typ = e_type.by_surfaces;
                    this.surfaces = surfaces;
                    this.partial = partial;
                    this.without_eccentricities = without_eccentricities;
                }
                /// <summary>
                /// Wraps this entry in a new list with capacity one.
                /// </summary>
                public List<DeactivationSurfaceSectionLayer> ToList()
                {
                    return new List<DeactivationSurfaceSectionLayer>(1) { this };
                }
            }
            [Serializable]
            public partial class DeactivationMemberSectionPhysicalPart
            {
                /// <summary>
                /// The address kind for this part, set alongside section or references.
                /// </summary>
                public e_type typ;
                /// <summary>
                /// Used when the part is addressed by a single section index.
                /// </summary>
                public int section;
            }
        }
    }
}
