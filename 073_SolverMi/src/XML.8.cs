namespace SolverMi {
    public partial class XML {
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_hinge_modification_factor))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_hinge_deactivate))]
        public partial class member_hinge_modification_base {
            
            private uint[] refsField;
            
            private member_sides member_sideField;
            
            private bool member_sideFieldSpecified;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs {
                get {
                    return this.refsField;
                }
                set {
                    this.refsField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public member_sides member_side {
                get {
                    return this.member_sideField;
                }
                set {
                    this.member_sideField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool member_sideSpecified {
                get {
                    return this.member_sideFieldSpecified;
                }
                set {
                    this.member_sideFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_hinge_modification_factor : member_hinge_modification_base {
            
            private double translation_x_factorField;
            
            private bool translation_x_factorFieldSpecified;
            
            private double translation_y_factorField;
            
            private bool translation_y_factorFieldSpecified;
            
            private double translation_z_factorField;
            
            private bool translation_z_factorFieldSpecified;
            
            private double rotation_phi_x_factorField;
            
            private bool rotation_phi_x_factorFieldSpecified;
            
            private double rotation_phi_y_factorField;
            
            private bool rotation_phi_y_factorFieldSpecified;
            
            private double rotation_phi_z_factorField;
            
            private bool rotation_phi_z_factorFieldSpecified;
            
            private double warping_factorField;
            
            private bool warping_factorFieldSpecified;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_x_factor {
                get {
                    return this.translation_x_factorField;
                }
                set {
                    this.translation_x_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_x_factorSpecified {
                get {
                    return this.translation_x_factorFieldSpecified;
                }
                set {
                    this.translation_x_factorFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_y_factor {
                get {
                    return this.translation_y_factorField;
                }
                set {
                    this.translation_y_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_y_factorSpecified {
                get {
                    return this.translation_y_factorFieldSpecified;
                }
                set {
                    this.translation_y_factorFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_z_factor {
                get {
                    return this.translation_z_factorField;
                }
                set {
                    this.translation_z_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_z_factorSpecified {
                get {
                    return this.translation_z_factorFieldSpecified;
                }
                set {
                    this.translation_z_factorFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_phi_x_factor {
                get {
                    return this.rotation_phi_x_factorField;
                }
                set {
                    this.rotation_phi_x_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_phi_x_factorSpecified {
                get {
                    return this.rotation_phi_x_factorFieldSpecified;
                }
                set {
                    this.rotation_phi_x_factorFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_phi_y_factor {
                get {
                    return this.rotation_phi_y_factorField;
                }
                set {
                    this.rotation_phi_y_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_phi_y_factorSpecified {
                get {
                    return this.rotation_phi_y_factorFieldSpecified;
                }
                set {
                    this.rotation_phi_y_factorFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_phi_z_factor {
                get {
                    return this.rotation_phi_z_factorField;
                }
                set {
                    this.rotation_phi_z_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_phi_z_factorSpecified {
                get {
                    return this.rotation_phi_z_factorFieldSpecified;
                }
                set {
                    this.rotation_phi_z_factorFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double warping_factor {
                get {
                    return this.warping_factorField;
                }
                set {
                    this.warping_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool warping_factorSpecified {
                get {
                    return this.warping_factorFieldSpecified;
                }
                set {
                    this.warping_factorFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_hinge_deactivate : member_hinge_modification_base {
            
            private contact_deactivation_type deactivation_typeField;
            
            private direction[] specific_directionsField;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public contact_deactivation_type deactivation_type {
                get {
                    return this.deactivation_typeField;
                }
                set {
                    this.deactivation_typeField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction[] specific_directions {
                get {
                    return this.specific_directionsField;
                }
                set {
                    this.specific_directionsField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_release_modification_factor))]
        public partial class surface_release_modification_base {
            
            private uint[] typesField;
            
            private uint[] idsField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] types {
                get {
                    return this.typesField;
                }
                set {
                    this.typesField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] ids {
                get {
                    return this.idsField;
                }
                set {
                    this.idsField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_release_modification_factor : surface_release_modification_base {
            
            private double translation_x_factorField;
            
            private bool translation_x_factorFieldSpecified;
            
            private double translation_y_factorField;
            
            private bool translation_y_factorFieldSpecified;
            
            private double translation_z_factorField;
            
            private bool translation_z_factorFieldSpecified;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_x_factor {
                get {
                    return this.translation_x_factorField;
                }
                set {
                    this.translation_x_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_x_factorSpecified {
                get {
                    return this.translation_x_factorFieldSpecified;
                }
                set {
                    this.translation_x_factorFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_y_factor {
                get {
                    return this.translation_y_factorField;
                }
                set {
                    this.translation_y_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_y_factorSpecified {
                get {
                    return this.translation_y_factorFieldSpecified;
                }
                set {
                    this.translation_y_factorFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_z_factor {
                get {
                    return this.translation_z_factorField;
                }
                set {
                    this.translation_z_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_z_factorSpecified {
                get {
                    return this.translation_z_factorFieldSpecified;
                }
                set {
                    this.translation_z_factorFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_hinge_reference {
            
            private uint surfaceField;
            
            private uint[] specific_linesField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint surface {
                get {
                    return this.surfaceField;
                }
                set {
                    this.surfaceField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] specific_lines {
                get {
                    return this.specific_linesField;
                }
                set {
                    this.specific_linesField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(line_release_modification_factor))]
        public partial class line_release_modification_base {
            
            private line_hinge_reference[] line_hingeField;
            
            private uint[] typesField;
            
            private uint[] idsField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("line_hinge", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_hinge_reference[] line_hinge {
                get {
                    return this.line_hingeField;
                }
                set {
                    this.line_hingeField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] types {
                get {
                    return this.typesField;
                }
                set {
                    this.typesField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] ids {
                get {
                    return this.idsField;
                }
                set {
                    this.idsField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_release_modification_factor : line_release_modification_base {
            
            private double translation_x_factorField;
            
            private bool translation_x_factorFieldSpecified;
            
            private double translation_y_factorField;
            
            private bool translation_y_factorFieldSpecified;
            
            private double translation_z_factorField;
            
            private bool translation_z_factorFieldSpecified;
            
            private double rotation_phi_x_factorField;
            
            private bool rotation_phi_x_factorFieldSpecified;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_x_factor {
                get {
                    return this.translation_x_factorField;
                }
                set {
                    this.translation_x_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_x_factorSpecified {
                get {
                    return this.translation_x_factorFieldSpecified;
                }
                set {
                    this.translation_x_factorFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_y_factor {
                get {
                    return this.translation_y_factorField;
                }
                set {
                    this.translation_y_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_y_factorSpecified {
                get {
                    return this.translation_y_factorFieldSpecified;
                }
                set {
                    this.translation_y_factorFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_z_factor {
                get {
                    return this.translation_z_factorField;
                }
                set {
                    this.translation_z_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_z_factorSpecified {
                get {
                    return this.translation_z_factorFieldSpecified;
                }
                set {
                    this.translation_z_factorFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_phi_x_factor {
                get {
                    return this.rotation_phi_x_factorField;
                }
                set {
                    this.rotation_phi_x_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_phi_x_factorSpecified {
                get {
                    return this.rotation_phi_x_factorFieldSpecified;
                }
                set {
                    this.rotation_phi_x_factorFieldSpecified = value;
                }
            }
        }

        public partial class line_hinge_modification_factor : line_hinge_modification_base {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_phi_x_factor {
                get {
                    return this.rotation_phi_x_factorField;
                }
                set {
                    this.rotation_phi_x_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_phi_x_factorSpecified {
                get {
                    return this.rotation_phi_x_factorFieldSpecified;
                }
                set {
                    this.rotation_phi_x_factorFieldSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(node_release_modification_factor))]
        public partial class node_release_modification_base {
            
            private uint[] typesField;
            
            private uint[] idsField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] types {
                get {
                    return this.typesField;
                }
                set {
                    this.typesField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] ids {
                get {
                    return this.idsField;
                }
                set {
                    this.idsField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class node_release_modification_factor : node_release_modification_base {
            
            private double translation_x_factorField;
            
            private bool translation_x_factorFieldSpecified;
            
            private double translation_y_factorField;
            
            private bool translation_y_factorFieldSpecified;
            
            private double translation_z_factorField;
            
            private bool translation_z_factorFieldSpecified;
            
            private double rotation_phi_x_factorField;
            
            private bool rotation_phi_x_factorFieldSpecified;
            
            private double rotation_phi_y_factorField;
            
            private bool rotation_phi_y_factorFieldSpecified;
            
            private double rotation_phi_z_factorField;
            
            private bool rotation_phi_z_factorFieldSpecified;
            
            private double warping_factorField;
            
            private bool warping_factorFieldSpecified;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_x_factor {
                get {
                    return this.translation_x_factorField;
                }
                set {
                    this.translation_x_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_x_factorSpecified {
                get {
                    return this.translation_x_factorFieldSpecified;
                }
                set {
                    this.translation_x_factorFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_y_factor {
                get {
                    return this.translation_y_factorField;
                }
                set {
                    this.translation_y_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_y_factorSpecified {
                get {
                    return this.translation_y_factorFieldSpecified;
                }
                set {
                    this.translation_y_factorFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_z_factor {
                get {
                    return this.translation_z_factorField;
                }
                set {
                    this.translation_z_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_z_factorSpecified {
                get {
                    return this.translation_z_factorFieldSpecified;
                }
                set {
                    this.translation_z_factorFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_phi_x_factor {
                get {
                    return this.rotation_phi_x_factorField;
                }
                set {
                    this.rotation_phi_x_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_phi_x_factorSpecified {
                get {
                    return this.rotation_phi_x_factorFieldSpecified;
                }
                set {
                    this.rotation_phi_x_factorFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_phi_y_factor {
                get {
                    return this.rotation_phi_y_factorField;
                }
                set {
                    this.rotation_phi_y_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_phi_y_factorSpecified {
                get {
                    return this.rotation_phi_y_factorFieldSpecified;
                }
                set {
                    this.rotation_phi_y_factorFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_phi_z_factor {
                get {
                    return this.rotation_phi_z_factorField;
                }
                set {
                    this.rotation_phi_z_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_phi_z_factorSpecified {
                get {
                    return this.rotation_phi_z_factorFieldSpecified;
                }
                set {
                    this.rotation_phi_z_factorFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double warping_factor {
                get {
                    return this.warping_factorField;
                }
                set {
                    this.warping_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool warping_factorSpecified {
                get {
                    return this.warping_factorFieldSpecified;
                }
                set {
                    this.warping_factorFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class contacts_modification {
            
            private node_release_modification_base[] node_releasesField;
            
            private line_release_modification_base[] line_releasesField;
            
            private surface_release_modification_base[] surface_releasesField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("node_releases", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public node_release_modification_base[] node_releases {
                get {
                    return this.node_releasesField;
                }
                set {
                    this.node_releasesField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("line_releases", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public line_release_modification_base[] line_releases {
                get {
                    return this.line_releasesField;
                }
                set {
                    this.line_releasesField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("surface_releases", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_release_modification_base[] surface_releases {
                get {
                    return this.surface_releasesField;
                }
                set {
                    this.surface_releasesField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(solid_modification_deactivate))]
        public partial class solid_modification_base {
            
            private uint[] refsField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs {
                get {
                    return this.refsField;
                }
                set {
                    this.refsField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class solid_modification_deactivate : solid_modification_base {
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_modification_semirigid))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_modification_stiffness_matrix_factors))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_modification_partial_factors))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_section_swap_modification))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_modification_deactivate))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_modification_creep))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_modification_total_stiffness_factor))]
        public partial class surface_modification_base {
            
            private uint[] refsField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs {
                get {
                    return this.refsField;
                }
                set {
                    this.refsField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_modification_semirigid : surface_modification_base {
            
            private semirigid_type typeField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public semirigid_type type {
                get {
                    return this.typeField;
                }
                set {
                    this.typeField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class surface_modification_stiffness_matrix_factors : surface_modification_base {
            
            private double k11Field;
            
            private bool k11FieldSpecified;
            
            private double k12Field;
            
            private bool k12FieldSpecified;
            
            private double k13Field;
            
            private bool k13FieldSpecified;
            
            private double k22Field;
            
            private bool k22FieldSpecified;
            
            private double k23Field;
            
            private bool k23FieldSpecified;
            
            private double k33Field;
            
            private bool k33FieldSpecified;
            
            private double k44Field;
            
            private bool k44FieldSpecified;
            
            private double k45Field;
            
            private bool k45FieldSpecified;
            
            private double k55Field;
            
            private bool k55FieldSpecified;
            
            private double k66Field;
            
            private bool k66FieldSpecified;
            
            private double k67Field;
            
            private bool k67FieldSpecified;
            
            private double k68Field;
            
            private bool k68FieldSpecified;
            
            private double k77Field;
            
            private bool k77FieldSpecified;
            
            private double k78Field;
            
            private bool k78FieldSpecified;
            
            private double k88Field;
            
            private bool k88FieldSpecified;
            
            private double k16Field;
            
            private bool k16FieldSpecified;
            
            private double k17Field;
            
            private bool k17FieldSpecified;
            
            private double k18Field;
            
            private bool k18FieldSpecified;
            
            private double k27Field;
            
            private bool k27FieldSpecified;
            
            private double k28Field;
            
            private bool k28FieldSpecified;
            
            private double k38Field;
            
            private bool k38FieldSpecified;
            
            private double weight_factorField;
            
            private bool weight_factorFieldSpecified;
            
            private double mass_factorField;
            
            private bool mass_factorFieldSpecified;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k11 {
                get {
                    return this.k11Field;
                }
                set {
                    this.k11Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k11Specified {
                get {
                    return this.k11FieldSpecified;
                }
                set {
                    this.k11FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k12 {
                get {
                    return this.k12Field;
                }
                set {
                    this.k12Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k12Specified {
                get {
                    return this.k12FieldSpecified;
                }
                set {
                    this.k12FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k13 {
                get {
                    return this.k13Field;
                }
                set {
                    this.k13Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k13Specified {
                get {
                    return this.k13FieldSpecified;
                }
                set {
                    this.k13FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k22 {
                get {
                    return this.k22Field;
                }
                set {
                    this.k22Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k22Specified {
                get {
                    return this.k22FieldSpecified;
                }
                set {
                    this.k22FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k23 {
                get {
                    return this.k23Field;
                }
                set {
                    this.k23Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k23Specified {
                get {
                    return this.k23FieldSpecified;
                }
                set {
                    this.k23FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k33 {
                get {
                    return this.k33Field;
                }
                set {
                    this.k33Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k33Specified {
                get {
                    return this.k33FieldSpecified;
                }
                set {
                    this.k33FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k44 {
                get {
                    return this.k44Field;
                }
                set {
                    this.k44Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k44Specified {
                get {
                    return this.k44FieldSpecified;
                }
                set {
                    this.k44FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k45 {
                get {
                    return this.k45Field;
                }
                set {
                    this.k45Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k45Specified {
                get {
                    return this.k45FieldSpecified;
                }
                set {
                    this.k45FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k55 {
                get {
                    return this.k55Field;
                }
                set {
                    this.k55Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k55Specified {
                get {
                    return this.k55FieldSpecified;
                }
                set {
                    this.k55FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k66 {
                get {
                    return this.k66Field;
                }
                set {
                    this.k66Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k66Specified {
                get {
                    return this.k66FieldSpecified;
                }
                set {
                    this.k66FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k67 {
                get {
                    return this.k67Field;
                }
                set {
                    this.k67Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k67Specified {
                get {
                    return this.k67FieldSpecified;
                }
                set {
                    this.k67FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k68 {
                get {
                    return this.k68Field;
                }
                set {
                    this.k68Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k68Specified {
                get {
                    return this.k68FieldSpecified;
                }
                set {
                    this.k68FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k77 {
                get {
                    return this.k77Field;
                }
                set {
                    this.k77Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k77Specified {
                get {
                    return this.k77FieldSpecified;
                }
                set {
                    this.k77FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k78 {
                get {
                    return this.k78Field;
                }
                set {
                    this.k78Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k78Specified {
                get {
                    return this.k78FieldSpecified;
                }
                set {
                    this.k78FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k88 {
                get {
                    return this.k88Field;
                }
                set {
                    this.k88Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k88Specified {
                get {
                    return this.k88FieldSpecified;
                }
                set {
                    this.k88FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k16 {
                get {
                    return this.k16Field;
                }
                set {
                    this.k16Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k16Specified {
                get {
                    return this.k16FieldSpecified;
                }
                set {
                    this.k16FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k17 {
                get {
                    return this.k17Field;
                }
                set {
                    this.k17Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k17Specified {
                get {
                    return this.k17FieldSpecified;
                }
                set {
                    this.k17FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k18 {
                get {
                    return this.k18Field;
                }
                set {
                    this.k18Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k18Specified {
                get {
                    return this.k18FieldSpecified;
                }
                set {
                    this.k18FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k27 {
                get {
                    return this.k27Field;
                }
                set {
                    this.k27Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k27Specified {
                get {
                    return this.k27FieldSpecified;
                }
                set {
                    this.k27FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k28 {
                get {
                    return this.k28Field;
                }
                set {
                    this.k28Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k28Specified {
                get {
                    return this.k28FieldSpecified;
                }
                set {
                    this.k28FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double k38 {
                get {
                    return this.k38Field;
                }
                set {
                    this.k38Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool k38Specified {
                get {
                    return this.k38FieldSpecified;
                }
                set {
                    this.k38FieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double weight_factor {
                get {
                    return this.weight_factorField;
                }
                set {
                    this.weight_factorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool weight_factorSpecified {
                get {
                    return this.weight_factorFieldSpecified;
                }
                set {
                    this.weight_factorFieldSpecified = value;
                }
            }
        }
    }
}
