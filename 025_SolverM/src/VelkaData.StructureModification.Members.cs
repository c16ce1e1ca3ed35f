/*
 * Turns the input model's node, member and member-hinge modification records into solver-side
 * modification objects, and merges several member or surface modifications into one. Each
 * TryCreate factory converts the record's refs to a list of indices and returns false when that
 * list is empty or the record's subtype is not handled. A handled record yields an object whose
 * fields start from neutral values: factors of 1, no deactivation and no creep. The Merge methods
 * fold a list into a single object: element lists are united, flags are OR-ed, factors are
 * multiplied, and creep factors are multiplied when present. Member modifications can also carry a
 * national code object, which builds the code string and decides whether plastic hinges apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

using static SolverMi.XML;

using Newtonsoft.Json;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class StructureModification
        {
            /// <summary>
            /// Kind of a section geometry as the section task hands it to the torsion solver
            /// (MinorTask sets spec bit 4, FemTors type 6, for a circle).
            /// </summary>
            public enum SectionType
            {
                circle = 6
            }
            public partial class NodeModification
            {
                /// <summary>
                /// Returns true only when refs holds at least one node and the record is a
                /// deactivation or a move. For any other subtype it returns false even though the
                /// out value already holds the new object.
                /// </summary>
                public static bool TryCreateNodeModification(node_modification_base m, out StructureModification.NodeModification modification)
                {
                    bool ret = false;
                    modification = null;

                    // An empty list skips every branch, so the method returns false and the out
                    // value stays null.
                    List<int> nodes = VelkaData.ConvertUintArrayToList(m.refs);
                    if (nodes.Count > 0)
                    {
                        modification = new NodeModification(nodes);
                        // The two subtypes set different fields: deactivate, or move_as_node,
                        // which is taken from the record's as_node reference.
                        if (m is node_modification_deactivate) modification.deactivate = true;
                        else if (m is node_modification_move tmp) modification.move_as_node = VelkaData.ConvertUint(tmp.as_node);
                        else return false;
                        ret = true;
                    }
                    return ret;
                }
            }
            /// <summary>
            /// Common base for every member modification kind; a list of these may mix plain
            /// modifications, section swaps and prestressing markers.
            /// </summary>
            [Serializable]
            public class MemberModification_base
            {
                /// <summary>
                /// Starts at -1; none of the factories here assign it.
                /// </summary>
                public int ix = -1;
                public List<int> members = new List<int>();
                /// <summary>
                /// Maps each supported record subtype to its modification class. With no member
                /// refs it returns false and leaves the out value null. An unhandled subtype also
                /// returns false. An out-of-range creep coefficient throws instead of returning.
                /// </summary>
                public static bool TryCreateMemberModification(member_modification_base m, out MemberModification_base modificationVen)
                {
                    bool ret = false;
                    modificationVen = null;

                    List<int> members = VelkaData.ConvertUintArrayToList(m.refs);
                    if (members.Count > 0)
                    {
                        if (m is member_properties_modification tmp1)
                        {
                            // A properties record counts only when tendon_prestressing is both
                            // specified and true. Otherwise the method returns false, so an unset
                            // or false flag produces no modification.
                            if (!tmp1.tendon_prestressingSpecified || !tmp1.tendon_prestressing) return false;
                            // The prestressing marker carries only the member list;
                            // MergeMemberModificationsWithoutSwap skips it.
                            MemberModificationTendonPrestressing modification = new MemberModificationTendonPrestressing(members);
                            modificationVen = modification;
                        }
                        else if (m is member_modification_deactivate)
                        {
                            MemberModification modification = new MemberModification(members);
                            modification.deactivate = true;
                            modificationVen = modification;
                        }
                        else if (m is member_stiffness_modification_total_stiffness_factor tmp2)
                        {
                            // A total factor scales all seven stiffness factors alike. For
                            // example, 0.5 sets Ax, Au, Av, Ix, Iu, Iv and Iw to 0.5, while weight
                            // and mass stay at 1.
                            MemberModification modification = new MemberModification(members);
                            modification.factor_Ax = tmp2.total_stiffness_factor;
                            modification.factor_Au = tmp2.total_stiffness_factor;
                            modification.factor_Av = tmp2.total_stiffness_factor;
                            modification.factor_Ix = tmp2.total_stiffness_factor;
                            modification.factor_Iu = tmp2.total_stiffness_factor;
                            modification.factor_Iv = tmp2.total_stiffness_factor;
                            modification.factor_Iw = tmp2.total_stiffness_factor;
                            modificationVen = modification;
                        }
                        else if (m is member_modification_creep tmp3)
                        {
                            double creep;
                            // The coefficient must be above -1, because the factor divides by 1 +
                            // coefficient; at -1 that would be a division by zero, and below -1
                            // the factor would turn negative.
                            if (tmp3.creep_coefficient <= -1.0f)
                                throw new Exception("Creep_coefficient at " + JsonConvert.SerializeObject(tmp3, Newtonsoft.Json.Formatting.None) + " is out of its bounderies (-1;∞)!");
                            else
                                creep = 1.0f / (1.0f + tmp3.creep_coefficient);

                            MemberModification modification = new MemberModification(members);
                            modification.creep = creep;
                            modificationVen = modification;
                        }
                        else if (m is member_stiffness_modification_partial_factors tmp4)
                        {
                            // Only the factors whose Specified flag is set are overwritten; every
                            // other factor keeps its neutral value of 1.
                            MemberModification modification = new MemberModification(members);
                            if (tmp4.axial_stiffness_factorSpecified) modification.factor_Ax = tmp4.axial_stiffness_factor;
                            if (tmp4.shear_stiffness_factor_uSpecified) modification.factor_Au = tmp4.shear_stiffness_factor_u;
                            if (tmp4.shear_stiffness_factor_vSpecified) modification.factor_Av = tmp4.shear_stiffness_factor_v;
                            if (tmp4.torsional_stiffness_factorSpecified) modification.factor_Ix = tmp4.torsional_stiffness_factor;
                            if (tmp4.bending_stiffness_factor_uSpecified) modification.factor_Iu = tmp4.bending_stiffness_factor_u;
                            if (tmp4.bending_stiffness_factor_vSpecified) modification.factor_Iv = tmp4.bending_stiffness_factor_v;
                            if (tmp4.warping_factorSpecified) modification.factor_Iw = tmp4.warping_factor;
                            if (tmp4.weight_factorSpecified) modification.factor_weight = tmp4.weight_factor;
                            if (tmp4.mass_factorSpecified) modification.factor_mass = tmp4.mass_factor;
                            // The code is built only when the record carries one, so code stays
                            // null otherwise.
                            if (tmp4.code != null) modification.code = MemberModification.Code.CreateCode(tmp4.code);
                            modificationVen = modification;
                        }
                        else if (m is member_section_swap_modification tmp5)
                        {
                            // A section swap carries only the members and the new section index,
                            // and the merge skips it.
                            modificationVen = new MemberModificationSectionSwap(members, VelkaData.ConvertUint(tmp5.new_section));
                        }
                        else return false;
                        ret = true;
                    }
                    return ret;
                }
            }
            /// <summary>
            /// Replaces the section of the listed members with the section at new_section.
            /// </summary>
            [Serializable]
            public class MemberModificationSectionSwap : MemberModification_base
            {
                public int new_section;
                public MemberModificationSectionSwap(List<int> members, int new_section)
                {
                    this.members = members;
                    this.new_section = new_section;
                }
            }
            /// <summary>
            /// Marks the listed members for tendon prestressing; it holds no data besides the
            /// member list.
            /// </summary>
            [Serializable]
            public class MemberModificationTendonPrestressing : MemberModification_base
            {
                public MemberModificationTendonPrestressing(List<int> members)
                {
                    this.members = members;
                }
            }
            /// <summary>
            /// Plain member modification: deactivation flags, multiplicative stiffness, weight and
            /// mass factors, an optional creep factor and an optional national code.
            /// </summary>
            [Serializable]
            public class MemberModification : MemberModification_base
            {
                public bool warping_deactivate;
                public bool deactivate;
                /// <summary>
                /// Each factor multiplies the matching section stiffness; 1 leaves it unchanged,
                /// and merging multiplies the factors together.
                /// </summary>
                public double factor_Ax = 1;
                public double factor_Au = 1;
                public double factor_Av = 1;
                public double factor_Ix = 1;
                public double factor_Iu = 1;
                public double factor_Iv = 1;
                public double factor_Iw = 1;

                public double factor_weight = 1;
                public double factor_mass = 1;
                /// <summary>
                /// Null means no creep was given. Otherwise it holds the reduction factor 1 / (1 +
                /// coefficient), not the coefficient itself.
                /// </summary>
                public double? creep;

                public Code code;
                /// <summary>
                /// Leaves every field at its initializer: factors of 1, an empty member list, and
                /// no creep or code. MergeMemberModificationsWithoutSwap builds on this as the
                /// neutral starting value.
                /// </summary>
                public MemberModification() => System.Diagnostics.Debug.Assert(false, "not to be used");
                /// <summary>
                /// All optional arguments default to the neutral values, so passing only members
                /// yields a modification that changes nothing.
                /// </summary>
                public MemberModification(List<int> members,
                                            bool warping_deactivate = false,
                                            bool deactivate = false,
                                            double factor_Ax = 1,
                                            double factor_Au = 1,
                                            double factor_Av = 1,
                                            double factor_Ix = 1,
                                            double factor_Iu = 1,
                                            double factor_Iv = 1,
                                            double factor_Iw = 1,
                                            double factor_weight = 1,
                                            double factor_mass = 1,
                                            double? creep = null,
                                            Code code = null)
                {
                    this.members = members;
                    this.warping_deactivate = warping_deactivate;
                    this.deactivate = deactivate;
                    this.factor_Ax = factor_Ax;
                    this.factor_Au = factor_Au;
                    this.factor_Av = factor_Av;
                    this.factor_Ix = factor_Ix;
                    this.factor_Iu = factor_Iu;
                    this.factor_Iv = factor_Iv;
                    this.factor_Iw = factor_Iw;
                    this.factor_weight = factor_weight;
                    this.factor_mass = factor_mass;
                    this.creep = creep;
                    this.code = code;
                }
                /// <summary>
                /// Folds m into this object, so the result of a run of merges does not depend on
                /// the order of the factors. The exception is code, where the last non-null one
                /// wins.
                /// </summary>
                private void Merge(MemberModification m)
                {
                    // Union drops duplicate member indices; for example, [1,2] with [2,3] gives
                    // [1,2,3].
                    members = members.Union(m.members).ToList();
                    // A deactivation flag set by any merged modification stays set.
                    warping_deactivate = warping_deactivate || m.warping_deactivate;
                    deactivate = deactivate || m.deactivate;
                    // Factors compound: 0.5 merged with 0.8 gives Ax 0.4.
                    factor_Ax *= m.factor_Ax;
                    factor_Au *= m.factor_Au;
                    factor_Av *= m.factor_Av;
                    factor_Ix *= m.factor_Ix;
                    factor_Iu *= m.factor_Iu;
                    factor_Iv *= m.factor_Iv;
                    factor_Iw *= m.factor_Iw;
                    factor_weight *= m.factor_weight;
                    factor_mass *= m.factor_mass;
                    // Creep factors multiply only when both are present. For example, 1/3 with 0.5
                    // gives 1/6. A null on one side leaves the other side's factor as it is.
                    if (m.creep != null) creep = creep != null ? creep * m.creep : m.creep;
                    // A later non-null code replaces any earlier one through VelkaData.DeepClone;
                    // a null code leaves the current one in place.
                    if (m.code != null) code = VelkaData.DeepClone(m.code);
                }

                /// <summary>
                /// Combines every plain MemberModification in the list into one object. A null or
                /// empty list gives null. A list holding only swaps or prestressing markers gives a
                /// neutral modification with no members. Any other subtype throws, and the
                /// exception text includes the item's JSON.
                /// </summary>
                public static MemberModification MergeMemberModificationsWithoutSwap(List<StructureModification.MemberModification_base> modifications)
                {
                    MemberModification modification = null;
                    if (modifications != null && modifications.Count > 0)
                    {
                        modification = new MemberModification();
                        for (int i = 0; i < modifications.Count; i++)
                        {
                            // Section swaps and prestressing markers are passed over, so callers
                            // must handle them on their own.
                            if (modifications[i] is StructureModification.MemberModification tmp) modification.Merge(tmp);
                            else if (modifications[i] is MemberModificationSectionSwap || modifications[i] is MemberModificationTendonPrestressing) continue; // tady se nejedna o MemberModification
                            else throw new Exception("Unknown MemberModification " + JsonConvert.SerializeObject(modifications[i], Newtonsoft.Json.Formatting.None));
                        }
                    }
                    return modification;
                }
                /// <summary>
                /// National design code attached to a member stiffness modification, together with
                /// the optional reduction factor and the list of reduced stiffness terms.
                /// </summary>
                [Serializable]
                public class Code
                {
                    public enum e_code { Aisc, Csa, Gb, Ec, Din, Nen}
                    public e_code code;
                    public double? reduction_factor;
                    /// <summary>
                    /// Comma-separated tags of the reduced stiffness terms, for example "EAX,GIX".
                    /// It stays null when no flag is set.
                    /// </summary>
                    public string red_code;
                    public Code(e_code code,
                                double? reduction_factor = null,
                                bool red_EAx = false,
                                bool red_GAy = false,
                                bool red_GAz = false,
                                bool red_GIx = false,
                                bool red_EIy = false,
                                bool red_EIz = false,
                                bool red_EIw = false)
                    {
                        this.code = code;
                        this.reduction_factor = reduction_factor;
                        // Each flag adds its tag in a fixed order, and string.Join keeps that
                        // order in red_code.
                        List<string> list = new List<string>();
                        if (red_EAx) list.Add("EAX");
                        if (red_GAy) list.Add("GAY");
                        if (red_GAz) list.Add("GAZ");
                        if (red_GIx) list.Add("GIX");
                        if (red_EIy) list.Add("EIY");
                        if (red_EIz) list.Add("EIZ");
                        if (red_EIw) list.Add("GIW");
                        // With no flags set, red_code stays null, and GetProString then appends
                        // nothing.
                        if (list.Count > 0) red_code = string.Join(",", list);
                    }
                    /// <summary>
                    /// A null input gives a null Code. An AISC record passes only its reduction
                    /// factor, so it gets no reduced terms. A CSA record passes six stiffness
                    /// flags. Any other subtype throws.
                    /// </summary>
                    public static Code CreateCode(member_stiffness_modification_code_base m)
                    {
                        Code code = null;
                        if (m != null)
                        {
                            if (m is member_stiffness_modification_code_aisc tmp1) code = new Code(e_code.Aisc, tmp1.reduction_factor);
                            else if (m is member_stiffness_modification_code_csa tmp2) code = new Code(e_code.Csa, 
                                                                                                        tmp2.reduction_factor, 
                                                                                                        tmp2.axial_stiffness_factor,
                                                                                                        tmp2.shear_stiffness_factor_u,
                                                                                                        tmp2.shear_stiffness_factor_v,
                                                                                                        tmp2.torsional_stiffness_factor,
                                                                                                        tmp2.bending_stiffness_factor_u,
                                                                                                        tmp2.bending_stiffness_factor_v);
                            else throw new Exception("Can not use base class " + m.ToString() + "!");
                        }
                        return code;
                    }
                    /// <summary>
                    /// Builds the code string for the solver. For example, Csa with the axial and
                    /// torsional flags gives "CODE = CSA,EAX,GIX", and Ec with no flags gives "CODE
                    /// = EC".
                    /// </summary>
                    public string GetProString()
                    {
                        string tmp = GetProString(code);
                        // The comma is added only when red_code has content, so a code with no
                        // reduced terms ends right after the code name.
                        if (!string.IsNullOrWhiteSpace(red_code)) tmp += "," + red_code;
                        return tmp;
                    }
                    /// <summary>
                    /// Maps each enum value to its text after the "CODE = " prefix; a value outside
                    /// the six names throws.
                    /// </summary>
                    private static string GetProString(e_code iCode)
                    {
                        string tmp = "CODE = ";
                        switch (iCode)
                        {
                            case e_code.Din: tmp += "DIN"; break;
                            case e_code.Ec: tmp += "EC"; break;
                            case e_code.Nen: tmp += "NEN"; break;
                            case e_code.Aisc: tmp += "AISC"; break;
                            case e_code.Csa: tmp += "CSA"; break;
                            case e_code.Gb: tmp += "GB"; break;
                            default: throw new Exception("Unsupported national code " + iCode.ToString());
                        }
                        return tmp;
                    }
                    /// <summary>
                    /// Returns true for Ec, Din and Nen and false for Aisc, Csa and Gb; any other
                    /// value throws.
                    /// </summary>
                    public bool PlasticHinges()
                    {
                        bool ret = false;
                        switch (code)
                        {
                            case e_code.Aisc:
                            case e_code.Csa:
                            case e_code.Gb:
                                break;

                            case e_code.Ec:
                            case e_code.Din:
                            case e_code.Nen:
                                ret = true;
                                break;
                            default: throw new Exception("Unsupported national code " + code.ToString());
                        }
                        return ret;
                    }
                }
            }
            /// <summary>
            /// Modifies the hinges of the listed members: it can deactivate them as a whole or in
            /// chosen directions, scale their stiffness in each of seven directions, and apply at
            /// the start, the end or both ends.
            /// </summary>
            [Serializable]
            public class MemberHingeModification
            {
                public enum e_location { start, end, both}
                public int ix = -1;
                public List<int> members = new List<int>();
                /// <summary>
                /// Null means no deactivation. The type comes from
                /// VelkaData.StructureModification.ConvertContactDeactivation.
                /// </summary>
                public DeactivationContacts.e_type? deactivate;
                /// <summary>
                /// Directions to deactivate. It is filled only when the record lists specific
                /// directions and the type is not TURN_OFF.
                /// </summary>
                public List<direction> deactivateList;
                /// <summary>
                /// Each factor scales the hinge stiffness in one direction, through CalcModifiedC.
                /// </summary>
                public double factor_x = 1;
                public double factor_y = 1;
                public double factor_z = 1;
                public double factor_phi_x = 1;
                public double factor_phi_y = 1;
                public double factor_phi_z = 1;
                public double factor_dof_7 = 1;
                public e_location location;
                /// <summary>
                /// Leaves all factors at 1, the member list empty and the location at start, the
                /// enum's first value.
                /// </summary>
                public MemberHingeModification() => System.Diagnostics.Debug.Assert(false, "not to be used");
                /// <summary>
                /// Unlike the parameterless constructor, the location defaults to both ends here.
                /// </summary>
                public MemberHingeModification(List<int> members,
                                                DeactivationContacts.e_type? deactivate = null,
                                                double factor_x = 1,
                                                double factor_y = 1,
                                                double factor_z = 1,
                                                double factor_phi_x = 1,
                                                double factor_phi_y = 1,
                                                double factor_phi_z = 1,
                                                double factor_dof_7 = 1,
                                                e_location location = e_location.both)
                {
                    this.members = members;
                    this.deactivate = deactivate;
                    this.factor_x = factor_x;
                    this.factor_y = factor_y;
                    this.factor_z = factor_z;
                    this.factor_phi_x = factor_phi_x;
                    this.factor_phi_y = factor_phi_y;
                    this.factor_phi_z = factor_phi_z;
                    this.factor_dof_7 = factor_dof_7;
                    this.location = location;
                }

                /// <summary>
                /// START and END map to their own ends; any other side value maps to both.
                /// </summary>
                private static e_location ConvertHingeLocation(member_sides side)
                {
                    e_location location;
                    switch (side)
                    {
                        case member_sides.START: location = e_location.start; break;
                        case member_sides.END: location = e_location.end; break;
                        default: location = e_location.both; break;
                    }
                    return location;
                }

                /// <summary>
                /// Returns true for a deactivation or factor record with at least one member ref.
                /// It returns false for no refs, leaving the out value null. It also returns false
                /// for another subtype, even though the out value is already set. A conflicting
                /// deactivation setup throws.
                /// </summary>
                public static bool TryCreateMemberHingeModification(member_hinge_modification_base m, out MemberHingeModification modification)
                {
                    bool ret = false;
                    modification = null;

                    List<int> member = VelkaData.ConvertUintArrayToList(m.refs);
                    if (member.Count > 0)
                    {
                        // Starts from neutral factors and no deactivation, with only the location
                        // taken from the record, so later branches overwrite just what the record
                        // provides.
                        modification = new MemberHingeModification(member, null, 1, 1, 1, 1, 1, 1, 1, ConvertHingeLocation(m.member_side));
                        if (m is member_hinge_deactivate tmp1)
                        {
                            modification.deactivate = VelkaData.StructureModification.ConvertContactDeactivation(tmp1.deactivation_type);
                            // A null or empty specific_directions array leaves deactivateList
                            // null.
                            if ((tmp1.specific_directions != null && tmp1.specific_directions.Length > 0))
                            {
                                // TURN_OFF cannot be combined with specific directions, so that
                                // combination throws instead of picking one.
                                if (modification.deactivate == DeactivationContacts.e_type.TURN_OFF) throw new Exception("member_hinge_deactivate cannot be set to TURN_OFF together with the specific_directions!");
                                modification.deactivateList = VelkaData.ConvertDirection(tmp1.specific_directions);
                            }
                        }
                        else if (m is member_hinge_modification_factor tmp2)
                        {
                            // Only the specified factors replace the neutral value of 1; the other
                            // directions keep full hinge stiffness.
                            if (tmp2.translation_x_factorSpecified) modification.factor_x = tmp2.translation_x_factor;
                            if (tmp2.translation_y_factorSpecified) modification.factor_y = tmp2.translation_y_factor;
                            if (tmp2.translation_z_factorSpecified) modification.factor_z = tmp2.translation_z_factor;
                            if (tmp2.rotation_phi_x_factorSpecified) modification.factor_phi_x = tmp2.rotation_phi_x_factor;
                            if (tmp2.rotation_phi_y_factorSpecified) modification.factor_phi_y = tmp2.rotation_phi_y_factor;
                            if (tmp2.rotation_phi_z_factorSpecified) modification.factor_phi_z = tmp2.rotation_phi_z_factor;
                            if (tmp2.warping_factorSpecified) modification.factor_dof_7 = tmp2.warping_factor;
                        }
                        else return false;
                        ret = true;
                    }
                    return ret;
                }

                /// <summary>
                /// Scales stiffness c by the factor for dir. For example, c = 1000 with
                /// factor_phi_y = 0.5 gives 500 for phi_y. A direction outside the seven handled
                /// ones throws.
                /// </summary>
                public double CalcModifiedC(double c, direction dir)
                {
                    double c_ret = c;
                    switch (dir)
                    {
                        case direction.x: c_ret *= factor_x; break;
                        case direction.y: c_ret *= factor_y; break;
                        case direction.z: c_ret *= factor_z; break;
                        case direction.phi_x: c_ret *= factor_phi_x; break;
                        case direction.phi_y: c_ret *= factor_phi_y; break;
                        case direction.phi_z: c_ret *= factor_phi_z; break;
                        case direction.dof_7: c_ret *= factor_dof_7; break;
                        default: throw new Exception("Unsupported MemberHinge direction \"" + dir.ToString() + "\".");
                    }
                    return c_ret;
                }
            }
            [Serializable]
            public partial class SurfaceModification
            {
                /// <summary>
                /// Starts at -1; nothing in this class assigns it.
                /// </summary>
                public int ix = -1;
                public List<int> surfaces = new List<int>();
                public bool deactivate;
                /// <summary>
                /// Null means the section is kept; merging always resets it to null.
                /// </summary>
                public int? new_section = null;

                /// <summary>
                /// Multiplicative factors for the surface stiffness terms named by their index
                /// pairs. Each starts at 1, and merging multiplies them term by term.
                /// </summary>
                public double k11 = 1;
                public double k12 = 1;
                public double k13 = 1;
                public double k22 = 1;
                public double k23 = 1;
                public double k33 = 1;
                public double k44 = 1;
                public double k45 = 1;
                public double k55 = 1;
                public double k66 = 1;
                public double k67 = 1;
                public double k68 = 1;
                public double k77 = 1;
                public double k78 = 1;
                public double k88 = 1;
                public double k16 = 1;
                public double k17 = 1;
                public double k18 = 1;
                public double k27 = 1;
                public double k28 = 1;
                public double k38 = 1;

                /// <summary>
                /// It can be set only inside this class; Merge takes it from the first modification
                /// that has one.
                /// </summary>
                public System.Nullable<semirigid_diaphragm_type> semirigid_diaph_type { get; private set; }

                public double factor_weight = 1;
                public double factor_mass = 1;
                /// <summary>
                /// Null means no creep; when creep is present, merging multiplies it the same way
                /// as for members.
                /// </summary>
                public double? creep = null;

                /// <summary>
                /// Leaves every factor at 1, the surface list empty, and creep and the diaphragm
                /// type null. MergeSurfaceModifications uses it as the neutral starting value.
                /// </summary>
                public SurfaceModification() => System.Diagnostics.Debug.Assert(false, "not to be used");
                /// <summary>
                /// The optional arguments cover the section, the stiffness factors, weight and
                /// mass; creep and the diaphragm type are not set here.
                /// </summary>
                public SurfaceModification(List<int> surfaces, 
                                            bool deactivate = false, 
                                            int? new_section = null,
                                            double k11 = 1,
                                            double k12 = 1,
                                            double k13 = 1,
                                            double k22 = 1,
                                            double k23 = 1,
                                            double k33 = 1,
                                            double k44 = 1,
                                            double k45 = 1,
                                            double k55 = 1,
                                            double k66 = 1,
                                            double k67 = 1,
                                            double k68 = 1,
                                            double k77 = 1,
                                            double k78 = 1,
                                            double k88 = 1,
                                            double k16 = 1,
                                            double k17 = 1,
                                            double k18 = 1,
                                            double k27 = 1,
                                            double k28 = 1,
                                            double k38 = 1,
                                            double factor_weight = 1,
                                            double factor_mass = 1)
                {
                    this.surfaces = surfaces;
                    this.deactivate = deactivate;
                    this.new_section = new_section;
                    this.k11 = k11;
                    this.k12 = k12;
                    this.k13 = k13;
                    this.k22 = k22;
                    this.k23 = k23;
                    this.k33 = k33;
                    this.k44 = k44;
                    this.k45 = k45;
                    this.k55 = k55;
                    this.k66 = k66;
                    this.k67 = k67;
                    this.k68 = k68;
                    this.k77 = k77;
                    this.k78 = k78;
                    this.k88 = k88;
                    this.k16 = k16;
                    this.k17 = k17;
                    this.k18 = k18;
                    this.k27 = k27;
                    this.k28 = k28;
                    this.k38 = k38;
                    this.factor_weight = factor_weight;
                    this.factor_mass = factor_mass;
                }
                /// <summary>
                /// Folds m into this object: surfaces are united, deactivate is OR-ed, and every
                /// stiffness, weight and mass factor is multiplied.
                /// </summary>
                private void Merge(SurfaceModification m)
                {
                    // Union drops duplicate surface indices while keeping their first-seen order.
                    surfaces = surfaces.Union(m.surfaces).ToList();
                    deactivate = deactivate || m.deactivate;
                    // Because of this line, a merged surface modification never carries a new
                    // section, even when only one input had one.
                    new_section = null; // nepodporuji
                    k11 *= m.k11;
                    k12 *= m.k12;
                    k13 *= m.k13;
                    k22 *= m.k22;
                    k23 *= m.k23;
                    k33 *= m.k33;
                    k44 *= m.k44;
                    k45 *= m.k45;
                    k55 *= m.k55;
                    k66 *= m.k66;
                    k67 *= m.k67;
                    k68 *= m.k68;
                    k77 *= m.k77;
                    k78 *= m.k78;
                    k88 *= m.k88;
                    k16 *= m.k16;
                    k17 *= m.k17;
                    k18 *= m.k18;
                    k27 *= m.k27;
                    k28 *= m.k28;
                    k38 *= m.k38;
                    if (m.creep != null) creep = creep != null ? creep * m.creep : m.creep;
                    // The diaphragm type is taken from the first input that has one. Later equal
                    // values change nothing, and a different value throws.
                    if (m.semirigid_diaph_type != null)
                    {
                        if (semirigid_diaph_type != null)
                        {
                            if (semirigid_diaph_type != m.semirigid_diaph_type) throw new Exception("Multiple semirigid_diaph_type is used, this is not allowed!");
                        }
                        else semirigid_diaph_type = m.semirigid_diaph_type;
                    }
                    // Weight and mass factors compound; for example, 0.9 merged with 0.5 gives
                    // 0.45.
                    factor_weight *= m.factor_weight;
                    factor_mass *= m.factor_mass;
                }

                /// <summary>
                /// Returns true when any stiffness factor differs from 1 by more than eps. Weight,
                /// mass, creep and deactivation are not checked. For example, k44 = 1.000001
                /// differs by 1e-6, which is more than the default 1e-12, so the result is true.
                /// </summary>
                public bool HasKMod(double eps = 1e-12)
                {
                    return Math.Abs(k11 - 1) > eps 
                        || Math.Abs(k12 - 1) > eps 
                        || Math.Abs(k13 - 1) > eps 
                        || Math.Abs(k22 - 1) > eps 
                        || Math.Abs(k23 - 1) > eps 
                        || Math.Abs(k33 - 1) > eps 
                        || Math.Abs(k44 - 1) > eps 
                        || Math.Abs(k45 - 1) > eps 
                        || Math.Abs(k55 - 1) > eps 
                        || Math.Abs(k66 - 1) > eps 
                        || Math.Abs(k67 - 1) > eps 
                        || Math.Abs(k68 - 1) > eps 
                        || Math.Abs(k77 - 1) > eps 
                        || Math.Abs(k78 - 1) > eps 
                        || Math.Abs(k88 - 1) > eps 
                        || Math.Abs(k16 - 1) > eps 
                        || Math.Abs(k17 - 1) > eps 
                        || Math.Abs(k18 - 1) > eps 
                        || Math.Abs(k27 - 1) > eps 
                        || Math.Abs(k28 - 1) > eps 
                        || Math.Abs(k38 - 1) > eps;
                }

                /// <summary>
                /// A null or empty list gives null. Otherwise every item is merged in order into
                /// one neutral starting object, so even a single-item list comes back as a new
                /// object with its section reset to null.
                /// </summary>
                public static SurfaceModification MergeSurfaceModifications(List<StructureModification.SurfaceModification> modifications)
                {
                    SurfaceModification modification = null;
                    if (modifications != null && modifications.Count > 0)
                    {
                        modification = new SurfaceModification();
                        for (int i = 0; i < modifications.Count; i++)
                        {
                            // Each item passes through Merge, so a diaphragm type that conflicts
                            // with an earlier one stops the whole merge with an exception.
                            modification.Merge(modifications[i]);
                        }
                    }
                    return modification;
                }
            }
        }
    }
}
