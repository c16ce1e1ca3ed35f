namespace SolverMi
{
    using System.Xml.Serialization;

    public partial class XML
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class static_analysis_content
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

            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlIgnoreAttribute()]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlIgnoreAttribute()]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlIgnoreAttribute()]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlIgnoreAttribute()]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlIgnoreAttribute()]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlIgnoreAttribute()]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlIgnoreAttribute()]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlIgnoreAttribute()]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlIgnoreAttribute()]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlIgnoreAttribute()]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlIgnoreAttribute()]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlIgnoreAttribute()]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlIgnoreAttribute()]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlIgnoreAttribute()]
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlIgnoreAttribute()]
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

            [System.Xml.Serialization.XmlAnyAttributeAttribute()]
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

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class static_analysisIterative_method_settings
        {

            private static_analysisIterative_method_settingsSecond_order_refer_internal_forces_to_deformed_structure second_order_refer_internal_forces_to_deformed_structureField;

            private double iteration_percentage_newton_raphson_picardField;

            private bool iteration_percentage_newton_raphson_picardFieldSpecified;

            private instability_criterion instability_criterionField;

            private bool instability_criterionFieldSpecified;

            private terminate_calculation_criterion terminate_calculation_criterionField;

            private bool terminate_calculation_criterionFieldSpecified;

            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public static_analysisIterative_method_settingsSecond_order_refer_internal_forces_to_deformed_structure second_order_refer_internal_forces_to_deformed_structure
            {
                get
                {
                    return this.second_order_refer_internal_forces_to_deformed_structureField;
                }
                set
                {
                    this.second_order_refer_internal_forces_to_deformed_structureField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double iteration_percentage_newton_raphson_picard
            {
                get
                {
                    return this.iteration_percentage_newton_raphson_picardField;
                }
                set
                {
                    this.iteration_percentage_newton_raphson_picardField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool iteration_percentage_newton_raphson_picardSpecified
            {
                get
                {
                    return this.iteration_percentage_newton_raphson_picardFieldSpecified;
                }
                set
                {
                    this.iteration_percentage_newton_raphson_picardFieldSpecified = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public instability_criterion instability_criterion
            {
                get
                {
                    return this.instability_criterionField;
                }
                set
                {
                    this.instability_criterionField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool instability_criterionSpecified
            {
                get
                {
                    return this.instability_criterionFieldSpecified;
                }
                set
                {
                    this.instability_criterionFieldSpecified = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public terminate_calculation_criterion terminate_calculation_criterion
            {
                get
                {
                    return this.terminate_calculation_criterionField;
                }
                set
                {
                    this.terminate_calculation_criterionField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool terminate_calculation_criterionSpecified
            {
                get
                {
                    return this.terminate_calculation_criterionFieldSpecified;
                }
                set
                {
                    this.terminate_calculation_criterionFieldSpecified = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class static_analysisIterative_method_settingsSecond_order_refer_internal_forces_to_deformed_structure
        {

            private bool normal_forcesField;

            private bool shear_forcesField;

            private bool momentsField;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool normal_forces
            {
                get
                {
                    return this.normal_forcesField;
                }
                set
                {
                    this.normal_forcesField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool shear_forces
            {
                get
                {
                    return this.shear_forcesField;
                }
                set
                {
                    this.shear_forcesField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool moments
            {
                get
                {
                    return this.momentsField;
                }
                set
                {
                    this.momentsField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class precision_and_tolerance
        {

            private double precision_of_convergence_criteriaField;

            private double matrix_singularity_epsilonField;

            private bool matrix_singularity_epsilonFieldSpecified;

            private double matrix_singularity_ratioField;

            private bool matrix_singularity_ratioFieldSpecified;

            private double time_step_coefficient_for_dynamic_relaxationField;

            private bool time_step_coefficient_for_dynamic_relaxationFieldSpecified;

            private double robustness_of_iterative_calculationField;

            private bool robustness_of_iterative_calculationFieldSpecified;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double precision_of_convergence_criteria
            {
                get
                {
                    return this.precision_of_convergence_criteriaField;
                }
                set
                {
                    this.precision_of_convergence_criteriaField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double matrix_singularity_epsilon
            {
                get
                {
                    return this.matrix_singularity_epsilonField;
                }
                set
                {
                    this.matrix_singularity_epsilonField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool matrix_singularity_epsilonSpecified
            {
                get
                {
                    return this.matrix_singularity_epsilonFieldSpecified;
                }
                set
                {
                    this.matrix_singularity_epsilonFieldSpecified = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double matrix_singularity_ratio
            {
                get
                {
                    return this.matrix_singularity_ratioField;
                }
                set
                {
                    this.matrix_singularity_ratioField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool matrix_singularity_ratioSpecified
            {
                get
                {
                    return this.matrix_singularity_ratioFieldSpecified;
                }
                set
                {
                    this.matrix_singularity_ratioFieldSpecified = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double time_step_coefficient_for_dynamic_relaxation
            {
                get
                {
                    return this.time_step_coefficient_for_dynamic_relaxationField;
                }
                set
                {
                    this.time_step_coefficient_for_dynamic_relaxationField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool time_step_coefficient_for_dynamic_relaxationSpecified
            {
                get
                {
                    return this.time_step_coefficient_for_dynamic_relaxationFieldSpecified;
                }
                set
                {
                    this.time_step_coefficient_for_dynamic_relaxationFieldSpecified = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double robustness_of_iterative_calculation
            {
                get
                {
                    return this.robustness_of_iterative_calculationField;
                }
                set
                {
                    this.robustness_of_iterative_calculationField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool robustness_of_iterative_calculationSpecified
            {
                get
                {
                    return this.robustness_of_iterative_calculationFieldSpecified;
                }
                set
                {
                    this.robustness_of_iterative_calculationFieldSpecified = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class static_analysisForm_finding
        {

            private uint number_of_iterations_for_loading_prestressField;

            private bool integrate_preliminary_form_findingField;

            private double speed_of_convergenceField;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint number_of_iterations_for_loading_prestress
            {
                get
                {
                    return this.number_of_iterations_for_loading_prestressField;
                }
                set
                {
                    this.number_of_iterations_for_loading_prestressField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool integrate_preliminary_form_finding
            {
                get
                {
                    return this.integrate_preliminary_form_findingField;
                }
                set
                {
                    this.integrate_preliminary_form_findingField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double speed_of_convergence
            {
                get
                {
                    return this.speed_of_convergenceField;
                }
                set
                {
                    this.speed_of_convergenceField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class conversion_mass_to_loads
        {

            private double acceleration_xField;

            private bool acceleration_xFieldSpecified;

            private double acceleration_yField;

            private bool acceleration_yFieldSpecified;

            private double acceleration_zField;

            private bool acceleration_zFieldSpecified;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double acceleration_x
            {
                get
                {
                    return this.acceleration_xField;
                }
                set
                {
                    this.acceleration_xField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool acceleration_xSpecified
            {
                get
                {
                    return this.acceleration_xFieldSpecified;
                }
                set
                {
                    this.acceleration_xFieldSpecified = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double acceleration_y
            {
                get
                {
                    return this.acceleration_yField;
                }
                set
                {
                    this.acceleration_yField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool acceleration_ySpecified
            {
                get
                {
                    return this.acceleration_yFieldSpecified;
                }
                set
                {
                    this.acceleration_yFieldSpecified = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double acceleration_z
            {
                get
                {
                    return this.acceleration_zField;
                }
                set
                {
                    this.acceleration_zField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool acceleration_zSpecified
            {
                get
                {
                    return this.acceleration_zFieldSpecified;
                }
                set
                {
                    this.acceleration_zFieldSpecified = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class reactivation_of_failing_members_base
        {

            private reactivation_exceptional_handling_base reactivation_exceptional_handlingField;

            private double maximum_number_of_reactivationsField;

            private bool maximum_number_of_reactivationsFieldSpecified;

            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public reactivation_exceptional_handling_base reactivation_exceptional_handling
            {
                get
                {
                    return this.reactivation_exceptional_handlingField;
                }
                set
                {
                    this.reactivation_exceptional_handlingField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double maximum_number_of_reactivations
            {
                get
                {
                    return this.maximum_number_of_reactivationsField;
                }
                set
                {
                    this.maximum_number_of_reactivationsField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool maximum_number_of_reactivationsSpecified
            {
                get
                {
                    return this.maximum_number_of_reactivationsFieldSpecified;
                }
                set
                {
                    this.maximum_number_of_reactivationsFieldSpecified = value;
                }
            }
        }

        [System.Xml.Serialization.XmlIncludeAttribute(typeof(assign_reduced_stiffness_to_failing_members))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(removed_failing_members_invidualy))]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class reactivation_exceptional_handling_base
        {
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class assign_reduced_stiffness_to_failing_members : reactivation_exceptional_handling_base
        {

            private double reduction_factor_of_stiffnessField;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double reduction_factor_of_stiffness
            {
                get
                {
                    return this.reduction_factor_of_stiffnessField;
                }
                set
                {
                    this.reduction_factor_of_stiffnessField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class removed_failing_members_invidualy : reactivation_exceptional_handling_base
        {
        }

        [System.Xml.Serialization.XmlIncludeAttribute(typeof(time_dependent_analysis_setting_function))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(time_dependent_analysis_setting_logarithmic))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(time_dependent_analysis_setting_linear))]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class time_dependent_analysis_setting_base
        {
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class time_dependent_analysis_setting_function : time_dependent_analysis_setting_base
        {

            private diagram_xy_base functionField;

            private int time_incrementsField;

            private bool time_incrementsFieldSpecified;

            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public diagram_xy_base function
            {
                get
                {
                    return this.functionField;
                }
                set
                {
                    this.functionField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        }

        [System.Xml.Serialization.XmlIncludeAttribute(typeof(diagram_xy_function))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(diagram_xy_ref))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(diagram_xy))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(response_spectrum_diagram))]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class diagram_xy_base
        {
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class diagram_xy_function : diagram_xy_base
        {

            private string definitionField;

            private double time_limitField;

            private bool time_limitFieldSpecified;

            private extrapolation_type diagram_startField;

            private bool diagram_startFieldSpecified;

            private extrapolation_type diagram_endField;

            private bool diagram_endFieldSpecified;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string definition
            {
                get
                {
                    return this.definitionField;
                }
                set
                {
                    this.definitionField = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double time_limit
            {
                get
                {
                    return this.time_limitField;
                }
                set
                {
                    this.time_limitField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool time_limitSpecified
            {
                get
                {
                    return this.time_limitFieldSpecified;
                }
                set
                {
                    this.time_limitFieldSpecified = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public extrapolation_type diagram_start
            {
                get
                {
                    return this.diagram_startField;
                }
                set
                {
                    this.diagram_startField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool diagram_startSpecified
            {
                get
                {
                    return this.diagram_startFieldSpecified;
                }
                set
                {
                    this.diagram_startFieldSpecified = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public extrapolation_type diagram_end
            {
                get
                {
                    return this.diagram_endField;
                }
                set
                {
                    this.diagram_endField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool diagram_endSpecified
            {
                get
                {
                    return this.diagram_endFieldSpecified;
                }
                set
                {
                    this.diagram_endFieldSpecified = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class diagram_xy_ref : diagram_xy_base
        {

            private uint refField;

            [System.Xml.Serialization.XmlAttributeAttribute()]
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
        }

        [System.Xml.Serialization.XmlIncludeAttribute(typeof(response_spectrum_diagram))]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class diagram_xy : diagram_xy_base
        {

            private diagram_xyNode[] nodeField;

            private extrapolation_type diagram_startField;

            private bool diagram_startFieldSpecified;

            private extrapolation_type diagram_endField;

            private bool diagram_endFieldSpecified;

            [System.Xml.Serialization.XmlElementAttribute("node", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public diagram_xyNode[] node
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

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public extrapolation_type diagram_start
            {
                get
                {
                    return this.diagram_startField;
                }
                set
                {
                    this.diagram_startField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool diagram_startSpecified
            {
                get
                {
                    return this.diagram_startFieldSpecified;
                }
                set
                {
                    this.diagram_startFieldSpecified = value;
                }
            }

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public extrapolation_type diagram_end
            {
                get
                {
                    return this.diagram_endField;
                }
                set
                {
                    this.diagram_endField = value;
                }
            }

            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool diagram_endSpecified
            {
                get
                {
                    return this.diagram_endFieldSpecified;
                }
                set
                {
                    this.diagram_endFieldSpecified = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public partial class diagram_xyNode
        {

            private double xField;

            private bool xFieldSpecified;

            private double yField;

            private bool yFieldSpecified;

            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x
            {
                get
                {
                    return this.xField;
                }
                set
                {
                    this.xField = value;
                }
            }
        }
    }
}
