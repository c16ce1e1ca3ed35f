namespace SolverMi {
    using System.Xml.Serialization;
    
    
    public partial class XML {
        
        public partial class plastic_rc_hinge : spring_base {
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public plastic_rc_hinge_parameters negative_moment_parameters {
                get {
                    return this.negative_moment_parametersField;
                }
                set {
                    this.negative_moment_parametersField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class plastic_rc_hinge_parameters {
            
            private double yielding_momentField;
            
            private double reinforcement_ratioField;
            
            private bool conforming_reinforcement_maximum_shear_forceField;

            private double coefficient_of_shear_force_variableField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double yielding_moment {
                get {
                    return this.yielding_momentField;
                }
                set {
                    this.yielding_momentField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double reinforcement_ratio {
                get {
                    return this.reinforcement_ratioField;
                }
                set {
                    this.reinforcement_ratioField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool conforming_reinforcement_maximum_shear_force {
                get {
                    return this.conforming_reinforcement_maximum_shear_forceField;
                }
                set {
                    this.conforming_reinforcement_maximum_shear_forceField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double coefficient_of_shear_force_variable {
                get {
                    return this.coefficient_of_shear_force_variableField;
                }
                set {
                    this.coefficient_of_shear_force_variableField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class spring_diagram_coupled : spring_base {
            
            private diagram_xy_base diagram_force_displacementField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public diagram_xy_base diagram_force_displacement {
                get {
                    return this.diagram_force_displacementField;
                }
                set {
                    this.diagram_force_displacementField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class spring_friction_plane : spring_base {
            
            private translation_direction force_directionField;
            
            private double coefficientField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public translation_direction force_direction {
                get {
                    return this.force_directionField;
                }
                set {
                    this.force_directionField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double coefficient {
                get {
                    return this.coefficientField;
                }
                set {
                    this.coefficientField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class spring_friction_resultant : spring_base {
            
            private double coefficientField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double coefficient {
                get {
                    return this.coefficientField;
                }
                set {
                    this.coefficientField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class spring_friction_two_forces : spring_base {
            
            private translation_direction[] forces_directionsField;
            
            private double[] coefficientsField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public translation_direction[] forces_directions {
                get {
                    return this.forces_directionsField;
                }
                set {
                    this.forces_directionsField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] coefficients {
                get {
                    return this.coefficientsField;
                }
                set {
                    this.coefficientsField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class spring_friction_one_force : spring_base {
            
            private translation_direction force_directionField;
            
            private double coefficientField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public translation_direction force_direction {
                get {
                    return this.force_directionField;
                }
                set {
                    this.force_directionField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double coefficient {
                get {
                    return this.coefficientField;
                }
                set {
                    this.coefficientField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class spring_scaffold_hinge_uy_uz : spring_base {
            
            private diagram_xy_base diagram_force_displacementField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public diagram_xy_base diagram_force_displacement {
                get {
                    return this.diagram_force_displacementField;
                }
                set {
                    this.diagram_force_displacementField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class spring_scaffold_hinge : spring_base {
            
            private diagram_xy_base diagram_force_displacementField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public diagram_xy_base diagram_force_displacement {
                get {
                    return this.diagram_force_displacementField;
                }
                set {
                    this.diagram_force_displacementField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class spring_scaffold_support : spring_base {
            
            private double gapField;
            
            private double exc_0Field;
            
            private double exc_maxField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double gap {
                get {
                    return this.gapField;
                }
                set {
                    this.gapField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double exc_0 {
                get {
                    return this.exc_0Field;
                }
                set {
                    this.exc_0Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double exc_max {
                get {
                    return this.exc_maxField;
                }
                set {
                    this.exc_maxField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class spring_scaffold : spring_base {
            
            private double gapField;
            
            private double exc_0Field;
            
            private double exc_maxField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public double gap {
                get {
                    return this.gapField;
                }
                set {
                    this.gapField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public double exc_0 {
                get {
                    return this.exc_0Field;
                }
                set {
                    this.exc_0Field = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public double exc_max {
                get {
                    return this.exc_maxField;
                }
                set {
                    this.exc_maxField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(spring_inefficacy_yielding_from_contact_stress))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(spring_inefficacy_definition_friction_in_plane_xy))]
        public partial class spring_inefficacy : spring_base {
            
            private spring_inefficacy_type inefficacy_typeField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public spring_inefficacy_type inefficacy_type {
                get {
                    return this.inefficacy_typeField;
                }
                set {
                    this.inefficacy_typeField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class spring_inefficacy_yielding_from_contact_stress : spring_inefficacy {
            
            private double stressField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double stress {
                get {
                    return this.stressField;
                }
                set {
                    this.stressField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class spring_inefficacy_definition_friction_in_plane_xy : spring_inefficacy {
            
            private double coefficientField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double coefficient {
                get {
                    return this.coefficientField;
                }
                set {
                    this.coefficientField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class spring_pile : spring_base {
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class spring_linear : spring_base {
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_type_cable : member_base {
            
            private node_on_member[] node_on_memberField;
            
            private uint sectionField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("node_on_member", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public node_on_member[] node_on_member {
                get {
                    return this.node_on_memberField;
                }
                set {
                    this.node_on_memberField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint section {
                get {
                    return this.sectionField;
                }
                set {
                    this.sectionField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_type_buckling : member_base {
            
            private member_eccentricities_base member_eccentricitiesField;
            
            private node_on_member[] node_on_memberField;
            
            private uint sectionField;
            
            private uint start_eccentricityField;
            
            private bool start_eccentricityFieldSpecified;
            
            private uint end_eccentricityField;
            
            private bool end_eccentricityFieldSpecified;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricities_base member_eccentricities {
                get {
                    return this.member_eccentricitiesField;
                }
                set {
                    this.member_eccentricitiesField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("node_on_member", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public node_on_member[] node_on_member {
                get {
                    return this.node_on_memberField;
                }
                set {
                    this.node_on_memberField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint section {
                get {
                    return this.sectionField;
                }
                set {
                    this.sectionField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint start_eccentricity {
                get {
                    return this.start_eccentricityField;
                }
                set {
                    this.start_eccentricityField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool start_eccentricitySpecified {
                get {
                    return this.start_eccentricityFieldSpecified;
                }
                set {
                    this.start_eccentricityFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint end_eccentricity {
                get {
                    return this.end_eccentricityField;
                }
                set {
                    this.end_eccentricityField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool end_eccentricitySpecified {
                get {
                    return this.end_eccentricityFieldSpecified;
                }
                set {
                    this.end_eccentricityFieldSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_type_compression : member_base {
            
            private member_eccentricities_base member_eccentricitiesField;
            
            private uint sectionField;
            
            private uint start_eccentricityField;
            
            private bool start_eccentricityFieldSpecified;
            
            private uint end_eccentricityField;
            
            private bool end_eccentricityFieldSpecified;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricities_base member_eccentricities {
                get {
                    return this.member_eccentricitiesField;
                }
                set {
                    this.member_eccentricitiesField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint section {
                get {
                    return this.sectionField;
                }
                set {
                    this.sectionField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint start_eccentricity {
                get {
                    return this.start_eccentricityField;
                }
                set {
                    this.start_eccentricityField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool start_eccentricitySpecified {
                get {
                    return this.start_eccentricityFieldSpecified;
                }
                set {
                    this.start_eccentricityFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint end_eccentricity {
                get {
                    return this.end_eccentricityField;
                }
                set {
                    this.end_eccentricityField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool end_eccentricitySpecified {
                get {
                    return this.end_eccentricityFieldSpecified;
                }
                set {
                    this.end_eccentricityFieldSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_type_tension : member_base {
            
            private member_eccentricities_base member_eccentricitiesField;
            
            private uint sectionField;
            
            private uint start_eccentricityField;
            
            private bool start_eccentricityFieldSpecified;
            
            private uint end_eccentricityField;
            
            private bool end_eccentricityFieldSpecified;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricities_base member_eccentricities {
                get {
                    return this.member_eccentricitiesField;
                }
                set {
                    this.member_eccentricitiesField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint section {
                get {
                    return this.sectionField;
                }
                set {
                    this.sectionField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint start_eccentricity {
                get {
                    return this.start_eccentricityField;
                }
                set {
                    this.start_eccentricityField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool start_eccentricitySpecified {
                get {
                    return this.start_eccentricityFieldSpecified;
                }
                set {
                    this.start_eccentricityFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint end_eccentricity {
                get {
                    return this.end_eccentricityField;
                }
                set {
                    this.end_eccentricityField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool end_eccentricitySpecified {
                get {
                    return this.end_eccentricityFieldSpecified;
                }
                set {
                    this.end_eccentricityFieldSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_type_truss_n : member_base {
            
            private member_eccentricities_base member_eccentricitiesField;
            
            private uint sectionField;
            
            private uint start_hingeField;
            
            private bool start_hingeFieldSpecified;
            
            private uint end_hingeField;
            
            private bool end_hingeFieldSpecified;
            
            private bool member_hinge_eccentricity_startField;
            
            private bool member_hinge_eccentricity_startFieldSpecified;
            
            private bool member_hinge_eccentricity_endField;
            
            private bool member_hinge_eccentricity_endFieldSpecified;
            
            private uint start_eccentricityField;
            
            private bool start_eccentricityFieldSpecified;
            
            private uint end_eccentricityField;
            
            private bool end_eccentricityFieldSpecified;
            
            private uint nonlinearityField;
            
            private bool nonlinearityFieldSpecified;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricities_base member_eccentricities {
                get {
                    return this.member_eccentricitiesField;
                }
                set {
                    this.member_eccentricitiesField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint section {
                get {
                    return this.sectionField;
                }
                set {
                    this.sectionField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint start_hinge {
                get {
                    return this.start_hingeField;
                }
                set {
                    this.start_hingeField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool start_hingeSpecified {
                get {
                    return this.start_hingeFieldSpecified;
                }
                set {
                    this.start_hingeFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint end_hinge {
                get {
                    return this.end_hingeField;
                }
                set {
                    this.end_hingeField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool end_hingeSpecified {
                get {
                    return this.end_hingeFieldSpecified;
                }
                set {
                    this.end_hingeFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool member_hinge_eccentricity_start {
                get {
                    return this.member_hinge_eccentricity_startField;
                }
                set {
                    this.member_hinge_eccentricity_startField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool member_hinge_eccentricity_startSpecified {
                get {
                    return this.member_hinge_eccentricity_startFieldSpecified;
                }
                set {
                    this.member_hinge_eccentricity_startFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool member_hinge_eccentricity_end {
                get {
                    return this.member_hinge_eccentricity_endField;
                }
                set {
                    this.member_hinge_eccentricity_endField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool member_hinge_eccentricity_endSpecified {
                get {
                    return this.member_hinge_eccentricity_endFieldSpecified;
                }
                set {
                    this.member_hinge_eccentricity_endFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint start_eccentricity {
                get {
                    return this.start_eccentricityField;
                }
                set {
                    this.start_eccentricityField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool start_eccentricitySpecified {
                get {
                    return this.start_eccentricityFieldSpecified;
                }
                set {
                    this.start_eccentricityFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint end_eccentricity {
                get {
                    return this.end_eccentricityField;
                }
                set {
                    this.end_eccentricityField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool end_eccentricitySpecified {
                get {
                    return this.end_eccentricityFieldSpecified;
                }
                set {
                    this.end_eccentricityFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint nonlinearity {
                get {
                    return this.nonlinearityField;
                }
                set {
                    this.nonlinearityField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool nonlinearitySpecified {
                get {
                    return this.nonlinearityFieldSpecified;
                }
                set {
                    this.nonlinearityFieldSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_type_truss : member_base {
            
            private member_eccentricities_base member_eccentricitiesField;
            
            private node_on_member[] node_on_memberField;
            
            private uint sectionField;
            
            private uint start_eccentricityField;
            
            private bool start_eccentricityFieldSpecified;
            
            private uint end_eccentricityField;
            
            private bool end_eccentricityFieldSpecified;
            
            private uint nonlinearityField;
            
            private bool nonlinearityFieldSpecified;
            
            private uint result_sectionField;
            
            private bool result_sectionFieldSpecified;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricities_base member_eccentricities {
                get {
                    return this.member_eccentricitiesField;
                }
                set {
                    this.member_eccentricitiesField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("node_on_member", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public node_on_member[] node_on_member {
                get {
                    return this.node_on_memberField;
                }
                set {
                    this.node_on_memberField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint section {
                get {
                    return this.sectionField;
                }
                set {
                    this.sectionField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint start_eccentricity {
                get {
                    return this.start_eccentricityField;
                }
                set {
                    this.start_eccentricityField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool start_eccentricitySpecified {
                get {
                    return this.start_eccentricityFieldSpecified;
                }
                set {
                    this.start_eccentricityFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint end_eccentricity {
                get {
                    return this.end_eccentricityField;
                }
                set {
                    this.end_eccentricityField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool end_eccentricitySpecified {
                get {
                    return this.end_eccentricityFieldSpecified;
                }
                set {
                    this.end_eccentricityFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint nonlinearity {
                get {
                    return this.nonlinearityField;
                }
                set {
                    this.nonlinearityField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool nonlinearitySpecified {
                get {
                    return this.nonlinearityFieldSpecified;
                }
                set {
                    this.nonlinearityFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint result_section {
                get {
                    return this.result_sectionField;
                }
                set {
                    this.result_sectionField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool result_sectionSpecified {
                get {
                    return this.result_sectionFieldSpecified;
                }
                set {
                    this.result_sectionFieldSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class member_type_rigid : member_base {
            
            private member_eccentricities_base member_eccentricitiesField;
            
            private node_on_member[] node_on_memberField;
            
            private uint start_hingeField;
            
            private bool start_hingeFieldSpecified;
            
            private uint end_hingeField;
            
            private bool end_hingeFieldSpecified;
            
            private bool member_hinge_eccentricity_startField;
            
            private bool member_hinge_eccentricity_startFieldSpecified;
            
            private bool member_hinge_eccentricity_endField;
            
            private bool member_hinge_eccentricity_endFieldSpecified;
            
            private uint start_eccentricityField;
            
            private bool start_eccentricityFieldSpecified;
            
            private uint end_eccentricityField;
            
            private bool end_eccentricityFieldSpecified;
            
            private uint subsoilField;
            
            private bool subsoilFieldSpecified;
            
            private uint nonlinearityField;
            
            private bool nonlinearityFieldSpecified;
            
            private uint result_sectionField;
            
            private bool result_sectionFieldSpecified;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_eccentricities_base member_eccentricities {
                get {
                    return this.member_eccentricitiesField;
                }
                set {
                    this.member_eccentricitiesField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("node_on_member", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public node_on_member[] node_on_member {
                get {
                    return this.node_on_memberField;
                }
                set {
                    this.node_on_memberField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint start_hinge {
                get {
                    return this.start_hingeField;
                }
                set {
                    this.start_hingeField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool start_hingeSpecified {
                get {
                    return this.start_hingeFieldSpecified;
                }
                set {
                    this.start_hingeFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint end_hinge {
                get {
                    return this.end_hingeField;
                }
                set {
                    this.end_hingeField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool end_hingeSpecified {
                get {
                    return this.end_hingeFieldSpecified;
                }
                set {
                    this.end_hingeFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool member_hinge_eccentricity_start {
                get {
                    return this.member_hinge_eccentricity_startField;
                }
                set {
                    this.member_hinge_eccentricity_startField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool member_hinge_eccentricity_startSpecified {
                get {
                    return this.member_hinge_eccentricity_startFieldSpecified;
                }
                set {
                    this.member_hinge_eccentricity_startFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool member_hinge_eccentricity_end {
                get {
                    return this.member_hinge_eccentricity_endField;
                }
                set {
                    this.member_hinge_eccentricity_endField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool member_hinge_eccentricity_endSpecified {
                get {
                    return this.member_hinge_eccentricity_endFieldSpecified;
                }
                set {
                    this.member_hinge_eccentricity_endFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint start_eccentricity {
                get {
                    return this.start_eccentricityField;
                }
                set {
                    this.start_eccentricityField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool start_eccentricitySpecified {
                get {
                    return this.start_eccentricityFieldSpecified;
                }
                set {
                    this.start_eccentricityFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint end_eccentricity {
                get {
                    return this.end_eccentricityField;
                }
                set {
                    this.end_eccentricityField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool end_eccentricitySpecified {
                get {
                    return this.end_eccentricityFieldSpecified;
                }
                set {
                    this.end_eccentricityFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint subsoil {
                get {
                    return this.subsoilField;
                }
                set {
                    this.subsoilField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool subsoilSpecified {
                get {
                    return this.subsoilFieldSpecified;
                }
                set {
                    this.subsoilFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint nonlinearity {
                get {
                    return this.nonlinearityField;
                }
                set {
                    this.nonlinearityField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool nonlinearitySpecified {
                get {
                    return this.nonlinearityFieldSpecified;
                }
                set {
                    this.nonlinearityFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint result_section {
                get {
                    return this.result_sectionField;
                }
                set {
                    this.result_sectionField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool result_sectionSpecified {
                get {
                    return this.result_sectionFieldSpecified;
                }
                set {
                    this.result_sectionFieldSpecified = value;
                }
            }
        }
    }
}
