/*
 * Turns one parsed structure_modification_type element into a StructureModification. Each input
 * category (materials, sections, nodes, members, hinges, surfaces, supports, subsoils, temperature
 * load) goes to its own TryCreate factory. A successful result is either kept in the matching list
 * or, when it is flagged as a deactivation, moved into the one shared DeactivationModification.
 * Once every category has been read, an empty deactivation is dropped; otherwise deactivated
 * members and surfaces are removed from the remaining modifications. The helper types hold id
 * lists and multipliers that default to 1.0 and are overwritten only by input values marked as
 * specified.
 */
using System;
using System.Linq;

namespace SolverM {

	public partial class VelkaData {
        
        public partial class StructureModification {

            /// <summary>
            /// Every list on the result is filled by one pass per input category, in a fixed order,
            /// and vd is passed on by reference only to the temperature-load factory. The method
            /// has a single return, which yields true, so a caller learns of bad input only through
            /// the exceptions thrown here or by the factories. Entries whose factory returns false,
            /// for example because they have an empty refs array, are dropped without any message.
            /// </summary>
            public static bool TryCreateStructureModification(SolverMi.XML.structure_modification_type sm, ref VelkaData vd, out StructureModification modification) {
                modification = new StructureModification();
                // The deactivation container is created before any loop so that the node, member,
                // surface, support and subsoil loops can all append to it; it is set to null at
                // the end if nothing was added.
                modification.deactivation = new DeactivationModification();
                modification.id = ConvertUint(sm.id);
                // num and j are reused by every category loop below; each loop resets them before
                // use.
                int num, j;
                if (sm.materials != null) {
                    num = sm.materials.Count();
                    for (j = 0; j < num; j++) {
                        MaterialModification materialModif;
                        // Only entries with at least one referenced material come back true, so
                        // material entries with empty refs never reach the list.
                        if (MaterialModification.TryCreateMaterialModification(sm.materials[j], out materialModif)) {
                            modification.materials.Add(materialModif); 
                        }
                    }
                }
                if (sm.member_sections != null) {
                    num = sm.member_sections.Count();
                    for (j = 0; j < num; j++) {
                        MemberSectionModification memberSectionModif;
                        if (MemberSectionModification.TryCreateMemberSectionModification(sm.member_sections[j], out memberSectionModif)) {
                            modification.memberSections.Add(memberSectionModif);
                        }
                    }
                }
                if (sm.nodes != null) {
                    num = sm.nodes.Count();
                    for (j = 0; j < num; j++) {
                        NodeModification nodeModif;
                        if (NodeModification.TryCreateNodeModification(sm.nodes[j], out nodeModif)) {
                            // A deactivating node entry contributes only its node ids to the
                            // deactivation; the NodeModification object itself is discarded.
                            if (nodeModif.deactivate) {
                                modification.deactivation.Nodes.AddRange(nodeModif.nodes);
                            } else {
                                modification.nodes.Add(nodeModif);
                            }
                        }
                    }
                }
                if (sm.members != null) {
                    num = sm.members.Count();
                    for (j = 0; j < num; j++) {
                        MemberModification_base memberModif_base;
                        // A successful member result takes one of three paths: a plain
                        // MemberModification with deactivate set adds its ids to the deactivation;
                        // one without the flag is kept; section swap and tendon prestressing
                        // results are kept without checking any flag.
                        if (MemberModification_base.TryCreateMemberModification(sm.members[j], out memberModif_base)) {
                            var memberModif = memberModif_base as MemberModification;
                            if (memberModif != null) {
                                if (memberModif.deactivate) {
                                    modification.deactivation.Members.AddRange(memberModif_base.members);
                                } else {
                                    modification.members.Add(memberModif_base);
                                }
                            } else if (memberModif_base is MemberModificationSectionSwap || memberModif_base is MemberModificationTendonPrestressing) {
                                modification.members.Add(memberModif_base);
                            } else {
                                // Any other subtype coming back from the factory aborts the whole
                                // structure modification, so each new member modification class
                                // needs its own branch above.
                                throw new Exception("Unknown member modification " + memberModif_base?.GetType());
                            }
                        }
                    }
                } 
                if (sm.member_hinges != null) {
                    num = sm.member_hinges.Count();
                    for (j = 0; j < num; j++) {
                        MemberHingeModification hingeModif;
                        if (MemberHingeModification.TryCreateMemberHingeModification(sm.member_hinges[j], out hingeModif)) {
                            modification.memberHinges.Add(hingeModif);
                        }
                    }
                }
                if (sm.surfaces != null) {
                    num = sm.surfaces.Count();
                    for (j = 0; j < num; j++) {
                        SurfaceModification surfModif;
                        if (SurfaceModification.TryCreateSurfaceModification(sm.surfaces[j], out surfModif)) {
                            // Deactivating surface entries are reduced to their surface ids, in
                            // the same way as nodes and members.
                            if (surfModif.deactivate) {
                                modification.deactivation.Surfaces.AddRange(surfModif.surfaces);
                            } else {
                                modification.surfaces.Add(surfModif);
                            }
                        }
                    }
                }
                if (sm.nodal_supports != null) {
                    num = sm.nodal_supports.Count();
                    for (j = 0; j < num; j++) {
                        NodalSupportModification nodalSuppModif;
                        if (NodalSupportModification.TryCreateNodalSupportModification(sm.nodal_supports[j], out nodalSuppModif)) {
                            if (nodalSuppModif.deactivate) {
                                // Unlike nodes, members and surfaces, a nodal support deactivation
                                // keeps the supports, the specific nodes and the direction list
                                // together in one record. The direction list stays null when the
                                // input named no directions.
                                modification.deactivation.Nodal_supports.Add(new DeactivationNodalSupportModification(nodalSuppModif.supports,
                                nodalSuppModif.nodes, nodalSuppModif.deactivateList));
                            } else {
                                modification.nodalSupports.Add(nodalSuppModif);
                            }
                        }
                    }
                }
                if (sm.line_supports != null) {
                    num = sm.line_supports.Count();
                    for (j = 0; j < num; j++) {
                        LineSupportModification lineSuppModif;
                        if (LineSupportModification.TryCreateLineSupportModification(sm.line_supports[j], out lineSuppModif)) {
                            if (lineSuppModif.deactivate) {
                                // Line support deactivations keep the support ids paired with
                                // their specific lines, but they carry no direction list.
                                modification.deactivation.Line_supports.Add(new DeactivationLineSupportModification(lineSuppModif.supports,
                                lineSuppModif.lines));
                            } else {
                                modification.lineSupports.Add(lineSuppModif);
                            }
                        }
                    }
                }
                if (sm.member_subsoils != null) {
                    num = sm.member_subsoils.Count();
                    for (j = 0; j < num; j++) {
                        MemberSubsoilModification memberSubsModif;
                        if (MemberSubsoilModification.TryCreateMemberSubsoilModification(sm.member_subsoils[j], out memberSubsModif)) {
                            // Deactivated member subsoils go into Subsoil_on_members, which is a
                            // list separate from Members. For that reason they do not trigger the
                            // member trimming further below.
                            if (memberSubsModif.deactivate) {
                                modification.deactivation.Subsoil_on_members.AddRange(memberSubsModif.members);
                            } else {
                                modification.memberSubsoil.Add(memberSubsModif);
                            }
                        }
                    }
                }
                if (sm.surface_subsoils != null) {
                    num = sm.surface_subsoils.Count();
                    for (j = 0; j < num; j++) {
                        SurfaceSubsoilModification surfSubsModif;
                        if (SurfaceSubsoilModification.TryCreateSurfaceSubsoilModification(sm.surface_subsoils[j], out surfSubsModif)) {
                            if (surfSubsModif.deactivate) {
                                modification.deactivation.Subsoil_on_surfaces.AddRange(surfSubsModif.surfaces);
                            } else {
                                modification.surfaceSubsoil.Add(surfSubsModif);
                            }
                        }
                    }
                }
                // The temperature element is a single item, not an array. vd is needed so that the
                // factory can look up load cases and load combinations by id.
                if (sm.assign_temperature_from_load != null) {
                    TemperatureLoadModification tempModif;
                    if (TemperatureLoadModification.TryCreateTemperatureLoadModification(sm.assign_temperature_from_load, ref vd, out tempModif)) {
                        modification.temperatureLoad = tempModif;
                    }
                }
                if (sm.deactivation != null) {
                    // The general deactivation element is merged with vd.@set available. The
                    // nonlinearity deactivation uses the overload that takes no set.
                    modification.deactivation.TryAddDeactivationModification(sm.deactivation, vd.@set);
                }
                if (sm.deactivate_nonlinearities != null) {
                    modification.deactivation.TryAddDeactivationModification(sm.deactivate_nonlinearities);
                }

                // An empty container is replaced by null, so later code only needs a null check to
                // know that nothing is deactivated; IsEmpty handles both null and empty.
                if (modification.deactivation.IsEmpty()) {
                    modification.deactivation = null;
                } else {
                    // Deactivate members that was deactivated
                    if (modification.deactivation.Members.Count > 0) {
                        // The loop runs backwards so that RemoveAt(i) only shifts entries that
                        // have already been visited. Example: the entries are A{1,2} and B{3}, and
                        // member 3 is deactivated. B becomes empty and is removed, while A stays
                        // {1,2}; an entry {2,5} with member 2 deactivated would become {5}.
                        for (int i = modification.members.Count - 1; i > -1; i--) {
                            // Except returns distinct elements, so a list such as {4,4,5} becomes
                            // {4,5} here even when none of its members is deactivated. The
                            // trimming applies to every MemberModification_base, including section
                            // swaps and tendon prestressing.
                            var members = modification.members[i].members.Except(modification.deactivation.Members).ToList();
                            if (members.Count == 0) {
                                // Remove
                                modification.members.RemoveAt(i);
                            } else {
                                // Adjust list
                                modification.members[i].members = members;
                            }
                        }
                        // Member subsoil modifications are trimmed against the same deactivated
                        // member ids, and the same rules apply: entries left empty are removed and
                        // the others get a reduced list.
                        for (int i = modification.memberSubsoil.Count - 1; i > -1; i--) {
                            var members = modification.memberSubsoil[i].members.Except(modification.deactivation.Members).ToList();
                            if (members.Count == 0) {
                                // Remove
                                modification.memberSubsoil.RemoveAt(i);
                            } else {
                                // Adjust list
                                modification.memberSubsoil[i].members = members;
                            }
                        }
                    }
                    // Deactivate surfaces that was deactivated
                    if (modification.deactivation.Surfaces.Count > 0) {
                        // Surface modifications are trimmed against the deactivated surface ids.
                        // Node, support and surface subsoil lists are left exactly as parsed.
                        for (int i = modification.surfaces.Count - 1; i > -1; i--) {
                            var surfaces = modification.surfaces[i].surfaces.Except(modification.deactivation.Surfaces).ToList();
                            if (surfaces.Count == 0) {
                                // Remove
                                modification.surfaces.RemoveAt(i);
                            } else {
                                // Adjust list
                                modification.surfaces[i].surfaces = surfaces;
                            }
                        }
                    }
                }

                return true;
            }

            /// <summary>
            /// The modification counts as non-empty as soon as any collection has an entry, the
            /// imperfection flag is set, a temperature load exists, or a non-empty deactivation is
            /// present.
            /// </summary>
            public bool IsEmpty() {
                // Each test can only set the result to false, so the order of the else-if chain
                // affects how many checks run but never the answer.
                bool result = true;
                if (imperfectionSupportModification) { result = false; } else if (materials.Count > 0) { result = false; } else if (memberSections.Count > 0) { result = false; }
                else if (nodes.Count > 0) { result = false; } else if (members.Count > 0) { result = false; } else if (memberHinges.Count > 0) { result = false; }
                else if (nodalSupports.Count > 0) { result = false; } else if (lineSupports.Count > 0) { result = false; } else if (memberSubsoil.Count > 0) { result = false; }
                else if (surfaceSubsoil.Count > 0) { result = false; } else if (surfaces.Count > 0) { result = false; } else if (temperatureLoad != null) { result = false; 
                } else if (deactivation != null && !deactivation.IsEmpty()) { result = false; }
                return result;
            }

            /// <summary>
            /// Returns the single code shared by all plain MemberModification entries that carry
            /// one, or null when none does. Section swap and tendon prestressing entries are
            /// ignored, and so are deactivated members, because those were never added to members.
            /// Example: the codes A, null, A give A, while the codes A and B throw.
            /// </summary>
            public MemberModification.Code.e_code? GetCode() {
                // go throug all members and return code if some was specified
                MemberModification.Code.e_code? code = null;
                foreach (MemberModification_base memberModif_base in members) {
                    var memberModif = memberModif_base as MemberModification;
                    if (memberModif != null) {
                        if (memberModif.code != null) {
                            if (code != null) {
                                // Two different codes cannot coexist in one analysis; repeating
                                // the same code is accepted.
                                if (code.Value != memberModif.code.code) {
                                    throw new Exception(string.Format("Multiple member codes ({0} and {1}) cannot by combined in one analysis",
                                        code.Value, memberModif.code.code));
                                } else {
                                    code = memberModif.code.code;
                                }
                            } else {
                                code = memberModif.code.code;
                            }
                        }
                    }

                }

                return code;
            }

            /// <summary>
            /// Maps the input contact deactivation enum one to one; any value other than STIFFEN or
            /// TURN_OFF throws.
            /// </summary>
            private static DeactivationContacts.e_type ConvertContactDeactivation(SolverMi.XML.contact_deactivation_type t) {
                switch (t) {
                    case SolverMi.XML.contact_deactivation_type.STIFFEN: return DeactivationContacts.e_type.STIFFEN;
                    case SolverMi.XML.contact_deactivation_type.TURN_OFF: return DeactivationContacts.e_type.TURN_OFF;
                    default: throw new Exception("Unsupported contact_deactivation_type = " + t.ToString());
                }
            }
            
            /// <summary>
            /// Wraps a Loads object built only from the thermal load cases that the input refers to
            /// directly or through load combinations.
            /// </summary>
            [Serializable]
            public class TemperatureLoadModification {
                public Loads loads;

                /// <summary>
                /// The private constructor forces creation through
                /// TryCreateTemperatureLoadModification, which builds an instance only when at
                /// least one thermal case was found.
                /// </summary>
                private TemperatureLoadModification(Loads loads) {
                    this.loads = loads;
                }

                /// <summary>
                /// Builds a list of (load case id, factor) pairs and returns false, with tempModif
                /// left null, when the list ends up empty. Load cases named directly get the factor
                /// 1.0, and non-thermal cases are skipped. No deduplication is done, so a case
                /// named directly and also through a combination appears twice.
                /// </summary>
                public static bool TryCreateTemperatureLoadModification(SolverMi.XML.assign_temperature_from_load m, ref VelkaData vd, out TemperatureLoadModification tempModif) {
                    bool result = false;
                    tempModif = null;
                    System.Collections.Generic.List<Tuple<int, double>> lc = new System.Collections.Generic.List<Tuple<int, double>>();

                    // The Specified flags guard the arrays, so an absent array is never read.
                    if (m.load_caseSpecified) {
                        var loadS_use = ConvertUintArray(m.load_case).ToList();
                        foreach (int id in loadS_use) {
                            if(vd.loads.GetLoadCaseById(id).isThermalLoad) {
                                lc.Add(Tuple.Create<int, double>(id, 1.0));
                            }
                        }
                    }

                    if (m.load_combinationSpecified) {
                        var loadComb_use = ConvertUintArray(m.load_combination).ToList();
                        foreach (int id in loadComb_use) {
                            var lcd = vd.load_combinations.GetLoadCombinationById(id);
                            // lc and lc_factor are parallel lists read with the same index.
                            // Example: cases {3 thermal, 4 not} with factors {1.35, 1.5} add only
                            // (3, 1.35).
                            for (int i = 0; i < lcd.lc.Count; i++) {
                                if (lcd.lc[i].isThermalLoad) {
                                    lc.Add(Tuple.Create<int, double>(lcd.lc[i].id, lcd.lc_factor[i]));
                                }
                            }
                        }
                    }

                    if (lc.Count > 0) {
                        // The collected pairs are passed as a StaticalLoads set; the two other
                        // arguments are given as null.
                        Loads loads = new Loads(Loads.e_type.StaticalLoads, lc, null, null, ref vd);
                        tempModif = new TemperatureLoadModification(loads);
                        result = true;
                    }

                    return result;
                }

            }

            [Serializable]
            public class MaterialModification {
                /// <summary>
                /// Referenced material ids; the constructor replaces the initial empty list with
                /// the list it is given.
                /// </summary>
                public System.Collections.Generic.List<int> materials = new System.Collections.Generic.List<int>();

                public MaterialModification(System.Collections.Generic.List<int> materials) {
                    this.materials = materials;
                }

                /// <summary>
                /// The refs count is checked first, so an entry with no materials returns false
                /// before its subtype is examined, even an unsupported one. With materials present,
                /// a factor entry keeps its factor, a creep entry is turned into a factor, a swap
                /// entry records the new material id, and any other subtype throws
                /// NotImplementedException.
                /// </summary>
                public static bool TryCreateMaterialModification(SolverMi.XML.material_modification_type_base mm, out MaterialModification materialModif) {
                    bool result = false;
                    materialModif = null;
                    var materials = ConvertUintArrayToList(mm.refs);
                    if (materials.Count > 0) {
                        SolverMi.XML.material_modification_factor fm = mm as SolverMi.XML.material_modification_factor;
                        SolverMi.XML.material_modification_creep mc;
                        SolverMi.XML.material_type_swap_modification mt;
                        if (fm != null) {
                            materialModif = new MaterialModificationFactor(materials, fm.factor_for_E_and_G);
                            result = true;
                        } else if ((mc = mm as SolverMi.XML.material_modification_creep) != null) {
                            // The creep coefficient becomes the factor 1/(1+φ). For example, φ =
                            // 1.5 gives 1/2.5 = 0.4 and φ = 0 gives 1.0. The result is the same
                            // class as a direct factor, so later code cannot tell the two inputs
                            // apart.
                            materialModif = new MaterialModificationFactor(materials, 1.0/(1.0+mc.creep_coefficient));
                            result = true;
                        } else if ((mt = mm as SolverMi.XML.material_type_swap_modification) != null) {
                            materialModif = new MaterialModificationSwap(materials, ConvertUint(mt.new_material));
                            result = true;
                        }
                        else { throw new NotImplementedException("This type of material_modification (" + mm.GetType().ToString() + ") is not implemented!"); }
                    }

                    return result;
                }

                [Serializable]
                public class MaterialModificationFactor : MaterialModification {
                    /// <summary>
                    /// The multiplier taken from factor_for_E_and_G, or derived from creep; its
                    /// default is 1.0.
                    /// </summary>
                    public double factor_E_G = 1.0;

                    public MaterialModificationFactor(System.Collections.Generic.List<int> materials, double factor_E_G) : base(materials) {
                        this.factor_E_G = factor_E_G;
                    }
                    
                }

                [Serializable]
                public class MaterialModificationSwap : MaterialModification {
                    /// <summary>
                    /// The id of the replacement material, converted from the unsigned input value.
                    /// </summary>
                    public int new_material;

                    public MaterialModificationSwap(System.Collections.Generic.List<int> materials, int new_material) : base(materials) {
                        this.new_material = new_material;
                    }

                }

            }

            [Serializable]
            public class NodalSupportModification {
                /// <summary>
                /// supports holds the referenced support ids; nodes holds the specific_nodes from
                /// the input, if any.
                /// </summary>
                public System.Collections.Generic.List<int> supports = new System.Collections.Generic.List<int>(), nodes = new System.Collections.Generic.List<int>();
                /// <summary>
                /// deactivate is set only for nodal_support_deactivate input. deactivateList stays
                /// null unless that input names at least one specific direction.
                /// </summary>
                public bool deactivate = false; public System.Collections.Generic.List<direction> deactivateList;
                public int ix = -1;
                /// <summary>
                /// There is one multiplier per translation and rotation component, each starting at
                /// 1.0. Only the components whose Specified flag is set in the input are
                /// overwritten.
                /// </summary>
                public double factor_x = 1.0, factor_y = 1.0, factor_z = 1.0, factor_phi_x = 1.0, factor_phi_y = 1.0, factor_phi_z = 1.0;

                public NodalSupportModification() { }
                public NodalSupportModification(System.Collections.Generic.List<int> supports, System.Collections.Generic.List<int> nodes, bool deactivate = false,
                    double factor_x = 1.0, double factor_y = 1.0, double factor_z = 1.0, double factor_phi_x = 1.0, double factor_phi_y = 1.0, double factor_phi_z = 1.0) {
                    this.supports = supports; this.nodes = nodes; this.deactivate = deactivate;
                    this.factor_x = factor_x; this.factor_y = factor_y; this.factor_z = factor_z;
                    this.factor_phi_x = factor_phi_x; this.factor_phi_y = factor_phi_y; this.factor_phi_z = factor_phi_z;
                }

                /// <summary>
                /// An entry must reference at least one support, or the method returns false with a
                /// null modification. A deactivate input sets the flag and possibly the direction
                /// list; a factor input copies the specified multipliers. Any other subtype returns
                /// false even though modification is already assigned; StructureModification reads
                /// modification only when true is returned.
                /// </summary>
                public static bool TryCreateNodalSupportModification(SolverMi.XML.nodal_support_modification_base m, out NodalSupportModification modification) {
                    bool result = false;
                    modification = null;
                    var supports = ConvertUintArrayToList(m.refs);
                    var nodes = ConvertUintArrayToList(m.specific_nodes);
                    if (supports.Count > 0) {
                        modification = new NodalSupportModification(supports, nodes);
                        SolverMi.XML.nodal_support_deactivate deact;
                        SolverMi.XML.nodal_support_modification_factor fm;
                        if ((deact = m as SolverMi.XML.nodal_support_deactivate) != null) {
                            modification.deactivate = true;
                            // An empty specific_directions array is treated the same as a missing
                            // one and leaves deactivateList null.
                            if (deact.specific_directions != null && deact.specific_directions.Length != 0) {
                                modification.deactivateList = ConvertDirection(deact.specific_directions);
                            }
                            result = true;
                        } else if ((fm = m as SolverMi.XML.nodal_support_modification_factor) != null) {
                            if (fm.translation_x_factorSpecified) modification.factor_x = fm.translation_x_factor;
                            if (fm.translation_y_factorSpecified) modification.factor_y = fm.translation_y_factor;
                            if (fm.translation_z_factorSpecified) modification.factor_z = fm.translation_z_factor;
                            if (fm.rotation_phi_x_factorSpecified) modification.factor_phi_x = fm.rotation_phi_x_factor;
                            if (fm.rotation_phi_y_factorSpecified) modification.factor_phi_y = fm.rotation_phi_y_factor;
                            if (fm.rotation_phi_z_factorSpecified) modification.factor_phi_z = fm.rotation_phi_z_factor;
                            result = true;
                        }



                    }

                    return result;
                }

            }

            [Serializable]
            public class LineSupportModification {
                /// <summary>
                /// supports holds the referenced line support ids; lines holds the specific_lines
                /// from the input.
                /// </summary>
                public System.Collections.Generic.List<int> supports = new System.Collections.Generic.List<int>(), lines = new System.Collections.Generic.List<int>();
                public bool deactivate = false;
                public double factor_x = 1.0, factor_y = 1.0, factor_z = 1.0, factor_phi_x = 1.0, factor_phi_y = 1.0, factor_phi_z = 1.0;

                public LineSupportModification() { }
                public LineSupportModification(System.Collections.Generic.List<int> supports, System.Collections.Generic.List<int> lines, bool deactivate = false,
                    double factor_x = 1.0, double factor_y = 1.0, double factor_z = 1.0, double factor_phi_x = 1.0, double factor_phi_y = 1.0, double factor_phi_z = 1.0) {
                    this.supports = supports; this.lines = lines; this.deactivate = false;
                    this.factor_x = factor_x; this.factor_y = factor_y; this.factor_z = factor_z;
                    this.factor_phi_x = factor_phi_x; this.factor_phi_y = factor_phi_y; this.factor_phi_z = factor_phi_z;
                }

                /// <summary>
                /// Follows the same pattern as the nodal support factory. The deactivate case needs
                /// only a type test, because a line support deactivation carries no direction data.
                /// The return value is false when refs is empty or the subtype is neither
                /// deactivate nor factor.
                /// </summary>
                public static bool TryCreateLineSupportModification(SolverMi.XML.line_support_modification_base m, out LineSupportModification modification) {
                    bool result = false;
                    modification = null;
                    var supports = ConvertUintArrayToList(m.refs);
                    var lines = ConvertUintArrayToList(m.specific_lines);
                    if (supports.Count > 0) {
                        modification = new LineSupportModification(supports, lines);
                        SolverMi.XML.line_support_modification_factor fm;
                        if (m is SolverMi.XML.line_support_deactivate) {
                            // The flag is set after construction, so it alone decides whether
                            // StructureModification routes this entry into the deactivation.
                            modification.deactivate = true;
                            result = true;
                        } else if ((fm = m as SolverMi.XML.line_support_modification_factor) != null) {
                            if (fm.translation_x_factorSpecified) modification.factor_x = fm.translation_x_factor;
                            if (fm.translation_y_factorSpecified) modification.factor_y = fm.translation_y_factor;
                            if (fm.translation_z_factorSpecified) modification.factor_z = fm.translation_z_factor;
                            if (fm.rotation_phi_x_factorSpecified) modification.factor_phi_x = fm.rotation_phi_x_factor;
                            if (fm.rotation_phi_y_factorSpecified) modification.factor_phi_y = fm.rotation_phi_y_factor;
                            if (fm.rotation_phi_z_factorSpecified) modification.factor_phi_z = fm.rotation_phi_z_factor;
                            result = true;
                        }



                    }

                    return result;
                }

            }

            [Serializable]
            public class MemberSubsoilModification {
                public System.Collections.Generic.List<int> members = new System.Collections.Generic.List<int>();
                public bool deactivate = false;
                /// <summary>
                /// Seven multipliers: translation x, y and z, shear x, y and z, and rotation about
                /// x, all starting at 1.0.
                /// </summary>
                public double factor_x = 1.0, factor_y = 1.0, factor_z = 1.0, factor_shear_x = 1.0, factor_shear_y = 1.0, factor_shear_z = 1.0, factor_phi_x = 1.0;

                public MemberSubsoilModification() { }
                public MemberSubsoilModification(System.Collections.Generic.List<int> members, bool deactivate = false,
                    double factor_x = 1.0, double factor_y = 1.0, double factor_z = 1.0, double factor_shear_x = 1.0, double factor_shear_y = 1.0, double factor_shear_z = 1.0, double factor_phi_x = 1.0) {
                    this.members = members; this.deactivate = false;
                    this.factor_x = factor_x; this.factor_y = factor_y; this.factor_z = factor_z;
                    this.factor_shear_x = factor_shear_x; this.factor_shear_y = factor_shear_y; this.factor_shear_z = factor_shear_z;
                    this.factor_phi_x = factor_phi_x;
                }

                /// <summary>
                /// Requires at least one referenced member. A member_subsoil_deactivate input sets
                /// the flag; a factor input copies only the specified multipliers. Any other
                /// subtype returns false.
                /// </summary>
                public static bool TryCreateMemberSubsoilModification(SolverMi.XML.member_subsoil_modification_base m, out MemberSubsoilModification modification) {
                    bool result = false;
                    modification = null;
                    var members = ConvertUintArrayToList(m.refs);
                    if (members.Count > 0) {
                        modification = new MemberSubsoilModification(members);
                        SolverMi.XML.member_subsoil_modification_factor fm;
                        if (m is SolverMi.XML.member_subsoil_deactivate) {
                            // The flag is assigned here rather than through the constructor, and
                            // StructureModification relies on it to move these member ids into
                            // Subsoil_on_members.
                            modification.deactivate = true;
                            result = true;
                        } else if ((fm = m as SolverMi.XML.member_subsoil_modification_factor) != null) {
                            if (fm.translation_x_factorSpecified) modification.factor_x = fm.translation_x_factor;
                            if (fm.translation_y_factorSpecified) modification.factor_y = fm.translation_y_factor;
                            if (fm.translation_z_factorSpecified) modification.factor_z = fm.translation_z_factor;
                            if (fm.shear_x_factorSpecified) modification.factor_shear_x = fm.shear_x_factor;
                            if (fm.shear_y_factorSpecified) modification.factor_shear_y = fm.shear_y_factor;
                            if (fm.shear_z_factorSpecified) modification.factor_shear_z = fm.shear_z_factor;
                            if (fm.rotation_phi_x_factorSpecified) modification.factor_phi_x = fm.rotation_phi_x_factor;
                            result = true;
                        }



                    }

                    return result;
                }

        }

            [Serializable]
            public class SurfaceSubsoilModification {
                public System.Collections.Generic.List<int> surfaces = new System.Collections.Generic.List<int>();
                public bool deactivate = false;
                /// <summary>
                /// Five multipliers: translation x, y and z and the two transverse shears xz and
                /// yz, all starting at 1.0.
                /// </summary>
                public double factor_x = 1.0, factor_y = 1.0, factor_z = 1.0, factor_shear_xz = 1.0, factor_shear_yz = 1.0;

                public SurfaceSubsoilModification() { }
                public SurfaceSubsoilModification(System.Collections.Generic.List<int> surfaces, bool deactivate = false,
                    double factor_x = 1.0, double factor_y = 1.0, double factor_z = 1.0, double factor_shear_xz = 1.0, double factor_shear_yz = 1.0) {
                    this.surfaces = surfaces; this.deactivate = false;
                    this.factor_x = factor_x; this.factor_y = factor_y; this.factor_z = factor_z;
                    this.factor_shear_xz = factor_shear_xz; this.factor_shear_yz = factor_shear_yz;
                }

                /// <summary>
                /// The same shape as the member subsoil factory, applied to surface ids. A
                /// deactivated result is routed into Subsoil_on_surfaces by StructureModification.
                /// </summary>
                public static bool TryCreateSurfaceSubsoilModification(SolverMi.XML.surface_subsoil_modification_base m, out SurfaceSubsoilModification modification) {
                    bool result = false;
                    modification = null;
                    var surfaces = ConvertUintArrayToList(m.refs);
                    if (surfaces.Count > 0) {
                        modification = new SurfaceSubsoilModification(surfaces);
                        SolverMi.XML.surface_subsoil_modification_factor fm;
                        if (m is SolverMi.XML.surface_subsoil_deactivate) {
                            // The flag is assigned here, after construction, and it alone sends
                            // these surface ids into Subsoil_on_surfaces.
                            modification.deactivate = true;
                            result = true;
                        } else if ((fm = m as SolverMi.XML.surface_subsoil_modification_factor) != null) {
                            if (fm.translation_x_factorSpecified) modification.factor_x = fm.translation_x_factor;
                            if (fm.translation_y_factorSpecified) modification.factor_y = fm.translation_y_factor;
                            if (fm.translation_z_factorSpecified) modification.factor_z = fm.translation_z_factor;
                            if (fm.shear_xz_factorSpecified) modification.factor_shear_xz = fm.shear_xz_factor;
                            if (fm.shear_yz_factorSpecified) modification.factor_shear_yz = fm.shear_yz_factor;
                            result = true;
                        }



                    }

                    return result;
                }



            }

            [Serializable]
            public class MemberSectionModification {
                public System.Collections.Generic.List<int> sections = new System.Collections.Generic.List<int>();
                /// <summary>
                /// Multipliers for the axial area, the two shear areas, the torsion constant and
                /// the two bending moments of inertia, each starting at 1.0.
                /// </summary>
                public double factor_Ax = 1.0, factor_Au = 1.0, factor_Av = 1.0, factor_Ix = 1.0, factor_Iu = 1.0, factor_Iv = 1.0;

                public MemberSectionModification() { }
                public MemberSectionModification(System.Collections.Generic.List<int> sections,
                    double factor_Ax = 1.0, double factor_Au = 1.0, double factor_Av = 1.0, double factor_Ix = 1.0, double factor_Iu = 1.0, double factor_Iv = 1.0) {
                    this.sections = sections;
                    this.factor_Ax = factor_Ax; this.factor_Au = factor_Au; this.factor_Av = factor_Av;
                    this.factor_Ix = factor_Ix; this.factor_Iu = factor_Iu; this.factor_Iv = factor_Iv;
                }

                /// <summary>
                /// Has no subtype dispatch: any entry with at least one referenced section returns
                /// true, even if none of its factors is specified, in which case all factors stay
                /// 1.0.
                /// </summary>
                public static bool TryCreateMemberSectionModification(SolverMi.XML.section_modification_type m, out MemberSectionModification modification) {
                    bool result = false;
                    modification = null;
                    var sections = ConvertUintArrayToList(m.refs);
                    if (sections.Count > 0) {
                        modification = new MemberSectionModification(sections);
                        if (m.axial_area_factorSpecified) modification.factor_Ax = m.axial_area_factor;
                        if (m.area_shear_u_factorSpecified) modification.factor_Au = m.area_shear_u_factor;
                        if (m.area_shear_v_factorSpecified) modification.factor_Av = m.area_shear_v_factor;
                        if (m.moment_of_inertia_torsion_factorSpecified) modification.factor_Ix = m.moment_of_inertia_torsion_factor;
                        if (m.moment_of_bending_u_factorSpecified) modification.factor_Iu = m.moment_of_bending_u_factor;
                        if (m.moment_of_bending_v_factorSpecified) modification.factor_Iv = m.moment_of_bending_v_factor;

                        result = true;
                    }

                    return result;
                }


            }

            [Serializable]
            public partial class NodeModification {
                /// <summary>
                /// nodes holds the node ids. A deactivating instance is reduced to these ids by
                /// StructureModification. move_as_node is null unless the constructor is given a
                /// value.
                /// </summary>
                public System.Collections.Generic.List<int> nodes = new System.Collections.Generic.List<int>();
                public bool deactivate = false; public int? move_as_node;

                public NodeModification() { }
                public NodeModification(System.Collections.Generic.List<int> nodes, bool deactivate = false, int? move_as_node = null ) {
                    this.nodes = nodes; this.deactivate = deactivate; this.move_as_node = move_as_node;
                }
            }
        }
    }

}
