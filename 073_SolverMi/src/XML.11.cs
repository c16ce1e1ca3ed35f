namespace SolverMi {
    public partial class XML {
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_thermal))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_orthotropic_membrane_nonlinear_elastic_surface))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_orthotropic_plastic_rankine_hill_surface))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_orthotropic_plastic_weld_surface))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_orthotropic_plastic_tsai_wu_solid))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_orthotropic_plastic_tsai_wu_surface))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_gas))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_orthotropic_linear_elastic_solid_stiffness_matrix))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_orthotropic_linear_elastic_surface_stiffness_matrix))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_linear_elastic_stiffness_matrix))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_orthotropic_linear_elastic_stiffness_matrix_layer))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_orthotropic_linear_elastic_layer))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_soilin))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_base))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_visco_elastic_generalized_kelvin_chain))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_visco_elastic_generalized_maxwell_chain))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_visco_elastic_standard_linear_solid))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_reinforcement))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_anisotropic_damage_concrete))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_damage_faria))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_damage_mazars))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_plastic_membrane_mohr_coulomb))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_plastic_membrane_drucker_prager))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_plastic_membrane_tresca))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_plastic_membrane_mises))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_plastic_geotechnics_modified_hardening_soil))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_plastic_geotechnics_hoek_brown))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_plastic_geotechnics_mohr_coulomb_abbo_sloan))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_plastic_mohr_coulomb))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_plastic_drucker_prager))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_plastic_tresca))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_plastic_mises))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_plastic_member))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_nonlinear_elastic_geotechnics_soil))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_nonlinear_elastic_without_wall_tension_surface))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_nonlinear_elastic_masonry_surface))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_nonlinear_elastic_mohr_coulomb))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_nonlinear_elastic_drucker_prager))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_nonlinear_elastic_tresca))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_nonlinear_elastic_mises))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_isotropic_linear_elastic))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_developer))]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_base {

            private uint idField;

            private double thermal_conductivityField;

            private bool thermal_conductivityFieldSpecified;

            private double heat_capacityField;

            private bool heat_capacityFieldSpecified;

            private double permeability_coefficientField;

            private bool permeability_coefficientFieldSpecified;

            private double diffusion_coefficientField;

            private bool diffusion_coefficientFieldSpecified;

            private double dentisyField;

            private bool dentisyFieldSpecified;

            private bool creepField;

            private bool creepFieldSpecified;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id {
                get { return this.idField; }
                set { this.idField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_conductivity {
                get { return this.thermal_conductivityField; }
                set { this.thermal_conductivityField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool thermal_conductivitySpecified {
                get { return this.thermal_conductivityFieldSpecified; }
                set { this.thermal_conductivityFieldSpecified = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double heat_capacity {
                get { return this.heat_capacityField; }
                set { this.heat_capacityField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool heat_capacitySpecified {
                get { return this.heat_capacityFieldSpecified; }
                set { this.heat_capacityFieldSpecified = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double permeability_coefficient {
                get { return this.permeability_coefficientField; }
                set { this.permeability_coefficientField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool permeability_coefficientSpecified {
                get { return this.permeability_coefficientFieldSpecified; }
                set { this.permeability_coefficientFieldSpecified = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double diffusion_coefficient {
                get { return this.diffusion_coefficientField; }
                set { this.diffusion_coefficientField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool diffusion_coefficientSpecified {
                get { return this.diffusion_coefficientFieldSpecified; }
                set { this.diffusion_coefficientFieldSpecified = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double dentisy {
                get { return this.dentisyField; }
                set { this.dentisyField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool dentisySpecified {
                get { return this.dentisyFieldSpecified; }
                set { this.dentisyFieldSpecified = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool creep {
                get { return this.creepField; }
                set { this.creepField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool creepSpecified {
                get { return this.creepFieldSpecified; }
                set { this.creepFieldSpecified = value; }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_thermal : material_base {

            private thermal_material_reference[] materialField;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("material", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public thermal_material_reference[] material {
                get { return this.materialField; }
                set { this.materialField = value; }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_orthotropic_membrane_nonlinear_elastic_surface : material_base {
            private weave_pattern_type weave_patternField;
            private double elasticity_modulus_xField;
            private double elasticity_modulus_yField;
            private double shear_modulus_xyField;
            private double rVE_length_height_ratioField;
            private double specific_weightField;
            private double thermal_expansion_coefficient_xField;
            private double thermal_expansion_coefficient_yField;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public weave_pattern_type weave_pattern {
                get { return this.weave_patternField; }
                set { this.weave_patternField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double elasticity_modulus_x {
                get { return this.elasticity_modulus_xField; }
                set { this.elasticity_modulus_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double elasticity_modulus_y {
                get { return this.elasticity_modulus_yField; }
                set { this.elasticity_modulus_yField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus_xy {
                get { return this.shear_modulus_xyField; }
                set { this.shear_modulus_xyField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double RVE_length_height_ratio {
                get { return this.rVE_length_height_ratioField; }
                set { this.rVE_length_height_ratioField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double specific_weight {
                get { return this.specific_weightField; }
                set { this.specific_weightField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_x {
                get { return this.thermal_expansion_coefficient_xField; }
                set { this.thermal_expansion_coefficient_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_y {
                get { return this.thermal_expansion_coefficient_yField; }
                set { this.thermal_expansion_coefficient_yField = value; }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_orthotropic_plastic_rankine_hill_surface : material_base {

            private rankine_hill_parameters_base parametersField;

            private double elasticity_modulus_xField;

            private double elasticity_modulus_yField;

            private double shear_modulus_yzField;

            private double shear_modulus_xzField;

            private double shear_modulus_xyField;

            private double poisson_ratio_xyField;

            private double specific_weightField;

            private double thermal_expansion_coefficient_xField;

            private double thermal_expansion_coefficient_yField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rankine_hill_parameters_base parameters {
                get { return this.parametersField; }
                set { this.parametersField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double elasticity_modulus_x {
                get { return this.elasticity_modulus_xField; }
                set { this.elasticity_modulus_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double elasticity_modulus_y {
                get { return this.elasticity_modulus_yField; }
                set { this.elasticity_modulus_yField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus_yz {
                get { return this.shear_modulus_yzField; }
                set { this.shear_modulus_yzField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus_xz {
                get { return this.shear_modulus_xzField; }
                set { this.shear_modulus_xzField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus_xy {
                get { return this.shear_modulus_xyField; }
                set { this.shear_modulus_xyField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double poisson_ratio_xy {
                get { return this.poisson_ratio_xyField; }
                set { this.poisson_ratio_xyField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double specific_weight {
                get { return this.specific_weightField; }
                set { this.specific_weightField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_x {
                get { return this.thermal_expansion_coefficient_xField; }
                set { this.thermal_expansion_coefficient_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_y {
                get { return this.thermal_expansion_coefficient_yField; }
                set { this.thermal_expansion_coefficient_yField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool only_linear_elastic {
                get { return this.only_linear_elasticField; }
                set { this.only_linear_elasticField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool only_linear_elasticSpecified {
                get { return this.only_linear_elasticFieldSpecified; }
                set { this.only_linear_elasticFieldSpecified = value; }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_orthotropic_plastic_weld_surface : material_base {

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            private double elasticity_modulus_xField;

            private double elasticity_modulus_yField;

            private double shear_modulus_yzField;

            private double shear_modulus_xzField;

            private double shear_modulus_xyField;

            private double poisson_ratio_xyField;

            private double specific_weightField;

            private double thermal_expansion_coefficient_xField;

            private double thermal_expansion_coefficient_yField;

            private double hardening_modulus_xField;

            private double hardening_modulus_yField;

            private double yield_strength_equivalentField;

            private double yield_strength_xField;

            private double parameter_xField;

            private double parameter_xzField;

            private double parameter_xyField;

            private double parameter_x_xzField;


            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool only_linear_elastic {
                get { return this.only_linear_elasticField; }
                set { this.only_linear_elasticField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool only_linear_elasticSpecified {
                get { return this.only_linear_elasticFieldSpecified; }
                set { this.only_linear_elasticFieldSpecified = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double elasticity_modulus_x {
                get { return this.elasticity_modulus_xField; }
                set { this.elasticity_modulus_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double elasticity_modulus_y {
                get { return this.elasticity_modulus_yField; }
                set { this.elasticity_modulus_yField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus_yz {
                get { return this.shear_modulus_yzField; }
                set { this.shear_modulus_yzField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus_xz {
                get { return this.shear_modulus_xzField; }
                set { this.shear_modulus_xzField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus_xy {
                get { return this.shear_modulus_xyField; }
                set { this.shear_modulus_xyField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double poisson_ratio_xy {
                get { return this.poisson_ratio_xyField; }
                set { this.poisson_ratio_xyField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double specific_weight {
                get { return this.specific_weightField; }
                set { this.specific_weightField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_x {
                get { return this.thermal_expansion_coefficient_xField; }
                set { this.thermal_expansion_coefficient_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_y {
                get { return this.thermal_expansion_coefficient_yField; }
                set { this.thermal_expansion_coefficient_yField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double hardening_modulus_x {
                get { return this.hardening_modulus_xField; }
                set { this.hardening_modulus_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double hardening_modulus_y {
                get { return this.hardening_modulus_yField; }
                set { this.hardening_modulus_yField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double yield_strength_equivalent {
                get { return this.yield_strength_equivalentField; }
                set { this.yield_strength_equivalentField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double yield_strength_x {
                get { return this.yield_strength_xField; }
                set { this.yield_strength_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double parameter_x {
                get { return this.parameter_xField; }
                set { this.parameter_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double parameter_xz {
                get { return this.parameter_xzField; }
                set { this.parameter_xzField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double parameter_xy {
                get { return this.parameter_xyField; }
                set { this.parameter_xyField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double parameter_x_xz {
                get { return this.parameter_x_xzField; }
                set { this.parameter_x_xzField = value; }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_orthotropic_plastic_tsai_wu_solid : material_base {

            private double elasticity_modulus_xField;

            private double elasticity_modulus_yField;

            private double elasticity_modulus_zField;

            private double shear_modulus_yzField;

            private double shear_modulus_xzField;

            private double shear_modulus_xyField;

            private double poisson_ratio_yzField;

            private double poisson_ratio_xzField;

            private double poisson_ratio_xyField;

            private double specific_weightField;

            private double thermal_expansion_coefficient_xField;

            private double thermal_expansion_coefficient_yField;

            private double thermal_expansion_coefficient_zField;

            private double hardening_modulus_xField;

            private double hardening_modulus_yField;

            private double hardening_modulus_zField;

            private double ultimate_compressive_strength_xField;

            private double ultimate_compressive_strength_yField;

            private double ultimate_compressive_strength_zField;

            private double ultimate_tensile_strength_xField;

            private double ultimate_tensile_strength_yField;

            private double ultimate_tensile_strength_zField;

            private double ultimate_shear_strength_yzField;

            private double ultimate_shear_strength_xzField;

            private double ultimate_shear_strength_xyField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double elasticity_modulus_x {
                get { return this.elasticity_modulus_xField; }
                set { this.elasticity_modulus_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double elasticity_modulus_y {
                get { return this.elasticity_modulus_yField; }
                set { this.elasticity_modulus_yField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double elasticity_modulus_z {
                get { return this.elasticity_modulus_zField; }
                set { this.elasticity_modulus_zField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus_yz {
                get { return this.shear_modulus_yzField; }
                set { this.shear_modulus_yzField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus_xz {
                get { return this.shear_modulus_xzField; }
                set { this.shear_modulus_xzField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus_xy {
                get { return this.shear_modulus_xyField; }
                set { this.shear_modulus_xyField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double poisson_ratio_yz {
                get { return this.poisson_ratio_yzField; }
                set { this.poisson_ratio_yzField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double poisson_ratio_xz {
                get { return this.poisson_ratio_xzField; }
                set { this.poisson_ratio_xzField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double poisson_ratio_xy {
                get { return this.poisson_ratio_xyField; }
                set { this.poisson_ratio_xyField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double specific_weight {
                get { return this.specific_weightField; }
                set { this.specific_weightField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_x {
                get { return this.thermal_expansion_coefficient_xField; }
                set { this.thermal_expansion_coefficient_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_y {
                get { return this.thermal_expansion_coefficient_yField; }
                set { this.thermal_expansion_coefficient_yField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_z {
                get { return this.thermal_expansion_coefficient_zField; }
                set { this.thermal_expansion_coefficient_zField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double hardening_modulus_x {
                get { return this.hardening_modulus_xField; }
                set { this.hardening_modulus_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double hardening_modulus_y {
                get { return this.hardening_modulus_yField; }
                set { this.hardening_modulus_yField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double hardening_modulus_z {
                get { return this.hardening_modulus_zField; }
                set { this.hardening_modulus_zField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_compressive_strength_x {
                get { return this.ultimate_compressive_strength_xField; }
                set { this.ultimate_compressive_strength_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_compressive_strength_y {
                get { return this.ultimate_compressive_strength_yField; }
                set { this.ultimate_compressive_strength_yField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_compressive_strength_z {
                get { return this.ultimate_compressive_strength_zField; }
                set { this.ultimate_compressive_strength_zField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_tensile_strength_x {
                get { return this.ultimate_tensile_strength_xField; }
                set { this.ultimate_tensile_strength_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_tensile_strength_y {
                get { return this.ultimate_tensile_strength_yField; }
                set { this.ultimate_tensile_strength_yField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_tensile_strength_z {
                get { return this.ultimate_tensile_strength_zField; }
                set { this.ultimate_tensile_strength_zField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_shear_strength_yz {
                get { return this.ultimate_shear_strength_yzField; }
                set { this.ultimate_shear_strength_yzField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_shear_strength_xz {
                get { return this.ultimate_shear_strength_xzField; }
                set { this.ultimate_shear_strength_xzField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_shear_strength_xy {
                get { return this.ultimate_shear_strength_xyField; }
                set { this.ultimate_shear_strength_xyField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool only_linear_elastic {
                get { return this.only_linear_elasticField; }
                set { this.only_linear_elasticField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool only_linear_elasticSpecified {
                get { return this.only_linear_elasticFieldSpecified; }
                set { this.only_linear_elasticFieldSpecified = value; }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_orthotropic_plastic_tsai_wu_surface : material_base {

            private double elasticity_modulus_xField;

            private double elasticity_modulus_yField;

            private double shear_modulus_yzField;

            private double shear_modulus_xzField;

            private double shear_modulus_xyField;

            private double poisson_ratio_xyField;

            private double specific_weightField;

            private double thermal_expansion_coefficient_xField;

            private double thermal_expansion_coefficient_yField;

            private double hardening_modulus_xField;

            private double hardening_modulus_yField;

            private double ultimate_compressive_strength_xField;

            private double ultimate_compressive_strength_yField;

            private double ultimate_tensile_strength_xField;

            private double ultimate_tensile_strength_yField;

            private double ultimate_shear_strength_xyField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double elasticity_modulus_x {
                get { return this.elasticity_modulus_xField; }
                set { this.elasticity_modulus_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double elasticity_modulus_y {
                get { return this.elasticity_modulus_yField; }
                set { this.elasticity_modulus_yField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus_yz {
                get { return this.shear_modulus_yzField; }
                set { this.shear_modulus_yzField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus_xz {
                get { return this.shear_modulus_xzField; }
                set { this.shear_modulus_xzField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modulus_xy {
                get { return this.shear_modulus_xyField; }
                set { this.shear_modulus_xyField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double poisson_ratio_xy {
                get { return this.poisson_ratio_xyField; }
                set { this.poisson_ratio_xyField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double specific_weight {
                get { return this.specific_weightField; }
                set { this.specific_weightField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_x {
                get { return this.thermal_expansion_coefficient_xField; }
                set { this.thermal_expansion_coefficient_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thermal_expansion_coefficient_y {
                get { return this.thermal_expansion_coefficient_yField; }
                set { this.thermal_expansion_coefficient_yField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double hardening_modulus_x {
                get { return this.hardening_modulus_xField; }
                set { this.hardening_modulus_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double hardening_modulus_y {
                get { return this.hardening_modulus_yField; }
                set { this.hardening_modulus_yField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_compressive_strength_x {
                get { return this.ultimate_compressive_strength_xField; }
                set { this.ultimate_compressive_strength_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_compressive_strength_y {
                get { return this.ultimate_compressive_strength_yField; }
                set { this.ultimate_compressive_strength_yField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_tensile_strength_x {
                get { return this.ultimate_tensile_strength_xField; }
                set { this.ultimate_tensile_strength_xField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_tensile_strength_y {
                get { return this.ultimate_tensile_strength_yField; }
                set { this.ultimate_tensile_strength_yField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_shear_strength_xy {
                get { return this.ultimate_shear_strength_xyField; }
                set { this.ultimate_shear_strength_xyField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool only_linear_elastic {
                get { return this.only_linear_elasticField; }
                set { this.only_linear_elasticField = value; }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool only_linear_elasticSpecified {
                get { return this.only_linear_elasticFieldSpecified; }
                set { this.only_linear_elasticFieldSpecified = value; }
            }
        }
    }
}
