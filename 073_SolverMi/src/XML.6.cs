namespace SolverMi {
    using System.Xml.Serialization;

    public partial class XML {

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class nodal_mesh_refinement_circular : nodal_mesh_refinement_base {
            
            private nodal_mesh_refinement_circular_types typeField;
            
            private double radiusField;
            
            private double inner_finite_element_lengthField;
            
            private double outer_finite_element_lengthField;
            
            private uint[] specific_surfacesField;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public nodal_mesh_refinement_circular_types type {
                get {
                    return this.typeField;
                }
                set {
                    this.typeField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double radius {
                get {
                    return this.radiusField;
                }
                set {
                    this.radiusField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double inner_finite_element_length {
                get {
                    return this.inner_finite_element_lengthField;
                }
                set {
                    this.inner_finite_element_lengthField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double outer_finite_element_length {
                get {
                    return this.outer_finite_element_lengthField;
                }
                set {
                    this.outer_finite_element_lengthField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] specific_surfaces {
                get {
                    return this.specific_surfacesField;
                }
                set {
                    this.specific_surfacesField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class mesh_refinement_settings {
            
            private nodal_mesh_refinement_base[] nodal_mesh_refinementField;
            
            private line_mesh_refinement_base[] line_mesh_refinementField;
            
            private member_mesh_refinement_distance[] member_mesh_refinementField;
            
            private mesh_refinement_settingsSurface_mesh_refinement[] surface_mesh_refinementField;
            
            private mesh_refinement_settingsSurface_mesh_refinement_triangle surface_mesh_refinement_triangleField;
            
            private mesh_refinement_settingsSolid_mesh_refinement[] solid_mesh_refinementField;
            
            private mesh_refinement_settingsSurface_reverse_local_axis surface_reverse_local_axisField;
            
            private mesh_refinement_settingsPrefer_mapped_mesh prefer_mapped_meshField;
            
            private mesh_refinement_settingsPrefer_mapped_mesh_on_member prefer_mapped_mesh_on_memberField;
            
            private mesh_refinement_settingsSolid_layered_mesh[] solid_layered_meshField;
            
            private mesh_refinement_settingsAuto_mesh_refinement auto_mesh_refinementField;
            
            private uint[] excluded_nodesField;
            
            [System.Xml.Serialization.XmlElementAttribute("nodal_mesh_refinement", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public nodal_mesh_refinement_base[] nodal_mesh_refinement {
                get {
                    return this.nodal_mesh_refinementField;
                }
                set {
                    this.nodal_mesh_refinementField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("line_mesh_refinement", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_mesh_refinement_base[] line_mesh_refinement {
                get {
                    return this.line_mesh_refinementField;
                }
                set {
                    this.line_mesh_refinementField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("member_mesh_refinement", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_mesh_refinement_distance[] member_mesh_refinement {
                get {
                    return this.member_mesh_refinementField;
                }
                set {
                    this.member_mesh_refinementField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("surface_mesh_refinement", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public mesh_refinement_settingsSurface_mesh_refinement[] surface_mesh_refinement {
                get {
                    return this.surface_mesh_refinementField;
                }
                set {
                    this.surface_mesh_refinementField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public mesh_refinement_settingsSurface_mesh_refinement_triangle surface_mesh_refinement_triangle {
                get {
                    return this.surface_mesh_refinement_triangleField;
                }
                set {
                    this.surface_mesh_refinement_triangleField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("solid_mesh_refinement", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public mesh_refinement_settingsSolid_mesh_refinement[] solid_mesh_refinement {
                get {
                    return this.solid_mesh_refinementField;
                }
                set {
                    this.solid_mesh_refinementField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public mesh_refinement_settingsSurface_reverse_local_axis surface_reverse_local_axis {
                get {
                    return this.surface_reverse_local_axisField;
                }
                set {
                    this.surface_reverse_local_axisField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public mesh_refinement_settingsPrefer_mapped_mesh prefer_mapped_mesh {
                get {
                    return this.prefer_mapped_meshField;
                }
                set {
                    this.prefer_mapped_meshField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public mesh_refinement_settingsPrefer_mapped_mesh_on_member prefer_mapped_mesh_on_member {
                get {
                    return this.prefer_mapped_mesh_on_memberField;
                }
                set {
                    this.prefer_mapped_mesh_on_memberField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("solid_layered_mesh", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public mesh_refinement_settingsSolid_layered_mesh[] solid_layered_mesh {
                get {
                    return this.solid_layered_meshField;
                }
                set {
                    this.solid_layered_meshField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public mesh_refinement_settingsAuto_mesh_refinement auto_mesh_refinement {
                get {
                    return this.auto_mesh_refinementField;
                }
                set {
                    this.auto_mesh_refinementField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] excluded_nodes {
                get {
                    return this.excluded_nodesField;
                }
                set {
                    this.excluded_nodesField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public partial class mesh_refinement_settingsSurface_mesh_refinement {
            
            private uint[] surfacesField;
            
            private double average_finite_element_lengthField;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surfaces {
                get {
                    return this.surfacesField;
                }
                set {
                    this.surfacesField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double average_finite_element_length {
                get {
                    return this.average_finite_element_lengthField;
                }
                set {
                    this.average_finite_element_lengthField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public partial class mesh_refinement_settingsSurface_mesh_refinement_triangle {
            
            private uint[] on_surfacesField;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] on_surfaces {
                get {
                    return this.on_surfacesField;
                }
                set {
                    this.on_surfacesField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public partial class mesh_refinement_settingsSolid_mesh_refinement {
            
            private uint[] solidsField;
            
            private double average_finite_element_lengthField;
            
            private bool average_finite_element_lengthFieldSpecified;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] solids {
                get {
                    return this.solidsField;
                }
                set {
                    this.solidsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double average_finite_element_length {
                get {
                    return this.average_finite_element_lengthField;
                }
                set {
                    this.average_finite_element_lengthField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool average_finite_element_lengthSpecified {
                get {
                    return this.average_finite_element_lengthFieldSpecified;
                }
                set {
                    this.average_finite_element_lengthFieldSpecified = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public partial class mesh_refinement_settingsSurface_reverse_local_axis {
            
            private uint[] surfacesField;
            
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
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public partial class mesh_refinement_settingsPrefer_mapped_mesh {
            
            private bool all_surfacesField;
            
            private uint[] surfacesField;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool all_surfaces {
                get {
                    return this.all_surfacesField;
                }
                set {
                    this.all_surfacesField = value;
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
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public partial class mesh_refinement_settingsPrefer_mapped_mesh_on_member {
            
            private bool all_membersField;
            
            private uint[] membersField;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool all_members {
                get {
                    return this.all_membersField;
                }
                set {
                    this.all_membersField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] members {
                get {
                    return this.membersField;
                }
                set {
                    this.membersField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public partial class mesh_refinement_settingsSolid_layered_mesh {
            
            private uint solidField;
            
            private uint definition_surfaceField;
            
            private bool according_mesh_settingsField;
            
            private bool according_mesh_settingsFieldSpecified;
            
            private uint finite_element_layers_countField;
            
            private bool finite_element_layers_countFieldSpecified;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint solid {
                get {
                    return this.solidField;
                }
                set {
                    this.solidField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint definition_surface {
                get {
                    return this.definition_surfaceField;
                }
                set {
                    this.definition_surfaceField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool according_mesh_settings {
                get {
                    return this.according_mesh_settingsField;
                }
                set {
                    this.according_mesh_settingsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool according_mesh_settingsSpecified {
                get {
                    return this.according_mesh_settingsFieldSpecified;
                }
                set {
                    this.according_mesh_settingsFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint finite_element_layers_count {
                get {
                    return this.finite_element_layers_countField;
                }
                set {
                    this.finite_element_layers_countField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool finite_element_layers_countSpecified {
                get {
                    return this.finite_element_layers_countFieldSpecified;
                }
                set {
                    this.finite_element_layers_countFieldSpecified = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public partial class mesh_refinement_settingsAuto_mesh_refinement {
            
            private uint analysisField;
            
            private double target_errorField;
            
            private uint max_iterField;
            
            private double min_elements_lengthField;
            
            private bool min_elements_lengthFieldSpecified;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint analysis {
                get {
                    return this.analysisField;
                }
                set {
                    this.analysisField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double target_error {
                get {
                    return this.target_errorField;
                }
                set {
                    this.target_errorField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint max_iter {
                get {
                    return this.max_iterField;
                }
                set {
                    this.max_iterField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double min_elements_length {
                get {
                    return this.min_elements_lengthField;
                }
                set {
                    this.min_elements_lengthField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool min_elements_lengthSpecified {
                get {
                    return this.min_elements_lengthFieldSpecified;
                }
                set {
                    this.min_elements_lengthFieldSpecified = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class mesh_global_settings {
            
            private mesh_global_settingsFree_member_division_settings free_member_division_settingsField;
            
            private mesh_global_settingsMaximal_finite_element_limits maximal_finite_element_limitsField;
            
            private double required_average_length_of_finite_elementsField;
            
            private double required_average_lenght_of_finite_elementsField;
            
            private bool required_average_lenght_of_finite_elementsFieldSpecified;
            
            private double maximal_node_and_line_integration_distanceField;
            
            private bool maximal_node_and_line_integration_distanceFieldSpecified;
            
            private double maximal_ratio_of_finite_element_rectangle_diagonalsField;
            
            private bool maximal_ratio_of_finite_element_rectangle_diagonalsFieldSpecified;
            
            private double maximal_out_of_plane_inclination_of_quadrangle_elementField;
            
            private bool maximal_out_of_plane_inclination_of_quadrangle_elementFieldSpecified;
            
            private shape_of_finite_elements_type shape_of_finite_elementsField;
            
            private bool shape_of_finite_elementsFieldSpecified;
            
            private bool generate_same_squares_where_possibleField;
            
            private bool generate_same_squares_where_possibleFieldSpecified;
            
            private bool generate_simple_meshField;
            
            private bool generate_simple_meshFieldSpecified;
            
            private bool divide_lines_with_nodes_lying_on_themField;
            
            private bool divide_lines_with_nodes_lying_on_themFieldSpecified;
            
            private solid_mesh_generator_type solid_mesh_generatorField;
            
            private bool solid_mesh_generatorFieldSpecified;
            
            private bool connect_nodes_on_free_membersField;
            
            private bool connect_nodes_on_free_membersFieldSpecified;
            
            private bool generate_elastic_meshField;
            
            private bool generate_elastic_meshFieldSpecified;
            
            private bool finish_surface_mesh_even_solid_mesh_generation_failedField;
            
            private bool finish_surface_mesh_even_solid_mesh_generation_failedFieldSpecified;
            
            private uint solid_preventive_refinement_maximal_elements_countField;
            
            private bool solid_preventive_refinement_maximal_elements_countFieldSpecified;
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public mesh_global_settingsFree_member_division_settings free_member_division_settings {
                get {
                    return this.free_member_division_settingsField;
                }
                set {
                    this.free_member_division_settingsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public mesh_global_settingsMaximal_finite_element_limits maximal_finite_element_limits {
                get {
                    return this.maximal_finite_element_limitsField;
                }
                set {
                    this.maximal_finite_element_limitsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double required_average_length_of_finite_elements {
                get {
                    return this.required_average_length_of_finite_elementsField;
                }
                set {
                    this.required_average_length_of_finite_elementsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double required_average_lenght_of_finite_elements {
                get {
                    return this.required_average_lenght_of_finite_elementsField;
                }
                set {
                    this.required_average_lenght_of_finite_elementsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool required_average_lenght_of_finite_elementsSpecified {
                get {
                    return this.required_average_lenght_of_finite_elementsFieldSpecified;
                }
                set {
                    this.required_average_lenght_of_finite_elementsFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double maximal_node_and_line_integration_distance {
                get {
                    return this.maximal_node_and_line_integration_distanceField;
                }
                set {
                    this.maximal_node_and_line_integration_distanceField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool maximal_node_and_line_integration_distanceSpecified {
                get {
                    return this.maximal_node_and_line_integration_distanceFieldSpecified;
                }
                set {
                    this.maximal_node_and_line_integration_distanceFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double maximal_ratio_of_finite_element_rectangle_diagonals {
                get {
                    return this.maximal_ratio_of_finite_element_rectangle_diagonalsField;
                }
                set {
                    this.maximal_ratio_of_finite_element_rectangle_diagonalsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool maximal_ratio_of_finite_element_rectangle_diagonalsSpecified {
                get {
                    return this.maximal_ratio_of_finite_element_rectangle_diagonalsFieldSpecified;
                }
                set {
                    this.maximal_ratio_of_finite_element_rectangle_diagonalsFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double maximal_out_of_plane_inclination_of_quadrangle_element {
                get {
                    return this.maximal_out_of_plane_inclination_of_quadrangle_elementField;
                }
                set {
                    this.maximal_out_of_plane_inclination_of_quadrangle_elementField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool maximal_out_of_plane_inclination_of_quadrangle_elementSpecified {
                get {
                    return this.maximal_out_of_plane_inclination_of_quadrangle_elementFieldSpecified;
                }
                set {
                    this.maximal_out_of_plane_inclination_of_quadrangle_elementFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public shape_of_finite_elements_type shape_of_finite_elements {
                get {
                    return this.shape_of_finite_elementsField;
                }
                set {
                    this.shape_of_finite_elementsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool shape_of_finite_elementsSpecified {
                get {
                    return this.shape_of_finite_elementsFieldSpecified;
                }
                set {
                    this.shape_of_finite_elementsFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool generate_same_squares_where_possible {
                get {
                    return this.generate_same_squares_where_possibleField;
                }
                set {
                    this.generate_same_squares_where_possibleField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool generate_same_squares_where_possibleSpecified {
                get {
                    return this.generate_same_squares_where_possibleFieldSpecified;
                }
                set {
                    this.generate_same_squares_where_possibleFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool generate_simple_mesh {
                get {
                    return this.generate_simple_meshField;
                }
                set {
                    this.generate_simple_meshField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool generate_simple_meshSpecified {
                get {
                    return this.generate_simple_meshFieldSpecified;
                }
                set {
                    this.generate_simple_meshFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool divide_lines_with_nodes_lying_on_them {
                get {
                    return this.divide_lines_with_nodes_lying_on_themField;
                }
                set {
                    this.divide_lines_with_nodes_lying_on_themField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool divide_lines_with_nodes_lying_on_themSpecified {
                get {
                    return this.divide_lines_with_nodes_lying_on_themFieldSpecified;
                }
                set {
                    this.divide_lines_with_nodes_lying_on_themFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public solid_mesh_generator_type solid_mesh_generator {
                get {
                    return this.solid_mesh_generatorField;
                }
                set {
                    this.solid_mesh_generatorField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool solid_mesh_generatorSpecified {
                get {
                    return this.solid_mesh_generatorFieldSpecified;
                }
                set {
                    this.solid_mesh_generatorFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool connect_nodes_on_free_members {
                get {
                    return this.connect_nodes_on_free_membersField;
                }
                set {
                    this.connect_nodes_on_free_membersField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool connect_nodes_on_free_membersSpecified {
                get {
                    return this.connect_nodes_on_free_membersFieldSpecified;
                }
                set {
                    this.connect_nodes_on_free_membersFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool generate_elastic_mesh {
                get {
                    return this.generate_elastic_meshField;
                }
                set {
                    this.generate_elastic_meshField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool generate_elastic_meshSpecified {
                get {
                    return this.generate_elastic_meshFieldSpecified;
                }
                set {
                    this.generate_elastic_meshFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool finish_surface_mesh_even_solid_mesh_generation_failed {
                get {
                    return this.finish_surface_mesh_even_solid_mesh_generation_failedField;
                }
                set {
                    this.finish_surface_mesh_even_solid_mesh_generation_failedField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool finish_surface_mesh_even_solid_mesh_generation_failedSpecified {
                get {
                    return this.finish_surface_mesh_even_solid_mesh_generation_failedFieldSpecified;
                }
                set {
                    this.finish_surface_mesh_even_solid_mesh_generation_failedFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint solid_preventive_refinement_maximal_elements_count {
                get {
                    return this.solid_preventive_refinement_maximal_elements_countField;
                }
                set {
                    this.solid_preventive_refinement_maximal_elements_countField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool solid_preventive_refinement_maximal_elements_countSpecified {
                get {
                    return this.solid_preventive_refinement_maximal_elements_countFieldSpecified;
                }
                set {
                    this.solid_preventive_refinement_maximal_elements_countFieldSpecified = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public partial class mesh_global_settingsFree_member_division_settings {
            
            private uint finite_elements_countField;
            
            private double min_finite_element_lengthField;
            
            private double max_finite_element_lengthField;
            
            private double finite_element_length_on_curved_memberField;
            
            private bool finite_element_length_on_curved_memberFieldSpecified;
            
            private double average_lenght_of_finite_elementsField;
            
            private bool average_lenght_of_finite_elementsFieldSpecified;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint finite_elements_count {
                get {
                    return this.finite_elements_countField;
                }
                set {
                    this.finite_elements_countField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double min_finite_element_length {
                get {
                    return this.min_finite_element_lengthField;
                }
                set {
                    this.min_finite_element_lengthField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double max_finite_element_length {
                get {
                    return this.max_finite_element_lengthField;
                }
                set {
                    this.max_finite_element_lengthField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double finite_element_length_on_curved_member {
                get {
                    return this.finite_element_length_on_curved_memberField;
                }
                set {
                    this.finite_element_length_on_curved_memberField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool finite_element_length_on_curved_memberSpecified {
                get {
                    return this.finite_element_length_on_curved_memberFieldSpecified;
                }
                set {
                    this.finite_element_length_on_curved_memberFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double average_lenght_of_finite_elements {
                get {
                    return this.average_lenght_of_finite_elementsField;
                }
                set {
                    this.average_lenght_of_finite_elementsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool average_lenght_of_finite_elementsSpecified {
                get {
                    return this.average_lenght_of_finite_elementsFieldSpecified;
                }
                set {
                    this.average_lenght_of_finite_elementsFieldSpecified = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public partial class mesh_global_settingsMaximal_finite_element_limits {
            
            private uint mesh_nodesField;
            
            private bool mesh_nodesFieldSpecified;
            
            private uint member_elementsField;
            
            private bool member_elementsFieldSpecified;
            
            private uint surface_elementsField;
            
            private bool surface_elementsFieldSpecified;
            
            private uint solid_elementsField;
            
            private bool solid_elementsFieldSpecified;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint mesh_nodes {
                get {
                    return this.mesh_nodesField;
                }
                set {
                    this.mesh_nodesField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool mesh_nodesSpecified {
                get {
                    return this.mesh_nodesFieldSpecified;
                }
                set {
                    this.mesh_nodesFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint member_elements {
                get {
                    return this.member_elementsField;
                }
                set {
                    this.member_elementsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool member_elementsSpecified {
                get {
                    return this.member_elementsFieldSpecified;
                }
                set {
                    this.member_elementsFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint surface_elements {
                get {
                    return this.surface_elementsField;
                }
                set {
                    this.surface_elementsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool surface_elementsSpecified {
                get {
                    return this.surface_elementsFieldSpecified;
                }
                set {
                    this.surface_elementsFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint solid_elements {
                get {
                    return this.solid_elementsField;
                }
                set {
                    this.solid_elementsField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool solid_elementsSpecified {
                get {
                    return this.solid_elementsFieldSpecified;
                }
                set {
                    this.solid_elementsFieldSpecified = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class xfem_global_settings {
            
            private double size_mesh_crackField;
            
            private bool size_mesh_crackFieldSpecified;
            
            private double factor_for_mesh_crack_from_global_meshField;
            
            private bool factor_for_mesh_crack_from_global_meshFieldSpecified;
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double size_mesh_crack {
                get {
                    return this.size_mesh_crackField;
                }
                set {
                    this.size_mesh_crackField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool size_mesh_crackSpecified {
                get {
                    return this.size_mesh_crackFieldSpecified;
                }
                set {
                    this.size_mesh_crackFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double factor_for_mesh_crack_from_global_mesh {
                get {
                    return this.factor_for_mesh_crack_from_global_meshField;
                }
                set {
                    this.factor_for_mesh_crack_from_global_meshField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool factor_for_mesh_crack_from_global_meshSpecified {
                get {
                    return this.factor_for_mesh_crack_from_global_meshFieldSpecified;
                }
                set {
                    this.factor_for_mesh_crack_from_global_meshFieldSpecified = value;
                }
            }
        }
    }
}
