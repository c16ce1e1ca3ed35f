using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SolverMi
{
    public partial class XML
    {
        [Serializable]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        public class spectral_analysis : analysis_setting_base
        {
            private spectral_analysis_combination_rule_base combination_rules_for_periodic_responsesField;

            private include_missing_masses_type include_missing_massesField;

            private bool use_equivalent_linear_combinationField;

            private bool use_equivalent_linear_combinationFieldSpecified;

            private double overturning_reference_level_ZField;

            private bool overturning_reference_level_ZFieldSpecified;

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public spectral_analysis_combination_rule_base combination_rules_for_periodic_responses
			{
                get
                {
                    return this.combination_rules_for_periodic_responsesField;
                }
                set
                {
                    this.combination_rules_for_periodic_responsesField = value;
                }
            }

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public include_missing_masses_type include_missing_masses
			{
                get
                {
                    return this.include_missing_massesField;
                }
                set
                {
                    this.include_missing_massesField = value;
                }
            }

            [XmlAttribute]
            public bool use_equivalent_linear_combination
			{
                get
                {
                    return this.use_equivalent_linear_combinationField;
                }
                set
                {
                    this.use_equivalent_linear_combinationField = value;
                }
            }

            [XmlIgnore]
            public bool use_equivalent_linear_combinationSpecified
			{
                get
                {
                    return this.use_equivalent_linear_combinationFieldSpecified;
                }
                set
                {
                    this.use_equivalent_linear_combinationFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public double overturning_reference_level_Z
			{
                get
                {
                    return this.overturning_reference_level_ZField;
                }
                set
                {
                    this.overturning_reference_level_ZField = value;
                }
            }

            [XmlIgnore]
            public bool overturning_reference_level_ZSpecified
			{
                get
                {
                    return this.overturning_reference_level_ZFieldSpecified;
                }
                set
                {
                    this.overturning_reference_level_ZFieldSpecified = value;
                }
            }
        }

        [Serializable]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        public class modal_analysis : analysis_setting_base
        {
            private number_of_eigenvalues_base number_of_eigenvaluesField;

            private acting_masses_type acting_massesField;

            private neglect_masses_type neglect_massesField;

            private precision_and_tolerance_modal precision_and_toleranceField;

            private eigenvalue_method_type methodField;

            private mass_matrix_type mass_matrixField;

            private double eigenvectors_beyond_frequencyField;

            private bool eigenvectors_beyond_frequencyFieldSpecified;

            private plate_bending_theory_type plate_bending_theoryField;

            private bool plate_bending_theoryFieldSpecified;

            private loads_to_mass_conversion_type loads_to_mass_conversionField;

            private double minimum_initial_strain_for_cable_membraneField;

            private bool minimum_initial_strain_for_cable_membraneFieldSpecified;

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public number_of_eigenvalues_base number_of_eigenvalues
			{
                get
                {
                    return this.number_of_eigenvaluesField;
                }
                set
                {
                    this.number_of_eigenvaluesField = value;
                }
            }

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public acting_masses_type acting_masses
			{
                get
                {
                    return this.acting_massesField;
                }
                set
                {
                    this.acting_massesField = value;
                }
            }

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public neglect_masses_type neglect_masses
			{
                get
                {
                    return this.neglect_massesField;
                }
                set
                {
                    this.neglect_massesField = value;
                }
            }

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public precision_and_tolerance_modal precision_and_tolerance
			{
                get
                {
                    return this.precision_and_toleranceField;
                }
                set
                {
                    this.precision_and_toleranceField = value;
                }
            }

            [XmlAttribute]
            public eigenvalue_method_type method
			{
                get
                {
                    return this.methodField;
                }
                set
                {
                    this.methodField = value;
                }
            }

            [XmlAttribute]
            public mass_matrix_type mass_matrix
			{
                get
                {
                    return this.mass_matrixField;
                }
                set
                {
                    this.mass_matrixField = value;
                }
            }

            [XmlAttribute]
            public double eigenvectors_beyond_frequency
			{
                get
                {
                    return this.eigenvectors_beyond_frequencyField;
                }
                set
                {
                    this.eigenvectors_beyond_frequencyField = value;
                }
            }

            [XmlIgnore]
            public bool eigenvectors_beyond_frequencySpecified
			{
                get
                {
                    return this.eigenvectors_beyond_frequencyFieldSpecified;
                }
                set
                {
                    this.eigenvectors_beyond_frequencyFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public plate_bending_theory_type plate_bending_theory
			{
                get
                {
                    return this.plate_bending_theoryField;
                }
                set
                {
                    this.plate_bending_theoryField = value;
                }
            }

            [XmlIgnore]
            public bool plate_bending_theorySpecified
			{
                get
                {
                    return this.plate_bending_theoryFieldSpecified;
                }
                set
                {
                    this.plate_bending_theoryFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public loads_to_mass_conversion_type loads_to_mass_conversion
			{
                get
                {
                    return this.loads_to_mass_conversionField;
                }
                set
                {
                    this.loads_to_mass_conversionField = value;
                }
            }

            [XmlAttribute]
            public double minimum_initial_strain_for_cable_membrane
			{
                get
                {
                    return this.minimum_initial_strain_for_cable_membraneField;
                }
                set
                {
                    this.minimum_initial_strain_for_cable_membraneField = value;
                }
            }

            [XmlIgnore]
            public bool minimum_initial_strain_for_cable_membraneSpecified
			{
                get
                {
                    return this.minimum_initial_strain_for_cable_membraneFieldSpecified;
                }
                set
                {
                    this.minimum_initial_strain_for_cable_membraneFieldSpecified = value;
                }
            }
        }

        [Serializable]
        [XmlInclude(typeof(pushover_analysis))]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        public class nonlinear_stability : analysis_setting_base
        {
            private refinement_of_last_increment_base refinement_of_last_incrementField;

            private static_analysis_content setting_explicitlyField;

            private conversion_mass_to_loads conversion_mass_to_loadsField;

            private limit_value_base limit_valueField;

            private reactivation_of_failing_members_base reactivation_of_failing_membersField;

            private uint setting_by_reference_to_static_analysis_settingsField;

            private bool setting_by_reference_to_static_analysis_settingsFieldSpecified;

            private double initial_load_factorField;

            private double load_factor_incrementField;

            private uint max_incrementsField;

            private bool save_results_of_all_load_incrementsField;

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public refinement_of_last_increment_base refinement_of_last_increment
			{
                get
                {
                    return this.refinement_of_last_incrementField;
                }
                set
                {
                    this.refinement_of_last_incrementField = value;
                }
            }

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public static_analysis_content setting_explicitly
			{
                get
                {
                    return this.setting_explicitlyField;
                }
                set
                {
                    this.setting_explicitlyField = value;
                }
            }

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public conversion_mass_to_loads conversion_mass_to_loads
			{
                get
                {
                    return this.conversion_mass_to_loadsField;
                }
                set
                {
                    this.conversion_mass_to_loadsField = value;
                }
            }

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public limit_value_base limit_value
			{
                get
                {
                    return this.limit_valueField;
                }
                set
                {
                    this.limit_valueField = value;
                }
            }

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public reactivation_of_failing_members_base reactivation_of_failing_members
			{
                get
                {
                    return this.reactivation_of_failing_membersField;
                }
                set
                {
                    this.reactivation_of_failing_membersField = value;
                }
            }

            [XmlAttribute]
            public uint setting_by_reference_to_static_analysis_settings
			{
                get
                {
                    return this.setting_by_reference_to_static_analysis_settingsField;
                }
                set
                {
                    this.setting_by_reference_to_static_analysis_settingsField = value;
                }
            }

            [XmlIgnore]
            public bool setting_by_reference_to_static_analysis_settingsSpecified
			{
                get
                {
                    return this.setting_by_reference_to_static_analysis_settingsFieldSpecified;
                }
                set
                {
                    this.setting_by_reference_to_static_analysis_settingsFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public double initial_load_factor
			{
                get
                {
                    return this.initial_load_factorField;
                }
                set
                {
                    this.initial_load_factorField = value;
                }
            }

            [XmlAttribute]
            public double load_factor_increment
			{
                get
                {
                    return this.load_factor_incrementField;
                }
                set
                {
                    this.load_factor_incrementField = value;
                }
            }

            [XmlAttribute]
            public uint max_increments
			{
                get
                {
                    return this.max_incrementsField;
                }
                set
                {
                    this.max_incrementsField = value;
                }
            }

            [XmlAttribute]
            public bool save_results_of_all_load_increments
			{
                get
                {
                    return this.save_results_of_all_load_incrementsField;
                }
                set
                {
                    this.save_results_of_all_load_incrementsField = value;
                }
            }
        }

        [Serializable]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        public class pushover_analysis : nonlinear_stability
        {
            private double epsylon_dm_dtField;

            private bool epsylon_dm_dtFieldSpecified;

            [XmlAttribute]
            public double epsylon_dm_dt
			{
                get
                {
                    return this.epsylon_dm_dtField;
                }
                set
                {
                    this.epsylon_dm_dtField = value;
                }
            }

            [XmlIgnore]
            public bool epsylon_dm_dtSpecified
			{
                get
                {
                    return this.epsylon_dm_dtFieldSpecified;
                }
                set
                {
                    this.epsylon_dm_dtFieldSpecified = value;
                }
            }
        }

        [Serializable]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        public class linear_stability : analysis_setting_base
        {
            private uint number_of_eigenvaluesField;

            private eigenvalue_method_type methodField;

            private stress_matrix_type stress_matrixField;

            private bool consider_favourable_effect_due_to_tensionField;

            private bool consider_favourable_effect_due_to_tensionFieldSpecified;

            private plate_bending_theory_type plate_bending_theoryField;

            private bool plate_bending_theoryFieldSpecified;

            private bool division_for_straight_membersField;

            private bool division_for_straight_membersFieldSpecified;

            private double eigenvectors_beyond_critical_load_factorField;

            private bool eigenvectors_beyond_critical_load_factorFieldSpecified;

            private bool no_loading_for_instability_checkField;

            private bool no_loading_for_instability_checkFieldSpecified;

            private double minimum_initial_strain_for_cable_membraneField;

            private bool minimum_initial_strain_for_cable_membraneFieldSpecified;

            private double member_torsion_rotations_if_greater_thenField;

            private bool member_torsion_rotations_if_greater_thenFieldSpecified;

            [XmlAttribute]
            public uint number_of_eigenvalues
			{
                get
                {
                    return this.number_of_eigenvaluesField;
                }
                set
                {
                    this.number_of_eigenvaluesField = value;
                }
            }

            [XmlAttribute]
            public eigenvalue_method_type method
			{
                get
                {
                    return this.methodField;
                }
                set
                {
                    this.methodField = value;
                }
            }

            [XmlAttribute]
            public stress_matrix_type stress_matrix
			{
                get
                {
                    return this.stress_matrixField;
                }
                set
                {
                    this.stress_matrixField = value;
                }
            }

            [XmlAttribute]
            public bool consider_favourable_effect_due_to_tension
			{
                get
                {
                    return this.consider_favourable_effect_due_to_tensionField;
                }
                set
                {
                    this.consider_favourable_effect_due_to_tensionField = value;
                }
            }

            [XmlIgnore]
            public bool consider_favourable_effect_due_to_tensionSpecified
			{
                get
                {
                    return this.consider_favourable_effect_due_to_tensionFieldSpecified;
                }
                set
                {
                    this.consider_favourable_effect_due_to_tensionFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public plate_bending_theory_type plate_bending_theory
			{
                get
                {
                    return this.plate_bending_theoryField;
                }
                set
                {
                    this.plate_bending_theoryField = value;
                }
            }

            [XmlIgnore]
            public bool plate_bending_theorySpecified
			{
                get
                {
                    return this.plate_bending_theoryFieldSpecified;
                }
                set
                {
                    this.plate_bending_theoryFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public bool division_for_straight_members
			{
                get
                {
                    return this.division_for_straight_membersField;
                }
                set
                {
                    this.division_for_straight_membersField = value;
                }
            }

            [XmlIgnore]
            public bool division_for_straight_membersSpecified
			{
                get
                {
                    return this.division_for_straight_membersFieldSpecified;
                }
                set
                {
                    this.division_for_straight_membersFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public double eigenvectors_beyond_critical_load_factor
			{
                get
                {
                    return this.eigenvectors_beyond_critical_load_factorField;
                }
                set
                {
                    this.eigenvectors_beyond_critical_load_factorField = value;
                }
            }

            [XmlIgnore]
            public bool eigenvectors_beyond_critical_load_factorSpecified
			{
                get
                {
                    return this.eigenvectors_beyond_critical_load_factorFieldSpecified;
                }
                set
                {
                    this.eigenvectors_beyond_critical_load_factorFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public bool no_loading_for_instability_check
			{
                get
                {
                    return this.no_loading_for_instability_checkField;
                }
                set
                {
                    this.no_loading_for_instability_checkField = value;
                }
            }

            [XmlIgnore]
            public bool no_loading_for_instability_checkSpecified
			{
                get
                {
                    return this.no_loading_for_instability_checkFieldSpecified;
                }
                set
                {
                    this.no_loading_for_instability_checkFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public double minimum_initial_strain_for_cable_membrane
			{
                get
                {
                    return this.minimum_initial_strain_for_cable_membraneField;
                }
                set
                {
                    this.minimum_initial_strain_for_cable_membraneField = value;
                }
            }

            [XmlIgnore]
            public bool minimum_initial_strain_for_cable_membraneSpecified
			{
                get
                {
                    return this.minimum_initial_strain_for_cable_membraneFieldSpecified;
                }
                set
                {
                    this.minimum_initial_strain_for_cable_membraneFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public double member_torsion_rotations_if_greater_then
			{
                get
                {
                    return this.member_torsion_rotations_if_greater_thenField;
                }
                set
                {
                    this.member_torsion_rotations_if_greater_thenField = value;
                }
            }

            [XmlIgnore]
            public bool member_torsion_rotations_if_greater_thenSpecified
			{
                get
                {
                    return this.member_torsion_rotations_if_greater_thenFieldSpecified;
                }
                set
                {
                    this.member_torsion_rotations_if_greater_thenFieldSpecified = value;
                }
            }
        }

        [Serializable]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        public class static_analysis : analysis_setting_base
        {
            private static_analysisIterative_method_settings iterative_method_settingsField;

            private precision_and_tolerance precision_and_toleranceField;

            private static_analysisForm_finding form_findingField;

            private conversion_mass_to_loads conversion_mass_to_loadsField;

            private reactivation_of_failing_members_base reactivation_of_failing_membersField;

            private time_dependent_analysis_setting_base time_dependent_analysisField;

            private static_analysisMaster_modification master_modificationField;

            private static_analysis_type analysis_typeField;

            private static_nonlinear_method nonlinear_system_methodField;

            private bool nonlinear_system_methodFieldSpecified;

            private method_of_equation_system_type solver_of_equationsField;

            private bool solver_of_equationsFieldSpecified;

            private int incrementsField;

            private bool incrementsFieldSpecified;

            private int time_incrementsField;

            private bool time_incrementsFieldSpecified;

            private int iterationsField;

            private bool iterationsFieldSpecified;

            private plate_bending_theory_type plate_bending_theoryField;

            private bool plate_bending_theoryFieldSpecified;

            private double loading_multiplier_factorField;

            private bool loading_multiplier_factorFieldSpecified;

            private bool consider_favourable_effect_due_to_tensionField;

            private bool consider_favourable_effect_due_to_tensionFieldSpecified;

            private bool calculate_instabil_structureField;

            private bool calculate_instabil_structureFieldSpecified;

            private bool save_results_of_all_load_incrementsField;

            private bool save_results_of_all_load_incrementsFieldSpecified;

            private bool write_results_for_singular_systemField;

            private bool write_results_for_singular_systemFieldSpecified;

            private bool force_findingField;

            private bool force_findingFieldSpecified;

            private double dxf_coefField;

            private bool dxf_coefFieldSpecified;

            private member_code_type members_codeField;

            private bool members_codeFieldSpecified;

            private bool divide_results_by_multiplier_factorField;

            private bool divide_results_by_multiplier_factorFieldSpecified;

            private System.Xml.XmlAttribute[] anyAttrField;

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public static_analysisIterative_method_settings iterative_method_settings
			{
                get
                {
                    return this.iterative_method_settingsField;
                }
                set
                {
                    this.iterative_method_settingsField = value;
                }
            }

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public precision_and_tolerance precision_and_tolerance
			{
                get
                {
                    return this.precision_and_toleranceField;
                }
                set
                {
                    this.precision_and_toleranceField = value;
                }
            }

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public static_analysisForm_finding form_finding
			{
                get
                {
                    return this.form_findingField;
                }
                set
                {
                    this.form_findingField = value;
                }
            }

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public conversion_mass_to_loads conversion_mass_to_loads
			{
                get
                {
                    return this.conversion_mass_to_loadsField;
                }
                set
                {
                    this.conversion_mass_to_loadsField = value;
                }
            }

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public reactivation_of_failing_members_base reactivation_of_failing_members
			{
                get
                {
                    return this.reactivation_of_failing_membersField;
                }
                set
                {
                    this.reactivation_of_failing_membersField = value;
                }
            }

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public time_dependent_analysis_setting_base time_dependent_analysis
			{
                get
                {
                    return this.time_dependent_analysisField;
                }
                set
                {
                    this.time_dependent_analysisField = value;
                }
            }

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public static_analysisMaster_modification master_modification
			{
                get
                {
                    return this.master_modificationField;
                }
                set
                {
                    this.master_modificationField = value;
                }
            }

            [XmlAttribute]
            public static_analysis_type analysis_type
			{
                get
                {
                    return this.analysis_typeField;
                }
                set
                {
                    this.analysis_typeField = value;
                }
            }

            [XmlAttribute]
            public static_nonlinear_method nonlinear_system_method
			{
                get
                {
                    return this.nonlinear_system_methodField;
                }
                set
                {
                    this.nonlinear_system_methodField = value;
                }
            }

            [XmlIgnore]
            public bool nonlinear_system_methodSpecified
			{
                get
                {
                    return this.nonlinear_system_methodFieldSpecified;
                }
                set
                {
                    this.nonlinear_system_methodFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public method_of_equation_system_type solver_of_equations
			{
                get
                {
                    return this.solver_of_equationsField;
                }
                set
                {
                    this.solver_of_equationsField = value;
                }
            }

            [XmlIgnore]
            public bool solver_of_equationsSpecified
			{
                get
                {
                    return this.solver_of_equationsFieldSpecified;
                }
                set
                {
                    this.solver_of_equationsFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public int increments
			{
                get
                {
                    return this.incrementsField;
                }
                set
                {
                    this.incrementsField = value;
                }
            }

            [XmlIgnore]
            public bool incrementsSpecified
			{
                get
                {
                    return this.incrementsFieldSpecified;
                }
                set
                {
                    this.incrementsFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public int time_increments
			{
                get
                {
                    return this.time_incrementsField;
                }
                set
                {
                    this.time_incrementsField = value;
                }
            }

            [XmlIgnore]
            public bool time_incrementsSpecified
			{
                get
                {
                    return this.time_incrementsFieldSpecified;
                }
                set
                {
                    this.time_incrementsFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public int iterations
			{
                get
                {
                    return this.iterationsField;
                }
                set
                {
                    this.iterationsField = value;
                }
            }

            [XmlIgnore]
            public bool iterationsSpecified
			{
                get
                {
                    return this.iterationsFieldSpecified;
                }
                set
                {
                    this.iterationsFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public plate_bending_theory_type plate_bending_theory
			{
                get
                {
                    return this.plate_bending_theoryField;
                }
                set
                {
                    this.plate_bending_theoryField = value;
                }
            }

            [XmlIgnore]
            public bool plate_bending_theorySpecified
			{
                get
                {
                    return this.plate_bending_theoryFieldSpecified;
                }
                set
                {
                    this.plate_bending_theoryFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public double loading_multiplier_factor
			{
                get
                {
                    return this.loading_multiplier_factorField;
                }
                set
                {
                    this.loading_multiplier_factorField = value;
                }
            }

            [XmlIgnore]
            public bool loading_multiplier_factorSpecified
			{
                get
                {
                    return this.loading_multiplier_factorFieldSpecified;
                }
                set
                {
                    this.loading_multiplier_factorFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public bool consider_favourable_effect_due_to_tension
			{
                get
                {
                    return this.consider_favourable_effect_due_to_tensionField;
                }
                set
                {
                    this.consider_favourable_effect_due_to_tensionField = value;
                }
            }

            [XmlIgnore]
            public bool consider_favourable_effect_due_to_tensionSpecified
			{
                get
                {
                    return this.consider_favourable_effect_due_to_tensionFieldSpecified;
                }
                set
                {
                    this.consider_favourable_effect_due_to_tensionFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public bool calculate_instabil_structure
			{
                get
                {
                    return this.calculate_instabil_structureField;
                }
                set
                {
                    this.calculate_instabil_structureField = value;
                }
            }

            [XmlIgnore]
            public bool calculate_instabil_structureSpecified
			{
                get
                {
                    return this.calculate_instabil_structureFieldSpecified;
                }
                set
                {
                    this.calculate_instabil_structureFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public bool save_results_of_all_load_increments
			{
                get
                {
                    return this.save_results_of_all_load_incrementsField;
                }
                set
                {
                    this.save_results_of_all_load_incrementsField = value;
                }
            }

            [XmlIgnore]
            public bool save_results_of_all_load_incrementsSpecified
			{
                get
                {
                    return this.save_results_of_all_load_incrementsFieldSpecified;
                }
                set
                {
                    this.save_results_of_all_load_incrementsFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public bool write_results_for_singular_system
			{
                get
                {
                    return this.write_results_for_singular_systemField;
                }
                set
                {
                    this.write_results_for_singular_systemField = value;
                }
            }

            [XmlIgnore]
            public bool write_results_for_singular_systemSpecified
			{
                get
                {
                    return this.write_results_for_singular_systemFieldSpecified;
                }
                set
                {
                    this.write_results_for_singular_systemFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public bool force_finding
			{
                get
                {
                    return this.force_findingField;
                }
                set
                {
                    this.force_findingField = value;
                }
            }

            [XmlIgnore]
            public bool force_findingSpecified
			{
                get
                {
                    return this.force_findingFieldSpecified;
                }
                set
                {
                    this.force_findingFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public double dxf_coef
			{
                get
                {
                    return this.dxf_coefField;
                }
                set
                {
                    this.dxf_coefField = value;
                }
            }

            [XmlIgnore]
            public bool dxf_coefSpecified
			{
                get
                {
                    return this.dxf_coefFieldSpecified;
                }
                set
                {
                    this.dxf_coefFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public member_code_type members_code
			{
                get
                {
                    return this.members_codeField;
                }
                set
                {
                    this.members_codeField = value;
                }
            }

            [XmlIgnore]
            public bool members_codeSpecified
			{
                get
                {
                    return this.members_codeFieldSpecified;
                }
                set
                {
                    this.members_codeFieldSpecified = value;
                }
            }

            [XmlAttribute]
            public bool divide_results_by_multiplier_factor
			{
                get
                {
                    return this.divide_results_by_multiplier_factorField;
                }
                set
                {
                    this.divide_results_by_multiplier_factorField = value;
                }
            }

            [XmlIgnore]
            public bool divide_results_by_multiplier_factorSpecified
			{
                get
                {
                    return this.divide_results_by_multiplier_factorFieldSpecified;
                }
                set
                {
                    this.divide_results_by_multiplier_factorFieldSpecified = value;
                }
            }

            [XmlAnyAttribute]
            public System.Xml.XmlAttribute[] AnyAttr
			{
                get
                {
                    return this.anyAttrField;
                }
                set
                {
                    this.anyAttrField = value;
                }
            }
        }

        [Serializable]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        public class accelerogram
        {
            private accelerogramNode[] nodeField;

            private uint idField;

            [XmlElement("node", Form = XmlSchemaForm.Unqualified)]
            public accelerogramNode[] node
			{
                get
                {
                    return this.nodeField;
                }
                set
                {
                    this.nodeField = value;
                }
            }

            [XmlAttribute]
            public uint id
			{
                get
                {
                    return this.idField;
                }
                set
                {
                    this.idField = value;
                }
            }
        }

        [Serializable]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        [XmlType(AnonymousType = true)]
        public class accelerogramNode
        {
            private double tField;

            private double axField;

            private double ayField;

            private double azField;

            [XmlAttribute]
            public double t
			{
                get
                {
                    return this.tField;
                }
                set
                {
                    this.tField = value;
                }
            }

            [XmlAttribute]
            public double ax
			{
                get
                {
                    return this.axField;
                }
                set
                {
                    this.axField = value;
                }
            }

            [XmlAttribute]
            public double ay
			{
                get
                {
                    return this.ayField;
                }
                set
                {
                    this.ayField = value;
                }
            }

            [XmlAttribute]
            public double az
			{
                get
                {
                    return this.azField;
                }
                set
                {
                    this.azField = value;
                }
            }
        }

        [Serializable]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        public class imperfection_case_assignement_type
        {
            private uint refField;

            private double factorField;

            [XmlAttribute]
            public uint @ref
			{
                get
                {
                    return this.refField;
                }
                set
                {
                    this.refField = value;
                }
            }

            [XmlAttribute]
            public double factor
			{
                get
                {
                    return this.factorField;
                }
                set
                {
                    this.factorField = value;
                }
            }
        }

        [Serializable]
        [XmlInclude(typeof(node))]
        [XmlInclude(typeof(location_with_largest_displacement))]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        public class reference_location_type
        {
        }

        [Serializable]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough]
        [DesignerCategory("code")]
        public partial class node : reference_location_type
        {
            private uint refField;
        }
	}

}
