namespace SolverMi
{
    public partial class XML
{
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_isotropic_plastic_mises : SolverMi.XML.material_isotropic_base
        {
            private SolverMi.XML.diagram_xy diagram_stress_strainField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            private SolverMi.XML.material_nonlinear_behavior_type nonlinear_behaviorField;

            private bool nonlinear_behaviorFieldSpecified;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public SolverMi.XML.diagram_xy diagram_stress_strain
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

            /// <remarks/>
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

            /// <remarks/>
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

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public SolverMi.XML.material_nonlinear_behavior_type nonlinear_behavior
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

            /// <remarks/>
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
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_isotropic_plastic_member : SolverMi.XML.material_isotropic_base
        {
            private SolverMi.XML.diagram_xy diagram_stress_strainField;

            private SolverMi.XML.tension_stiffening_base tension_stiffeningField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            private SolverMi.XML.material_nonlinear_behavior_type nonlinear_behaviorField;

            private bool nonlinear_behaviorFieldSpecified;

            private bool damageField;

            private bool damageFieldSpecified;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public SolverMi.XML.diagram_xy diagram_stress_strain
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

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public SolverMi.XML.tension_stiffening_base tension_stiffening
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

            /// <remarks/>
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

            /// <remarks/>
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

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public SolverMi.XML.material_nonlinear_behavior_type nonlinear_behavior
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

            /// <remarks/>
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

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool damage
            {
                get
                {
                    return this.damageField;
                }
                set
                {
                    this.damageField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool damageSpecified
            {
                get
                {
                    return this.damageFieldSpecified;
                }
                set
                {
                    this.damageFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_isotropic_nonlinear_elastic_geotechnics_soil : SolverMi.XML.material_isotropic_base
        {
            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            private double cohesionField;

            private double friction_angleField;

            private double e_oedometric_referenceField;

            private double pressure_referenceField;

            private double m_powerField;

            private double structural_strength_coefficientField;

            private double shear_modus_initial_referenceField;

            private bool shear_modus_initial_referenceFieldSpecified;

            private double shear_strainthresholdField;

            private bool shear_strainthresholdFieldSpecified;

            /// <remarks/>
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

            /// <remarks/>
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

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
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

            /// <remarks/>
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

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_modus_initial_reference
            {
                get
                {
                    return this.shear_modus_initial_referenceField;
                }
                set
                {
                    this.shear_modus_initial_referenceField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool shear_modus_initial_referenceSpecified
            {
                get
                {
                    return this.shear_modus_initial_referenceFieldSpecified;
                }
                set
                {
                    this.shear_modus_initial_referenceFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_strainthreshold
            {
                get
                {
                    return this.shear_strainthresholdField;
                }
                set
                {
                    this.shear_strainthresholdField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool shear_strainthresholdSpecified
            {
                get
                {
                    return this.shear_strainthresholdFieldSpecified;
                }
                set
                {
                    this.shear_strainthresholdFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_isotropic_nonlinear_elastic_without_wall_tension_surface : SolverMi.XML.material_isotropic_base
        {
            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            /// <remarks/>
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

            /// <remarks/>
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

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_isotropic_nonlinear_elastic_masonry_surface : SolverMi.XML.material_isotropic_base
        {
            private double hardening_modulusField;

            private double ultimate_tensile_strength_xField;

            private double ultimate_tensile_strength_yField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double hardening_modulus
            {
                get
                {
                    return this.hardening_modulusField;
                }
                set
                {
                    this.hardening_modulusField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_tensile_strength_x
            {
                get
                {
                    return this.ultimate_tensile_strength_xField;
                }
                set
                {
                    this.ultimate_tensile_strength_xField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double ultimate_tensile_strength_y
            {
                get
                {
                    return this.ultimate_tensile_strength_yField;
                }
                set
                {
                    this.ultimate_tensile_strength_yField = value;
                }
            }

            /// <remarks/>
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

            /// <remarks/>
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

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_isotropic_nonlinear_elastic_mohr_coulomb : SolverMi.XML.material_isotropic_base
        {
            private SolverMi.XML.diagram_xy diagram_stress_strainField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public SolverMi.XML.diagram_xy diagram_stress_strain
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

            /// <remarks/>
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

            /// <remarks/>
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

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_isotropic_nonlinear_elastic_drucker_prager : SolverMi.XML.material_isotropic_base
        {
            private SolverMi.XML.diagram_xy diagram_stress_strainField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public SolverMi.XML.diagram_xy diagram_stress_strain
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

            /// <remarks/>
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

            /// <remarks/>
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

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_isotropic_nonlinear_elastic_tresca : SolverMi.XML.material_isotropic_base
        {
            private SolverMi.XML.diagram_xy diagram_stress_strainField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public SolverMi.XML.diagram_xy diagram_stress_strain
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

            /// <remarks/>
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

            /// <remarks/>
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

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_isotropic_nonlinear_elastic_mises : SolverMi.XML.material_isotropic_base
        {
            private SolverMi.XML.diagram_xy diagram_stress_strainField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public SolverMi.XML.diagram_xy diagram_stress_strain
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

            /// <remarks/>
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

            /// <remarks/>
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

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_isotropic_linear_elastic : SolverMi.XML.material_isotropic_base
        {
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_visco_isotropic_elastic_generalized_kelvin_chain))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_visco_isotropic_elastic_generalized_maxwell_chain))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_visco_isotropic_elastic_standard_linear_solid))]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_visco_base
        {
            private uint idField;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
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

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_visco_isotropic_elastic_generalized_kelvin_chain : SolverMi.XML.material_visco_base
        {
            private SolverMi.XML.viscoelastic_properties_creep_or_properities viscoelastic_propertiesField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public SolverMi.XML.viscoelastic_properties_creep_or_properities viscoelastic_properties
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

            /// <remarks/>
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

            /// <remarks/>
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

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_visco_isotropic_elastic_generalized_maxwell_chain : SolverMi.XML.material_visco_base
        {
            private SolverMi.XML.viscoelastic_properties_relaxation_or_properities viscoelastic_propertiesField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public SolverMi.XML.viscoelastic_properties_relaxation_or_properities viscoelastic_properties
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

            /// <remarks/>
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

            /// <remarks/>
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

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_visco_isotropic_elastic_standard_linear_solid : SolverMi.XML.material_visco_base
        {
            private SolverMi.XML.viscoelastic_parameters viscoelastic_propertiesField;

            private bool only_linear_elasticField;

            private bool only_linear_elasticFieldSpecified;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public SolverMi.XML.viscoelastic_parameters viscoelastic_properties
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

            /// <remarks/>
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

            /// <remarks/>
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

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_initial_strain_base_solid))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_initial_strain_base_surface))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(material_initial_strain_base_member))]
        public partial class material_initial_strain_base
        {
            private SolverMi.XML.diagram_xy initial_strain_diagramField;

            private uint idField;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public SolverMi.XML.diagram_xy initial_strain_diagram
            {
                get
                {
                    return this.initial_strain_diagramField;
                }
                set
                {
                    this.initial_strain_diagramField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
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

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_initial_strain_base_solid : SolverMi.XML.material_initial_strain_base
        {
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_initial_strain_base_surface : SolverMi.XML.material_initial_strain_base
        {
            private double eps_xField;

            private double eps_yField;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double eps_x
            {
                get
                {
                    return this.eps_xField;
                }
                set
                {
                    this.eps_xField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double eps_y
            {
                get
                {
                    return this.eps_yField;
                }
                set
                {
                    this.eps_yField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_initial_strain_base_member : SolverMi.XML.material_initial_strain_base
        {
            private double eps_xField;

            private double eps_yField;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double eps_x
            {
                get
                {
                    return this.eps_xField;
                }
                set
                {
                    this.eps_xField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double eps_y
            {
                get
                {
                    return this.eps_yField;
                }
                set
                {
                    this.eps_yField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(quaternion_type))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(rotation_matrix_type))]
        public partial class rotation_ref_base
        {
            private SolverMi.XML.coordinate_origin coordinate_originField;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public SolverMi.XML.coordinate_origin coordinate_origin
            {
                get
                {
                    return this.coordinate_originField;
                }
                set
                {
                    this.coordinate_originField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class quaternion_type : SolverMi.XML.rotation_ref_base
        {
            private double xField;

            private bool xFieldSpecified;

            private double yField;

            private bool yFieldSpecified;

            private double zField;

            private bool zFieldSpecified;

            private double wField;

            private bool wFieldSpecified;

            private uint idField;

            /// <remarks/>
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

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool xSpecified
            {
                get
                {
                    return this.xFieldSpecified;
                }
                set
                {
                    this.xFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double y
            {
                get
                {
                    return this.yField;
                }
                set
                {
                    this.yField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ySpecified
            {
                get
                {
                    return this.yFieldSpecified;
                }
                set
                {
                    this.yFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double z
            {
                get
                {
                    return this.zField;
                }
                set
                {
                    this.zField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool zSpecified
            {
                get
                {
                    return this.zFieldSpecified;
                }
                set
                {
                    this.zFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double w
            {
                get
                {
                    return this.wField;
                }
                set
                {
                    this.wField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool wSpecified
            {
                get
                {
                    return this.wFieldSpecified;
                }
                set
                {
                    this.wFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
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

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class rotation_matrix_type : SolverMi.XML.rotation_ref_base
        {
            private double r11Field;

            private double r12Field;

            private double r13Field;

            private double r21Field;

            private double r22Field;

            private double r23Field;

            private double r31Field;

            private double r32Field;

            private double r33Field;

            private uint idField;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double r11
            {
                get
                {
                    return this.r11Field;
                }
                set
                {
                    this.r11Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double r12
            {
                get
                {
                    return this.r12Field;
                }
                set
                {
                    this.r12Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double r13
            {
                get
                {
                    return this.r13Field;
                }
                set
                {
                    this.r13Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double r21
            {
                get
                {
                    return this.r21Field;
                }
                set
                {
                    this.r21Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double r22
            {
                get
                {
                    return this.r22Field;
                }
                set
                {
                    this.r22Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double r23
            {
                get
                {
                    return this.r23Field;
                }
                set
                {
                    this.r23Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double r31
            {
                get
                {
                    return this.r31Field;
                }
                set
                {
                    this.r31Field = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class material_developer : SolverMi.XML.material_base
        {
            private SolverMi.XML.diagram_xy diagram_1Field;

            private SolverMi.XML.diagram_xy diagram_2Field;

            private SolverMi.XML.diagram_xy diagram_3Field;

            private double elasticity_modulusField;

            private double shear_modulusField;

            private double poisson_ratioField;

            private double specific_weightField;

            private double saturated_specific_weightField;

            private bool saturated_specific_weightFieldSpecified;

            private double thermal_expansion_coefficientField;

            private int dllField;

            private int versionField;

            private int sub_versionField;

            private int[] array_intField;

            private double[] array_doubleField;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public SolverMi.XML.diagram_xy diagram_1
            {
                get
                {
                    return this.diagram_1Field;
                }
                set
                {
                    this.diagram_1Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public SolverMi.XML.diagram_xy diagram_2
            {
                get
                {
                    return this.diagram_2Field;
                }
                set
                {
                    this.diagram_2Field = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public SolverMi.XML.diagram_xy diagram_3
            {
                get
                {
                    return this.diagram_3Field;
                }
                set
                {
                    this.diagram_3Field = value;
                }
            }

            /// <remarks/>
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

            /// <remarks/>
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

            /// <remarks/>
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

            /// <remarks/>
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

            /// <remarks/>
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

            /// <remarks/>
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

            /// <remarks/>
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

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int dll
            {
                get
                {
                    return this.dllField;
                }
                set
                {
                    this.dllField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int version
            {
                get
                {
                    return this.versionField;
                }
                set
                {
                    this.versionField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int sub_version
            {
                get
                {
                    return this.sub_versionField;
                }
                set
                {
                    this.sub_versionField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public int[] array_int
            {
                get
                {
                    return this.array_intField;
                }
                set
                {
                    this.array_intField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double[] array_double
            {
                get
                {
                    return this.array_doubleField;
                }
                set
                {
                    this.array_doubleField = value;
                }
            }
        }
}
}
