namespace SolverMi
{
    public partial class XML
    {
        public partial class material_orthotropic_plastic_tsai_wu_surface : material_base
        {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class material_gas : material_base
        {
            
            private double specific_weightField;
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public double specific_weight
            {
                get
                {
                    return this.specific_weightField;
                }
                set
                {
                    this.specific_weightField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class material_orthotropic_linear_elastic_solid_stiffness_matrix : material_base
        {
            
            private solid_stiffness_matrix_type stiffness_matrixField;
            
            private double specific_weightField;
            
            private double thermal_expansion_coefficient_xField;
            
            private double thermal_expansion_coefficient_yField;
            
            private double thermal_expansion_coefficient_zField;
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_stiffness_matrix_type stiffness_matrix
            {
                get
                {
                    return this.stiffness_matrixField;
                }
                set
                {
                    this.stiffness_matrixField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double specific_weight
            {
                get
                {
                    return this.specific_weightField;
                }
                set
                {
                    this.specific_weightField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_x
            {
                get
                {
                    return this.thermal_expansion_coefficient_xField;
                }
                set
                {
                    this.thermal_expansion_coefficient_xField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_y
            {
                get
                {
                    return this.thermal_expansion_coefficient_yField;
                }
                set
                {
                    this.thermal_expansion_coefficient_yField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_z
            {
                get
                {
                    return this.thermal_expansion_coefficient_zField;
                }
                set
                {
                    this.thermal_expansion_coefficient_zField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class material_orthotropic_linear_elastic_surface_stiffness_matrix : material_base
        {
            
            private double specific_weightField;
            
            private double thermal_expansion_coefficient_xField;
            
            private double thermal_expansion_coefficient_yField;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double specific_weight
            {
                get
                {
                    return this.specific_weightField;
                }
                set
                {
                    this.specific_weightField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_x
            {
                get
                {
                    return this.thermal_expansion_coefficient_xField;
                }
                set
                {
                    this.thermal_expansion_coefficient_xField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_y
            {
                get
                {
                    return this.thermal_expansion_coefficient_yField;
                }
                set
                {
                    this.thermal_expansion_coefficient_yField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class material_isotropic_linear_elastic_stiffness_matrix : material_base
        {
            
            private double specific_weightField;
            
            private double thermal_expansion_coefficientField;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double specific_weight
            {
                get
                {
                    return this.specific_weightField;
                }
                set
                {
                    this.specific_weightField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient
            {
                get
                {
                    return this.thermal_expansion_coefficientField;
                }
                set
                {
                    this.thermal_expansion_coefficientField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class material_orthotropic_linear_elastic_stiffness_matrix_layer : material_base
        {
            
            private double shear_modulus_yzField;
            
            private double shear_modulus_xzField;
            
            private double specific_weightField;
            
            private double thermal_expansion_coefficient_xField;
            
            private double thermal_expansion_coefficient_yField;
            
            private double d11Field;
            
            private double d22Field;
            
            private double d33Field;
            
            private double d12Field;
            
            private double d13Field;
            
            private double d23Field;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus_yz
            {
                get
                {
                    return this.shear_modulus_yzField;
                }
                set
                {
                    this.shear_modulus_yzField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus_xz
            {
                get
                {
                    return this.shear_modulus_xzField;
                }
                set
                {
                    this.shear_modulus_xzField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double specific_weight
            {
                get
                {
                    return this.specific_weightField;
                }
                set
                {
                    this.specific_weightField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_x
            {
                get
                {
                    return this.thermal_expansion_coefficient_xField;
                }
                set
                {
                    this.thermal_expansion_coefficient_xField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_y
            {
                get
                {
                    return this.thermal_expansion_coefficient_yField;
                }
                set
                {
                    this.thermal_expansion_coefficient_yField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d11
            {
                get
                {
                    return this.d11Field;
                }
                set
                {
                    this.d11Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d22
            {
                get
                {
                    return this.d22Field;
                }
                set
                {
                    this.d22Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d33
            {
                get
                {
                    return this.d33Field;
                }
                set
                {
                    this.d33Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d12
            {
                get
                {
                    return this.d12Field;
                }
                set
                {
                    this.d12Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d13
            {
                get
                {
                    return this.d13Field;
                }
                set
                {
                    this.d13Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d23
            {
                get
                {
                    return this.d23Field;
                }
                set
                {
                    this.d23Field = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class material_orthotropic_linear_elastic_layer : material_base
        {
            
            private double elasticity_modulus_xField;
            
            private double elasticity_modulus_yField;
            
            private double shear_modulus_yzField;
            
            private double shear_modulus_xzField;
            
            private double shear_modulus_xyField;
            
            private double poisson_ratio_xyField;
            
            private double poisson_ratio_yxField;
            
            private double specific_weightField;
            
            private double thermal_expansion_coefficient_xField;
            
            private double thermal_expansion_coefficient_yField;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double elasticity_modulus_x
            {
                get
                {
                    return this.elasticity_modulus_xField;
                }
                set
                {
                    this.elasticity_modulus_xField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double elasticity_modulus_y
            {
                get
                {
                    return this.elasticity_modulus_yField;
                }
                set
                {
                    this.elasticity_modulus_yField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus_yz
            {
                get
                {
                    return this.shear_modulus_yzField;
                }
                set
                {
                    this.shear_modulus_yzField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus_xz
            {
                get
                {
                    return this.shear_modulus_xzField;
                }
                set
                {
                    this.shear_modulus_xzField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus_xy
            {
                get
                {
                    return this.shear_modulus_xyField;
                }
                set
                {
                    this.shear_modulus_xyField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double poisson_ratio_xy
            {
                get
                {
                    return this.poisson_ratio_xyField;
                }
                set
                {
                    this.poisson_ratio_xyField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double poisson_ratio_yx
            {
                get
                {
                    return this.poisson_ratio_yxField;
                }
                set
                {
                    this.poisson_ratio_yxField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double specific_weight
            {
                get
                {
                    return this.specific_weightField;
                }
                set
                {
                    this.specific_weightField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_x
            {
                get
                {
                    return this.thermal_expansion_coefficient_xField;
                }
                set
                {
                    this.thermal_expansion_coefficient_xField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_y
            {
                get
                {
                    return this.thermal_expansion_coefficient_yField;
                }
                set
                {
                    this.thermal_expansion_coefficient_yField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class material_soilin : material_base
        {
            
            private double elasticity_modulusField;
            
            private double poisson_ratioField;
            
            private double specific_weightField;
            
            private double saturated_specific_weightField;
            
            private bool saturated_specific_weightFieldSpecified;
            
            private double structural_strength_coefficientField;
            
            private bool structural_strength_coefficientFieldSpecified;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double elasticity_modulus
            {
                get
                {
                    return this.elasticity_modulusField;
                }
                set
                {
                    this.elasticity_modulusField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double poisson_ratio
            {
                get
                {
                    return this.poisson_ratioField;
                }
                set
                {
                    this.poisson_ratioField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double specific_weight
            {
                get
                {
                    return this.specific_weightField;
                }
                set
                {
                    this.specific_weightField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double saturated_specific_weight
            {
                get
                {
                    return this.saturated_specific_weightField;
                }
                set
                {
                    this.saturated_specific_weightField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool saturated_specific_weightSpecified
            {
                get
                {
                    return this.saturated_specific_weightFieldSpecified;
                }
                set
                {
                    this.saturated_specific_weightFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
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
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool structural_strength_coefficientSpecified
            {
                get
                {
                    return this.structural_strength_coefficientFieldSpecified;
                }
                set
                {
                    this.structural_strength_coefficientFieldSpecified = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_visco_elastic_generalized_kelvin_chain))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_visco_elastic_generalized_maxwell_chain))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_visco_elastic_standard_linear_solid))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_reinforcement))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_anisotropic_damage_concrete))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_damage_faria))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_damage_mazars))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_plastic_membrane_mohr_coulomb))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_plastic_membrane_drucker_prager))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_plastic_membrane_tresca))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_plastic_membrane_mises))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_plastic_geotechnics_modified_hardening_soil))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_plastic_geotechnics_hoek_brown))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_plastic_geotechnics_mohr_coulomb_abbo_sloan))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_plastic_mohr_coulomb))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_plastic_drucker_prager))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_plastic_tresca))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_plastic_mises))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_plastic_member))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_nonlinear_elastic_geotechnics_soil))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_nonlinear_elastic_without_wall_tension_surface))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_nonlinear_elastic_masonry_surface))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_nonlinear_elastic_mohr_coulomb))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_nonlinear_elastic_drucker_prager))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_nonlinear_elastic_tresca))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_nonlinear_elastic_mises))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(XML.material_isotropic_linear_elastic))]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class material_isotropic_base : material_base
        {
            
            private time_dependent_static_base time_dependent_staticField;
            
            private time_dependent_dynamic_base time_dependent_dynamicField;
            
            private double elasticity_modulusField;
            
            private double shear_modulusField;
            
            private double poisson_ratioField;
            
            private double specific_weightField;
            
            private double saturated_specific_weightField;
            
            private bool saturated_specific_weightFieldSpecified;
            
            private double thermal_expansion_coefficientField;
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public time_dependent_static_base time_dependent_static
            {
                get
                {
                    return this.time_dependent_staticField;
                }
                set
                {
                    this.time_dependent_staticField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public time_dependent_dynamic_base time_dependent_dynamic
            {
                get
                {
                    return this.time_dependent_dynamicField;
                }
                set
                {
                    this.time_dependent_dynamicField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double elasticity_modulus
            {
                get
                {
                    return this.elasticity_modulusField;
                }
                set
                {
                    this.elasticity_modulusField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus
            {
                get
                {
                    return this.shear_modulusField;
                }
                set
                {
                    this.shear_modulusField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double poisson_ratio
            {
                get
                {
                    return this.poisson_ratioField;
                }
                set
                {
                    this.poisson_ratioField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double specific_weight
            {
                get
                {
                    return this.specific_weightField;
                }
                set
                {
                    this.specific_weightField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double saturated_specific_weight
            {
                get
                {
                    return this.saturated_specific_weightField;
                }
                set
                {
                    this.saturated_specific_weightField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool saturated_specific_weightSpecified
            {
                get
                {
                    return this.saturated_specific_weightFieldSpecified;
                }
                set
                {
                    this.saturated_specific_weightFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient
            {
                get
                {
                    return this.thermal_expansion_coefficientField;
                }
                set
                {
                    this.thermal_expansion_coefficientField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class material_isotropic_visco_elastic_generalized_kelvin_chain : material_isotropic_base
        {
            
            private viscoelastic_properties_creep_or_properities viscoelastic_propertiesField;
            
            private bool only_linear_elasticField;
            
            private bool only_linear_elasticFieldSpecified;
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public viscoelastic_properties_creep_or_properities viscoelastic_properties
            {
                get
                {
                    return this.viscoelastic_propertiesField;
                }
                set
                {
                    this.viscoelastic_propertiesField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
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
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(viscoelastic_parameters_creep))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(curve_creep))]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class viscoelastic_properties_creep_or_properities
        {
            
            private bool agingField;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool aging
            {
                get
                {
                    return this.agingField;
                }
                set
                {
                    this.agingField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class viscoelastic_parameters_creep : viscoelastic_properties_creep_or_properities
        {
            
            private double[] etaField;
            
            private double[] e_modulus_viscosityField;
            
            private double e_modulus_oneField;
            
            private bool e_modulus_oneFieldSpecified;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] eta
            {
                get
                {
                    return this.etaField;
                }
                set
                {
                    this.etaField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] e_modulus_viscosity
            {
                get
                {
                    return this.e_modulus_viscosityField;
                }
                set
                {
                    this.e_modulus_viscosityField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double e_modulus_one
            {
                get
                {
                    return this.e_modulus_oneField;
                }
                set
                {
                    this.e_modulus_oneField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool e_modulus_oneSpecified
            {
                get
                {
                    return this.e_modulus_oneFieldSpecified;
                }
                set
                {
                    this.e_modulus_oneFieldSpecified = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class curve_creep : viscoelastic_properties_creep_or_properities
        {
            
            private diagram_xy curve_creep1Field;
            
            private uint number_chain_elementsField;
            
            private bool number_chain_elementsFieldSpecified;
            
            [System.Xml.Serialization.XmlElementAttribute("curve_creep", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public diagram_xy curve_creep1
            {
                get
                {
                    return this.curve_creep1Field;
                }
                set
                {
                    this.curve_creep1Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint number_chain_elements
            {
                get
                {
                    return this.number_chain_elementsField;
                }
                set
                {
                    this.number_chain_elementsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool number_chain_elementsSpecified
            {
                get
                {
                    return this.number_chain_elementsFieldSpecified;
                }
                set
                {
                    this.number_chain_elementsFieldSpecified = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class material_isotropic_visco_elastic_generalized_maxwell_chain : material_isotropic_base
        {
            
            private viscoelastic_properties_relaxation_or_properities viscoelastic_propertiesField;
            
            private bool only_linear_elasticField;
            
            private bool only_linear_elasticFieldSpecified;
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public viscoelastic_properties_relaxation_or_properities viscoelastic_properties
            {
                get
                {
                    return this.viscoelastic_propertiesField;
                }
                set
                {
                    this.viscoelastic_propertiesField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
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
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(viscoelastic_parameters_relaxation))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(curve_relaxation))]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class viscoelastic_properties_relaxation_or_properities
        {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class viscoelastic_parameters_relaxation : viscoelastic_properties_relaxation_or_properities
        {
            
            private double[] etaField;
            
            private double[] e_modulus_viscosityField;
            
            private double e_modulus_oneField;
            
            private bool e_modulus_oneFieldSpecified;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] eta
            {
                get
                {
                    return this.etaField;
                }
                set
                {
                    this.etaField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] e_modulus_viscosity
            {
                get
                {
                    return this.e_modulus_viscosityField;
                }
                set
                {
                    this.e_modulus_viscosityField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double e_modulus_one
            {
                get
                {
                    return this.e_modulus_oneField;
                }
                set
                {
                    this.e_modulus_oneField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool e_modulus_oneSpecified
            {
                get
                {
                    return this.e_modulus_oneFieldSpecified;
                }
                set
                {
                    this.e_modulus_oneFieldSpecified = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class curve_relaxation : viscoelastic_properties_relaxation_or_properities
        {
            
            private diagram_xy curve_relaxation1Field;
            
            private uint number_chain_elementsField;
            
            private bool number_chain_elementsFieldSpecified;
            
            [System.Xml.Serialization.XmlElementAttribute("curve_relaxation", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public diagram_xy curve_relaxation1
            {
                get
                {
                    return this.curve_relaxation1Field;
                }
                set
                {
                    this.curve_relaxation1Field = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint number_chain_elements
            {
                get
                {
                    return this.number_chain_elementsField;
                }
                set
                {
                    this.number_chain_elementsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool number_chain_elementsSpecified
            {
                get
                {
                    return this.number_chain_elementsFieldSpecified;
                }
                set
                {
                    this.number_chain_elementsFieldSpecified = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class material_isotropic_visco_elastic_standard_linear_solid : material_isotropic_base
        {
            
            private viscoelastic_parameters viscoelastic_propertiesField;
            
            private bool only_linear_elasticField;
            
            private bool only_linear_elasticFieldSpecified;
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public viscoelastic_parameters viscoelastic_properties
            {
                get
                {
                    return this.viscoelastic_propertiesField;
                }
                set
                {
                    this.viscoelastic_propertiesField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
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
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class viscoelastic_parameters
        {
            
            private double etaField;
            
            private double e_modulus_viscosityField;
            
            private double e_modulus_oneField;
            
            private bool e_modulus_oneFieldSpecified;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double eta
            {
                get
                {
                    return this.etaField;
                }
                set
                {
                    this.etaField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double e_modulus_viscosity
            {
                get
                {
                    return this.e_modulus_viscosityField;
                }
                set
                {
                    this.e_modulus_viscosityField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double e_modulus_one
            {
                get
                {
                    return this.e_modulus_oneField;
                }
                set
                {
                    this.e_modulus_oneField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool e_modulus_oneSpecified
            {
                get
                {
                    return this.e_modulus_oneFieldSpecified;
                }
                set
                {
                    this.e_modulus_oneFieldSpecified = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public class material_isotropic_reinforcement : material_isotropic_base
        {
            
            private diagram_xy diagram_stress_strainField;
            
            private bool only_linear_elasticField;
            
            private bool only_linear_elasticFieldSpecified;
            
            private material_nonlinear_behavior_type nonlinear_behaviorField;
            
            private bool nonlinear_behaviorFieldSpecified;
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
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
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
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
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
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
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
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
