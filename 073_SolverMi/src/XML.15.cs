// Types of the solver input schema that the generated files use but that no file of the part
// holds (written from their callers in SolverMi and SolverM; same shape as the generated ones).
#pragma warning disable 1591
namespace SolverMi {
    using System.Xml.Serialization;

    public partial class XML {

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class accelerogram_ref_in_time_analysis {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public accelerogram_application apply_as { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint @ref { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z_rotation { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ax_multiplier { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ay_multiplier { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double az_multiplier { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class accidental_eccentricity_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint elf_ref { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool elf_refSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint spectral_ref { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool spectral_refSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public accidental_eccentricity_type accelerations { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool accelerationsSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint mode_shape { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool mode_shapeSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] eccentricity { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class additional_stresses {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool geostatical_initial_stresses { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(linear_stability))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(modal_analysis))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(nonlinear_stability))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(spectral_analysis))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(static_analysis))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class analysis_setting_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class artificial_shape_for_visualization {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(axes_rotation_nonparallel_to_line))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(axes_rotation_parallel_to_surface))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(axes_rotation_to_vector_in_plane))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(axes_rotation_to_vector_in_plane_defined_by_point))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(axes_rotation_to_vector_in_plane_normal_to_line))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(axis_rotation_angle))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(axis_rotation_parallel_to_coordinate_system))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(axis_rotation_parallel_to_lines))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(axis_rotation_to_point))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class axes_rotation_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double additional_rotation { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool additional_rotationSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum axis_xy {
            x,
            y,
            X,
            Y,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class circular_force_linear_type {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public projection_plane_base plane { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value_center { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value_rim { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double radius { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class circular_force_uniform_type {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public projection_plane_base plane { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double radius { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class circular_local_force_linear_type {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public projection_plane_base plane { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value_center { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value_rim { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double radius { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum contact_deactivation_type {
            STIFFEN,
            TURN_OFF,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(elastic_friction))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(elastic_friction_with_limit))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(elastic_solid_behavior))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(failure_if_perpendicular_contact_failed))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(full_force_transmission))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(rigid_friction))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(rigid_friction_with_limit))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class contact_solid_types_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public long id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public perpendicular_contact_type perpendicular_type { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class contacts_deactivation {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public contacts_deactivationNodal_constraints nodal_constraints { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_release_deactivation[] nodal_releases { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_release_deactivation[] line_releases { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public contacts_deactivationNodal_constraints surface_releases { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public contacts_deactivationSurface_contacts surface_contacts { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public contacts_deactivationLine_connections line_connections { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class coordinate_origin {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum direction {
            x,
            y,
            z,
            phi_x,
            phi_y,
            phi_z,
            x_minus,
            y_minus,
            shear_x,
            shear_y,
            shear_z,
            dof_7,
            translation,
            rotation,
            all,
            none,
            DOF_7,
            X,
            Y,
            Z,
            PHI_X,
            PHI_Y,
            PHI_Z,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum direction_pushover {
            X,
            Y,
            X1,
            Y1,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum distance_projection_type {
            ELEMENT,
            PROJECTION,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum distance_type {
            Meters,
            Percentage,
            Item,
            M,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum eigenvalue_method_type {
            ICG_ITERATION,
            LANCZOS,
            ROOT_OF_CHARACTERISTIC_POLYNOMIAL,
            SUBSPACE_ITERATION,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(equivalent_lateral_forces_distribution_of_accelerations_from_mode_shape))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(equivalent_lateral_forces_distribution_of_accelerations_linear))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(equivalent_lateral_forces_distribution_of_accelerations_polynomial))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class equivalent_lateral_forces_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint modal_irs_ref { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint response_spectrum_diagram { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] spatial_coeffs { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double scale_factor { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public seismic_force_type seismic_force { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double period_max { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool period_maxSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum extrapolation_type {
            CONTINUOUS,
            STOP,
            TEARING,
            YIELDING,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(geotechnical_solids))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(geotechnical_surfaces))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class geotechnical_model_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class global_contact_type {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool positive_direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double gap { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool gapSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double penalty_stiffness { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool penalty_stiffnessSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public contact_entity slave_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public contact_entity master_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public contact_entity master_macro_type { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool master_macro_typeSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public contact_entity slave_macro_type { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool slave_macro_typeSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] master_macros { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] slave_macros { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] master_elements { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] slave_elements { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public general_contact_method method { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(hanging_nodes_2d))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class hanging_nodes_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(independent_mesh_sphregion))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class independent_mesh_technology_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class individual_reference_temperature {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] members { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surfaces { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] solids { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class initial_state : initial_state_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class initial_state_analysis {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint @ref { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double multiplier { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool multiplierSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(equilibrium_state))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(geometric_stiffness))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(initial_state))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_stiffness))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(stiffness))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(strains))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class initial_state_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public initial_state_analysis[] analysis { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum instability_criterion {
            DEFORMATION_RATE,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class k_contact {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public k_contact_entity[] master { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public k_contact_entity[] slave { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum limit_value_direction {
            X,
            Y,
            Z,
            PHI_X,
            PHI_Y,
            PHI_Z,
            TOTAL_TRANSLATION,
            TOTAL_ROTATION,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(B_spline_line))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(bezier_spline_line))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(conical_line))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(cut_line))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(duplicate_line))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(inter_section_line))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(local_cubic_spline_line))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(nurbs_line))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(on_surface_line))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(spline_line))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(traject_line))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(single_line))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] nodes_on_line { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_nodes_independent { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_lines_independent { get; set; }
            [System.Xml.Serialization.XmlElementAttribute("point_3d", typeof(point_3d), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlElementAttribute("uint", typeof(uint), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public object[] Items { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_angle rotation_angle { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_help_node rotation_help_node { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_connections_type {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_connection_base[] connection { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool old_merge_in_intersections { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool old_merge_in_intersectionsSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(line_mesh_refinement_gradually))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(line_mesh_refinement_number_of_finite_elements))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(line_mesh_refinement_target_finite_element_length))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_mesh_refinement_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] lines { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int layers_count { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_release_type {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base translation_x { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base translation_y { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base translation_z { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base phi_x { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public pile_definition pile_definition { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_releases {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_release[] line_release { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool old_merge_in_intersections { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool old_merge_in_intersectionsSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(load_case_ref_in_time_analysis))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class load_case_ref_in_analysis {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint @ref { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double multiplier { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool multiplierSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class load_case_ref_in_harmonic_analysis {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class load_case_ref_in_time_analysis : load_case_ref_in_analysis {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint diagram { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool diagramSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double time_slip { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool time_slipSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class load_combination_ref_in_analysis {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint @ref { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class load_combination_ref_in_harmonic_analysis {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class load_combination_ref_in_time_analysis {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double time_slip { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool time_slipSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint diagram { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool diagramSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint @ref { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum loads_to_mass_conversion_type {
            ALL,
            NONE,
            Z_COMPONENTS_OF_LOADS,
            LOADS_IN_DIRECTION_OF_GRAVITY,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class location_with_largest_displacement : reference_location_type {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum mass_matrix_type {
            Diagonal,
            DIAGONAL,
            DIAGONAL_TORSION_ELEMENTS,
            CONSISTENT,
            UNIT,
            STANDARD,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum mass_translation_direction {
            X,
            Y,
            Z,
            ALL,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class masses_set {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public load_combination_ref_in_analysis load_combination { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public load_case_ref_in_analysis load_case { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public loads_to_mass_conversion_type loads_to_mass_conversion { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum material_nonlinear_behavior_type {
            ELASTIC,
            PLASTIC,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum material_stiffness_matrix_type {
            TANGENT,
            ELASTIC,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_type_beam))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_type_buckling))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_type_cable))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_type_compression))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_type_rigid))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_type_spring))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_type_tension))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_type_truss))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_type_truss_n))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint line { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public vector_3d axis_z_direction { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_angle rotation_angle { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_help_node rotation_help_node { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_axes_direction_vectors axis_vectors { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum member_code_type {
            DIN,
            EC,
            NEN,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_eccentricities_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public part_eccentricity[] part { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_eccentricity_global))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_eccentricity_local))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_eccentricity_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_force_moment : member_load_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_force_momentEccentricity_start eccentricity_start { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_force_momentEccentricity_end eccentricity_end { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_force_momentEccentricity eccentricity { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_uniform_force[] uniform_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_uniform_local_force[] uniform_local_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_concentrated_force[] concentrated_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_concentrated_local_force[] concentrated_local_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_variable_force[] variable_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_variable_local_force[] variable_local_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_uniform_moment[] uniform_moment { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_uniform_local_moment[] uniform_local_moment { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_concentrated_moment[] concentrated_moment { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_concentrated_local_moment[] concentrated_local_moment { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_variable_moment[] variable_moment { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_variable_local_moment[] variable_local_moment { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_varying_in_z_force[] varying_in_z_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_varying_in_z_local_force[] varying_in_z_local_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_initial_prestress[] initial_prestress { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_hinge_type {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base x { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base y { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base z { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base phi_x { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base phi_y { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base phi_z { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_at_the_end_form_finding {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public form_finding_direction_type direction_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public load_type load_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_at_the_start_form_finding {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public form_finding_direction_type direction_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public load_type load_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_average_form_finding {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public form_finding_direction_type direction_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public load_type load_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_concentrated_local_rotation {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] distances { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type type { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_concentrated_rotation {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] distances { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type distance_on { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool distance_onSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_density_form_finding {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public form_finding_direction_type direction_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public load_type load_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_end_prestress_form_finding {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public load_type load_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_horizontal_component_form_finding {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public form_finding_direction_type direction_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public load_type load_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_lenght_resulting_absolute_form_finding {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_lenght_resulting_relative_form_finding {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_lenght_undeformed_absolute_form_finding {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_lenght_undeformed_relative_form_finding {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_maximal_form_finding {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public form_finding_direction_type direction_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public load_type load_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_minimal_form_finding {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public form_finding_direction_type direction_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public load_type load_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_minimum_at_the_end_form_finding {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public form_finding_direction_type direction_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public load_type load_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_minimum_at_the_start_form_finding {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public form_finding_direction_type direction_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public load_type load_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_rotary_motion {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global axisnode1 { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global axisnode2 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] velocity { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] acceleration { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_sag_low_point_absolute_form_finding {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public form_finding_direction_type direction_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int node { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_sag_low_point_relative_form_finding {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public form_finding_direction_type direction_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int node { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_sag_resulting_absolute_form_finding {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public form_finding_direction_type direction_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_sag_resulting_relative_form_finding {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public form_finding_direction_type direction_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_uniform_local_rotation {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_uniform_rotation {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_variable_local_rotation {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] distances { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type type { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_variable_local_strain {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] distances { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type type { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_variable_rotation {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] distances { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type distance_on { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool distance_onSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_variable_strain {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] distances { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type distance_on { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool distance_onSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_mesh_refinement_distance {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] members { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] distances { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] node_id { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_nonlinearity_slippage))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_nonlinearity_tearing))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_nonlinearity_yielding))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_nonlinearity_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_section_geometry))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_section_properties))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_section_rigid))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_stiffness_matrix))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_section_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum member_section_cross_section_setting {
            SACS,
            OBK,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_section_physical_properties_deactivate {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_section_physical_properties_deactivateSection[] section { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_section_physical_properties_deactivateMember[] member { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_section_plastic_code_values {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double normal { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_u { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_v { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double torsion { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double bending_u { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double bending_v { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double moments_of_bending_ratio { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool moments_of_bending_ratioSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_set_type {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] members { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum member_sides {
            START,
            END,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_stiffness_matrix_type {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double inclination_of_main_axes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d11 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d22 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d33 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d44 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d55 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d66 { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_warping_connections {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool set_default_as_free { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool set_default_as_freeSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool set_default_at_hinges_as_free { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool set_default_at_hinges_as_freeSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_warping_connectionsMember_warping_connection[] member_warping_connection { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class members {
            [System.Xml.Serialization.XmlElementAttribute("member_type_beam", typeof(member_type_beam), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlElementAttribute("member_type_buckling", typeof(member_type_buckling), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlElementAttribute("member_type_cable", typeof(member_type_cable), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlElementAttribute("member_type_compression", typeof(member_type_compression), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlElementAttribute("member_type_rigid", typeof(member_type_rigid), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlElementAttribute("member_type_spring", typeof(member_type_spring), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlElementAttribute("member_type_tension", typeof(member_type_tension), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlElementAttribute("member_type_truss", typeof(member_type_truss), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlElementAttribute("member_type_truss_n", typeof(member_type_truss_n), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public object[] member { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool consider_stress_stiffness_for_rigid_members { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool consider_stress_stiffness_for_rigid_membersSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum method_of_equation_system_type {
            DIRECT,
            ITERATIVE,
            DIRECT_UNSYM,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(diaphragm_constraint))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(equal_condition_constraint))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(rigid_body_constraint))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_constraint_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint central_node { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool central_nodeSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] lines { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surfaces { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(nodal_mesh_refinement_circular))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(nodal_mesh_refinement_rectangular))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_mesh_refinement_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] nodes { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global[] point { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum nodal_mesh_refinement_circular_types {
            RADIAL,
            GRADUALLY,
            RADIAL_AND_GRADUALLY_COMBINED,
            TRAPEZOID,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(nodal_support_column_foundations))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(nodal_support_column_nodal))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_support_column_base : nodal_support_base {
            [System.Xml.Serialization.XmlElementAttribute("nodal_support_column_circular", typeof(nodal_support_column_circular), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlElementAttribute("nodal_support_column_rectangle", typeof(nodal_support_column_rectangle), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public object Item { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotationSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surface_ids { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_support_column_foundations : nodal_support_column_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base translation_x { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base translation_y { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base translation_z { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base shear_xz { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base shear_yz { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_support_column_nodal : nodal_support_column_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base x { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base y { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base z { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base phi_x { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base phi_y { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base phi_z { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base dof_7 { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation1 { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_support_general : nodal_support_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] nodes { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base x { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base y { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base z { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base phi_x { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base phi_y { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base phi_z { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base dof_7 { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_supports {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_support_base[] nodal_support { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] fix_rotations_at_nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(duplicate_node))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(normal_node))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class node_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class node_on_member {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class node_release : releases_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint release_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int original { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int released { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool releasedSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public release_location_of_object_release control_object { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base additional_rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(opening_surface))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class opening_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class physical_properties {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public initial_strain_base[] initial_strains { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public physical_node[] nodes { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public physical_line[] lines { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public physical_surface[] surfaces { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum plate_bending_theory_type {
            MINDLIN,
            KIRCHHOFF,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class point_3d {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class point_yz {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool idSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class polygon_force_linear_3nodes_type {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public projection_plane_base plane { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class polygon_local_force_linear_3nodes_type {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public projection_plane_base plane { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(plane_definable))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(plane_xy))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(plane_xz))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(plane_yz))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class projection_plane_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum projection_type {
            ELEMENT,
            PROJECTION,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(push_over_normalized_displacement_type_modal_automatic))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(push_over_normalized_displacement_type_modal_user))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(push_over_normalized_displacement_type_uniform))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class push_over_normalized_displacement_type_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(rankine_hill_diagram))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(rankine_hill_strength))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class rankine_hill_parameters_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(improved_reduced_systems))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(reduction_mass_to_node_type))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class reduction_for_modal_analysis_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class references_type {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(user_defined_refinement_of_last_increment))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class refinement_of_last_increment_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class response_spectrum_diagram : diagram_xy {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public response_spectrum_diagram_type type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(rotation_matrix))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(quaternion))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(rotation_ref))]
        public partial class rotation_base {
        }

        /// <remarks>A rotation given inline as its 3x3 matrix (rows r1., r2., r3.).</remarks>
        [System.SerializableAttribute()]
        public partial class rotation_matrix : rotation_base {
            [System.Xml.Serialization.XmlAttributeAttribute()] public double r11 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()] public double r12 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()] public double r13 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()] public double r21 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()] public double r22 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()] public double r23 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()] public double r31 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()] public double r32 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()] public double r33 { get; set; }
            public coordinate_origin coordinate_origin { get; set; }
        }

        /// <remarks>A rotation given inline as a quaternion.</remarks>
        [System.SerializableAttribute()]
        public partial class quaternion : rotation_base {
            [System.Xml.Serialization.XmlAttributeAttribute()] public double x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()] public double y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()] public double z { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()] public double w { get; set; }
            public coordinate_origin coordinate_origin { get; set; }
        }

        /// <remarks>A rotation of the rotation table, by its id.</remarks>
        [System.SerializableAttribute()]
        public partial class rotation_ref : rotation_base {
            [System.Xml.Serialization.XmlAttributeAttribute()] public uint @ref { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum semirigid_type {
            DEF,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum shape_of_finite_elements_type {
            QUADRANGLES_ONLY,
            TRIANGLES_ONLY,
            TRIANGLES_AND_QUADRANGLES,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_gas_parameter {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double pressure { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double temperature { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum solid_mesh_generator_type {
            ONLY_GENEX,
            GENEX_AND_T3D_FOR_GENEX,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_stiffness_matrix_type {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d11 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d12 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d13 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d22 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d23 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d33 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d44 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d55 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d66 { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solids {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_type_contact[] solid { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solidsSolid_settings solid_settings { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum solver_model_type {
            MEMBRANE,
            PLATE,
            SHELL,
            SHELL_TORSION,
            WALL_XY,
            WALL_XZ,
            WALL_XZ_PLANE_STRAIN,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(line_hinge_force_moment_diagram))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(plastic_rc_hinge))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(spring_diagram))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(spring_diagram_coupled))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(spring_friction_one_force))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(spring_friction_plane))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(spring_friction_resultant))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(spring_friction_two_forces))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(spring_inefficacy))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(spring_linear))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(spring_pile))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(spring_scaffold))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(spring_scaffold_hinge))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(spring_scaffold_hinge_uy_uz))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(spring_scaffold_support))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(stiffness_diagram))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class spring_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool rigid { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool valueSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum spring_inefficacy_type {
            INACTIVE_IF_NEGATIVE_FORCE,
            INACTIVE_ALL_IF_NEGATIVE_FORCE,
            INACTIVE_IF_POSITIVE_FORCE,
            INACTIVE_ALL_IF_POSITIVE_FORCE,
            ACTIVE,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class static_analysisMaster_modification {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool deactivate_stress_stiffness_interaction { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool deactivate_stress_stiffness_interactionSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool deactivate_singularity_control { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool deactivate_singularity_controlSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool deactivate_all_nonlinearities { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool deactivate_all_nonlinearitiesSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum static_analysis_type {
            GEOMETRICALLY_LINEAR,
            SECOND_ORDER,
            LARGE_DEFORMATIONS,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class static_condensation_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum static_nonlinear_method {
            NEWTON_RAPHSON,
            MODIFIED_NEWTON_RAPHSON,
            NEWTON_RAPHSON_CONSTANT_STIFFNESS,
            PICARD,
            NEWTON_RAPHSON_PICARD,
            DYNAMIC_RELAXATION,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum stress_matrix_type {
            Standard,
            DiagonalAndTorsional,
            STANDARD,
            UNIT,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class submodel_import_deformations {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum surface_alignment_type {
            PLUS_Z,
            MINUS_Z,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_discontinuity))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_member_section))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_type_duplicate))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_type_for_modelling))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_type_rigid))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_type_standard))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_openings { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_lines { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_surfaces { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_nodes_independent { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_lines_independent { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_surfaces_independent { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_baseIntersection_definition[] intersection_definition { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_nurbs_open_cascade_string geometry_definition { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public axes_rotation_base[] axes_rotation { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_hinge_base[] line_hinge { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_contact {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool materialSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surface2 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surface1 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int contact_type { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_member_section : surface_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_modification_creep : surface_modification_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double creep_coefficient { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_modification_deactivate : surface_modification_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_modification_partial_factors : surface_modification_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double bending_and_torsional_stiffness_factor { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool bending_and_torsional_stiffness_factorSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_stiffness_factor { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool shear_stiffness_factorSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double membrane_stiffness_factor { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool membrane_stiffness_factorSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double eccentric_effects_stiffness_factor { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool eccentric_effects_stiffness_factorSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double weight_factor { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool weight_factorSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double mass_factor { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool mass_factorSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_modification_total_stiffness_factor : surface_modification_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double total_stiffness_factor { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_release : releases_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint release_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int original { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int released { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool releasedSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public surface_release_local_axis local_axis { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public release_location_of_object_release control_object { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base additional_rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_release_type {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base translation_x { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base translation_y { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base translation_z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_section_laminated))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_section_stiffness_matrix))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_section_uniform))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_section_variable))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_section_variable_circle))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_section_variable_direction))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_section_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_section_layers_deactivation_container {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_section_layers_deactivation_containerSection[] section { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_section_layers_deactivation_containerSurface[] surface { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_section_partial_deactivation_container {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_section_partial_deactivation_containerSurface[] surface { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool without_reference_plane_shift { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool without_reference_plane_shiftSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_section_swap_modification : surface_modification_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint new_section { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surfaces {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_base[] surface { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surfacesSurface_settings surface_settings { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(task_analysis))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(task_clean_result_files))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(task_clean_temporary_files))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(task_cut_lines))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(task_cutting_patterns))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(task_member_result_sections_regeneration))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(task_mesh_generation))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(task_min_curvature))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(task_sections))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class task_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] dependencies { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class tendon_sets {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_set_base[] on_1d { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_set_base[] on_2d { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(tension_stiffening_quast))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class tension_stiffening_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double calculational_axial_tensile_strength { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double exponent_tension_stiffening { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum terminate_calculation_criterion {
            DEFORMATION_RATE,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class thermal_material_reference {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint @ref { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double temperature { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class time_dependent_analysis {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double t_end { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double t_start { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class time_dependent_analysis_setting_linear : time_dependent_analysis_setting_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class time_dependent_analysis_setting_logarithmic : time_dependent_analysis_setting_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(diagram_dynamic_increase_factor_strain_rate))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class time_dependent_dynamic_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(time_dependent_static))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class time_dependent_static_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum translation_direction {
            x,
            y,
            z,
            X,
            Y,
            Z,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum weave_pattern_type {
            PLAIN,
            BASKET,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum zero_periodic_accelerations {
            ACCELERATION_OF_LAST_CALCULATED_FREQUENCY,
            ACCORDING_TO_RESPONSE_SPECTRUM,
            USER_DEFINED,
        }

        [System.Xml.Serialization.XmlIncludeAttribute(typeof(analysis_harmonic))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(analysis_imperfection))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(analysis_modal))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(analysis_pushover))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(analysis_spectral_base))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(analysis_stability_linear))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(analysis_stability_nonlinear))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(analysis_static))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(analysis_static_node_load))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(analysis_time))]
        public partial class analysis_base {
            private uint construction_stageField;
            private bool construction_stageFieldSpecified;
            private bool cutting_patternsField;
            private bool cutting_patternsFieldSpecified;
            private uint finite_element_data_blockField;
            private bool finite_element_data_blockFieldSpecified;
            private string noteField;
            private uint settingsField;
            private uint structure_modificationField;
            private bool structure_modificationFieldSpecified;
            private string tagField;
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public geotechnical_analysis_settings_base geotechnic_settings { get; set; }
        }

        public partial class axis_rotation_to_point {
            private axis_xy axisField;
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public axis_rotation_to_pointPoint_1 point_1 { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public axis_rotation_to_pointPoint_2 point_2 { get; set; }
        }

        public partial class deactivate_nonlinearities {
            private bool contactsFieldSpecified;
            private bool line_supportsField;
            private bool line_supportsFieldSpecified;
            private bool member_subsoilsField;
            private bool member_subsoilsFieldSpecified;
            private bool nodal_releasesField;
            private bool nodal_releasesFieldSpecified;
            private bool nodal_supportsField;
            private bool nodal_supportsFieldSpecified;
            private bool surface_nonlinearity_typesField;
            private bool surface_nonlinearity_typesFieldSpecified;
            private bool surface_subsoilsField;
            private bool surface_subsoilsFieldSpecified;
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool material_nonlinearity_models { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_nonlinearity_modelsSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool temperature_dependencies { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool temperature_dependenciesSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool line_hinges { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool line_hingesSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool line_releases { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool line_releasesSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool member_types { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool member_typesSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool member_hinges { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool member_hingesSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool member_nonlinearities { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool member_nonlinearitiesSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool contacts { get; set; }
        }

        public partial class member_load_concentrated_strain {
            private distance_projection_type distance_onField;
            private bool distance_onFieldSpecified;
            private double[] distancesField;
            private distance_type typeField;
            private double[] valuesField;
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
        }

        public partial class member_section_geometry {
            private double depth_for_temperature_loadField;
            private bool depth_for_temperature_loadFieldSpecified;
            private opening_base[] openingsField;
            private bool phase_sectionField;
            private bool phase_sectionFieldSpecified;
            private physical_properties physical_propertiesField;
            private bool shear_deactivationField;
            private bool shear_deactivationFieldSpecified;
            private bool shear_eccentricity_deactivationField;
            private bool shear_eccentricity_deactivationFieldSpecified;
            private surface_member_section[] surfacesField;
            private double user_deltaField;
            private bool user_deltaFieldSpecified;
            private double width_for_temperature_loadField;
            private bool width_for_temperature_loadFieldSpecified;
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public node_yz[] nodes { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_base[] lines { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
        }

        public partial class plastic_rc_hinge {
            private plastic_rc_hinge_parameters negative_moment_parametersField;
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class B_spline_line : line_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int degree { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class Enums {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum accelerogram_application {
            DISPLACEMENTS,
            FORCES,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class assign_temperature_from_load {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] load_case { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool load_caseSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] load_combination { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool load_combinationSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class assing_stiffnessSurface_models_coefficients {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double c1_x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double c1_y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double c1_z { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double c2_x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double c2_y { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class axes_rotation_nonparallel_to_line : axes_rotation_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction axis { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool acute_angle { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public axes_rotation_nonparallel_to_linePoint_1 point_1 { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public axes_rotation_nonparallel_to_linePoint_2 point_2 { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class axes_rotation_parallel_to_surface : axes_rotation_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction axis { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public vector_3d vector { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class axes_rotation_to_vector_in_plane : axes_rotation_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public vector_3d vector { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction axis { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class axes_rotation_to_vector_in_plane_defined_by_point : axes_rotation_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public axes_rotation_to_vector_in_plane_defined_by_pointPoint point { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction axis { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class axes_rotation_to_vector_in_plane_normal_to_line : axes_rotation_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public axes_rotation_to_vector_in_plane_normal_to_linePoint_1 point_1 { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public axes_rotation_to_vector_in_plane_normal_to_linePoint_2 point_2 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction axis { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class axis_rotation_parallel_to_coordinate_system : axes_rotation_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class axis_rotation_parallel_to_lines : axes_rotation_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction axis { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] lines { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum axis_yz {
            Y,
            Z,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class bezier_spline_line : line_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class conical_line : line_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global start_point { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public vector_3d local_axis_x { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public vector_3d local_axis_y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public line_type line_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] parameters { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] constants { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum contact_entity {
            point,
            line,
            surface,
            solid,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class control_point_nurbs {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double weight { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class crack : discontinuity_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public node_xy[] nodes { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_base[] lines { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_discontinuity[] surfaces { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(cut_via_section))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(cut_via_two_lines))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class cut_line : line_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surfaces { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global[] definition_plane { get; set; }
            [System.Xml.Serialization.XmlElementAttribute("boundary_line", typeof(boundary_line), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlElementAttribute("welding_line", typeof(welding_line), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public object cutting_line_settings { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public cut_line_types cut_type { get; set; }
            [System.Xml.Serialization.XmlElementAttribute("according_guideline", typeof(according_guideline), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlElementAttribute("parallel", typeof(parallel), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlElementAttribute("rotated", typeof(rotated), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public object multicut_type { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class cut_via_section : cut_line {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class cut_via_two_lines : cut_line {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class cutting_patterns_group_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public byte[] guid { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint analysis { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool analysisSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute("cutting_pattern_I", typeof(cutting_pattern_I), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlElementAttribute("optimized_cutting_pattern_II", typeof(optimized_cutting_pattern_II), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public object[] cutting_pattern { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(crack))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(opening))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_as_xfem))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class discontinuity_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] in_solids { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class duplicate_line : line_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int original { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] definition_nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class eccentricity_3d {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class finite_element_data_block {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public finite_element_data_blockElements_1d elements_1d { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public finite_element_data_blockElements_2d elements_2d { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public finite_element_data_blockElements_3d elements_3d { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class forces_for_analysis {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(assing_stiffness))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(pasternak_model_calculate))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(soilin_model_calculate))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_model_calculate))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class geotechnical_analysis_settings_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class geotechnical_solids : geotechnical_model_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public underground_water underground_water { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool mesh_as_one { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool mesh_as_oneSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_geotechnic_map_mesh solid_geotechnic_map_mesh { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] solids { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] manual_subsoil_surfaces_selection { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool bottom_layer_rigid { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool bottom_layer_rigidSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class geotechnical_surfaces : geotechnical_model_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double mesh_size { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool mesh_sizeSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public node_xy[] nodes { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_base[] lines { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_member_section[] surfaces { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public geotechnical_surfacesSoil_samples[] soil_samples { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public geotechnical_surfacesGeological_regions[] geological_regions { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public underground_water underground_water { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] manual_subsoil_surfaces_selection { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(imperfection_case_sum))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(imperfection_eigenmode))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(initial_sway_via_table))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(local_imperfections_only))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(notional_loads_from_load_case))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(static_deformation))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_imperfections))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class imperfection_case_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class improved_reduced_systems : reduction_for_modal_analysis_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double global_height_floor { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double global_maximum_radius { get; set; }
            [System.Xml.Serialization.XmlElementAttribute("improved_reduced_system_size", typeof(improved_reduced_system_size), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlElementAttribute("improved_reduced_system_global", typeof(improved_reduced_system_global), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlElementAttribute("improved_reduced_system_delta", typeof(improved_reduced_system_delta), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public object[] improved_reduced_system { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class initial_strain_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double eps_x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double kappa_y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double kappa_z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class initial_strain_individual_objects {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] @ref { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double factor { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(along_line_perpendicular))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(along_line_relative))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class integrate_line_to_line_along_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(integrate_line_continue))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(integrate_line_node))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(integrate_line_perpendicular))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(integrate_line_position))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class integrate_line_to_line_ends_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class inter_section_line : line_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double accuracy_penetration { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surfaces { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_axes_direction_vectors {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction axis { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x_rotation { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public vector_3d start_vector { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public vector_3d end_vector { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(line_connection_elastic))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(line_connection_weld))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_connection_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] master_line_part { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] slave_line_part { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_connection_rotation_help_node rotation { get; set; }
            [System.Xml.Serialization.XmlElementAttribute("line_connections_location_local", typeof(line_connections_location_local), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlElementAttribute("line_connections_location_relative", typeof(line_connections_location_relative), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public object location { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool ignore_distance { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ignore_distanceSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int master_line { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int slave_line { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(line_connection_rotation_angle))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(line_connection_rotation_z_by_surface))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_connection_rotation_help_node {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction axis { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_deformation : line_load_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_deformationX x { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_deformationY y { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_deformationZ z { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_deformationPhi_x phi_x { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_hinge_deactivation {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint surface { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] specific_lines { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public contact_deactivation_type deactivation_type { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(line_deformation))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(line_force_moment))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(line_mass))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_load_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] lines { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_mesh_refinement_gradually : line_mesh_refinement_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int number_of_rows { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_mesh_refinement_number_of_finite_elements : line_mesh_refinement_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int number_of_finite_elements { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_mesh_refinement_target_finite_element_length : line_mesh_refinement_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double length { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_release : releases_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint release_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int original { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int released { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool releasedSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_angle rotation_angle { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_help_node rotation_help_node { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int rotation_z_axis_perpendicular_to_surface { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_z_axis_perpendicular_to_surfaceSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base additional_rotation { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public release_location_of_object_release control_object { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_release_deactivation {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction[] specific_directions { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_release_deactivationTypes[] types { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_release_deactivationIds[] ids { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_hinge_deactivation[] surface_hinge { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class load_case {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public own_load_base[] own_load { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_load_base[] nodal_load { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_base_all[] member_load { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_load_base[] line_load { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_base_all[] surface_load { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public free_load[] free_load { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_load_base_all[] solid_load { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class load_combination {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public load_case_ref_in_time_analysis[] load_case { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum load_type {
            ENDPRESTRESS,
            FORCE,
            MassLoad,
            MemberLoad,
            MemberLoadECC,
            MemberLoadIMP,
            SAG,
            STRESS,
            SURFACE,
            StaticalLoad,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum load_type_form_finding {
            AverageForce,
            EndPrestress,
            ForceAtTheEnd,
            ForceAtTheStart,
            ForceDensity,
            HorizontalForceComponent,
            Load,
            LoadDensity,
            MaximalForce,
            MinimalForce,
            MinimumForceAtTheEnd,
            MinimumForceAtTheStart,
            ProjectionLoadDefaultDirection,
            ProjectionLoadInOrtogonalDirection,
            ProjectionLoadInRadialDirection,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class local_cubic_spline_line : line_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class local_imperfections_only : imperfection_case_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_imperfection_type[] member_imperfection { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public local_imperfections_onlyCriterion[] criterion { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public local_imperfections_onlyMember_imperfection_general[] member_imperfection_general { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum mass_direction {
            ALL,
            PHI_X,
            PHI_Y,
            PHI_Z,
            ROTATIONS,
            TRANSLATIONS,
            X,
            Y,
            Z,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_modification_creep))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_modification_factor))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_type_swap_modification))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_modification_type_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_eccentricity_global : member_eccentricity_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool member_hinge_eccentricity { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool member_hinge_eccentricitySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_eccentricity_local : member_eccentricity_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool member_hinge_eccentricity { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool member_hinge_eccentricitySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_imperfection_type))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_imperfection_type_general))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_imperfection_type_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_concentrated_force {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] distances { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type distance_on { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool distance_onSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public varying_load_in_direction_base varying_load_in_direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_concentrated_local_force {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] distances { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type type { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public varying_load_in_direction_base varying_load_in_direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_concentrated_local_moment {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] distances { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type type { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public varying_load_in_direction_base varying_load_in_direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_concentrated_moment {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] distances { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type distance_on { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool distance_onSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public varying_load_in_direction_base varying_load_in_direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_uniform_force {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public varying_load_in_direction_base varying_load_in_direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_uniform_local_force {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public varying_load_in_direction_base varying_load_in_direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_uniform_local_moment {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public varying_load_in_direction_base varying_load_in_direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_uniform_moment {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public varying_load_in_direction_base varying_load_in_direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_variable_force {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] distances { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type distance_on { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool distance_onSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public varying_load_in_direction_base varying_load_in_direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_variable_local_force {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] distances { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type type { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public varying_load_in_direction_base varying_load_in_direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_variable_local_moment {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] distances { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type type { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public varying_load_in_direction_base varying_load_in_direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_variable_moment {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] distances { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type distance_on { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool distance_onSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public varying_load_in_direction_base varying_load_in_direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_varying_in_z_force {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] coefficient_z { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_load_varying_in_z_local_force {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] coefficient_z { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_modification_creep))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_properties_modification))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_section_swap_modification))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_stiffness_modification_partial_factors))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_stiffness_modification_total_stiffness_factor))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_modification_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_nonlinearity_slippage : member_nonlinearity_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double u_c { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double u_t { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_nonlinearity_tearing : member_nonlinearity_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double n_t { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double n_c { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_nonlinearity_yielding : member_nonlinearity_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double n_t { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double n_c { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_stiffness_modification_code_aisc))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_stiffness_modification_code_csa))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_stiffness_modification_code_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_type_beam : member_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public warping_support_type[] warping_supports { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_type_beamNode_on_member[] node_on_member { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_type_beamPile pile { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int subsoil { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool subsoilSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int section { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint start_eccentricity { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool start_eccentricitySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint end_eccentricity { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool end_eccentricitySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint start_hinge { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool start_hingeSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint end_hinge { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool end_hingeSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int nonlinearity { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool nonlinearitySpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public part_section[] sections { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricities_base member_eccentricities { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public segment_type[] segment { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool member_hinge_eccentricity_start { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool member_hinge_eccentricity_startSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool member_hinge_eccentricity_end { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool member_hinge_eccentricity_endSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_type_spring : member_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double dashpot { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool dashpotSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double specific_weight { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool specific_weightSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double area_for_self_weight { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool area_for_self_weightSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_base diagram { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class min_curvature_surface {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public min_curvature_surfaceValues values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double mesh_size { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool mesh_sizeSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public node_xy[] nodes { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_base[] lines { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_member_section[] surfaces { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum model_type {
            GRILLAGE,
            MEMBRANE,
            PLATE,
            SHELL,
            WALL_XY,
            WALL_XZ,
            WALL_XZ_PLANE_STRAIN,
            WARPING,
            XY,
            XYZ,
            XY_AXISYM,
            XY_AXISYM_FOURIER,
            XY_FOURIER,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class newmark_nonlinearPrecision_and_tolerance {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double precision_of_convergence_criteria { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double matrix_singularity_epsilon { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool matrix_singularity_epsilonSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double matrix_singularity_ratio { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool matrix_singularity_ratioSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double robustness_of_iterative_calculation { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool robustness_of_iterative_calculationSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_deformation : nodal_load_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_deformationX x { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_deformationY y { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_deformationZ z { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_deformationPhi_x phi_x { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_deformationPhi_y phi_y { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_deformationPhi_z phi_z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_force_moment : nodal_load_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_force_momentForce[] force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_force_momentMoment[] moment { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public eccentricity_3d eccentricity { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public varying_load_in_direction_base varying_load_in_direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(nodal_deformation))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(nodal_force_moment))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(nodal_mass))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_load_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_mass : nodal_load_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_massMass[] mass { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_mesh_refinement_rectangular : nodal_mesh_refinement_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double inside_finite_element_length { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_mesh_refinement_rectangularVectorU vectorU { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_mesh_refinement_rectangularVectorV vectorV { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_release_deactivation {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction[] specific_directions { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_release_deactivationTypes[] types { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_release_deactivationIds[] ids { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(node_modification_move))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class node_modification_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class node_xy {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class node_yz {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class normal_node : node_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nurbs_line : line_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int degree { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] knot { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] definition_node_weights { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public control_point_nurbs[] control_point_nurbs { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class on_surface_line : line_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int on_surface { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] parametric_coordinate_start { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] parametric_coordinate_end { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class opening : discontinuity_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public node_xy[] nodes { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_base[] lines { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_discontinuity[] surfaces { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class opening_surface : opening_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] lines { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class own_load_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double a_x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool a_xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double a_y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool a_ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double a_z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool a_zSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public own_load_baseSelected_entities_only selected_entities_only { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class part_eccentricity {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double distance_start { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double distance_end { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x_0 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y_0 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z_0 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x_1 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y_1 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z_1 { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class part_section {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint section_start { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double distance_start { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool distance_startSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double distance_end { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint section_end { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum perpendicular_contact_type {
            FAILURE_UNDER_COMPRESSION,
            FAILURE_UNDER_TENSIONS,
            FULL_FORCE_TRANSMISSION,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class physical_line {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int initial_strain { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool initial_strainSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] lines { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thickness { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_visco_parameter { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_visco_parameterSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_initial_strain { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_initial_strainSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class physical_node {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int initial_strain { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool initial_strainSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double diameter { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool diameterSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double area { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool areaSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_visco_parameter { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_visco_parameterSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_initial_strain { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_initial_strainSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class physical_surface {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int initial_strain { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool initial_strainSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] surfaces { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_visco_parameter { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_visco_parameterSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_initial_strain { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_initial_strainSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class pile_definition {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public pile_definitionInput[] input { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type distance_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint member { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class plane_definable : projection_plane_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public free_load_projection projection_load_on { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool projection_load_onSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public point_xy[] node { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double interval_from { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double interval_to { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class plane_xy : projection_plane_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public point_xy[] node { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class plane_xz : projection_plane_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public point_xz[] node { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class plane_yz : projection_plane_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public point_yz[] node { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum plate_thickness_direction {
            X,
            Y,
            Z,
            local_x,
            local_y,
            x,
            y,
            z,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class point_xy {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool idSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class point_xz {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool idSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum quadrature_type {
            GAUSS_LOBATTO_QUADRATURE,
            SIMPSONS_RULE,
            TRAPEZOIDAL_RULE,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class rankine_hill_diagram : rankine_hill_parameters_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double alpha_coefficient { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double beta_coefficient { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double gamma_coefficient { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public diagram_xy_base diagram_stress_strain_x { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public diagram_xy_base diagram_stress_strain_y { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class rankine_hill_strength : rankine_hill_parameters_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double alpha_coefficient { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double beta_coefficient { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double gamma_coefficient { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double compressive_fracture_energy_x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double compressive_fracture_energy_y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double compressive_plastic_strain_peak { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double tensile_fracture_energy_x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double tensile_fracture_energy_y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_compressive_strength_x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_compressive_strength_y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_tensile_strength_x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_tensile_strength_y { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class reduction_mass_to_node {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint node_id_result { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] lines { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] members { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surfaces { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] solids { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class reduction_mass_to_node_type : reduction_for_modal_analysis_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public reduction_mass_to_node[] reduction_node { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(line_release))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(node_release))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_release))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class releases_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] released_member { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] released_surfaces { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] released_solids { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global[] eccentricity { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum response_spectrum_diagram_type {
            FREQUENCY,
            PERIOD,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class rotation_angle {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double angle { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum rotation_direction {
            PHI_X,
            PHI_Y,
            PHI_Z,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class rotation_help_node {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction axis { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_angle { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_angleSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class section_modification_type {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double axial_area_factor { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool axial_area_factorSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double area_shear_u_factor { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool area_shear_u_factorSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double area_shear_v_factor { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool area_shear_v_factorSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double moment_of_inertia_torsion_factor { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool moment_of_inertia_torsion_factorSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double moment_of_bending_u_factor { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool moment_of_bending_u_factorSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double moment_of_bending_v_factor { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool moment_of_bending_v_factorSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class segment_type {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public part_section[] sections { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricities_base member_eccentricities { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_axes_direction_vectors axis_vectors { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint end_node { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint start_node { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double distance_end { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint section { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool sectionSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum soilin_code {
            CSN,
            DIN,
            EC,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class soilin_model_calculate : geotechnical_analysis_settings_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint massive { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool massiveSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public soilin_model_calculateStart_parameters start_parameters { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int maximum_number_iteration { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public soilin_code soilin_code { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double depth_m { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double soil_rigid_factor { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double precision_test_value { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool precision_test_valueSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double max_contact_stress { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool max_contact_stressSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_as_xfem : discontinuity_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_axes_rotation_general_curve))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_axes_rotation_plane_curve))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_axes_rotation_point_and_vector))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_axes_rotation_surface))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_axes_rotation_two_point))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_axes_rotation_two_vector))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_axes_rotation_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public solid_axes_rotation_definition_axes_type axes_definition { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_axes_rotation_general_curve : solid_axes_rotation_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] curves { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_axes_rotation_plane_curve : solid_axes_rotation_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] curves { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_axes_rotation_point_and_vector : solid_axes_rotation_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public vector_3d vector { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_axes_rotation_point_and_vectorPoint point { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_axes_rotation_surface : solid_axes_rotation_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surfaces { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_axes_rotation_two_point : solid_axes_rotation_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_axes_rotation_two_pointPoint_1 point_1 { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_axes_rotation_two_pointPoint_2 point_2 { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_axes_rotation_two_vector : solid_axes_rotation_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public vector_3d vector_1 { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public vector_3d vector_2 { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_type_contact))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_type_gas))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_type_standard))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_force : solid_load_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_load_uniform_force[] uniform_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_load_buoyancy[] buoyancy_load { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_form_finding : solid_load_ff_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_form_findingVolume_increment[] volume_increment { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_form_findingResulting_volume[] resulting_volume { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_form_findingOverpressure_increment[] overpressure_increment { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_form_findingResulting_overpressure[] resulting_overpressure { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_geotechnic_map_mesh {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surfaces { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool connect_up { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool connect_upSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool connect_down { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool connect_downSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool sphere { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double distance { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool distanceSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double element_length { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool element_lengthSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double gradient { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool gradientSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_force))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_mass))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_rotary_motion))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_strain))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_temperature))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_load_base : solid_load_base_all {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] solids { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_load_base))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_load_ff_base))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_load_base_all {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_load_buoyancy {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_form_finding))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_load_ff_base : solid_load_base_all {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_load_ff_baseSolid_set[] solid_set { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_load_linear_in_strain {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction linear_in { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] epsilons_x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] epsilons_y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] epsilons_z { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_load_linear_in_temperature {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction linear_in { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_load_uniform_force {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_load_uniform_global_mass {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction effect_direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_load_uniform_strain {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double epsilon_x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double epsilon_y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double epsilon_z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_load_uniform_temperature {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_mass : solid_load_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_load_uniform_global_mass[] uniform_global_mass { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_rotary_motion : solid_load_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_rotary_motion[] rotary_motion { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_strain : solid_load_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_load_uniform_strain[] uniform_strain { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_load_linear_in_strain[] linear_in_strain { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_temperature : solid_load_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_load_uniform_temperature[] uniform_temperature { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_load_linear_in_temperature[] linear_in_temperature { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_type_contact : solid_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surface2 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surface1 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int contact_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] definition_surfaces { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_lines { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_surfaces { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_nodes_independent { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_lines_independent { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_surfaces_independent { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_solids_independent { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_axes_rotation_base axes_rotation { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool materialSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solver_input {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solver_inputStructure structure { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public task_base[] tasks { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public analysis_base[] analyses { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solver_inputDiscontinuities discontinuities { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solver_inputMesh_settings mesh_settings { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solver_inputAnalysis_settings analysis_settings { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solver_inputLoading loading { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public structure_modification_type[] structure_modifications { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public finite_element_data_block[] finite_element_data_blocks { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solver_inputMember_result_cuts member_result_cuts { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public cutting_patterns_group_base[] cutting_patterns { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public min_curvature_surface[] min_curvature_surfaces { get; set; }
            [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlArrayItemAttribute("function", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
            public function_for_reference[] functions { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public global_parameter[] global_parameters { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solver_inputSettings settings { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class spline_line : line_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class structure_modification_type {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_support_modification_base[] line_supports { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_subsoil_modification_base[] member_subsoils { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_subsoil_modification_base[] surface_subsoils { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public material_modification_type_base[] materials { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public assign_temperature_from_load assign_temperature_from_load { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public deactivation_type deactivation { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public deactivate_nonlinearities deactivate_nonlinearities { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public section_modification_type[] member_sections { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public node_modification_base[] nodes { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_modification_base[] members { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_hinge_modification_base[] member_hinges { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_modification_base[] surfaces { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_support_modification_base[] nodal_supports { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_force : surface_load_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_uniform_force[] uniform_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_uniform_local_force[] uniform_local_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_linear_3nodes_force[] linear_3nodes_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_linear_3nodes_local_force[] linear_3nodes_local_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_linear_in_force[] linear_in_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_linear_in_local_force[] linear_in_local_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_radial_force[] radial_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_radial_local_force[] radial_local_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_variable_type[] variable_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_variable_local_type[] variable_local_force { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_form_finding : surface_load_ff_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_form_findingLoad[] load { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_form_findingProjection_load_in_ortogonal_direction[] projection_load_in_ortogonal_direction { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_form_findingProjection_load_in_radial_direction[] projection_load_in_radial_direction { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_form_findingProjection_load_default_direction[] projection_load_default_direction { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_form_findingLoad_density[] load_density { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_imperfection_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_imperfection_baseNode[] node { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_imperfection_baseLine[] line { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_imperfections : imperfection_case_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_imperfection_base[] surface_imperfection { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_according_inclination_snow {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double internal_friction_angle { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool internal_friction_angleSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool accumulate_snow { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public diagram_xy_base snow_shape_coefficient_diagram { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_force))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_mass))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_ponding))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_rotary_motion))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_snow))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_strain))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_temperature))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_base : surface_load_base_all {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] surfaces { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_load_base))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_load_ff_base))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_base_all {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_form_finding))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_ff_base : surface_load_base_all {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_ff_baseSurface_set[] surface_set { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_linear_3nodes_force {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_linear_3nodes_local_force {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_linear_3nodes_local_mass {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction projection_direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction effect_direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_linear_3nodes_local_strain {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] epsilons_x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] epsilons_y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_linear_3nodes_local_temperature {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] deltaT { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_linear_3nodes_mass {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction effect_direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public translation_direction projection_direction { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_linear_in_force {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction linear_in { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_linear_in_local_force {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction linear_in { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_linear_in_local_mass {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction projection_direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction effect_direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction linear_in { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_linear_in_local_strain {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction linear_in { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] epsilons_x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] epsilons_y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_linear_in_local_temperature {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction linear_in { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] deltaT { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_linear_in_mass {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction effect_direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction linear_in { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public translation_direction projection_direction { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_radial_force {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global axisnode1 { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global axisnode2 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_radial_local_force {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global axisnode1 { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global axisnode2 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_radial_local_mass {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction projection_direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction effect_direction { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global axisnode1 { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global axisnode2 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_radial_local_temperature {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global axisnode1 { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global axisnode2 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] deltaT { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_radial_mass {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction effect_direction { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global axisnode1 { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global axisnode2 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] values { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public translation_direction projection_direction { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_uniform_force {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_uniform_local_force {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_uniform_local_mass {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction projection_direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction effect_direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_uniform_local_precamber {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_uniform_local_strain {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double epsilon_x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double epsilon_y { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_uniform_local_temperature {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double deltaT { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool deltaTSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_uniform_mass {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction effect_direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public translation_direction projection_direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_uniform_ponding {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double precipitation { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool precipitationSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_variable_local_type {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public varying_load_in_direction_base varying_load_in_direction { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public varying_load_along_perimeter_base varying_load_along_perimeter { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_variable_type {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public projection_type on { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public varying_load_in_direction_base varying_load_in_direction { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public varying_load_along_perimeter_base varying_load_along_perimeter { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_mass : surface_load_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_linear_in_local_mass[] linear_in_local_mass { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_linear_in_mass[] linear_in_mass { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_linear_3nodes_local_mass[] linear_3nodes_local_mass { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_linear_3nodes_mass[] linear_3nodes_mass { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_radial_local_mass[] radial_local_mass { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_radial_mass[] radial_mass { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_uniform_local_mass[] uniform_local_mass { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_uniform_mass[] uniform_mass { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_ponding : surface_load_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_uniform_ponding[] uniform { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_rotary_motion : surface_load_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_rotary_motion[] rotary_motion { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_sag_type {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint surfaces { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool surfacesSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public point_3d sag_node_1 { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public point_3d sag_node_2 { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public point_3d sag_node_3 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value_sag { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_section_laminated : surface_section_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool phase_section { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool phase_sectionSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool automatic_shear_stiffness { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool automatic_shear_stiffnessSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint number_of_integration_points { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool number_of_integration_pointsSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public quadrature_type quadrature_type { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool quadrature_typeSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_section_laminatedLayers layers { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_section_laminated_layer {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int number_of_integration_points { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool number_of_integration_pointsSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public quadrature_type quadrature_type { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool quadrature_typeSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int material { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_visco_parameter { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_visco_parameterSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_initial_strain { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_initial_strainSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thickness { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z_location { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_section_stiffness_matrix : surface_section_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int material { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_visco_parameter { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_visco_parameterSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_initial_strain { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_initial_strainSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint number_of_integration_points { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool number_of_integration_pointsSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public quadrature_type quadrature_type { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool quadrature_typeSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_section_stiffness_matrixStiffness_matrix stiffness_matrix { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double self_thickness { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_section_uniform : surface_section_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_visco_parameter { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_visco_parameterSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_initial_strain { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_initial_strainSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thickness { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int number_of_integration_points { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool number_of_integration_pointsSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public quadrature_type quadrature_type { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool quadrature_typeSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_section_variable : surface_section_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_visco_parameter { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_visco_parameterSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_initial_strain { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_initial_strainSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] thicknesses { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] definition_nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int number_of_integration_points { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool number_of_integration_pointsSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public quadrature_type quadrature_type { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool quadrature_typeSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_section_variable_circle : surface_section_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int material { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_visco_parameter { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_visco_parameterSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_initial_strain { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_initial_strainSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global center_circle { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double gradient { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thickness_center { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int number_of_integration_points { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool number_of_integration_pointsSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public quadrature_type quadrature_type { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool quadrature_typeSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_section_variable_direction : surface_section_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] thicknesses { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] definition_nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public plate_thickness_direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int number_of_integration_points { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool number_of_integration_pointsSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public quadrature_type quadrature_type { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool quadrature_typeSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_snow : surface_load_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_according_inclination_snow[] according_inclination { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_strain : surface_load_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_uniform_local_strain[] uniform_local_strain { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_linear_3nodes_local_strain[] linear_3nodes_local_strain { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_linear_in_local_strain[] linear_in_local_strain { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_uniform_local_precamber[] uniform_local_precamber { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_temperature : surface_load_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_uniform_local_temperature[] uniform_local_temperature { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_linear_3nodes_local_temperature[] linear_3nodes_local_temperature { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_linear_in_local_temperature[] linear_in_local_temperature { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_load_radial_local_temperature[] radial_local_temperature { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(explicit_nonlinear))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(modal_linear))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(newmark_linear))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(newmark_nonlinear))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class time_analysis_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class traject_line : line_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double angle_rotation { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] definition_trajectory { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class underground_water {
            [System.Xml.Serialization.XmlElementAttribute("underground_water_by_surfaces", typeof(underground_water_by_surfaces), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlElementAttribute("underground_water_by_values", typeof(underground_water_by_values), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public object[] Items { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class varying_load_in_direction_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base coordinate_system { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction load_axis_direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] coordinate { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] coefficient { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class varying_load_in_direction_type {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base coordinate_system { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction varying_direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] coordinate { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] coefficient { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class vector_3d {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class warping_support_type {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double distance { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool rigid { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool valueSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solver_inputMember_result_cutsMember {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double regular_division { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool regular_divisionSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] single_cuts_I { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] single_cuts_II { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] single_cuts_III { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] single_cuts_IV { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_model_calculate : geotechnical_analysis_settings_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool reset_small_strain_state { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class welding_line {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double cutting_pattern_allowance_at_cutting_line { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool cutting_pattern_allowance_at_cutting_lineSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public welding_line_types alignment_type { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_modification_creep : material_modification_type_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double creep_coefficient { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_quadrangle_geometry_definition : surface_nurbs_open_cascade_string {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] corner_nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class newmark_nonlinear : time_analysis_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public plate_bending_theory_type plate_bending_theory { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool plate_bending_theorySpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public neglect_masses_type neglect_masses { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public newmark_nonlinearTime time { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public damping_base rayleigh_damping { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public mass_matrix_type mass_matrix { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public acting_masses_type acting_masses { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public reactivation_of_failing_members_base reactivation_of_failing_members { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int iterations { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public newmark_nonlinearPrecision_and_tolerance precision_and_tolerance { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_imperfection_baseNode {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_imperfection_baseNodeVector vector { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value_imperfection_in_z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class parallel {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double width { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double tolerance { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_type_standard : solid_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] definition_surfaces { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_lines { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_surfaces { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_nodes_independent { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_lines_independent { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_surfaces_independent { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_solids_independent { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_axes_rotation_base axes_rotation { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_visco_parameter { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_visco_parameterSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material_initial_strain { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_initial_strainSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum welding_line_types {
            HALF_OF_WELD_ALLOWANCE_TO_NEIGBOURDING_PATTERN,
            WELD_ALLOWANCE_TO_LEFT_PATTERN,
            WELD_ALLOWANCE_TO_RIGHT_PATTERN,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_set_tendon : member_set_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] macros { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] tendon_members { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public integrate_line_to_line_ends_base start { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public integrate_line_to_line_ends_base end { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public integrate_line_to_line_ends_base along { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_imperfection_baseLine {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] distances { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] value_imperfection_in_z { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int @ref { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class newmark_linear : time_analysis_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public plate_bending_theory_type plate_bending_theory { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool plate_bending_theorySpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public neglect_masses_type neglect_masses { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public newmark_linearTime time { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public damping_base rayleigh_damping { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public mass_matrix_type mass_matrix { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public acting_masses_type acting_masses { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class diagram_dynamic_increase_factor_strain_rate : time_dependent_dynamic_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int material_visco_parameter { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool material_visco_parameterSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public diagram_xy diagram_dynamic_increase_factor_strain_rate1 { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_modification_factor : material_modification_type_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double factor_for_E_and_G { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class time_dependent_static : time_dependent_static_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int material_visco_parameter { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class boundary_line {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double cutting_patterns_allowance_at_cutting_line { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool cutting_patterns_allowance_at_cutting_lineSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_imperfection_type_general_one {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] distances { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type type { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool typeSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double eccentricity_start { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool eccentricity_startSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double eccentricity_end { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool eccentricity_endSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_imperfection_type_general_oneSign_attributes sign_attributes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double camber { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool camberSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class pasternak_model_calculate : geotechnical_analysis_settings_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class assing_stiffness : geotechnical_analysis_settings_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint analysis { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public assing_stiffnessSurface_models_coefficients surface_models_coefficients { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_nurbs_geometry_definition))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_nurbs_independent_geometry_definition))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_pipe_geometry_definition))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_pipe_independent_geometry_definition))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_quadrangle_geometry_definition))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_rotated_geometry_definition))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_rotated_independent_geometry_definition))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_trailed_geometry_definition))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_nurbs_open_cascade_string {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string definition { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] definition_lines { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] reverse_lines { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_type_swap_modification : material_modification_type_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint new_material { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_trailed_geometry_definition : surface_nurbs_open_cascade_string {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint trajectory { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_angle { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_angleSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] trailed_lines { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class k_contact_entity {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint dimension { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint @ref { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double material_density_per_dimension { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_general_geometry_definition {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class explicit_nonlinear : time_analysis_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public plate_bending_theory_type plate_bending_theory { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool plate_bending_theorySpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public neglect_masses_type neglect_masses { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rayleigh_damping_alpha { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rayleigh_damping_alphaSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public explicit_nonlinearTime time { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public mass_matrix_type mass_matrix { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public acting_masses_type acting_masses { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public reactivation_of_failing_members_base reactivation_of_failing_members { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double timestep_ratio { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class underground_water_by_values {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double from { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double to { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_rotated_independent_geometry_definition : surface_nurbs_open_cascade_string {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global axis_node_origin { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public vector_3d vector_rotation { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_angle { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint trajectory { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class according_guideline {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double width { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double tolerance { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint line { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_type_gas : solid_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] definition_surfaces { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_lines { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_surfaces { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_nodes_independent { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_lines_independent { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_surfaces_independent { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] integrated_solids_independent { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solid_axes_rotation_base axes_rotation { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint gas_parameters { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_pipe_independent_geometry_definition : surface_nurbs_open_cascade_string {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint trajectory { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double radius { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class modal_linear : time_analysis_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public modal_linearTime time { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public damping_base damping { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint modal_analysis { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_nurbs_geometry_definition : surface_nurbs_open_cascade_string {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public control_point_nurbs[] control_point_nurbs { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_rotated_geometry_definition : surface_nurbs_open_cascade_string {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global axis_node_origin { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public vector_3d vector_rotation { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_angle { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_nurbs_independent_geometry_definition : surface_nurbs_open_cascade_string {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int matrix_columns { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int matrix_rows { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public control_point_nurbs[] control_point_nurbs { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int degree_u { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int degree_v { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] knot_u { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] knot_v { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class rotated {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double width { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double tolerance { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool preserve_same_angle_between_cutting_lines { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_imperfection_type : member_imperfection_type_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] z { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] distances { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type type { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool typeSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_pipe_geometry_definition : surface_nurbs_open_cascade_string {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint trajectory { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_imperfection_type_general : member_imperfection_type_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_imperfection_type_general_one[] y { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_imperfection_type_general_one[] z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class underground_water_by_surfaces {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint from { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint to { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum cut_line_types {
            GEODESIC,
            SECTION,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_set_tendon))]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_set_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class min_curvature_surfaceValues {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool control_intersections { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool control_intersectionsSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public min_curvature_surfaceValuesNode[] node { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class geotechnical_surfacesSoil_samples {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public geotechnical_surfacesSoil_samplesSoil_layer[] soil_layer { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double water_z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool water_zSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double terrain_z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class geotechnical_surfacesGeological_regions {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] samples { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool bottom_layer_rigid { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool bottom_layer_rigidSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surfaces { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] result_nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class axis_rotation_to_pointPoint_1 {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class axis_rotation_to_pointPoint_2 {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class axes_rotation_nonparallel_to_linePoint_1 {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class axes_rotation_nonparallel_to_linePoint_2 {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class axes_rotation_to_vector_in_plane_defined_by_pointPoint {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class axes_rotation_to_vector_in_plane_normal_to_linePoint_1 {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class axes_rotation_to_vector_in_plane_normal_to_linePoint_2 {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_baseIntersection_definition {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] nodes_lines { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_section_stiffness_matrixStiffness_matrix {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_z_axis { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d11 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d12 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d13 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d22 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d23 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d33 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d44 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d45 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d55 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d66 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d67 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d68 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d77 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d78 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d88 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d16 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d17 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d18 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d27 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d28 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double d38 { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_section_laminatedLayers {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_section_laminated_layer[] layer { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_type_beamNode_on_member {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public distance_type type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint node_id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double distance_on_line { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_type_beamPile {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint line { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool lineSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double diameter { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int angles_count { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solver_inputDiscontinuities {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public discontinuity_base[] discontinuity { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_form_findingLoad {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public load_type load_type { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_sag_type surface_sag { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value_2 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value_1 { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_form_findingProjection_load_in_ortogonal_direction {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public point_3d node_1 { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public point_3d node_2 { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public point_3d node_3 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public load_type load_type { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_sag_type surface_sag { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value_1 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value_2 { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_form_findingProjection_load_in_radial_direction {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public point_3d node_1 { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public point_3d node_2 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public load_type load_type { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_sag_type surface_sag { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value_1 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value_2 { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_form_findingProjection_load_default_direction {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public load_type load_type { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_sag_type surface_sag { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value_1 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value_2 { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_form_findingLoad_density {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public load_type load_type { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_sag_type surface_sag { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value_2 { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value_1 { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solver_inputMesh_settings {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public mesh_global_settings global_settings { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solver_inputMesh_settingsRefinement_settings refinement_settings { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class pile_definitionInput {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_strength { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_stiffness { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double distance { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double diameter { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double poisson_ratio { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solver_inputAnalysis_settings {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spectral_analysis[] spectral_analysis_settings { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public static_analysis[] static_analysis_settings { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public modal_analysis[] modal_analysis_settings { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public analysis_setting_base[] stability_analysis_settings { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nonlinear_stability[] pushover_analysis_settings { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public time_analysis_base[] time_analysis_settings { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solver_inputLoading {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public load_combination[] load_combination { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public load_case[] load_case { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solver_inputLoadingTime_diagram[] time_diagram { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public response_spectrum_diagram[] response_spectrum_diagram { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public accelerogram[] accelerogram { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public imperfection_case_base[] imperfection_case { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_force_momentEccentricity_start {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_force_momentEccentricity_end {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_force_momentEccentricity {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public system_type system { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool systemSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_force_momentEccentricityStart start { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_force_momentEccentricityEnd end { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_deformationX {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double start { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double end { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_deformationY {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double start { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double end { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_deformationZ {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double start { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double end { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_deformationPhi_x {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double start { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double end { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_load_ff_baseSurface_set {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surfaces { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_imperfection_baseNodeVector {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_load_ff_baseSolid_set {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] solids { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_form_findingVolume_increment {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_form_findingResulting_volume {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_form_findingOverpressure_increment {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_form_findingResulting_overpressure {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class finite_element_data_blockElements_1d {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public finite_element_data_1d_center[] center { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public finite_element_data_1d_center[] section { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class finite_element_data_blockElements_2d {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public finite_element_data_2d_center[] center { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public finite_element_data_2d_center[] section { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class finite_element_data_blockElements_3d {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public finite_element_data_3d_center[] center { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] material { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solver_inputMember_result_cuts {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solver_inputMember_result_cutsMember[] member { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool create_cuts_on_deactivated_members { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool create_cuts_on_deactivated_membersSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_section_layers_deactivation_containerSection {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint @ref { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] layers { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_section_layers_deactivation_containerSurface {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] @ref { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] layers { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_section_partial_deactivation_containerSurface {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double bottom { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool bottomSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double top { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool topSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] @ref { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_section_physical_properties_deactivateSection {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint @ref { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] lines { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surfaces { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_section_physical_properties_deactivateMember {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] @ref { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] lines { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surfaces { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class contacts_deactivationNodal_constraints {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class contacts_deactivationSurface_contacts {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class contacts_deactivationLine_connections {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_release_deactivationTypes {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public contact_deactivation_type deactivation_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_release_deactivationIds {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public contact_deactivation_type deactivation_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_release_deactivationTypes {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public contact_deactivation_type deactivation_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_release_deactivationIds {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public contact_deactivation_type deactivation_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solver_inputFunctions {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public diagram_xy_base item { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class local_imperfections_onlyCriterion {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double mean_compression { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_imperfection_type[] member_imperfection { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class local_imperfections_onlyMember_imperfection_general {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double mean_compression { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool mean_compressionSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint mean_compression_from_analysis { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool mean_compression_from_analysisSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_imperfection_type[] member_imperfection { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_mesh_refinement_rectangularVectorU {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_mesh_refinement_rectangularVectorV {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_massMass {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_force_momentForce {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_force_momentMoment {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_deformationX {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_deformationY {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_deformationZ {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_deformationPhi_x {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_deformationPhi_y {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_deformationPhi_z {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class own_load_baseSelected_entities_only {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] members { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surfaces { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] solids { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_axes_rotation_point_and_vectorPoint {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_axes_rotation_two_pointPoint_1 {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_axes_rotation_two_pointPoint_2 {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class modal_linearTime {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double calculation_time_step { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double saving_time_step { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double end_time { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class newmark_linearTime {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double calculation_time_step { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double saving_time_step { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double end_time { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class newmark_nonlinearTime {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double calculation_time_step { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double saving_time_step { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double end_time { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class explicit_nonlinearTime {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double calculation_time_step { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool calculation_time_stepSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double saving_time_step { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double end_time { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class soilin_model_calculateStart_parameters {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double c1_x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double c1_y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double c1_z { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double c2_x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double c2_y { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_imperfection_type_general_oneSign_attributes {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int sign_member_begin { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int sign_member_middle { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int sign_member_end { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double sign_location_begin { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double sign_location_middle { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double sign_location_end { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_force_momentEccentricityStart {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_force_momentEccentricityEnd {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solver_inputMesh_settingsRefinement_settings {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public mesh_refinement_settingsPrefer_mapped_mesh prefer_mapped_mesh { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public mesh_refinement_settingsPrefer_mapped_mesh_on_member prefer_mapped_mesh_on_member { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public mesh_refinement_settingsAuto_mesh_refinement auto_mesh_refinement { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] excluded_nodes { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_mesh_refinement_base[] nodal_mesh_refinement { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_mesh_refinement_base[] line_mesh_refinement { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_mesh_refinement_distance[] member_mesh_refinement { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public mesh_refinement_settingsSurface_mesh_refinement[] surface_mesh_refinement { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public mesh_refinement_settingsSurface_mesh_refinement_triangle surface_mesh_refinement_triangle { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public mesh_refinement_settingsSolid_mesh_refinement[] solid_mesh_refinement { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public mesh_refinement_settingsSolid_layered_mesh[] solid_layered_mesh { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public solver_inputMesh_settingsRefinement_settingsSurface_reverse_local_axis surface_reverse_local_axis { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surfacesSurface_settings {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double stabilization_element_material_linear { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool stabilization_element_material_linearSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double stabilization_element_material_nonlinear { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool stabilization_element_material_nonlinearSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int number_of_integration_points { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool number_of_integration_pointsSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool save_results_in_all_integration_points { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool save_results_in_all_integration_pointsSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool membranes_act_in_compression { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool membranes_act_in_compressionSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public quadrature_type quadrature_type { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool quadrature_typeSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solidsSolid_settings {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool without_rotation_dofs { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool without_rotation_dofsSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double stabilization_element_material_linear { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool stabilization_element_material_linearSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double stabilization_element_material_nonlinear { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool stabilization_element_material_nonlinearSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class min_curvature_surfaceValuesNode {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] z { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint node { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class geotechnical_surfacesSoil_samplesSoil_layer {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double thickness { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint material { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solver_inputLoadingTime_diagram {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public diagram_xy_base item { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_warping_connectionsMember_warping_connection {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] members { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solver_inputMesh_settingsRefinement_settingsSurface_reverse_local_axis {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surfaces { get; set; }
        }

        public partial class member_section_rigid {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
        }

        public partial class member_type_rigid {
        }

        public partial class member_stiffness_matrix {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
        }

        public partial class free_load {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public polygon_local_force_linear_3nodes_type[] polygon_force_local_linear_3nodes { get { return this.polygon_force_local_linear_3nodesField; } set { this.polygon_force_local_linear_3nodesField = value; } }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public polygon_force_linear_3nodes_type[] polygon_force_linear_3nodes { get { return this.polygon_force_linear_3nodesField; } set { this.polygon_force_linear_3nodesField = value; } }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public polygon_local_force_linear_in_type[] polygon_force_local_linear_in { get { return this.polygon_force_local_linear_inField; } set { this.polygon_force_local_linear_inField = value; } }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public polygon_force_linear_in_type[] polygon_force_linear_in { get { return this.polygon_force_linear_inField; } set { this.polygon_force_linear_inField = value; } }
        }

        public partial class surface_modification_stiffness_matrix_factors {
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool mass_factorSpecified { get { return this.mass_factorFieldSpecified; } set { this.mass_factorFieldSpecified = value; } }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double mass_factor { get { return this.mass_factorField; } set { this.mass_factorField = value; } }
        }

        public partial class diagram_xyNode {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get { return this.yField; } set { this.yField = value; } }
        }

        public partial class node {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint @ref { get { return this.refField; } set { this.refField = value; } }
        }

        public partial class solver_inputStructureGlobal_settings {
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool model_typeSpecified { get { return this.model_typeFieldSpecified; } set { this.model_typeFieldSpecified = value; } }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double acceleration_of_gravity { get { return this.acceleration_of_gravityField; } set { this.acceleration_of_gravityField = value; } }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool has_global_axis_z_downward_orientation { get { return this.has_global_axis_z_downward_orientationField; } set { this.has_global_axis_z_downward_orientationField = value; } }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool has_local_axis_z_downward_orientation { get { return this.has_local_axis_z_downward_orientationField; } set { this.has_local_axis_z_downward_orientationField = value; } }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool maximal_number_of_analysisSpecified { get { return this.maximal_number_of_analysisFieldSpecified; } set { this.maximal_number_of_analysisFieldSpecified = value; } }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint maximal_number_of_analysis { get { return this.maximal_number_of_analysisField; } set { this.maximal_number_of_analysisField = value; } }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double temperature { get { return this.temperatureField; } set { this.temperatureField = value; } }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool temperatureSpecified { get { return this.temperatureFieldSpecified; } set { this.temperatureFieldSpecified = value; } }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool use_lagrange_multipliers { get { return this.use_lagrange_multipliersField; } set { this.use_lagrange_multipliersField = value; } }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool use_lagrange_multipliersSpecified { get { return this.use_lagrange_multipliersFieldSpecified; } set { this.use_lagrange_multipliersFieldSpecified = value; } }
        }

        public partial class member_section_properties {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int id { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class integrate_line_node : integrate_line_to_line_ends_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double node { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class user_defined_refinement_of_last_increment : refinement_of_last_increment_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint value { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class tension_stiffening_quast : tension_stiffening_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double exponent_parabola { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double calculational_crack_strain { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_connection_elastic : line_connection_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint release_type { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool release_typeSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_modification_deactivate {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class single_line : line_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] definition_nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class independent_mesh_sphregion : independent_mesh_technology_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint approx_region_min { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool approx_region_minSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double approx_region_radius { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool approx_region_radiusSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_connection_rotation_angle : line_connection_rotation_help_node {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double angle { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_connection_weld_plasticity_norm_i {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double E { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double fy { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double Ep { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_modification_creep : member_modification_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public float creep_coefficient { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class stiffness_diagram : spring_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public diagram_xy_base diagram_force_spring_constant { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction dependent_on_force { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool dependent_on_forceSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class integrate_line_position : integrate_line_to_line_ends_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double position { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class initial_sway_via_table : imperfection_case_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public initial_sway_via_tableLevel_imperfection[] level_imperfection { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction level_direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class rigid_friction_with_limit : contact_solid_types_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double limit_stress { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_hinge_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint release_type { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] lines { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class elastic_friction_with_limit : contact_solid_types_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_stiffness { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double limit_stress { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class elastic_solid_behavior : contact_solid_types_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_stiffness { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class independent_mesh_cubic {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class node_modification_deactivate {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class equivalent_lateral_forces_distribution_of_accelerations_from_mode_shape : equivalent_lateral_forces_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint mode_shape { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class strains : initial_state_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public strainsStrain_multiplication strain_multiplication { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_stiffness_modification_code_csa : member_stiffness_modification_code_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double reduction_factor { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool axial_stiffness_factor { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool shear_stiffness_factor_u { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool shear_stiffness_factor_v { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool torsional_stiffness_factor { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool bending_stiffness_factor_u { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool bending_stiffness_factor_v { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class node_modification_move : node_modification_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint as_node { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class duplicate_node : node_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int original { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_connections_location_local {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double x { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_eccentricities_global {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_stiffness_modification_total_stiffness_factor : member_modification_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double total_stiffness_factor { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_connection_weld_plasticity_norm_ii {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double E { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double poisson_ratio { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double fy { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double Ep { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class notional_loads_from_load_case : imperfection_case_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint load_case { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double multiplier { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool multiplierSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class equivalent_lateral_forces_distribution_of_accelerations_linear : equivalent_lateral_forces_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double overturning_reference_level_Z { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double period_input { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool period_inputSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class elastic_friction : contact_solid_types_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_stiffness { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double friction_coefficient { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class push_over_normalized_displacement_type_uniform : push_over_normalized_displacement_type_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class push_over_normalized_displacement_type_modal_automatic : push_over_normalized_displacement_type_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class rigid_body_constraint : nodal_constraint_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rigid_body_constraintHinges hinges { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class hanging_nodes_2d : hanging_nodes_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] master_surfaces { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint slave_surfaces { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool slave_surfacesSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] slave_lines { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] slave_nodes { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_connection_rotation_z_by_surface : line_connection_rotation_help_node {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint surface { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class diaphragm_constraint : nodal_constraint_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public constraint_plane constraint_plane { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_section_swap_modification : member_modification_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint new_section { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_stiffness_modification_code_aisc : member_stiffness_modification_code_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double reduction_factor { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class tension_stiffening_modified_quast {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class independent_mesh_quadratic {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_connection_weld : line_connection_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double height { get; set; }
            // The weld's material is one of the plasticity norms (Eurocode or AWS), given inline.
            [System.Xml.Serialization.XmlElementAttribute("plasticity_norm_i", typeof(line_connection_weld_plasticity_norm_i))]
            [System.Xml.Serialization.XmlElementAttribute("plasticity_norm_ii", typeof(line_connection_weld_plasticity_norm_ii))]
            public object material { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_force_moment : line_load_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class rigid_friction : contact_solid_types_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double friction_coefficient { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class improved_reduced_system_size {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double height_floor { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double maximum_radius { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global node_coordinate { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_stiffness_modification_partial_factors : member_modification_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double axial_stiffness_factor { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool axial_stiffness_factorSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_stiffness_factor_u { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool shear_stiffness_factor_uSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_stiffness_factor_v { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool shear_stiffness_factor_vSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double torsional_stiffness_factor { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool torsional_stiffness_factorSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double bending_stiffness_factor_u { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool bending_stiffness_factor_uSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double bending_stiffness_factor_v { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool bending_stiffness_factor_vSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double warping_factor { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool warping_factorSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double weight_factor { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool weight_factorSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double mass_factor { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool mass_factorSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_stiffness_modification_code_base code { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class integrate_line_perpendicular : integrate_line_to_line_ends_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class arc_line {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_connections_location_relative {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double location { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class equal_condition_constraint : nodal_constraint_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public constraint_condition[] constraint_condition { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class circle_line {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class push_over_normalized_displacement_type_modal_user : push_over_normalized_displacement_type_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint mode_shape { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class poly_line {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class integrate_line_continue : integrate_line_to_line_ends_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double entity { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class along_line_relative : integrate_line_to_line_along_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class failure_if_perpendicular_contact_failed : contact_solid_types_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_mass : line_load_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class independent_mesh_automatic {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_properties_modification : member_modification_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool tendon_prestressing { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool tendon_prestressingSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class improved_reduced_system_delta {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public vector_3d delta { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global node_coordinate { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class independent_mesh_linear {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class constraint_condition {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class equivalent_lateral_forces_distribution_of_accelerations_polynomial : equivalent_lateral_forces_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double period_input { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool period_inputSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint mode_shape { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool mode_shapeSpecified { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double overturning_reference_level_Z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_connection_rigid {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_eccentricities_local {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class imperfection_eigenmode : imperfection_case_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double imperfection_magnitude { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction imperfection_magnitude_direction { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool imperfection_magnitude_directionSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public reference_location_type reference_location { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint analysis { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint mode { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class spring_diagram : spring_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public diagram_xy_base diagram_force_displacement { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class along_line_perpendicular : integrate_line_to_line_along_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_hinge_force_moment_diagram : spring_base {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction dependent_on_force { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public diagram_xy_base diagram_force_positive_moment { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public diagram_xy_base diagram_force_negative_moment { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class improved_reduced_system_global {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricity_global node_coordinate { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class imperfection_case_sum : imperfection_case_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public imperfection_case_sumImperfection_case_assignement[] imperfection_case_assignement { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class full_force_transmission : contact_solid_types_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class static_deformation : imperfection_case_base {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public reference_location_type reference_location { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint analysis { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction direction { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double imperfection_magnitude { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction imperfection_magnitude_direction { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool imperfection_magnitude_directionSpecified { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class strainsStrain_multiplication {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double default_coefficient { get; set; }
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool default_coefficientSpecified { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public strainsStrain_multiplicationIndividual_factors individual_factors { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class rigid_body_constraintHinges {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodes { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] lines { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surfaces { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class initial_sway_via_tableLevel_imperfection {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double level { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double e_x { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double e_y { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double e_z { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class imperfection_case_sumImperfection_case_assignement {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint @ref { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double factor { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class strainsStrain_multiplicationIndividual_factors {
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public initial_strain_individual_objects[] members { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public initial_strain_individual_objects[] surfaces { get; set; }
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public initial_strain_individual_objects[] solids { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum solid_axes_rotation_definition_axes_type {
            XYZ,
            XZY,
            YXZ,
            YZX,
            ZXY,
            ZYX,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum release_location_of_object_release {
            ORIGINAL,
            RELEASE,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum method_methodology_base {
            NORMAL,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum free_load_projection {
            DEFINABLE,
            GLOBAL,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class stiffness : initial_state_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class geometric_stiffness : initial_state_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum line_type {
            ELLIPSE,
            HYPERBOLA,
            PARABOLA,
            SPLINE,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_stiffness : initial_state_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum general_contact_method {
            off,
            lagrange_multipliers,
            penalty,
            explicit_stability,
            kinematic_method,
            energy_method,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum surface_release_local_axis {
            SAME_AS_SURFACE,
            REVERSED_TO_SURFACE,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class equilibrium_state : initial_state_base {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum accidental_eccentricity_type {
            LINEAR,
            FROM_EIGENSHAPE,
            MODAL_SUPERPOSITION,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum seismic_force_type {
            MAX_ACCELERATION_OF_SPECTRUM,
            FUNDAMENTAL_PERIOD,
            SELECTED_MODE,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum system_type {
            LOCAL,
            GLOBAL,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum constraint_plane {
            XY,
            XZ,
            YZ,
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class form_finding_direction_type {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class cutting_pattern_I {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surfaces { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] lines { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class optimized_cutting_pattern_II {
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint id { get; set; }
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint line { get; set; }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        public enum geometric_nonlinearity {
            _nonlinear,
        }
    }
}
