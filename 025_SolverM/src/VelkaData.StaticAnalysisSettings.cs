/*
 * Turns the static, nonlinear stability, pushover and modal analysis blocks of the SolverMi.XML
 * input into solver setting objects, and turns those settings into short keyword strings and
 * result-extension codes. LoadSettings copies each optional value only when its XML Specified flag
 * is set. It records physical nonlinearity as bits in one integer through
 * Set_Physical_nonlinearity, rejects combinations that cannot go together, and can reset
 * everything to linear through a master modification. NonlinearStabilityAnalysis and
 * PushoverAnalysis are built from an already loaded StaticAnalysisSettings by copying its public
 * properties through reflection and then laying stability or pushover values over them.
 * ModalAnalysis reads its eigenvalue mode, masses and tolerances in its constructor.
 */
using SolverMc;
using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM
{
    public partial class VelkaData
    {
        #region AnalysisSettings
        public partial class StaticAnalysisSettings : AnalysisSettings
        {
            private enum an_type : int
            {
                statica,
                stabilita
            }

            /// <summary>
            /// Fills this object from sa, with s as the optional nonlinear stability block and VD
            /// supplying materials, sections and the global set flags. The order of steps matters.
            /// Increments and iterations are read before nonlinearity is decided. Values from s
            /// then override the increments and save flag from sa. The master modification comes
            /// after all of that, and the phased-section step runs last, so its bit and default
            /// iterations survive even a full deactivation.
            /// </summary>
            private void LoadSettings(static_analysis_content sa, VelkaData VD, nonlinear_stability s)
            {
                // These three are assigned on every call, without any Specified check, so they
                // always take the value passed in from the input.
                geometric_nonlinearity = CreateGeomNonlin(sa.analysis_type);
                nonlinear_method = CreateNonlinMethod(sa.nonlinear_system_method);
                numerical_solver = CreateNumericalSolver(sa.solver_of_equations);
                // Each guarded assignment from here on keeps the current value unless the XML
                // marks the element as present, so an absent element never overwrites a default.
                if (sa.dxf_coefSpecified)
                    dxf_coef = sa.dxf_coef;
                if (sa.members_codeSpecified)
                    members_code = ConvertMemberCode(sa.members_code);
                if (sa.plate_bending_theorySpecified)
                    plate_theory = ConvertPlateTheory(sa.plate_bending_theory);
                if (sa.incrementsSpecified)
                    increments = sa.increments;
                if (sa.time_incrementsSpecified)
                    time_increments = sa.time_increments;
                if (sa.iterationsSpecified)
                    iterations = sa.iterations;
                if (sa.loading_multiplier_factorSpecified)
                    load_factor = sa.loading_multiplier_factor;
                if (sa.consider_favourable_effect_due_to_tensionSpecified)
                    tension_stiffening = sa.consider_favourable_effect_due_to_tension;
                if (sa.save_results_of_all_load_incrementsSpecified)
                    save_each_increment = sa.save_results_of_all_load_increments;
                // set mechanism!
                mechanism = sa.calculate_instabil_structure;
                if (sa.write_results_for_singular_systemSpecified)
                    write_results_for_singular_system = sa.write_results_for_singular_system;
                // set mechanism!
                mechanism = sa.calculate_instabil_structure;
                // Any nonlinear material in the model sets the material bit, whatever the analysis
                // settings say.
                if (VD.materials.material_FemPnLin.Count != 0)
                    Set_Physical_nonlinearity(e_physical_nonlinearity.material);
                // The settings bit is set only when both increments and iterations are non-null;
                // either one alone leaves it clear.
                if (increments != null) {
                    if (iterations != null) {
                        Set_Physical_nonlinearity(e_physical_nonlinearity.settings);
                        
                    }
                }
                // An iterative_method_settings block sets the settings bit just by being present,
                // even if none of its values are given.
                if (sa.iterative_method_settings != null)
                {
                    Set_Physical_nonlinearity(e_physical_nonlinearity.settings);
                    if (sa.iterative_method_settings.iteration_percentage_newton_raphson_picardSpecified)
                    {
                        // The Picard count is a share of the iterations, rounded by Math.Round,
                        // which rounds halves to even: 0.25 with 10 iterations gives
                        // Math.Round(2.5) = 2. If iterations is null, picard_iterations keeps its
                        // previous value.
                        if (iterations != null)
                            picard_iterations = Convert.ToInt32(Math.Round(sa.iterative_method_settings.iteration_percentage_newton_raphson_picard * Convert.ToDouble(iterations)));
                    }
                    // A fresh all-false array replaces any earlier one whenever the block exists.
                    // Each flag is indexed by a partial2order_eff_3D_comp value cast to int.
                    partial_second_order = new bool[6]; // 6 = lenght of definition on second order analysis
                    if (sa.iterative_method_settings.second_order_refer_internal_forces_to_deformed_structure != null)
                    {
                        // Normal forces set the single "all" slot, shear forces set the z and y
                        // slots, and moments set the t, w and v slots.
                        if (sa.iterative_method_settings.second_order_refer_internal_forces_to_deformed_structure.normal_forces)
                            partial_second_order[(int)partial2order_eff_3D_comp.all] = true;
                        if (sa.iterative_method_settings.second_order_refer_internal_forces_to_deformed_structure.shear_forces)
                        {                             
                            partial_second_order[(int)partial2order_eff_3D_comp.pri_z] = true;                                
                            partial_second_order[(int)partial2order_eff_3D_comp.pri_y] = true;
                        }                                
                        if (sa.iterative_method_settings.second_order_refer_internal_forces_to_deformed_structure.moments)
                        {
                            partial_second_order[(int)partial2order_eff_3D_comp.pri_t] = true;
                            partial_second_order[(int)partial2order_eff_3D_comp.pri_w] = true;
                            partial_second_order[(int)partial2order_eff_3D_comp.pri_v] = true;
                        }
                    }
                    // Only the DEFORMATION_RATE value gives true; any other criterion that is
                    // specified sets the flag to false.
                    if (sa.iterative_method_settings.instability_criterionSpecified)
                        deformation_rate_criterion = sa.iterative_method_settings.instability_criterion == instability_criterion.DEFORMATION_RATE;
                }
                // dynamic relaxation is iterative method
                if (nonlinear_method == nonlinear_method.DynamicRelaxation)
                    Set_Physical_nonlinearity(e_physical_nonlinearity.settings);
                // Precision is read without a Specified check. Values below 1e-21 raise an
                // exception. When bit 10 of VD.set is on, the reciprocal is stored instead, so
                // 1e-4 becomes 10000.
                if (sa.precision_and_tolerance != null)
                {
                    precision = sa.precision_and_tolerance.precision_of_convergence_criteria;
                    if (precision >= 1e-21)
                    {
                        if (SolverMc.Functions.BitIsSet(VD.set, 10))
                            precision = 1.0 / precision;
                    }
                    else
                        throw new Exception(sa.precision_and_tolerance.precision_of_convergence_criteria + " is smaller than 1e-21, please choose larger value.");

                    if (sa.precision_and_tolerance.matrix_singularity_epsilonSpecified)
                        sing_eps = sa.precision_and_tolerance.matrix_singularity_epsilon;
                    if (sa.precision_and_tolerance.matrix_singularity_ratioSpecified)
                        sing_ratio = sa.precision_and_tolerance.matrix_singularity_ratio;
                    if (sa.precision_and_tolerance.robustness_of_iterative_calculationSpecified)
                        robustness = sa.precision_and_tolerance.robustness_of_iterative_calculation;
                    if (sa.precision_and_tolerance.time_step_coefficient_for_dynamic_relaxationSpecified)
                        expl_timestep_ratio = sa.precision_and_tolerance.time_step_coefficient_for_dynamic_relaxation;
                }
                if (sa.force_findingSpecified)
                    force_finding = sa.force_finding;
                if (sa.form_finding != null)
                    form_finding = new FormFinding(sa.form_finding);
                // s comes from a nonlinear stability definition. A limit value that can be built
                // sets the settings bit, and the checks that follow reject combinations the
                // stability run cannot take.
                if (s != null)
                {
                    if (AnalysisSettings.LimitValue.TryCreateLimitValue(s, out var lv))
                    {
                        limitValue = lv;
                        Set_Physical_nonlinearity(e_physical_nonlinearity.settings);
                    }

                    // This checks the raw s.limit_value for null, not whether TryCreateLimitValue
                    // succeeded.
                    if (mechanism && s.limit_value == null)
                        throw new Exception(String.Format("mechanism cannot be specified without limit_value at nonlinear stability settings {0}!", s));
                    if (nonlinear_method == nonlinear_method.DynamicRelaxation)
                        throw new Exception(String.Format("nonlinear_method {0} cannot be added to the nonlinear stability settings {1}!", nonlinear_method, s));
                    if (form_finding != null)
                        throw new Exception(String.Format("form_finding cannot be added to the nonlinear stability settings {0}!", s));

                    // A positive max_increments replaces the increment count, while
                    // save_each_increment is always taken from s and overwrites the value read
                    // from sa.
                    if (s.max_increments > 0)
                        increments = ConvertUint(s.max_increments);
                    save_each_increment = s.save_results_of_all_load_increments;
                }
                if (sa.conversion_mass_to_loads != null)
                    mass_conversion_acceleration = MassToLoad(sa.conversion_mass_to_loads);
                // Runs on every call, passing the input value straight through even when the
                // element is absent.
                reactivation_member = Reactivation_members.CreateReactivation(sa.reactivation_of_failing_members);
                if (sa.master_modification != null)
                {
                    // A MasterModification object is created only when at least one of its three
                    // flags is present. Flags that are not specified become null, so "not given"
                    // stays distinct from false.
                    if (sa.master_modification.deactivate_stress_stiffness_interactionSpecified ||
                        sa.master_modification.deactivate_singularity_controlSpecified ||
                        sa.master_modification.deactivate_all_nonlinearitiesSpecified
                        )
                    {
                        master_modification = new StaticAnalysisSettings.MasterModification(
                            sa.master_modification.deactivate_stress_stiffness_interactionSpecified ? sa.master_modification.deactivate_stress_stiffness_interaction : (bool?)null,
                            sa.master_modification.deactivate_singularity_controlSpecified ? sa.master_modification.deactivate_singularity_control : (bool?)null,
                            sa.master_modification.deactivate_all_nonlinearitiesSpecified ? sa.master_modification.deactivate_all_nonlinearities : (bool?)null);
                        // The reset is applied before the checks below. Those checks look at
                        // form_finding, force_finding and limitValue, which the reset does not
                        // clear.
                        ApplyMasterModification();
                        if (master_modification.deactivate_all_nonlinearities != null)
                        {
                            if(master_modification.deactivate_all_nonlinearities == true)
                            {
                                if (form_finding != null || force_finding)
                                    throw new Exception($"Cannot combine form_finding/force_finding with deactivation of all nonlinearities in AnalysisSettings id={id}!");
                                if (limitValue != null)
                                    throw new Exception($"Cannot combine limit_value with deactivation of all nonlinearities in AnalysisSettings id={id}!");
                            }
                        }
                    }
                }
                // The as-cast gives null for sections that are not Section_geometry, and comparing
                // a bool? with true treats null as false, so only sections marked as phased count.
                if (VD.sections.member_sections.Any(x =>(x as Section_geometry)?.phased_section == true)) // phasedSessions are used
                {
                    Set_Physical_nonlinearity(e_physical_nonlinearity.phasedSection);
                    if (iterations == null)
                        iterations = IntStr.lin_phase_and_phased_sections_iterations;
                }
            }

            /// <summary>
            /// Only deactivate_all_nonlinearities == true has an effect here; null and false leave
            /// everything unchanged. Setting physical_nonlinearity to 0 clears every bit at once,
            /// including the material bit set from VD.
            /// </summary>
            private void ApplyMasterModification()
            {
				if (master_modification != null)
                {
					if(master_modification.deactivate_all_nonlinearities == true)
                    {
                        geometric_nonlinearity = geometric_nonlinearity.Linear;
                        nonlinear_method = nonlinear_method.Newton;
                        increments = null;
                        time_increments = null;
                        iterations = null;
                        physical_nonlinearity = 0;
                        members_code = null;
                    }
                }
            }

            public void Modify(StructureModification.DeactivationModification m)
            {
                if (m == null)
                    return;
            }
            
            /// <summary>
            /// Lays the stability values of s over settings already copied from a static analysis.
            /// It uses the same override rules as the s branch of LoadSettings and adds mass
            /// conversion, but runs none of its compatibility checks.
            /// </summary>
            public void SetStaticAnalysisSettings(SolverMi.XML.nonlinear_stability s)
            {
                if (s.max_increments > 0)
                    increments = ConvertUint(s.max_increments);
                save_each_increment = s.save_results_of_all_load_increments;
                if (s.conversion_mass_to_loads != null)
                    mass_conversion_acceleration = MassToLoad(s.conversion_mass_to_loads);
                if (AnalysisSettings.LimitValue.TryCreateLimitValue(s, out var lv))
                {
                    limitValue = lv;
                    Set_Physical_nonlinearity(e_physical_nonlinearity.settings);
                }
            }

            /// <summary>
            /// True when any nonlinearity bit is set, whichever source set it.
            /// </summary>
            public bool Physical_nonlinearity()
            {
                return physical_nonlinearity > 0;
            }

            /// <summary>
            /// Sets the bit at the position given by the enum value's int. Bits are only ever added
            /// here; only ApplyMasterModification clears them.
            /// </summary>
            public void Set_Physical_nonlinearity(e_physical_nonlinearity set)
            {
                physical_nonlinearity = SolverMc.Functions.BitSet(physical_nonlinearity, (int)set);
            }

            public bool IsPhysicalNonlinearityLinPhase()
            {
                return SolverMc.Functions.BitIsSet(physical_nonlinearity, (int)e_physical_nonlinearity.linPhases);
            }

            /// <summary>
            /// Acts only on linear geometry and only when no iteration count exists, giving 2; a
            /// count the user set is kept.
            /// </summary>
            public void FixDueToTheImperfection()
            {
                if (geometric_nonlinearity == geometric_nonlinearity.Linear)
                {
                    if (iterations == null)
                        iterations = 2;
                }
            }

            /// <summary>
            /// Both the default iteration count and the linPhases bit are applied only for linear
            /// geometry; a nonlinear geometry gets neither.
            /// </summary>
            public void FixDueToTheLinPhase()
            {
                if (geometric_nonlinearity == geometric_nonlinearity.Linear)
                {
                    if (iterations == null)
                        iterations = IntStr.lin_phase_and_phased_sections_iterations;
                    Set_Physical_nonlinearity(e_physical_nonlinearity.linPhases);
                }
            }

            /// <summary>
            /// A null increment count is written as one increment; 5 gives "NINCR = 5".
            /// </summary>
            public string ProIncrements()
            {
                return (increments == null ? "NINCR = 1" : "NINCR = " + increments);
            }

            /// <summary>
            /// Gives "20" as the time increment count when none is set.
            /// </summary>
            public string ProTimeIncrements()
            {
                return time_increments == null ? "20" : time_increments.ToString();
            }

            /// <summary>
            /// A set count always wins, as in "MAXITER = 8". With none set, phase chooses between
            /// the phased-section default and a single iteration.
            /// </summary>
            public string ProIterations(bool phase = false)
            {
                return iterations == null ? phase ? $"MAXITER = {IntStr.lin_phase_and_phased_sections_iterations}" : "MAXITER = 1" : "MAXITER = " + iterations;
            }

            /// <summary>
            /// Builds a fresh x, y, z array, and components that are not specified stay 0, so only
            /// z = 9.81 gives [0, 0, 9.81]. The field is replaced before the check. If no component
            /// is given, an exception is thrown.
            /// </summary>
            public double[] MassToLoad(SolverMi.XML.conversion_mass_to_loads c)
            {
                mass_conversion_acceleration = new double[3];
                if (c.acceleration_xSpecified || c.acceleration_ySpecified || c.acceleration_zSpecified)
                {
                    if (c.acceleration_xSpecified)
                        mass_conversion_acceleration[0] = c.acceleration_x;
                    if (c.acceleration_ySpecified)
                        mass_conversion_acceleration[1] = c.acceleration_y;
                    if (c.acceleration_zSpecified)
                        mass_conversion_acceleration[2] = c.acceleration_z;
                }
                else
                    throw new Exception("Wrong input data for conversion mass to load!");
                return mass_conversion_acceleration;
            }

            /// <summary>
            /// Holds three optional switches, where null means the input did not mention that
            /// switch.
            /// </summary>
            [Serializable]
            public class MasterModification
            {
                public bool? deactivate_stress_stiffness_interaction { get; protected set; }
                public bool? deactivate_singularity_control { get; protected set; }
                public bool? deactivate_all_nonlinearities { get; protected set; }
                public MasterModification(
                    bool? deactivate_stress_stiffness_interaction = null, 
                    bool? deactivate_singularity_control = null, 
                    bool? deactivate_all_nonlinearities = null
                    )
                {
                    this.deactivate_stress_stiffness_interaction = deactivate_stress_stiffness_interaction;
                    this.deactivate_singularity_control = deactivate_singularity_control;
                    this.deactivate_all_nonlinearities = deactivate_all_nonlinearities;
                }
            }
            /// <summary>
            /// Copies the three form-finding values from the input, converting the iteration count
            /// with ConvertUint.
            /// </summary>
            [Serializable]
            public class FormFinding
            {
                public int iterations { get; private set; }
                public bool preliminary_form_finding { get; private set; }
                public double speed_of_convergence { get; private set; }
                public FormFinding(SolverMi.XML.static_analysisForm_finding f)
                {
                    iterations = ConvertUint(f.number_of_iterations_for_loading_prestress);
                    preliminary_form_finding = f.integrate_preliminary_form_finding;
                    speed_of_convergence = f.speed_of_convergence;
                }
            }
        }

        /// <summary>
        /// Always reports the "RO" extension, whatever its own settings hold. The settings set by
        /// Init are a reference to another object, not a copy.
        /// </summary>
        [Serializable]
        public class StaticAnalysisUnitLoad : StaticAnalysisSettings
        {
            // analysisSettings to copy from original Analysis[X]Settings
            public StaticAnalysisSettings settings { get; private set; }

            public StaticAnalysisUnitLoad()
            {
            }

            public void Init(StaticAnalysisSettings sas)
            {
                settings = sas;
            }

            // RO static linear
            // RN static nonlinear
            // RNC save each increment
            // RM modal
            public string GetResultExt()
            {
                return "RO";
            }
        }

        [Serializable]
        public class StaticAnalysis : StaticAnalysisSettings
        {
            // 2nd order known as geometricaly nonlinear
            // RO linear structural analysis
            // RN geometrical nonlinearity
            // RNC Geometric nonlinear where results are saved every deformation increment.
            public string GetResultExt()
            {
                // Saving each increment takes priority and gives "RNC". Large deformations and
                // second order give "RN". Linear geometry gives "RN" only when a nonlinearity bit
                // is set, otherwise "RO". Any other geometric_nonlinearity value returns the empty
                // string.
                string resultExt = "";
                if (save_each_increment)
                    resultExt = "RNC";
                else
                switch (geometric_nonlinearity)
                    {
                        case geometric_nonlinearity.LargeDeformations:
                            resultExt = "RN";
                            break;
                        case geometric_nonlinearity.Linear:
                            resultExt = Physical_nonlinearity() ? "RN" : "RO";
                            break;
                        case geometric_nonlinearity.SecondOrder:
                            resultExt = "RN";
                            break;
                    }
                return resultExt;
            }

            public StaticAnalysis(SolverMi.XML.static_analysis sa, VelkaData VD, int index) : base(sa, VD, index)
            {
            }
        }

        /// <summary>
        /// Adds a push direction, a factor, an optional rotation about Z and a pair of modal
        /// analysis id and load distribution. The constructor is private, so instances come only
        /// from CreatePushoverAnalysis.
        /// </summary>
        [Serializable]
        public class PushoverAnalysis : NonlinearStabilityAnalysis
        {
            private direction? direction;
            private double factor;
            private double? rotationZ;
            private (int, int) modal_analysis;

            public direction? Direction
            {
                get { return direction; }
                private set { direction = value; }
            }
            public double Factor
            {
                get { return factor; }
                private set { factor = value; }
            }
            public double? RotationZ
            {
                get { return rotationZ; }
                private set { rotationZ = value; }
            }
            public (int analysisId, int distributionLoad) Modal_analysis 
            {
                get { return modal_analysis; }
                private set { modal_analysis = value; }
            }

            private PushoverAnalysis((int, int) modal_analysis, direction direction, double factor, double? rotationZ)
            {
                this.modal_analysis = modal_analysis;
                this.direction = direction;
                this.factor = factor;
                this.rotationZ = rotationZ;
            }

            /// <summary>
            /// The pushover values go in first. CopyProperties then skips them because their
            /// setters are private, so the copied stability values cannot overwrite them. The
            /// source's id is kept as the original id, and the given id and index become the new
            /// ones.
            /// </summary>
            public static PushoverAnalysis CreatePushoverAnalysis(NonlinearStabilityAnalysis s, (int, int) modal_analysis, direction direction, double factor, double? rotationZ, int id, int index)
            {
                PushoverAnalysis pa = new PushoverAnalysis(modal_analysis, direction, factor, rotationZ);
                pa.CopyProperties(s);
                pa.SetIdOrg(s.id);
                pa.SetId(id);
                pa.SetIx(index);
                return pa;
            }

            /// <summary>
            /// x maps to 1, x_minus to -1, y to 2 and y_minus to -2. A null direction gives 0, and
            /// any other direction throws.
            /// </summary>
            public int GetDirection()
            {
                int res = 0;
                if (Direction != null)
                    switch (direction.Value)
                    {
                        case VelkaData.direction.x:
                            res = 1;
                            break;
                        case VelkaData.direction.x_minus:
                            res = -1;
                            break;
                        case VelkaData.direction.y:
                            res = 2;
                            break;
                        case VelkaData.direction.y_minus:
                            res = -2;
                            break;
                        default:
                            throw new NotImplementedException(String.Format("Direction {0} is not supported in PushOver analysis!", direction));
                    }
                return res;
            }
                                           
            /// <summary>
            /// Copies, by reflection, each readable public property of source into a property of
            /// this type with the same name. The target must have a non-private instance setter and
            /// a type that can accept the source type. Values are assigned directly, so arrays and
            /// lists end up shared between source and copy.
            /// </summary>
            public void CopyProperties(object source)
            {
                if (source == null || this == null)
                    throw new Exception("Source or/and Destination Objects are null");
                Type typeDest = GetType();
                var srcProps = source.GetType().GetProperties();
                foreach (var srcProp in srcProps)
                {
                    if (!srcProp.CanRead)
                        continue;
                    var targetProperty = typeDest.GetProperty(srcProp.Name);
                    if (targetProperty == null)
                        continue;
                    if (!targetProperty.CanWrite)
                        continue;
                    // GetSetMethod(true) also returns non-public setters. Private setters are
                    // skipped, while protected and internal ones are written.
                    if (targetProperty.GetSetMethod(true) != null && targetProperty.GetSetMethod(true).IsPrivate)
                        continue;
                    if ((targetProperty.GetSetMethod(true).Attributes & System.Reflection.MethodAttributes.Static) != 0)
                        continue;

                    // Skips names that match but have types that cannot be assigned, instead of
                    // failing on SetValue.
                    if (!targetProperty.PropertyType.IsAssignableFrom(srcProp.PropertyType))
                        continue;
                    // Passed all tests, lets set the value
                    targetProperty.SetValue(this, srcProp.GetValue(source, null), null);
                }
            }
        }

        [Serializable]
        public class NonlinearStabilityAnalysis : StaticAnalysisSettings
        {
            /// <summary>
            /// The setter raises any value at or below 0.001 to 0.001, so 0 or a negative input is
            /// stored as 0.001, while 0.5 is kept.
            /// </summary>
            private double _initialLoadFactor;
            public double initial_load_factor
            {
                get { return _initialLoadFactor; }
                protected set { _initialLoadFactor = value > 0.001 ? value : 0.001; }
            }
            public double load_factor_increment { get; protected set; }
            public int refinement_of_last_increment { get; protected set; }

            protected NonlinearStabilityAnalysis() { }
            /// <summary>
            /// The refinement must be the user-defined kind; any other refinement type raises an
            /// exception before the value is converted.
            /// </summary>
            public NonlinearStabilityAnalysis(nonlinear_stability ns, VelkaData VD, int index) : base(ns, VD, index) 
            {
                initial_load_factor = ns.initial_load_factor;
                load_factor_increment = ns.load_factor_increment;
                if (!(ns.refinement_of_last_increment is user_defined_refinement_of_last_increment))
                    throw new Exception("Refinement_of_last_increment is unsupported type!");
                user_defined_refinement_of_last_increment rofli = ns.refinement_of_last_increment as user_defined_refinement_of_last_increment;
                refinement_of_last_increment = ConvertUint(rofli.value);
            }
            
			// Factory
            public static NonlinearStabilityAnalysis CreateNonlinearStabilityAnalysis(nonlinear_stability s, StaticAnalysisSettings sa, int index)
            {
                // The input must name exactly one of the explicit setting and the reference;
                // having neither or both throws. The explicit case also throws, so construction
                // only goes ahead through the referenced static settings in sa.
                NonlinearStabilityAnalysis nss = null;
                if (s.setting_explicitly == null && !s.setting_by_reference_to_static_analysis_settingsSpecified)
                    throw new Exception("Missing setting_explicitly or reference_to_static_analysis_settings in nonlinear_stability!");
                if (s.setting_explicitly != null && s.setting_by_reference_to_static_analysis_settingsSpecified)
                    throw new Exception("Setting_explicitly and Reference_to_static_analysis_settings cannot be used at the same time in nonlinear_stability!");
                if (s.setting_explicitly != null)
                {
                    throw new Exception("Something wrong with setting_explicitly and reference_to_static_analysis_settings in nonlinear_stability!");
                }
                // The protected parameterless constructor does no loading, so every base value
                // comes from sa through CopyProperties. The stability values from s are set
                // afterwards and override them.
                nss = new NonlinearStabilityAnalysis();
                nss.CopyProperties(sa);
                nss.SetIdOrg(ConvertUint(s.id));
                nss.SetId(ConvertUint(s.id));
                nss.SetIx(index);
                nss.SetStaticAnalysisSettings(s);
                nss.initial_load_factor = s.initial_load_factor;
                nss.load_factor_increment = s.load_factor_increment;
                if (!(s.refinement_of_last_increment is user_defined_refinement_of_last_increment))
                    throw new Exception("Refinement_of_last_increment is unsupported type!");
                user_defined_refinement_of_last_increment rofli = s.refinement_of_last_increment as user_defined_refinement_of_last_increment;
                nss.refinement_of_last_increment = ConvertUint(rofli.value);
                return nss;
            }

            /// <summary>
            /// Same property copy as in PushoverAnalysis: readable public source properties go into
            /// same-named, non-private, type-compatible instance setters of this type.
            /// </summary>
            public void CopyProperties(object source)
            {
                if (source == null || this == null)
                    throw new Exception("Source or/and Destination Objects are null");
                Type typeDest = GetType();
                var srcProps = source.GetType().GetProperties();
                foreach (var srcProp in srcProps)
                {
                    if (!srcProp.CanRead)
                        continue;
                    var targetProperty = typeDest.GetProperty(srcProp.Name);
                    if (targetProperty == null)
                        continue;
                    if (!targetProperty.CanWrite)
                        continue;
                    if (targetProperty.GetSetMethod(true) != null && targetProperty.GetSetMethod(true).IsPrivate)
                        continue;
                    if ((targetProperty.GetSetMethod(true).Attributes & System.Reflection.MethodAttributes.Static) != 0)
                        continue;

                    if (!targetProperty.PropertyType.IsAssignableFrom(srcProp.PropertyType))
                        continue;
                    // Passed all tests, lets set the value
                    targetProperty.SetValue(this, srcProp.GetValue(source, null), null);
                }
            }
        }

        [Serializable]
        public partial class ModalAnalysis : AnalysisSettings
        {
            /// <summary>
            /// Kept private and read through GetMassConversion.
            /// </summary>
            private load_mass_conversion massConversion { get; set; }
            public eigenvalue_method method { get; private set; }
            public mass_matrix_type mass_mtrx_type { get; private set; }

            /// <summary>
            /// These stay null unless the matching input is present; only one of the count, the
            /// modal mass factor and the maximum frequency is set by the constructor's switch.
            /// </summary>
            public int? number_of_eigenvalues { get; private set; }

            public double? minimum_frequency { get; private set; }
            public double? maximum_frequency { get; private set; }

            public double? effective_modal_mass_factor { get; private set; }

            public double? min_eps { get; private set; }
            public double? precision { get; protected set; }
            public double? sing_eps { get; private set; }
            public double? sing_ratio { get; private set; }
            public NeglectMasses neglectMasses { get; private set; }

            /// <summary>
            /// Starts as six false flags and is replaced by CreateMasses in the constructor.
            /// </summary>
            public bool[] masses { get; private set; } = new bool[6];

            /// <summary>
            /// The eigenvalue mode is chosen by the runtime type of number_of_eigenvalues. A fixed
            /// count, a modal mass factor allowed only with the Polynom method, and a maximum
            /// frequency are accepted; any other type throws.
            /// </summary>
            public ModalAnalysis(modal_analysis sa, VelkaData VD, int index) : base(sa, index)
            {
                method = CreateEigenvalueMethod(sa.method);
                switch (sa.number_of_eigenvalues)
                {
                    case defined defined:
                        // The checked cast throws OverflowException instead of wrapping when the
                        // count does not fit in an int.
                        number_of_eigenvalues = checked((int)defined.count);
                        break;
                    case automatic_to_reach_effective_modal_mass_factor automatic:
                        effective_modal_mass_factor = automatic.factor;
                        if (method != eigenvalue_method.Polynom)
                            throw new Exception("\"Automatic_to_reach_effective_modal_mass_factor\" can be used only with POLYNOM method!");
                        break;
                    case automatic_to_reach_frequency automatic_to_reach_frequency:
                        maximum_frequency = automatic_to_reach_frequency.frequency;
                        break;
                    default:
                        throw new Exception("Unknown modal analysis type " + sa.number_of_eigenvalues + "!");
                }
                masses = CreateMasses(sa.acting_masses);
                mass_mtrx_type = CreateMassMtrx(sa.mass_matrix);
                if (sa.eigenvectors_beyond_frequencySpecified)
                    minimum_frequency = sa.eigenvectors_beyond_frequency;
                if (sa.minimum_initial_strain_for_cable_membraneSpecified)
                    min_eps = sa.minimum_initial_strain_for_cable_membrane;
                if (sa.precision_and_tolerance != null)                    
                {
                    if (sa.precision_and_tolerance.matrix_singularity_epsilonSpecified)
                        sing_eps = sa.precision_and_tolerance.matrix_singularity_epsilon;
                    if (sa.precision_and_tolerance.matrix_singularity_ratioSpecified)
                        sing_ratio = sa.precision_and_tolerance.matrix_singularity_ratio;
                    // Unlike the static settings, precision is read here only when specified. It
                    // uses the same 1e-21 lower bound and the same reciprocal when bit 10 of
                    // VD.set is on.
                    if (sa.precision_and_tolerance.precision_of_convergence_criteriaSpecified)
                    {
                        precision = sa.precision_and_tolerance.precision_of_convergence_criteria;
                        if (precision >= 1e-21)
                        {
                            if (SolverMc.Functions.BitIsSet(VD.set, 10))
                                precision = 1.0 / precision;
                        }
                        else
                            throw new Exception(sa.precision_and_tolerance.precision_of_convergence_criteria + " is smaller than 1e-21, please choose larger value.");
                    }
                }
                massConversion = CreateMassConversion(sa.loads_to_mass_conversion);
                // neglectMasses stays null when the input has no such block.
                if (sa.neglect_masses != null)
                    neglectMasses = NeglectMasses.CreateNeglectMasses(sa.neglect_masses);
            }

            public load_mass_conversion GetMassConversion()
            {
                return massConversion;
            }

            /// <summary>
            /// Writes one letter per flag in array order, so {true, true, false, false, false,
            /// false} gives "TTFFFF". A null array gives "".
            /// </summary>
            public static string GetMassProString(bool[] masses)
            {
                string proString = "";
                if (masses != null)
                    for (int i = 0, length = masses.Length; i < length; i++)
                        if (masses[i])
                            proString += "T";
                        else
                            proString += "F";
                return proString;
            }

            /// <summary>
            /// Returns true only when a modal mass factor is set and at least one of the x, y, z
            /// masses acts. A factor of 0.9 with x and z masses gives "MASS_MIN_FACTOR = M1[90],
            /// M3[90]". Otherwise the method returns false with an empty string.
            /// </summary>
            public bool GetEffectiveModalMassFactorProString(out string proString)
            {
                bool ok = false;
                proString = "";
                if (effective_modal_mass_factor != null)
                    if (masses[(int)masses_names.mass_x] || masses[(int)masses_names.mass_y] || masses[(int)masses_names.mass_z])
                    {
                        string MIF = "[" + Convert.ToInt32(effective_modal_mass_factor * 100).ToString() + "]";
                        int ctr = 0;
                        proString = "MASS_MIN_FACTOR =";
                        for (int i = 0; i < 3; i++)
                            if (masses[i])
                            {
                                // The counter adds a comma before each entry after the first, and
                                // the loop index plus one gives the M number.
                                if (ctr > 0)
                                    proString += ",";
                                proString += " M" + (i + 1).ToString() + MIF;
                                ctr++;
                            }
                        ok = true;
                    }
                return ok;
            }

            /// <summary>
            /// Modal results always use the "RM" extension.
            /// </summary>
            public string GetResultExt()
            {
                return "RM";
            }

            [Serializable]
            public partial class NeglectMasses
            {
                /// <summary>
                /// Holds one list of NeglectMass entries per kind of model object. Each property
                /// reads and writes its backing field directly, so an assigned list is shared
                /// rather than copied.
                /// </summary>
                public List<NeglectMass> Nodes { get => nodes; set => nodes = value; }
                public List<NeglectMass> Lines { get => lines; set => lines = value; }
                public List<NeglectMass> Members { get => members; set => members = value; }
                public List<NeglectMass> Surfaces { get => surfaces; set => surfaces = value; }
                public List<NeglectMass> Solids { get => solids; set => solids = value; }
                public List<NeglectMass> Supports_at_nodes { get => supports_at_nodes; set => supports_at_nodes = value; }
                public List<NeglectMass> Supports_at_lines { get => supports_at_lines; set => supports_at_lines = value; }
                public List<NeglectMass> Supports_at_surfaces { get => supports_at_surfaces; set => supports_at_surfaces = value; }
            }
        }
        #endregion
    }
}
