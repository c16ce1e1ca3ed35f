using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;

namespace SolverMi
{
    public partial class XML
    {
        [GeneratedCode("xsd", "4.8.3928.0")]
        [Serializable()]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public class material_isotropic_anisotropic_damage_concrete : XML.material_isotropic_base
        {

            private diagram_xy diagram_stress_strainField;

            private tension_stiffening_base tension_stiffeningField;

            private double reference_element_sizeField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public diagram_xy diagram_stress_strain
            {
                get
                {
                    return this.diagram_stress_strainField;
                }
                set
                {
                    this.diagram_stress_strainField = value;
                }
            }

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public tension_stiffening_base tension_stiffening
            {
                get
                {
                    return this.tension_stiffeningField;
                }
                set
                {
                    this.tension_stiffeningField = value;
                }
            }

            [XmlAttribute()]
            public double reference_element_size
            {
                get
                {
                    return this.reference_element_sizeField;
                }
                set
                {
                    this.reference_element_sizeField = value;
                }
            }

            [XmlAttribute()]
            public bool only_linear_elastic
            {
                get
                {
                    return this.only_linear_elasticField;
                }
                set
                {
                    this.only_linear_elasticField = value;
                }
            }

            [XmlIgnore()]
            public bool only_linear_elasticSpecified
            {
                get
                {
                    return this.only_linear_elasticFieldSpecified;
                }
                set
                {
                    this.only_linear_elasticFieldSpecified = value;
                }
            }
        }

        [GeneratedCode("xsd", "4.8.3928.0")]
        [Serializable()]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public class material_isotropic_damage_faria : XML.material_isotropic_base
        {

            private diagram_xy diagram_stress_strainField;

            private tension_stiffening_base tension_stiffeningField;

            private double reference_element_sizeField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public diagram_xy diagram_stress_strain
            {
                get
                {
                    return this.diagram_stress_strainField;
                }
                set
                {
                    this.diagram_stress_strainField = value;
                }
            }

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public tension_stiffening_base tension_stiffening
            {
                get
                {
                    return this.tension_stiffeningField;
                }
                set
                {
                    this.tension_stiffeningField = value;
                }
            }

            [XmlAttribute()]
            public double reference_element_size
            {
                get
                {
                    return this.reference_element_sizeField;
                }
                set
                {
                    this.reference_element_sizeField = value;
                }
            }

            [XmlAttribute()]
            public bool only_linear_elastic
            {
                get
                {
                    return this.only_linear_elasticField;
                }
                set
                {
                    this.only_linear_elasticField = value;
                }
            }

            [XmlIgnore()]
            public bool only_linear_elasticSpecified
            {
                get
                {
                    return this.only_linear_elasticFieldSpecified;
                }
                set
                {
                    this.only_linear_elasticFieldSpecified = value;
                }
            }
        }

        [GeneratedCode("xsd", "4.8.3928.0")]
        [Serializable()]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public class material_isotropic_damage_mazars : XML.material_isotropic_base
        {

            private diagram_xy diagram_stress_strainField;

            private tension_stiffening_base tension_stiffeningField;

            private double reference_element_sizeField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public diagram_xy diagram_stress_strain
            {
                get
                {
                    return this.diagram_stress_strainField;
                }
                set
                {
                    this.diagram_stress_strainField = value;
                }
            }

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public tension_stiffening_base tension_stiffening
            {
                get
                {
                    return this.tension_stiffeningField;
                }
                set
                {
                    this.tension_stiffeningField = value;
                }
            }

            [XmlAttribute()]
            public double reference_element_size
            {
                get
                {
                    return this.reference_element_sizeField;
                }
                set
                {
                    this.reference_element_sizeField = value;
                }
            }

            [XmlAttribute()]
            public bool only_linear_elastic
            {
                get
                {
                    return this.only_linear_elasticField;
                }
                set
                {
                    this.only_linear_elasticField = value;
                }
            }

            [XmlIgnore()]
            public bool only_linear_elasticSpecified
            {
                get
                {
                    return this.only_linear_elasticFieldSpecified;
                }
                set
                {
                    this.only_linear_elasticFieldSpecified = value;
                }
            }
        }

        [GeneratedCode("xsd", "4.8.3928.0")]
        [Serializable()]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public class material_isotropic_plastic_membrane_mohr_coulomb : XML.material_isotropic_base
        {

            private diagram_xy diagram_stress_strainField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            private material_nonlinear_behavior_type nonlinear_behaviorField;

            private bool nonlinear_behaviorFieldSpecified;

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public diagram_xy diagram_stress_strain
            {
                get
                {
                    return this.diagram_stress_strainField;
                }
                set
                {
                    this.diagram_stress_strainField = value;
                }
            }

            [XmlAttribute()]
            public bool only_linear_elastic
            {
                get
                {
                    return this.only_linear_elasticField;
                }
                set
                {
                    this.only_linear_elasticField = value;
                }
            }

            [XmlIgnore()]
            public bool only_linear_elasticSpecified
            {
                get
                {
                    return this.only_linear_elasticFieldSpecified;
                }
                set
                {
                    this.only_linear_elasticFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public material_nonlinear_behavior_type nonlinear_behavior
            {
                get
                {
                    return this.nonlinear_behaviorField;
                }
                set
                {
                    this.nonlinear_behaviorField = value;
                }
            }

            [XmlIgnore()]
            public bool nonlinear_behaviorSpecified
            {
                get
                {
                    return this.nonlinear_behaviorFieldSpecified;
                }
                set
                {
                    this.nonlinear_behaviorFieldSpecified = value;
                }
            }
        }

        [GeneratedCode("xsd", "4.8.3928.0")]
        [Serializable()]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public class material_isotropic_plastic_membrane_drucker_prager : XML.material_isotropic_base
        {

            private diagram_xy diagram_stress_strainField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            private material_nonlinear_behavior_type nonlinear_behaviorField;

            private bool nonlinear_behaviorFieldSpecified;

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public diagram_xy diagram_stress_strain
            {
                get
                {
                    return this.diagram_stress_strainField;
                }
                set
                {
                    this.diagram_stress_strainField = value;
                }
            }

            [XmlAttribute()]
            public bool only_linear_elastic
            {
                get
                {
                    return this.only_linear_elasticField;
                }
                set
                {
                    this.only_linear_elasticField = value;
                }
            }

            [XmlIgnore()]
            public bool only_linear_elasticSpecified
            {
                get
                {
                    return this.only_linear_elasticFieldSpecified;
                }
                set
                {
                    this.only_linear_elasticFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public material_nonlinear_behavior_type nonlinear_behavior
            {
                get
                {
                    return this.nonlinear_behaviorField;
                }
                set
                {
                    this.nonlinear_behaviorField = value;
                }
            }

            [XmlIgnore()]
            public bool nonlinear_behaviorSpecified
            {
                get
                {
                    return this.nonlinear_behaviorFieldSpecified;
                }
                set
                {
                    this.nonlinear_behaviorFieldSpecified = value;
                }
            }
        }

        [GeneratedCode("xsd", "4.8.3928.0")]
        [Serializable()]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public class material_isotropic_plastic_membrane_tresca : XML.material_isotropic_base
        {

            private diagram_xy diagram_stress_strainField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            private material_nonlinear_behavior_type nonlinear_behaviorField;

            private bool nonlinear_behaviorFieldSpecified;

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public diagram_xy diagram_stress_strain
            {
                get
                {
                    return this.diagram_stress_strainField;
                }
                set
                {
                    this.diagram_stress_strainField = value;
                }
            }

            [XmlAttribute()]
            public bool only_linear_elastic
            {
                get
                {
                    return this.only_linear_elasticField;
                }
                set
                {
                    this.only_linear_elasticField = value;
                }
            }

            [XmlIgnore()]
            public bool only_linear_elasticSpecified
            {
                get
                {
                    return this.only_linear_elasticFieldSpecified;
                }
                set
                {
                    this.only_linear_elasticFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public material_nonlinear_behavior_type nonlinear_behavior
            {
                get
                {
                    return this.nonlinear_behaviorField;
                }
                set
                {
                    this.nonlinear_behaviorField = value;
                }
            }

            [XmlIgnore()]
            public bool nonlinear_behaviorSpecified
            {
                get
                {
                    return this.nonlinear_behaviorFieldSpecified;
                }
                set
                {
                    this.nonlinear_behaviorFieldSpecified = value;
                }
            }
        }

        [GeneratedCode("xsd", "4.8.3928.0")]
        [Serializable()]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public class material_isotropic_plastic_membrane_mises : XML.material_isotropic_base
        {

            private diagram_xy diagram_stress_strainField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            private material_nonlinear_behavior_type nonlinear_behaviorField;

            private bool nonlinear_behaviorFieldSpecified;

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public diagram_xy diagram_stress_strain
            {
                get
                {
                    return this.diagram_stress_strainField;
                }
                set
                {
                    this.diagram_stress_strainField = value;
                }
            }

            [XmlAttribute()]
            public bool only_linear_elastic
            {
                get
                {
                    return this.only_linear_elasticField;
                }
                set
                {
                    this.only_linear_elasticField = value;
                }
            }

            [XmlIgnore()]
            public bool only_linear_elasticSpecified
            {
                get
                {
                    return this.only_linear_elasticFieldSpecified;
                }
                set
                {
                    this.only_linear_elasticFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public material_nonlinear_behavior_type nonlinear_behavior
            {
                get
                {
                    return this.nonlinear_behaviorField;
                }
                set
                {
                    this.nonlinear_behaviorField = value;
                }
            }

            [XmlIgnore()]
            public bool nonlinear_behaviorSpecified
            {
                get
                {
                    return this.nonlinear_behaviorFieldSpecified;
                }
                set
                {
                    this.nonlinear_behaviorFieldSpecified = value;
                }
            }
        }

        [GeneratedCode("xsd", "4.8.3928.0")]
        [Serializable()]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public class material_isotropic_plastic_geotechnics_modified_hardening_soil : XML.material_isotropic_base
        {

            private bool only_linear_elasticField;

            private material_nonlinear_behavior_type nonlinear_behaviorField;

            private bool nonlinear_behaviorFieldSpecified;

            private double cohesionField;

            private double friction_angleField;

            private double dilatancy_angleField;

            private bool tension_cut_off_enabledField;

            private double tension_cut_off_strengthField;

            private bool tension_cut_off_strengthFieldSpecified;

            private double e_oedometric_referenceField;

            private double pressure_referenceField;

            private double m_powerField;

            private double structural_strength_coefficientField;

            private double a_matField;

            private bool a_matFieldSpecified;

            private double e_50_referenceField;

            private bool e_50_referenceFieldSpecified;

            private double e_unloading_referenceField;

            private double poisson_ratio_unloadingField;

            private double preoverburden_pressureField;

            private bool preoverburden_pressureFieldSpecified;

            private double overconsolidation_ratioField;

            private bool overconsolidation_ratioFieldSpecified;

            private double shear_modulus_initial_referenceField;

            private bool shear_modulus_initial_referenceFieldSpecified;

            private double shear_strain_thresholdField;

            private bool shear_strain_thresholdFieldSpecified;

            [XmlAttribute()]
            public bool only_linear_elastic
            {
                get
                {
                    return this.only_linear_elasticField;
                }
                set
                {
                    this.only_linear_elasticField = value;
                }
            }

            [XmlAttribute()]
            public material_nonlinear_behavior_type nonlinear_behavior
            {
                get
                {
                    return this.nonlinear_behaviorField;
                }
                set
                {
                    this.nonlinear_behaviorField = value;
                }
            }

            [XmlIgnore()]
            public bool nonlinear_behaviorSpecified
            {
                get
                {
                    return this.nonlinear_behaviorFieldSpecified;
                }
                set
                {
                    this.nonlinear_behaviorFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public double cohesion
            {
                get
                {
                    return this.cohesionField;
                }
                set
                {
                    this.cohesionField = value;
                }
            }

            [XmlAttribute()]
            public double friction_angle
            {
                get
                {
                    return this.friction_angleField;
                }
                set
                {
                    this.friction_angleField = value;
                }
            }

            [XmlAttribute()]
            public double dilatancy_angle
            {
                get
                {
                    return this.dilatancy_angleField;
                }
                set
                {
                    this.dilatancy_angleField = value;
                }
            }

            [XmlAttribute()]
            public bool tension_cut_off_enabled
            {
                get
                {
                    return this.tension_cut_off_enabledField;
                }
                set
                {
                    this.tension_cut_off_enabledField = value;
                }
            }

            [XmlAttribute()]
            public double tension_cut_off_strength
            {
                get
                {
                    return this.tension_cut_off_strengthField;
                }
                set
                {
                    this.tension_cut_off_strengthField = value;
                }
            }

            [XmlIgnore()]
            public bool tension_cut_off_strengthSpecified
            {
                get
                {
                    return this.tension_cut_off_strengthFieldSpecified;
                }
                set
                {
                    this.tension_cut_off_strengthFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public double e_oedometric_reference
            {
                get
                {
                    return this.e_oedometric_referenceField;
                }
                set
                {
                    this.e_oedometric_referenceField = value;
                }
            }

            [XmlAttribute()]
            public double pressure_reference
            {
                get
                {
                    return this.pressure_referenceField;
                }
                set
                {
                    this.pressure_referenceField = value;
                }
            }

            [XmlAttribute()]
            public double m_power
            {
                get
                {
                    return this.m_powerField;
                }
                set
                {
                    this.m_powerField = value;
                }
            }

            [XmlAttribute()]
            public double structural_strength_coefficient
            {
                get
                {
                    return this.structural_strength_coefficientField;
                }
                set
                {
                    this.structural_strength_coefficientField = value;
                }
            }

            [XmlAttribute()]
            public double a_mat
            {
                get
                {
                    return this.a_matField;
                }
                set
                {
                    this.a_matField = value;
                }
            }

            [XmlIgnore()]
            public bool a_matSpecified
            {
                get
                {
                    return this.a_matFieldSpecified;
                }
                set
                {
                    this.a_matFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public double e_50_reference
            {
                get
                {
                    return this.e_50_referenceField;
                }
                set
                {
                    this.e_50_referenceField = value;
                }
            }

            [XmlIgnore()]
            public bool e_50_referenceSpecified
            {
                get
                {
                    return this.e_50_referenceFieldSpecified;
                }
                set
                {
                    this.e_50_referenceFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public double e_unloading_reference
            {
                get
                {
                    return this.e_unloading_referenceField;
                }
                set
                {
                    this.e_unloading_referenceField = value;
                }
            }

            [XmlAttribute()]
            public double poisson_ratio_unloading
            {
                get
                {
                    return this.poisson_ratio_unloadingField;
                }
                set
                {
                    this.poisson_ratio_unloadingField = value;
                }
            }

            [XmlAttribute()]
            public double preoverburden_pressure
            {
                get
                {
                    return this.preoverburden_pressureField;
                }
                set
                {
                    this.preoverburden_pressureField = value;
                }
            }

            [XmlIgnore()]
            public bool preoverburden_pressureSpecified
            {
                get
                {
                    return this.preoverburden_pressureFieldSpecified;
                }
                set
                {
                    this.preoverburden_pressureFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public double overconsolidation_ratio
            {
                get
                {
                    return this.overconsolidation_ratioField;
                }
                set
                {
                    this.overconsolidation_ratioField = value;
                }
            }

            [XmlIgnore()]
            public bool overconsolidation_ratioSpecified
            {
                get
                {
                    return this.overconsolidation_ratioFieldSpecified;
                }
                set
                {
                    this.overconsolidation_ratioFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public double shear_modulus_initial_reference
            {
                get
                {
                    return this.shear_modulus_initial_referenceField;
                }
                set
                {
                    this.shear_modulus_initial_referenceField = value;
                }
            }

            [XmlIgnore()]
            public bool shear_modulus_initial_referenceSpecified
            {
                get
                {
                    return this.shear_modulus_initial_referenceFieldSpecified;
                }
                set
                {
                    this.shear_modulus_initial_referenceFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public double shear_strain_threshold
            {
                get
                {
                    return this.shear_strain_thresholdField;
                }
                set
                {
                    this.shear_strain_thresholdField = value;
                }
            }

            [XmlIgnore()]
            public bool shear_strain_thresholdSpecified
            {
                get
                {
                    return this.shear_strain_thresholdFieldSpecified;
                }
                set
                {
                    this.shear_strain_thresholdFieldSpecified = value;
                }
            }
        }

        [GeneratedCode("xsd", "4.8.3928.0")]
        [Serializable()]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public class material_isotropic_plastic_geotechnics_hoek_brown : XML.material_isotropic_base
        {

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            private material_nonlinear_behavior_type nonlinear_behaviorField;

            private bool nonlinear_behaviorFieldSpecified;

            private double ultimate_compressive_strength_intact_rockField;

            private double strength_m_b_parameterField;

            private double strength_s_parameterField;

            private double strength_a_parameterField;

            private double dilatancy_m_b_g_parameterField;

            private double dilatancy_s_g_parameterField;

            private double dilatancy_a_g_parameterField;

            private material_stiffness_matrix_type material_stiffness_matrixField;

            [XmlAttribute()]
            public bool only_linear_elastic
            {
                get
                {
                    return this.only_linear_elasticField;
                }
                set
                {
                    this.only_linear_elasticField = value;
                }
            }

            [XmlIgnore()]
            public bool only_linear_elasticSpecified
            {
                get
                {
                    return this.only_linear_elasticFieldSpecified;
                }
                set
                {
                    this.only_linear_elasticFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public material_nonlinear_behavior_type nonlinear_behavior
            {
                get
                {
                    return this.nonlinear_behaviorField;
                }
                set
                {
                    this.nonlinear_behaviorField = value;
                }
            }

            [XmlIgnore()]
            public bool nonlinear_behaviorSpecified
            {
                get
                {
                    return this.nonlinear_behaviorFieldSpecified;
                }
                set
                {
                    this.nonlinear_behaviorFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public double ultimate_compressive_strength_intact_rock
            {
                get
                {
                    return this.ultimate_compressive_strength_intact_rockField;
                }
                set
                {
                    this.ultimate_compressive_strength_intact_rockField = value;
                }
            }

            [XmlAttribute()]
            public double strength_m_b_parameter
            {
                get
                {
                    return this.strength_m_b_parameterField;
                }
                set
                {
                    this.strength_m_b_parameterField = value;
                }
            }

            [XmlAttribute()]
            public double strength_s_parameter
            {
                get
                {
                    return this.strength_s_parameterField;
                }
                set
                {
                    this.strength_s_parameterField = value;
                }
            }

            [XmlAttribute()]
            public double strength_a_parameter
            {
                get
                {
                    return this.strength_a_parameterField;
                }
                set
                {
                    this.strength_a_parameterField = value;
                }
            }

            [XmlAttribute()]
            public double dilatancy_m_b_g_parameter
            {
                get
                {
                    return this.dilatancy_m_b_g_parameterField;
                }
                set
                {
                    this.dilatancy_m_b_g_parameterField = value;
                }
            }

            [XmlAttribute()]
            public double dilatancy_s_g_parameter
            {
                get
                {
                    return this.dilatancy_s_g_parameterField;
                }
                set
                {
                    this.dilatancy_s_g_parameterField = value;
                }
            }

            [XmlAttribute()]
            public double dilatancy_a_g_parameter
            {
                get
                {
                    return this.dilatancy_a_g_parameterField;
                }
                set
                {
                    this.dilatancy_a_g_parameterField = value;
                }
            }

            [XmlAttribute()]
            public material_stiffness_matrix_type material_stiffness_matrix
            {
                get
                {
                    return this.material_stiffness_matrixField;
                }
                set
                {
                    this.material_stiffness_matrixField = value;
                }
            }
        }

        [GeneratedCode("xsd", "4.8.3928.0")]
        [Serializable()]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public class material_isotropic_plastic_geotechnics_mohr_coulomb_abbo_sloan : XML.material_isotropic_base
        {

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            private material_nonlinear_behavior_type nonlinear_behaviorField;

            private bool nonlinear_behaviorFieldSpecified;

            private double cohesionField;

            private double friction_angleField;

            private double dilatancy_angleField;

            [XmlAttribute()]
            public bool only_linear_elastic
            {
                get
                {
                    return this.only_linear_elasticField;
                }
                set
                {
                    this.only_linear_elasticField = value;
                }
            }

            [XmlIgnore()]
            public bool only_linear_elasticSpecified
            {
                get
                {
                    return this.only_linear_elasticFieldSpecified;
                }
                set
                {
                    this.only_linear_elasticFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public material_nonlinear_behavior_type nonlinear_behavior
            {
                get
                {
                    return this.nonlinear_behaviorField;
                }
                set
                {
                    this.nonlinear_behaviorField = value;
                }
            }

            [XmlIgnore()]
            public bool nonlinear_behaviorSpecified
            {
                get
                {
                    return this.nonlinear_behaviorFieldSpecified;
                }
                set
                {
                    this.nonlinear_behaviorFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public double cohesion
            {
                get
                {
                    return this.cohesionField;
                }
                set
                {
                    this.cohesionField = value;
                }
            }

            [XmlAttribute()]
            public double friction_angle
            {
                get
                {
                    return this.friction_angleField;
                }
                set
                {
                    this.friction_angleField = value;
                }
            }

            [XmlAttribute()]
            public double dilatancy_angle
            {
                get
                {
                    return this.dilatancy_angleField;
                }
                set
                {
                    this.dilatancy_angleField = value;
                }
            }
        }

        [GeneratedCode("xsd", "4.8.3928.0")]
        [Serializable()]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public class material_isotropic_plastic_mohr_coulomb : XML.material_isotropic_base
        {

            private diagram_xy diagram_stress_strainField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            private material_nonlinear_behavior_type nonlinear_behaviorField;

            private bool nonlinear_behaviorFieldSpecified;

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public diagram_xy diagram_stress_strain
            {
                get
                {
                    return this.diagram_stress_strainField;
                }
                set
                {
                    this.diagram_stress_strainField = value;
                }
            }

            [XmlAttribute()]
            public bool only_linear_elastic
            {
                get
                {
                    return this.only_linear_elasticField;
                }
                set
                {
                    this.only_linear_elasticField = value;
                }
            }

            [XmlIgnore()]
            public bool only_linear_elasticSpecified
            {
                get
                {
                    return this.only_linear_elasticFieldSpecified;
                }
                set
                {
                    this.only_linear_elasticFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public material_nonlinear_behavior_type nonlinear_behavior
            {
                get
                {
                    return this.nonlinear_behaviorField;
                }
                set
                {
                    this.nonlinear_behaviorField = value;
                }
            }

            [XmlIgnore()]
            public bool nonlinear_behaviorSpecified
            {
                get
                {
                    return this.nonlinear_behaviorFieldSpecified;
                }
                set
                {
                    this.nonlinear_behaviorFieldSpecified = value;
                }
            }
        }

        [GeneratedCode("xsd", "4.8.3928.0")]
        [Serializable()]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public class material_isotropic_plastic_drucker_prager : XML.material_isotropic_base
        {

            private diagram_xy diagram_stress_strainField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            private material_nonlinear_behavior_type nonlinear_behaviorField;

            private bool nonlinear_behaviorFieldSpecified;

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public diagram_xy diagram_stress_strain
            {
                get
                {
                    return this.diagram_stress_strainField;
                }
                set
                {
                    this.diagram_stress_strainField = value;
                }
            }

            [XmlAttribute()]
            public bool only_linear_elastic
            {
                get
                {
                    return this.only_linear_elasticField;
                }
                set
                {
                    this.only_linear_elasticField = value;
                }
            }

            [XmlIgnore()]
            public bool only_linear_elasticSpecified
            {
                get
                {
                    return this.only_linear_elasticFieldSpecified;
                }
                set
                {
                    this.only_linear_elasticFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public material_nonlinear_behavior_type nonlinear_behavior
            {
                get
                {
                    return this.nonlinear_behaviorField;
                }
                set
                {
                    this.nonlinear_behaviorField = value;
                }
            }

            [XmlIgnore()]
            public bool nonlinear_behaviorSpecified
            {
                get
                {
                    return this.nonlinear_behaviorFieldSpecified;
                }
                set
                {
                    this.nonlinear_behaviorFieldSpecified = value;
                }
            }
        }

        [GeneratedCode("xsd", "4.8.3928.0")]
        [Serializable()]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public class material_isotropic_plastic_tresca : XML.material_isotropic_base
        {

            private diagram_xy diagram_stress_strainField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            private material_nonlinear_behavior_type nonlinear_behaviorField;

            private bool nonlinear_behaviorFieldSpecified;

            [XmlElement(Form = XmlSchemaForm.Unqualified)]
            public diagram_xy diagram_stress_strain
            {
                get
                {
                    return this.diagram_stress_strainField;
                }
                set
                {
                    this.diagram_stress_strainField = value;
                }
            }

            [XmlAttribute()]
            public bool only_linear_elastic
            {
                get
                {
                    return this.only_linear_elasticField;
                }
                set
                {
                    this.only_linear_elasticField = value;
                }
            }

            [XmlIgnore()]
            public bool only_linear_elasticSpecified
            {
                get
                {
                    return this.only_linear_elasticFieldSpecified;
                }
                set
                {
                    this.only_linear_elasticFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public material_nonlinear_behavior_type nonlinear_behavior
            {
                get
                {
                    return this.nonlinear_behaviorField;
                }
                set
                {
                    this.nonlinear_behaviorField = value;
                }
            }

            [XmlIgnore()]
            public bool nonlinear_behaviorSpecified
            {
                get
                {
                    return this.nonlinear_behaviorFieldSpecified;
                }
                set
                {
                    this.nonlinear_behaviorFieldSpecified = value;
                }
            }
        }
    }
}
