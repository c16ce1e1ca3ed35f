/*
 * Converts deserialized XML analysis input into the solver's own settings objects, and writes or
 * reads geotechnical data for the solver. CreateMethod turns a spectral analysis element into a
 * MethodClass by mapping the combination-rule subtype, the missing-mass options and the
 * signed-results choice, and it throws on subtypes it does not know. The geotechnical settings
 * classes are chosen by the XML settings subtype. Geotechnical_models collects solid and surface
 * groups keyed by model id and emits SUPM, MAPREF, WATER and SOILIN_S text lines for the solid
 * groups. Per-element soil column height and weight are computed from the mesh's soil depth data
 * and passed through a binary .SDP file made of a four-value header and fixed-size records.
 */
using SolverMc;
using SolverMi;
using System;
using System.Collections.Generic;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class SpectralAnalysis : AnalysisSettings
        {
            public partial class MethodClass
            {
                public enum e_type
                {
                    Srss,
                    Cqc,
                    Sum_Abs,
                    Max
                };
                /// <summary>
                /// How signed results are taken from a dominant mode; only
                /// using_dominant_mode_manual carries a mode number in the int? half of the
                /// signed-results pair.
                /// </summary>
                public enum e_type_mode
                {
                    none,
                    using_dominant_mode_auto,
                    using_dominant_mode_auto_directional,
                    using_dominant_mode_manual
                };
                public enum e_type_zero_periodic_accel
                {
                    none,
                    response_spectrum,
                    last_calculated_fequency,
                    user_defined
                }
                /// <summary>
                /// Reads the combination rule first, because it fixes the method type and also
                /// carries the signed-results settings used further down. Options that are absent
                /// in the XML keep neutral values: damping, unify-eigenshapes, zpa and the
                /// overturning level stay null, residual mode and equivalent linear combination
                /// stay false, and ZPA handling stays none. A rule type that is not matched throws,
                /// so no MethodClass is built from an unknown rule.
                /// </summary>
                public static MethodClass CreateMethod(XML.spectral_analysis s)
                {
                    double? damping = null;
                    double? uee = null;
                    e_type type = default;
                    switch (s.combination_rules_for_periodic_responses)
                    {
                        // Only the constant-damping CQC variant supplies a damping value; the
                        // variable-damping variant below leaves damping null with the same Cqc
                        // type.
                        case XML.combination_rule_CQC_constant_damping a:
                            damping = a.damping;
                            type = e_type.Cqc;
                            break;
                        case XML.combination_rule_CQC_variable_damping a:
                            type = e_type.Cqc;
                            break;
                        // SRSS and MAX copy unify_eigenshapes only when its Specified flag is set,
                        // so an unset value stays null rather than false.
                        case XML.combination_rule_SRSS a:
                            if (a.unify_eigenshapesSpecified)
                            {
                                uee = a.unify_eigenshapes;
                            }
                            type = e_type.Srss;
                            break;
                        case XML.combination_rule_ABSOLUTE_SUM a:
                            type = e_type.Sum_Abs;
                            break;
                        case XML.combination_rule_MAX a:
                            if (a.unify_eigenshapesSpecified)
                            {
                                uee = a.unify_eigenshapes;
                            }
                            type = e_type.Max;
                            break;
                        default:
                            throw new Exception("Missing or unknown combination_rules_for_periodic_responses = " + s.combination_rules_for_periodic_responses.ToString() + "!");
                    }
                    bool residual_mode = false;
                    e_type_zero_periodic_accel zero_periodic_acceleration = e_type_zero_periodic_accel.none;
                    double? zpa = null;
                    // With no include_missing_masses element, residual mode stays off and ZPA
                    // stays none; zero_periodic_acceleration is read only when its Specified flag
                    // is set.
                    if (s.include_missing_masses is not null)
                    {
                        residual_mode = s.include_missing_masses.residual_mode;
                        if (s.include_missing_masses.zero_periodic_accelerationSpecified)
                        {
                            switch (s.include_missing_masses.zero_periodic_acceleration)
                            {
                                case XML.zero_periodic_accelerations.ACCORDING_TO_RESPONSE_SPECTRUM:
                                    zero_periodic_acceleration = e_type_zero_periodic_accel.response_spectrum;
                                    break;
                                case XML.zero_periodic_accelerations.ACCELERATION_OF_LAST_CALCULATED_FREQUENCY:
                                    zero_periodic_acceleration = e_type_zero_periodic_accel.last_calculated_fequency;
                                    break;
                                case XML.zero_periodic_accelerations.USER_DEFINED:
                                    // A user-defined ZPA needs an explicit zpa value; without one
                                    // the whole conversion throws instead of falling back to
                                    // another ZPA source.
                                    if (s.include_missing_masses.zpaSpecified)
                                    {
                                        zpa = s.include_missing_masses.zpa;
                                    }
                                    else
                                    {
                                        throw new Exception("Missing ZPA value.");
                                    }
                                    zero_periodic_acceleration = e_type_zero_periodic_accel.user_defined;
                                    break;
                                default:
                                    throw new Exception("Missing or unknown zero_periodic_acceleration = " + s.include_missing_masses.zero_periodic_acceleration.ToString() + "!");
                            }
                        }
                    }
                    (e_type_mode, int?) signed_results = (e_type_mode.none, null);
                    // An explicit signed_results object takes precedence over the boolean flag;
                    // the flag alone only selects automatic dominant mode, leaving the mode number
                    // null.
                    if (s.combination_rules_for_periodic_responses.signed_results is not null)
                    {
                        signed_results = ConvertSignedResultsSet(s.combination_rules_for_periodic_responses.signed_results);
                    }
                    else if(s.combination_rules_for_periodic_responses.signed_results_using_dominant_modeSpecified &&s.combination_rules_for_periodic_responses.signed_results_using_dominant_mode==true)
                    {
                        signed_results.Item1 = e_type_mode.using_dominant_mode_auto;
                    }

                    bool use_equivalent_linear_combination = false;
                    if (s.use_equivalent_linear_combinationSpecified)
                    {
                        use_equivalent_linear_combination = s.use_equivalent_linear_combination;
                    }
                    double? overturning_reference_level_Z=null;
                    if (s.overturning_reference_level_ZSpecified)
                    {
                        overturning_reference_level_Z = s.overturning_reference_level_Z;
                    }
                    return new MethodClass(type, signed_results, residual_mode, zero_periodic_acceleration, zpa, damping, uee, use_equivalent_linear_combination, overturning_reference_level_Z);
                }

                /// <summary>
                /// Replaces the stored signed-results pair wholesale, both the mode kind and the
                /// optional manual mode number, for example after CreateMethod has built the
                /// object.
                /// </summary>
                public void SetSignedResults((e_type_mode, int?) s)
                {
                    signed_results = s;
                }
                
                /// <summary>
                /// A null input returns (none, null) without error. The second item is filled only
                /// for the manual case, from the XML mode number through ConvertUint, so automatic
                /// modes keep it null. Example: a manual element with mode 3 yields
                /// (using_dominant_mode_manual, ConvertUint(3)).
                /// </summary>
                public static (e_type_mode, int?) ConvertSignedResultsSet(XML.signed_results_using_dominant_mode_base s)
                {
                    (e_type_mode, int?) tpl = (e_type_mode.none, default);
                    if (s is not null)
                    {
                        switch (s)
                        {
                            case XML.using_dominant_mode_auto a:
                                tpl.Item1 = e_type_mode.using_dominant_mode_auto;
                                break;
                            case XML.using_dominant_mode_auto_directional a:
                                tpl.Item1 = e_type_mode.using_dominant_mode_auto_directional;
                                break;
                            case XML.using_dominant_mode_manual a1:
                                tpl.Item2 = ConvertUint(a1.mode);
                                tpl.Item1 = e_type_mode.using_dominant_mode_manual;
                                break;
                            default:
                                throw new Exception("Missing or unknown combination_rules_for_periodic_responses.signed_results = " + s.ToString() + "!");
                        }
                    }
                    return tpl;
                }
            }
            public enum e_spectrumType
            {
                Period,
                Frequency
            }
        }

        //Geotechical settings
        [Serializable]
        public class AnalysisGeotechnicalSettings
        {
            /// <summary>
            /// Holds the converted massive reference; in the shown code it is assigned only for
            /// soilin settings, so other subclasses keep it null.
            /// </summary>
            public int? surfaceMassive { get; private set; } = null;
            public AnalysisGeotechnicalSettings()
            { }

            /// <summary>
            /// Picks the settings subclass from the runtime type of the XML element; the g argument
            /// is not read here. Assign-stiffness input keeps its analysis id and its optional
            /// surface coefficients. Soilin input must name a massive, whose converted id is stored
            /// in surfaceMassive after construction. Solid input keeps only the small-strain reset
            /// flag. Pasternak input always throws. Any other subtype leaves the out value null.
            /// </summary>
            public static bool TryCreateGeotechnicalSettings(XML.geotechnical_analysis_settings_base m, VelkaData.Geotechnical_models g,out AnalysisGeotechnicalSettings geotechnical_settings)
            {
                bool ok = false;
                geotechnical_settings = null;
                switch (m)
                {
                    case XML.assing_stiffness a:
                        geotechnical_settings = new GeotechnicalAssignStiffnessSettings(ConvertUint(a.analysis), a.surface_models_coefficients);
                        break;
                    case XML.pasternak_model_calculate a:
                        throw new Exception($"There is missing massive reference in geotechnical_analysis_settings {a}!");
                    case XML.soilin_model_calculate a:
                        // The massive check runs before ConvertUint, so an unspecified massive is
                        // reported by this message and is never converted.
                        if (!a.massiveSpecified)
                        {
                            throw new Exception($"There is missing massive reference in geotechnical_analysis_settings {a}!");
                        }
                        int masive_id = ConvertUint(a.massive);
                        geotechnical_settings = new GeotechnicalSoilinSettings(a);
                        (geotechnical_settings as GeotechnicalSoilinSettings).surfaceMassive = masive_id;
                        break;
                    case XML.solid_model_calculate a:
                        geotechnical_settings = new GeotechnicalSolidsSettings(a.reset_small_strain_state);
                        break;
                    default:
                        break;
                }
                return ok;
            }

        }

        /// <summary>
        /// Settings for geotechnical solids; the only option is whether the small-strain state is
        /// reset.
        /// </summary>
        [Serializable]
        public class GeotechnicalSolidsSettings : AnalysisGeotechnicalSettings
        {
            public bool reset_small_strain_state { get; private set; }
            public GeotechnicalSolidsSettings(bool reset_small_strain_state):base()
            {
                this.reset_small_strain_state = reset_small_strain_state;
            }
        }

        [Serializable]
        public class GeotechnicalSoilinSettings : AnalysisGeotechnicalSettings
        {
            /// <summary>
            /// Soilin code kinds, mapped one to one from the XML enum by ConvertSoilinCode.
            /// </summary>
            public enum soilin_code
            {
                CSN,
                EC,
                DIN
            }
            public int maximum_number_iteration { get; private set; }
            public soilin_code code { get; private set; }
            /// <summary>
            /// Start values of the c1 and c2 parameters, used unless the XML supplies
            /// start_parameters; when it does, all five are overwritten together.
            /// </summary>
            public double c1_x { get; private set; } = 1e7;
            public double c1_y { get; private set; } = 1e6;
            public double c1_z { get; private set; } = 1e6;
            public double c2_x { get; private set; } = 5e6;
            public double c2_y { get; private set; } = 5e6;
            public double depth_m { get; private set; }
            public double soil_rigid_factor { get; private set; }
            /// <summary>
            /// Defaults for the precision test value and the maximum contact stress; each is
            /// replaced only when its XML Specified flag is set.
            /// </summary>
            public double precision_test_value { get; private set; } = 0.1;
            public double max_contact_stress { get; private set; } = 1e7;

            public GeotechnicalSoilinSettings():base()
            {

            }
            /// <summary>
            /// Iteration count, code, depth and soil rigid factor are always taken from the XML,
            /// while start parameters and the two optional limits fall back to the property
            /// defaults above.
            /// </summary>
            public GeotechnicalSoilinSettings(XML.soilin_model_calculate t):base()
            {
                if (t.start_parameters is not null)
                {
                    c1_x = t.start_parameters.c1_x;
                    c1_y = t.start_parameters.c1_y;
                    c1_z = t.start_parameters.c1_z;
                    c2_x = t.start_parameters.c2_x;
                    c2_y = t.start_parameters.c2_y;
                }
                maximum_number_iteration = t.maximum_number_iteration;
                code = ConvertSoilinCode(t.soilin_code);
                depth_m = t.depth_m;
                soil_rigid_factor = t.soil_rigid_factor;
                if (t.precision_test_valueSpecified)
                {
                    precision_test_value = t.precision_test_value;
                }
                if (t.max_contact_stressSpecified)
                {
                    max_contact_stress = t.max_contact_stress;
                }
            }

            /// <summary>
            /// Maps each XML soilin code to the matching local value and throws for any value
            /// outside CSN, DIN and EC.
            /// </summary>
            private static soilin_code ConvertSoilinCode(XML.soilin_code method)
            {
                soilin_code type;
                switch (method)
                {
                    case XML.soilin_code.CSN:
                        type = soilin_code.CSN;
                        break;
                    case XML.soilin_code.DIN:
                        type = soilin_code.DIN;
                        break;
                    case XML.soilin_code.EC:
                        type = soilin_code.EC;
                        break;
                    default:
                        throw new Exception("Unknown plate theory \"" + method.ToString() + "\"!");
                }
                return type;
            }

        }

        /// <summary>
        /// Carries only default c1 and c2 values and has no constructor that takes XML;
        /// TryCreateGeotechnicalSettings throws for Pasternak input instead of building this type.
        /// </summary>
        [Serializable]
        public class GeotechnicalPasternakSettings : AnalysisGeotechnicalSettings
        {
            public double c1_x { get; private set; } = 1e7;
            public double c1_y { get; private set; } = 1e6;
            public double c1_z { get; private set; } = 1e6;
            public double c2_x { get; private set; } = 5e6;
            public double c2_y { get; private set; } = 5e6;

            public GeotechnicalPasternakSettings() : base()
            {

            }
        }


        [Serializable]
        public class GeotechnicalAssignStiffnessSettings : AnalysisGeotechnicalSettings
        {
            /// <summary>
            /// Analysis id, converted from the XML unsigned value by ConvertUint in
            /// TryCreateGeotechnicalSettings.
            /// </summary>
            public int analysis;
            public GeotechnicalAssignStiffnessSurfaceCoeficients surface_coeficients { get; private set; }
            public GeotechnicalAssignStiffnessSettings(int analysis, XML.assing_stiffnessSurface_models_coefficients surface_coefs) : base()
            {
                this.analysis = analysis;
                // Without XML coefficients the property stays null; it does not fall back to the
                // 1.0 defaults of GeotechnicalAssignStiffnessSurfaceCoeficients.
                if (surface_coefs is not null)
                {
                    surface_coeficients = new GeotechnicalAssignStiffnessSurfaceCoeficients(surface_coefs);
                }
            }
        }

        [Serializable]
        public class GeotechnicalAssignStiffnessSurfaceCoeficients
        {
            /// <summary>
            /// Defaults of 1 apply only through the parameterless constructor; the XML constructor
            /// overwrites all five values.
            /// </summary>
            public double c1_x { get; private set; } = 1;
            public double c1_y { get; private set; } = 1;
            public double c1_z { get; private set; } = 1;
            public double c2_x { get; private set; } = 1;
            public double c2_y { get; private set; } = 1;
            public GeotechnicalAssignStiffnessSurfaceCoeficients() : base()
            {

            }
            public GeotechnicalAssignStiffnessSurfaceCoeficients(XML.assing_stiffnessSurface_models_coefficients sc)
            {
                c1_x = sc.c1_x;
                c1_y = sc.c1_y;
                c1_z = sc.c1_z;
                c2_x = sc.c2_x;
                c2_y = sc.c2_y;
            }
        }

        [Serializable]
        public class Reactivation_members
        {
            /// <summary>
            /// NaN in repeat_exclusion and reduced_stiffness means the option is not set;
            /// WriteReactivation and ContainsExcludeSoftening test for NaN before using them.
            /// </summary>
            public bool removed_invidually { get; private set; } = false;
            public double repeat_exclusion { get; private set; } = double.NaN;
            public double reduced_stiffness { get; private set; } = double.NaN;

            public Reactivation_members()
            { }
            /// <summary>
            /// Returns null when the XML element is null, so callers must handle a null result. The
            /// reactivation count is copied only when specified. A reduced-stiffness handler stores
            /// its factor, which must be at least 1e-15. An individual-removal handler sets the
            /// flag, and any other handler leaves both at their defaults.
            /// </summary>
            public static Reactivation_members CreateReactivation(XML.reactivation_of_failing_members_base reactivation_of_failing_members)
            {
                Reactivation_members rm = null;
                if (reactivation_of_failing_members is not null)
                {
                    rm = new Reactivation_members();
                    if (reactivation_of_failing_members.maximum_number_of_reactivationsSpecified)
                    {
                        rm.repeat_exclusion = reactivation_of_failing_members.maximum_number_of_reactivations;
                    }
                    switch (reactivation_of_failing_members.reactivation_exceptional_handling)
                    {
                        case XML.assign_reduced_stiffness_to_failing_members a:
                            if (a.reduction_factor_of_stiffness < 1E-15)
                            {
                                throw new Exception("XML.assign_reduced_stiffness_to_failing_members contains reduction_factor_of_stiffness that is not large enought =" + a.reduction_factor_of_stiffness.ToString() + ", limit is 1e-15.");
                            }
                            rm.reduced_stiffness = a.reduction_factor_of_stiffness;
                            break;
                        case XML.removed_failing_members_invidualy a:
                            rm.removed_invidually = true;
                            break;
                        default:
                            break;
                    }
                }
                return rm;
            }
            /// <summary>
            /// Builds at most one "EXCLUDE = ..." line. "YES" from exclude is kept only when rm is
            /// null or sets nothing. Tracing: exclude true and rm null gives "EXCLUDE = YES".
            /// exclude true with a repeat count of 3 gives "REACTIVE[3]", because the YES is
            /// cleared. Individual removal plus a count of 3 gives "OBO, REACTIVE[3]". With exclude
            /// false and nothing set, the list stays empty.
            /// </summary>
            public static List<string> WriteReactivation(bool exclude, Reactivation_members rm)
            {
                List<string> list = new List<string>();
                string str = exclude? "YES" :string.Empty;
                if (rm is not null)
                {
                    bool obo = rm.removed_invidually;
                    if (obo)
                    {
                        str = "OBO";
                    }
                    if (!double.IsNaN(rm.repeat_exclusion))
                    {
                        // Keeps the text gathered so far only when it is "OBO", adding a
                        // separator; otherwise it restarts from empty, so an earlier "YES" is not
                        // combined with REACTIVE.
                        str = obo ? str + ", " : string.Empty;
                        str = str + "REACTIVE[" + rm.repeat_exclusion.ToString() + "]";
                    }
                }
                if (!string.IsNullOrWhiteSpace(str))
                {
                    list.Add("EXCLUDE = " + str + Environment.NewLine);
                }
                return list;
            }
            /// <summary>
            /// Reports a softening value only when rm exists and a reduction factor was set, and
            /// returns its reciprocal: a factor of 0.01 gives d = 100. The 1e-15 lower limit in
            /// CreateReactivation keeps this division finite.
            /// </summary>
            public static bool ContainsExcludeSoftening(Reactivation_members a,out double d)
            {
                bool ok = (a!=null) && !double.IsNaN(a.reduced_stiffness);
                d = (ok) ? 1d/a.reduced_stiffness : double.NaN;
                return ok;
            }
        }


        [Serializable]
        public partial class Geotechnical_models
        {
            /// <summary>
            /// Both solid and surface groups are stored here under their model id, besides their
            /// own typed lists; a repeated id makes Dictionary.Add throw during construction.
            /// </summary>
            public Dictionary<int, GeotechnicalMasive> geotechnical_masive { get; private set; } = new Dictionary<int, GeotechnicalMasive>();
            public List<SolidGroup> solidGroups { get; private set; } = new List<SolidGroup>();
            public List<SurfaceGroup> surface_groups { get; private set; } = new List<SurfaceGroup>();
            /// <summary>
            /// Returns with all three collections empty when the input, its structure or its
            /// geotechnical model array is null. Each model's id is converted with ConvertUint, and
            /// its loop index is passed to the group factory. A model that is neither solids nor
            /// surfaces throws.
            /// </summary>
            public Geotechnical_models(ref XML.solver_input SI, ref VelkaData VD)
            {
                if (SI == null || SI.structure == null || SI.structure.geotechnical_model == null)
                {
                    return;
                }
                if (SI.structure.geotechnical_model != null)
                {
                    int count = SI.structure.geotechnical_model.Length;
                    for (int i = 0; i < count; i++)
                    {
                        int id =VelkaData.ConvertUint( SI.structure.geotechnical_model[i].id);
                        switch (SI.structure.geotechnical_model[i])
                        {
                            case XML.geotechnical_solids a:
                                SolidGroup sg = SolidGroup.CreateSolidGroup(a,  VD, i);
                                solidGroups.Add(sg);
                                geotechnical_masive.Add(id, sg);
                                break;
                            case XML.geotechnical_surfaces a:
                                SurfaceGroup sg1 = SurfaceGroup.CreateSurfaceGroup(a,  VD, i);
                                surface_groups.Add(sg1);
                                geotechnical_masive.Add(id, sg1);
                                break;
                            default:
                                throw new Exception($"Unknown Geotechnical_settings: {SI.structure.geotechnical_model[i]}");
                        }
                    }
                }
            }

            public void LoadAutomaticSoilinSurfaces(VelkaData.Mesh.Sdc sdc)
            {
            }

            /// <summary>
            /// Writes nothing when there are no solid groups; otherwise it writes one SUPM_ORI
            /// line, then, for each group with at least one solid, a SUPM line followed by optional
            /// MAPREF, WATER and SOILIN_S lines. Each line ends with Environment.NewLine.
            /// </summary>
            public void AddGeotechSolidsToDIV(List<String> list, VelkaData VD)
            {
                if (solidGroups.Count>0)
                {
                    // The orientation value is -1 when the global axis points down and 1
                    // otherwise.
                    list.Add("SUPM_ORI    " + ((VD.globalStructureSettings.globalAxisDown == true) ? "-1" : "1") + Environment.NewLine);

                    for (int i = 0; i < solidGroups.Count; i++)
                    {
                        if (solidGroups[i].solids.Count >= 1)
                        {
                            // mesh_as_one = true the Solids mesh as one wall, mesh_as_one = false the Solids are solved separately.
                            string line = "SUPM    " + ((solidGroups[i].mesh_as_one == true) ? "1" : "0");
                            for(int j=0;j< solidGroups[i].solids.Count; j++)
                            {
                                line = line + "    " + solidGroups[i].solids[j].ToString();
                            }
                            list.Add(line + Environment.NewLine);
                            if (solidGroups[i].map_mesh != null)
                            {
                                // Writes the hash codes of connect_up, connect_down and sphere,
                                // followed by distance, element length and gradient. MAPREF_LIST
                                // then lists the map mesh surfaces on a second line.
                                string map = "MAPREF          " + (solidGroups[i].map_mesh.connect_up.GetHashCode()).ToString()
                                    + "     " + (solidGroups[i].map_mesh.connect_down.GetHashCode()).ToString()
                                    + "     " + (solidGroups[i].map_mesh.sphere.GetHashCode()).ToString()
                                    + "     " + (solidGroups[i].map_mesh.distance).ToString()
                                    + "     " + (solidGroups[i].map_mesh.element_length).ToString()
                                    + "     " + (solidGroups[i].map_mesh.gradient).ToString();
                                list.Add(map + Environment.NewLine);

                                map = "MAPREF_LIST";
                                for (int k = 0; k < solidGroups[i].map_mesh.surfaces.Count; k++)
                                {
                                    map = map + "    " + (solidGroups[i].map_mesh.surfaces[k]).ToString();
                                }
                                list.Add(map + Environment.NewLine);
                            }

                            if (solidGroups[i].undergroundWater!=null)
                            {
                                if (solidGroups[i].undergroundWater.surfaces.Count > 0)
                                {
                                    for (int k = 0; k < solidGroups[i].undergroundWater.surfaces.Count; k++)
                                    {
                                        // Each water surface line carries the pair's first item, a
                                        // literal 0, then the second item; WATER_Z lines carry the
                                        // two items of each value pair.
                                        string w = "WATER_S" + "    " + solidGroups[i].undergroundWater.surfaces[k].Item1.ToString()+ "    0    " + solidGroups[i].undergroundWater.surfaces[k].Item2.ToString();
                                        list.Add(w + Environment.NewLine);
                                    }
                                }
                                if (solidGroups[i].undergroundWater.values.Count > 0)
                                {
                                    for (int k = 0; k < solidGroups[i].undergroundWater.values.Count; k++)
                                    {
                                        string w = "WATER_Z" + "    " + solidGroups[i].undergroundWater.values[k].Item1.ToString() + "    " + solidGroups[i].undergroundWater.values[k].Item2.ToString();
                                        list.Add(w + Environment.NewLine);
                                    }
                                }
                            }
                            // An explicit support surface list is written as given, and an empty
                            // list writes no SOILIN_S line. Only a null list triggers the
                            // automatic search below.
                            if (solidGroups[i].support_surfaces != null)
                            {
                                if (solidGroups[i].support_surfaces.Count > 0)
                                {
                                    string gare = "SOILIN_S";
                                    for (int k = 0; k < solidGroups[i].support_surfaces.Count; k++)
                                    {
                                        gare = gare + "    " + solidGroups[i].support_surfaces[k].ToString();
                                    }
                                    list.Add(gare + Environment.NewLine);
                                }
                            }
                            else
                            {
                                // Collects candidate surfaces from the solids of every solid
                                // group, not only the current one, testing both each solid's own
                                // surfaces and its integrated surfaces with MayHaveSubsoil. The
                                // HashSet keeps each id once even when several solids share a
                                // surface.
                                string new_out_surfaces = string.Empty;
                                HashSet<Int32> out_surfaces = new HashSet<int>();
                                for (int j = 0; j < solidGroups.Count; j++)
                                {
                                    for (int k = 0; k < solidGroups[j].solids.Count; k++)
                                    {
                                        var solid = VD.solids.GetSolidById(solidGroups[j].solids[k]);
                                        foreach (var surface in solid.surface)
                                        {
                                            if (surface.MayHaveSubsoil())
                                            { 
                                                out_surfaces.Add(surface.id);
                                            }
                                        }
                                        
                                        foreach (int surface in solid.integrated_surfaces)
                                        {
                                            if (VD.GetSurfaceById(surface).MayHaveSubsoil())
                                            {
                                                out_surfaces.Add(surface);
                                            }
                                        }
                                    }
                                }
                                foreach (int i1 in out_surfaces)
                                {
                                    new_out_surfaces = new_out_surfaces + "  " +i1.ToString();
                                }
                                if(!string.IsNullOrEmpty(new_out_surfaces))
                                {
                                    list.Add("SOILIN_S   " + new_out_surfaces + Environment.NewLine);
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Writes nothing when the dictionary is null or empty but still returns true. The
            /// header is read back by LoadGeotechSolidInfo as four 64-bit values: type 4, one
            /// recordset, the record count and a record size of 20. That size matches each record:
            /// a 4-byte int id and two 8-byte doubles, 4 + 8 + 8 = 20. The bytes are added to input
            /// under the task name with the .SDP extension.
            /// </summary>
            public static bool SaveGeotechSolidInfo(MinorTask.TaskInfo taskInfo, Dictionary<int,(double,double)> geotechSolidInfo, FilesMy input)
            {
                string name = taskInfo.name + ".SDP";
                if (geotechSolidInfo!=null && geotechSolidInfo.Count > 0)
                {
                    using (System.IO.MemoryStream memory = new System.IO.MemoryStream())
                    {
                        System.IO.BinaryWriter bw_solid_id_to_Z = new System.IO.BinaryWriter(memory);
                        long[] longs = new long[] { 4, 1, geotechSolidInfo.Count, 20 };
                        SolverMc.Functions.Write(bw_solid_id_to_Z, longs);
                        foreach (var kvp in geotechSolidInfo)
                        {
                            bw_solid_id_to_Z.Write(kvp.Key);
                            bw_solid_id_to_Z.Write(kvp.Value.Item1);
                            bw_solid_id_to_Z.Write(kvp.Value.Item2);
                        }
                        bw_solid_id_to_Z.Flush();
                        input.AddFile(new FilesMy.File(name, memory.ToArray()));
                    }
                }
                return true;
            }

            /// <summary>
            /// Looks for the .SDP file in the folder recorded by the TransMatrices analysis info
            /// under the root working folder. It returns true only when that file exists and holds
            /// at least one record; otherwise the out dictionary stays null.
            /// </summary>
            public static bool LoadGeotechSolidInfo(MinorTask.TaskInfo taskInfo, out Dictionary<int, (double, double)> geotechSolidInfo)
            {
                bool ok = false;
                geotechSolidInfo = null;
                if (SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(taskInfo.RootWorkingFolder, SolverMc.AnalysesInfo.e_type.TransMatrices, taskInfo.name, null, out SolverMc.AnalysesInfo.AnInfo ai))
                {
                    string step_name = taskInfo.name + ".SDP";
                    string result_name = System.IO.Path.Combine(taskInfo.RootWorkingFolder, ai.folder, step_name);
                    if (System.IO.File.Exists(result_name))
                    {
                        using (System.IO.BinaryReader mereniReader = new System.IO.BinaryReader(new System.IO.FileStream(result_name, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read)))
                        {
                            mereniReader.ReadInt64(); // type
                            mereniReader.ReadInt64(); // numberOfRecordsets=1
                            long recordCount = mereniReader.ReadInt64();
                            // The fourth header value is the record size, and anything beyond the
                            // 20 bytes read per record is skipped. For example, a stored size of
                            // 28 skips 8 extra bytes after each id, height and weight triple, so a
                            // longer record layout still reads correctly.
                            int extraData = (int)mereniReader.ReadInt64() - 20;

                            if (recordCount>0)
                            {
                                geotechSolidInfo = new Dictionary<int, (double, double)>((int)recordCount);
                                for (long i = 0; i < recordCount; i++)
                                {
                                    int id = mereniReader.ReadInt32();
                                    double height = mereniReader.ReadDouble();
                                    double weight = mereniReader.ReadDouble();
                                    if (extraData > 0)
                                        mereniReader.ReadBytes(extraData);
                                    // Dictionary.Add throws if the file contains the same element
                                    // id twice.
                                    geotechSolidInfo.Add(id, (height, weight));
                                }
                                ok = true;
                            }
                        }
                    }
                }
                return ok;
            }
            /// <summary>
            /// Falls back to the older routine when there is no soil depth data or its verze equals
            /// -666. Otherwise, for each soil depth element, it sums over macros that refer to
            /// known solids. It returns true only when at least one element was processed.
            /// </summary>
            public bool TryCreateGeotechSolidInfo(VelkaData VD, ElementsSpecialChar ET, out Dictionary<int, (double, double)> geotechSolidInfo)
            {
                bool ok = false;
                geotechSolidInfo = null;
                if (VD.mesh.soilDepth == null || VD.mesh.soilDepth.verze == -666)
                {
                    ok = TryCreateGeotechSolidInfo_Old(VD, ET, out geotechSolidInfo);
                }else if (solidGroups.Count > 0 && VD.mesh is not null && VD.mesh.soilDepth is not null)
                {
                    Dictionary<int, (double, double)> tmp = new Dictionary<int, (double, double)>();
                    for (int i = 0; i < VD.mesh.soilDepth.elements.Count; i++)
                    {
                        double height = 0;
                        double weightInSf = 0;
                        int cislo = VD.mesh.soilDepth.elements[i].id;
                        // Macros whose id is not a known solid are skipped, so an element with no
                        // matching macros is still stored as (0, 0).
                        for (int j = 0; j < VD.mesh.soilDepth.elements[i].macros.Count; j++)
                        {
                            int solid_id = VD.mesh.soilDepth.elements[i].macros[j].id;
                            if (VD.solids.solidIds.ContainsKey(solid_id))
                            {
                                double lenghtToConsider = VD.mesh.soilDepth.elements[i].macros[j].lenght;
                                double lenghtWater = VD.mesh.soilDepth.elements[i].macros[j].lenght_water;
                                Solid so = VD.solids.GetSolidById(solid_id);
                                Material m = VelkaData.Material.TakeMaterial(3, cislo, so.physical_properties.GetMaterial(VD.materials), VD.materials, ref ET, ET.solid_temperature_water);
                                // The dry part of the column uses the default specific weight, and
                                // the submerged part uses GetSpecificWeight(false, true) minus 10
                                // per unit of water length. Example: length 3, water 1, weights 20
                                // and 21 give 2*20 + 1*21 - 1*10 = 51, and height grows by 3.
                                weightInSf += ((lenghtToConsider - lenghtWater) * m.GetSpecificWeight() + lenghtWater * m.GetSpecificWeight(false, true) - lenghtWater * 10);
                                height += lenghtToConsider;
                            }
                        }
                        // Each 3D element may appear only once across all soil depth entries; a
                        // repeated id throws instead of overwriting the earlier sums.
                        if (tmp.ContainsKey(cislo))
                        {
                            throw new Exception("3d element " + cislo.ToString() + " is defined multiple times in different solid groups.");
                        }
                        tmp.Add(cislo, (height, weightInSf));
                    }
                    if (tmp.Count>0)
                    {
                        geotechSolidInfo = tmp;
                        ok = true;
                    }
                }

                return ok;
            }
        }

    }
}
