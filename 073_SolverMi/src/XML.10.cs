#pragma warning disable 1591

namespace SolverMi {
    using System.Xml.Serialization;
    
    public partial class XML {
        
        public partial class member_section_geometry : member_section_base {
            
            [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlArrayItemAttribute("opening", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
            public opening_base[] openings {
                get {
                    return this.openingsField;
                }
                set {
                    this.openingsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlArrayItemAttribute("surface", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
            public surface_member_section[] surfaces {
                get {
                    return this.surfacesField;
                }
                set {
                    this.surfacesField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public physical_properties physical_properties {
                get {
                    return this.physical_propertiesField;
                }
                set {
                    this.physical_propertiesField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool shear_deactivation {
                get {
                    return this.shear_deactivationField;
                }
                set {
                    this.shear_deactivationField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool shear_deactivationSpecified {
                get {
                    return this.shear_deactivationFieldSpecified;
                }
                set {
                    this.shear_deactivationFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool phase_section {
                get {
                    return this.phase_sectionField;
                }
                set {
                    this.phase_sectionField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool phase_sectionSpecified {
                get {
                    return this.phase_sectionFieldSpecified;
                }
                set {
                    this.phase_sectionFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double user_delta {
                get {
                    return this.user_deltaField;
                }
                set {
                    this.user_deltaField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool user_deltaSpecified {
                get {
                    return this.user_deltaFieldSpecified;
                }
                set {
                    this.user_deltaFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool shear_eccentricity_deactivation {
                get {
                    return this.shear_eccentricity_deactivationField;
                }
                set {
                    this.shear_eccentricity_deactivationField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool shear_eccentricity_deactivationSpecified {
                get {
                    return this.shear_eccentricity_deactivationFieldSpecified;
                }
                set {
                    this.shear_eccentricity_deactivationFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double depth_for_temperature_load {
                get {
                    return this.depth_for_temperature_loadField;
                }
                set {
                    this.depth_for_temperature_loadField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool depth_for_temperature_loadSpecified {
                get {
                    return this.depth_for_temperature_loadFieldSpecified;
                }
                set {
                    this.depth_for_temperature_loadFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double width_for_temperature_load {
                get {
                    return this.width_for_temperature_loadField;
                }
                set {
                    this.width_for_temperature_loadField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool width_for_temperature_loadSpecified {
                get {
                    return this.width_for_temperature_loadFieldSpecified;
                }
                set {
                    this.width_for_temperature_loadFieldSpecified = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_stiffness_matrix : member_section_base {
            
            private member_stiffness_matrix_type stiffness_matrixField;
            
            private member_section_plastic_code_values plastic_code_valuesField;
            
            private uint materialField;
            
            private uint material_visco_parameterField;
            
            private bool material_visco_parameterFieldSpecified;
            
            private double axial_areaField;
            
            private double area_for_self_weightField;
            
            private double depth_for_temperature_loadField;
            
            private bool depth_for_temperature_loadFieldSpecified;
            
            private double width_for_temperature_loadField;
            
            private bool width_for_temperature_loadFieldSpecified;
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_stiffness_matrix_type stiffness_matrix {
                get {
                    return this.stiffness_matrixField;
                }
                set {
                    this.stiffness_matrixField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_section_plastic_code_values plastic_code_values {
                get {
                    return this.plastic_code_valuesField;
                }
                set {
                    this.plastic_code_valuesField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material {
                get {
                    return this.materialField;
                }
                set {
                    this.materialField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_visco_parameter {
                get {
                    return this.material_visco_parameterField;
                }
                set {
                    this.material_visco_parameterField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_visco_parameterSpecified {
                get {
                    return this.material_visco_parameterFieldSpecified;
                }
                set {
                    this.material_visco_parameterFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double axial_area {
                get {
                    return this.axial_areaField;
                }
                set {
                    this.axial_areaField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double area_for_self_weight {
                get {
                    return this.area_for_self_weightField;
                }
                set {
                    this.area_for_self_weightField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double depth_for_temperature_load {
                get {
                    return this.depth_for_temperature_loadField;
                }
                set {
                    this.depth_for_temperature_loadField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool depth_for_temperature_loadSpecified {
                get {
                    return this.depth_for_temperature_loadFieldSpecified;
                }
                set {
                    this.depth_for_temperature_loadFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double width_for_temperature_load {
                get {
                    return this.width_for_temperature_loadField;
                }
                set {
                    this.width_for_temperature_loadField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool width_for_temperature_loadSpecified {
                get {
                    return this.width_for_temperature_loadFieldSpecified;
                }
                set {
                    this.width_for_temperature_loadFieldSpecified = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_section_properties : member_section_base {
            
            private member_section_plastic_code_values plastic_code_valuesField;
            
            private uint materialField;
            
            private uint material_visco_parameterField;
            
            private bool material_visco_parameterFieldSpecified;
            
            private uint material_initial_strainField;
            
            private bool material_initial_strainFieldSpecified;
            
            private bool shear_deactivationField;
            
            private bool shear_deactivationFieldSpecified;
            
            private double axial_areaField;
            
            private double area_shear_uField;
            
            private double area_shear_vField;
            
            private double moment_of_inertia_torsionField;
            
            private double moment_of_bending_uField;
            
            private double moment_of_bending_vField;
            
            private double warping_constantField;
            
            private bool warping_constantFieldSpecified;
            
            private double depth_for_temperature_loadField;
            
            private double width_for_temperature_loadField;
            
            private double inclination_of_main_axesField;
            
            private bool inclination_of_main_axesFieldSpecified;
            
            private double shear_center_distance_uField;
            
            private bool shear_center_distance_uFieldSpecified;
            
            private double shear_center_distance_vField;
            
            private bool shear_center_distance_vFieldSpecified;
            
            private double warping_beta_uField;
            
            private bool warping_beta_uFieldSpecified;
            
            private double warping_beta_vField;
            
            private bool warping_beta_vFieldSpecified;
            
            private double warping_beta_omegaField;
            
            private bool warping_beta_omegaFieldSpecified;
            
            private double secondary_torsional_constantField;
            
            private bool secondary_torsional_constantFieldSpecified;
            
            private double area_for_self_weightField;
            
            private double rotationField;
            
            private bool rotationFieldSpecified;
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_section_plastic_code_values plastic_code_values {
                get {
                    return this.plastic_code_valuesField;
                }
                set {
                    this.plastic_code_valuesField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material {
                get {
                    return this.materialField;
                }
                set {
                    this.materialField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_visco_parameter {
                get {
                    return this.material_visco_parameterField;
                }
                set {
                    this.material_visco_parameterField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_visco_parameterSpecified {
                get {
                    return this.material_visco_parameterFieldSpecified;
                }
                set {
                    this.material_visco_parameterFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_initial_strain {
                get {
                    return this.material_initial_strainField;
                }
                set {
                    this.material_initial_strainField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_initial_strainSpecified {
                get {
                    return this.material_initial_strainFieldSpecified;
                }
                set {
                    this.material_initial_strainFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool shear_deactivation {
                get {
                    return this.shear_deactivationField;
                }
                set {
                    this.shear_deactivationField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool shear_deactivationSpecified {
                get {
                    return this.shear_deactivationFieldSpecified;
                }
                set {
                    this.shear_deactivationFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double axial_area {
                get {
                    return this.axial_areaField;
                }
                set {
                    this.axial_areaField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double area_shear_u {
                get {
                    return this.area_shear_uField;
                }
                set {
                    this.area_shear_uField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double area_shear_v {
                get {
                    return this.area_shear_vField;
                }
                set {
                    this.area_shear_vField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double moment_of_inertia_torsion {
                get {
                    return this.moment_of_inertia_torsionField;
                }
                set {
                    this.moment_of_inertia_torsionField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double moment_of_bending_u {
                get {
                    return this.moment_of_bending_uField;
                }
                set {
                    this.moment_of_bending_uField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double moment_of_bending_v {
                get {
                    return this.moment_of_bending_vField;
                }
                set {
                    this.moment_of_bending_vField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double warping_constant {
                get {
                    return this.warping_constantField;
                }
                set {
                    this.warping_constantField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool warping_constantSpecified {
                get {
                    return this.warping_constantFieldSpecified;
                }
                set {
                    this.warping_constantFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double depth_for_temperature_load {
                get {
                    return this.depth_for_temperature_loadField;
                }
                set {
                    this.depth_for_temperature_loadField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double width_for_temperature_load {
                get {
                    return this.width_for_temperature_loadField;
                }
                set {
                    this.width_for_temperature_loadField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double inclination_of_main_axes {
                get {
                    return this.inclination_of_main_axesField;
                }
                set {
                    this.inclination_of_main_axesField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool inclination_of_main_axesSpecified {
                get {
                    return this.inclination_of_main_axesFieldSpecified;
                }
                set {
                    this.inclination_of_main_axesFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_center_distance_u {
                get {
                    return this.shear_center_distance_uField;
                }
                set {
                    this.shear_center_distance_uField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool shear_center_distance_uSpecified {
                get {
                    return this.shear_center_distance_uFieldSpecified;
                }
                set {
                    this.shear_center_distance_uFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_center_distance_v {
                get {
                    return this.shear_center_distance_vField;
                }
                set {
                    this.shear_center_distance_vField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool shear_center_distance_vSpecified {
                get {
                    return this.shear_center_distance_vFieldSpecified;
                }
                set {
                    this.shear_center_distance_vFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double warping_beta_u {
                get {
                    return this.warping_beta_uField;
                }
                set {
                    this.warping_beta_uField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool warping_beta_uSpecified {
                get {
                    return this.warping_beta_uFieldSpecified;
                }
                set {
                    this.warping_beta_uFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double warping_beta_v {
                get {
                    return this.warping_beta_vField;
                }
                set {
                    this.warping_beta_vField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool warping_beta_vSpecified {
                get {
                    return this.warping_beta_vFieldSpecified;
                }
                set {
                    this.warping_beta_vFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double warping_beta_omega {
                get {
                    return this.warping_beta_omegaField;
                }
                set {
                    this.warping_beta_omegaField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool warping_beta_omegaSpecified {
                get {
                    return this.warping_beta_omegaFieldSpecified;
                }
                set {
                    this.warping_beta_omegaFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double secondary_torsional_constant {
                get {
                    return this.secondary_torsional_constantField;
                }
                set {
                    this.secondary_torsional_constantField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool secondary_torsional_constantSpecified {
                get {
                    return this.secondary_torsional_constantFieldSpecified;
                }
                set {
                    this.secondary_torsional_constantFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double area_for_self_weight {
                get {
                    return this.area_for_self_weightField;
                }
                set {
                    this.area_for_self_weightField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation {
                get {
                    return this.rotationField;
                }
                set {
                    this.rotationField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotationSpecified {
                get {
                    return this.rotationFieldSpecified;
                }
                set {
                    this.rotationFieldSpecified = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_section_rigid : member_section_base {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_sections {
            
            private member_section_base[] member_sectionField;
            
            private member_section_cross_section_setting member_section_cross_sectionField;
            
            private bool member_section_cross_sectionFieldSpecified;
            
            private bool fiberField;
            
            private bool fiberFieldSpecified;
            
            [System.Xml.Serialization.XmlElementAttribute("member_section", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_section_base[] member_section {
                get {
                    return this.member_sectionField;
                }
                set {
                    this.member_sectionField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public member_section_cross_section_setting member_section_cross_section {
                get {
                    return this.member_section_cross_sectionField;
                }
                set {
                    this.member_section_cross_sectionField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool member_section_cross_sectionSpecified {
                get {
                    return this.member_section_cross_sectionFieldSpecified;
                }
                set {
                    this.member_section_cross_sectionFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool fiber {
                get {
                    return this.fiberField;
                }
                set {
                    this.fiberField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool fiberSpecified {
                get {
                    return this.fiberFieldSpecified;
                }
                set {
                    this.fiberFieldSpecified = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_support_type {
            
            private rotation_base rotationField;
            
            private spring_base translation_xField;
            
            private spring_base translation_yField;
            
            private spring_base translation_zField;
            
            private uint idField;
            
            private string noteField;
            
            private uint[] surfacesField;
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation {
                get {
                    return this.rotationField;
                }
                set {
                    this.rotationField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base translation_x {
                get {
                    return this.translation_xField;
                }
                set {
                    this.translation_xField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base translation_y {
                get {
                    return this.translation_yField;
                }
                set {
                    this.translation_yField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base translation_z {
                get {
                    return this.translation_zField;
                }
                set {
                    this.translation_zField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id {
                get {
                    return this.idField;
                }
                set {
                    this.idField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string note {
                get {
                    return this.noteField;
                }
                set {
                    this.noteField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surfaces {
                get {
                    return this.surfacesField;
                }
                set {
                    this.surfacesField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_subsoil_type {
            
            private spring_base translation_xField;
            
            private spring_base translation_yField;
            
            private spring_base translation_zField;
            
            private spring_base shear_xzField;
            
            private spring_base shear_yzField;
            
            private uint idField;
            
            private string noteField;
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base translation_x {
                get {
                    return this.translation_xField;
                }
                set {
                    this.translation_xField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base translation_y {
                get {
                    return this.translation_yField;
                }
                set {
                    this.translation_yField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base translation_z {
                get {
                    return this.translation_zField;
                }
                set {
                    this.translation_zField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base shear_xz {
                get {
                    return this.shear_xzField;
                }
                set {
                    this.shear_xzField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base shear_yz {
                get {
                    return this.shear_yzField;
                }
                set {
                    this.shear_yzField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id {
                get {
                    return this.idField;
                }
                set {
                    this.idField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string note {
                get {
                    return this.noteField;
                }
                set {
                    this.noteField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_subsoil_type {
            
            private spring_base translation_xField;
            
            private spring_base translation_yField;
            
            private spring_base translation_zField;
            
            private spring_base shear_xField;
            
            private spring_base shear_yField;
            
            private spring_base shear_zField;
            
            private spring_base phi_xField;
            
            private point_yz eccentricityField;
            
            private uint idField;
            
            private string noteField;
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base translation_x {
                get {
                    return this.translation_xField;
                }
                set {
                    this.translation_xField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base translation_y {
                get {
                    return this.translation_yField;
                }
                set {
                    this.translation_yField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base translation_z {
                get {
                    return this.translation_zField;
                }
                set {
                    this.translation_zField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base shear_x {
                get {
                    return this.shear_xField;
                }
                set {
                    this.shear_xField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base shear_y {
                get {
                    return this.shear_yField;
                }
                set {
                    this.shear_yField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base shear_z {
                get {
                    return this.shear_zField;
                }
                set {
                    this.shear_zField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base phi_x {
                get {
                    return this.phi_xField;
                }
                set {
                    this.phi_xField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public point_yz eccentricity {
                get {
                    return this.eccentricityField;
                }
                set {
                    this.eccentricityField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id {
                get {
                    return this.idField;
                }
                set {
                    this.idField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string note {
                get {
                    return this.noteField;
                }
                set {
                    this.noteField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class rotation_angle_around_axis {
            
            private translation_direction axisField;
            
            private double angleField;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public translation_direction axis {
                get {
                    return this.axisField;
                }
                set {
                    this.axisField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double angle {
                get {
                    return this.angleField;
                }
                set {
                    this.angleField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(line_support))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(line_support_local))]
        public partial class line_support_base {
            
            private rotation_base rotationField;
            
            private spring_base xField;
            
            private spring_base yField;
            
            private spring_base zField;
            
            private spring_base phi_xField;
            
            private spring_base phi_yField;
            
            private spring_base phi_zField;
            
            private uint idField;
            
            private string noteField;
            
            private uint[] linesField;
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation {
                get {
                    return this.rotationField;
                }
                set {
                    this.rotationField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base x {
                get {
                    return this.xField;
                }
                set {
                    this.xField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base y {
                get {
                    return this.yField;
                }
                set {
                    this.yField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base z {
                get {
                    return this.zField;
                }
                set {
                    this.zField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base phi_x {
                get {
                    return this.phi_xField;
                }
                set {
                    this.phi_xField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base phi_y {
                get {
                    return this.phi_yField;
                }
                set {
                    this.phi_yField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base phi_z {
                get {
                    return this.phi_zField;
                }
                set {
                    this.phi_zField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id {
                get {
                    return this.idField;
                }
                set {
                    this.idField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string note {
                get {
                    return this.noteField;
                }
                set {
                    this.noteField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] lines {
                get {
                    return this.linesField;
                }
                set {
                    this.linesField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_support : line_support_base {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_support_local : line_support_base {
            
            private rotation_angle_around_axis rotation_angleField;
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_angle_around_axis rotation_angle {
                get {
                    return this.rotation_angleField;
                }
                set {
                    this.rotation_angleField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_support_column_rectangle {
            
            private double breadthField;
            
            private double heightField;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double breadth {
                get {
                    return this.breadthField;
                }
                set {
                    this.breadthField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double height {
                get {
                    return this.heightField;
                }
                set {
                    this.heightField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_support_column_circular {
            
            private double diameterField;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double diameter {
                get {
                    return this.diameterField;
                }
                set {
                    this.diameterField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(nodal_support_column_base))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(nodal_support_column_nodal))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(nodal_support_column_foundations))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(nodal_support_general))]
        public partial class nodal_support_base {
            
            private uint idField;
            
            private string noteField;
            
            private uint[] nodesField;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id {
                get {
                    return this.idField;
                }
                set {
                    this.idField = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
