namespace SolverMi
{

    public partial class XML
    {

        /// <remarks/>
        public partial class deactivate_nonlinearities
        {

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool contactsSpecified
            {
                get
                {
                    return this.contactsFieldSpecified;
                }
                set
                {
                    this.contactsFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool nodal_releases
            {
                get
                {
                    return this.nodal_releasesField;
                }
                set
                {
                    this.nodal_releasesField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool nodal_releasesSpecified
            {
                get
                {
                    return this.nodal_releasesFieldSpecified;
                }
                set
                {
                    this.nodal_releasesFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool nodal_supports
            {
                get
                {
                    return this.nodal_supportsField;
                }
                set
                {
                    this.nodal_supportsField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool nodal_supportsSpecified
            {
                get
                {
                    return this.nodal_supportsFieldSpecified;
                }
                set
                {
                    this.nodal_supportsFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool line_supports
            {
                get
                {
                    return this.line_supportsField;
                }
                set
                {
                    this.line_supportsField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool line_supportsSpecified
            {
                get
                {
                    return this.line_supportsFieldSpecified;
                }
                set
                {
                    this.line_supportsFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool member_subsoils
            {
                get
                {
                    return this.member_subsoilsField;
                }
                set
                {
                    this.member_subsoilsField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool member_subsoilsSpecified
            {
                get
                {
                    return this.member_subsoilsFieldSpecified;
                }
                set
                {
                    this.member_subsoilsFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool surface_subsoils
            {
                get
                {
                    return this.surface_subsoilsField;
                }
                set
                {
                    this.surface_subsoilsField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool surface_subsoilsSpecified
            {
                get
                {
                    return this.surface_subsoilsFieldSpecified;
                }
                set
                {
                    this.surface_subsoilsFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public bool surface_nonlinearity_types
            {
                get
                {
                    return this.surface_nonlinearity_typesField;
                }
                set
                {
                    this.surface_nonlinearity_typesField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool surface_nonlinearity_typesSpecified
            {
                get
                {
                    return this.surface_nonlinearity_typesFieldSpecified;
                }
                set
                {
                    this.surface_nonlinearity_typesFieldSpecified = value;
                }
            }
        }

        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public  class deactivation_type
        {

            private deactivate_nonlinearities nonlinearitiesField;

            private references_type nodesField;

            private references_type membersField;

            private references_type surfacesField;

            private references_type solidsField;

            private contacts_deactivation contactsField;

            private nodal_support_deactivate[] nodal_supportsField;

            private line_support_deactivate[] line_supportsField;

            private references_type subsoil_on_membersField;

            private references_type subsoil_on_surfacesField;

            private member_section_physical_properties_deactivate member_section_physical_propertiesField;

            private surface_section_layers_deactivation_container surface_section_layersField;

            private surface_section_partial_deactivation_container surface_section_partialField;

            private deactivation_typeLoads[] loadsField;

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public deactivate_nonlinearities nonlinearities
            {
                get
                {
                    return this.nonlinearitiesField;
                }
                set
                {
                    this.nonlinearitiesField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public references_type nodes
            {
                get
                {
                    return this.nodesField;
                }
                set
                {
                    this.nodesField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public references_type members
            {
                get
                {
                    return this.membersField;
                }
                set
                {
                    this.membersField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public references_type surfaces
            {
                get
                {
                    return this.surfacesField;
                }
                set
                {
                    this.surfacesField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public references_type solids
            {
                get
                {
                    return this.solidsField;
                }
                set
                {
                    this.solidsField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public contacts_deactivation contacts
            {
                get
                {
                    return this.contactsField;
                }
                set
                {
                    this.contactsField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlArrayItemAttribute("support", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
            public nodal_support_deactivate[] nodal_supports
            {
                get
                {
                    return this.nodal_supportsField;
                }
                set
                {
                    this.nodal_supportsField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            [System.Xml.Serialization.XmlArrayItemAttribute("support", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
            public line_support_deactivate[] line_supports
            {
                get
                {
                    return this.line_supportsField;
                }
                set
                {
                    this.line_supportsField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public references_type subsoil_on_members
            {
                get
                {
                    return this.subsoil_on_membersField;
                }
                set
                {
                    this.subsoil_on_membersField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public references_type subsoil_on_surfaces
            {
                get
                {
                    return this.subsoil_on_surfacesField;
                }
                set
                {
                    this.subsoil_on_surfacesField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_section_physical_properties_deactivate member_section_physical_properties
            {
                get
                {
                    return this.member_section_physical_propertiesField;
                }
                set
                {
                    this.member_section_physical_propertiesField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_section_layers_deactivation_container surface_section_layers
            {
                get
                {
                    return this.surface_section_layersField;
                }
                set
                {
                    this.surface_section_layersField = value;
                }
            }

            [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public surface_section_partial_deactivation_container surface_section_partial
            {
                get
                {
                    return this.surface_section_partialField;
                }
                set
                {
                    this.surface_section_partialField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("loads", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public deactivation_typeLoads[] loads
            {
                get
                {
                    return this.loadsField;
                }
                set
                {
                    this.loadsField = value;
                }
            }
        }

        /// <remarks/>
        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class nodal_support_deactivate : nodal_support_modification_base
        {

            private direction[] specific_directionsField;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction[] specific_directions
            {
                get
                {
                    return this.specific_directionsField;
                }
                set
                {
                    this.specific_directionsField = value;
                }
            }
        }

        /// <remarks/>
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(nodal_support_modification_factor))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(nodal_support_deactivate))]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class nodal_support_modification_base
        {

            private uint[] refsField;

            private uint[] specific_nodesField;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs
            {
                get
                {
                    return this.refsField;
                }
                set
                {
                    this.refsField = value;
                }
            }
            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] specific_nodes
            {
                get
                {
                    return this.specific_nodesField;
                }
                set
                {
                    this.specific_nodesField = value;
                }
            }
        }

        /// <remarks/>
        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class nodal_support_modification_factor : nodal_support_modification_base
        {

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

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_x_factor
            {
                get
                {
                    return this.translation_x_factorField;
                }
                set
                {
                    this.translation_x_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_x_factorSpecified
            {
                get
                {
                    return this.translation_x_factorFieldSpecified;
                }
                set
                {
                    this.translation_x_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_y_factor
            {
                get
                {
                    return this.translation_y_factorField;
                }
                set
                {
                    this.translation_y_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_y_factorSpecified
            {
                get
                {
                    return this.translation_y_factorFieldSpecified;
                }
                set
                {
                    this.translation_y_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_z_factor
            {
                get
                {
                    return this.translation_z_factorField;
                }
                set
                {
                    this.translation_z_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_z_factorSpecified
            {
                get
                {
                    return this.translation_z_factorFieldSpecified;
                }
                set
                {
                    this.translation_z_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_phi_x_factor
            {
                get
                {
                    return this.rotation_phi_x_factorField;
                }
                set
                {
                    this.rotation_phi_x_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_phi_x_factorSpecified
            {
                get
                {
                    return this.rotation_phi_x_factorFieldSpecified;
                }
                set
                {
                    this.rotation_phi_x_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_phi_y_factor
            {
                get
                {
                    return this.rotation_phi_y_factorField;
                }
                set
                {
                    this.rotation_phi_y_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_phi_y_factorSpecified
            {
                get
                {
                    return this.rotation_phi_y_factorFieldSpecified;
                }
                set
                {
                    this.rotation_phi_y_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_phi_z_factor
            {
                get
                {
                    return this.rotation_phi_z_factorField;
                }
                set
                {
                    this.rotation_phi_z_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_phi_z_factorSpecified
            {
                get
                {
                    return this.rotation_phi_z_factorFieldSpecified;
                }
                set
                {
                    this.rotation_phi_z_factorFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class line_support_deactivate : line_support_modification_base
        {

            private direction[] specific_directionsField;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public direction[] specific_directions
            {
                get
                {
                    return this.specific_directionsField;
                }
                set
                {
                    this.specific_directionsField = value;
                }
            }
        }

        /// <remarks/>
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(line_support_modification_factor))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(line_support_deactivate))]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class line_support_modification_base
        {

            private uint[] refsField;

            private uint[] specific_linesField;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs
            {
                get
                {
                    return this.refsField;
                }
                set
                {
                    this.refsField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] specific_lines
            {
                get
                {
                    return this.specific_linesField;
                }
                set
                {
                    this.specific_linesField = value;
                }
            }
        }

        /// <remarks/>
        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class line_support_modification_factor : line_support_modification_base
        {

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

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_x_factor
            {
                get
                {
                    return this.translation_x_factorField;
                }
                set
                {
                    this.translation_x_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_x_factorSpecified
            {
                get
                {
                    return this.translation_x_factorFieldSpecified;
                }
                set
                {
                    this.translation_x_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_y_factor
            {
                get
                {
                    return this.translation_y_factorField;
                }
                set
                {
                    this.translation_y_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_y_factorSpecified
            {
                get
                {
                    return this.translation_y_factorFieldSpecified;
                }
                set
                {
                    this.translation_y_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_z_factor
            {
                get
                {
                    return this.translation_z_factorField;
                }
                set
                {
                    this.translation_z_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_z_factorSpecified
            {
                get
                {
                    return this.translation_z_factorFieldSpecified;
                }
                set
                {
                    this.translation_z_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_phi_x_factor
            {
                get
                {
                    return this.rotation_phi_x_factorField;
                }
                set
                {
                    this.rotation_phi_x_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_phi_x_factorSpecified
            {
                get
                {
                    return this.rotation_phi_x_factorFieldSpecified;
                }
                set
                {
                    this.rotation_phi_x_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_phi_y_factor
            {
                get
                {
                    return this.rotation_phi_y_factorField;
                }
                set
                {
                    this.rotation_phi_y_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_phi_y_factorSpecified
            {
                get
                {
                    return this.rotation_phi_y_factorFieldSpecified;
                }
                set
                {
                    this.rotation_phi_y_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_phi_z_factor
            {
                get
                {
                    return this.rotation_phi_z_factorField;
                }
                set
                {
                    this.rotation_phi_z_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_phi_z_factorSpecified
            {
                get
                {
                    return this.rotation_phi_z_factorFieldSpecified;
                }
                set
                {
                    this.rotation_phi_z_factorFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
        public class deactivation_typeLoads
        {

            private uint[] nodal_loadField;

            private uint[] line_loadField;

            private uint[] member_loadField;

            private uint[] surface_loadField;

            private uint[] free_loadField;

            private uint[] solid_loadField;

            private uint[] specific_lcField;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] nodal_load
            {
                get
                {
                    return this.nodal_loadField;
                }
                set
                {
                    this.nodal_loadField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] line_load
            {
                get
                {
                    return this.line_loadField;
                }
                set
                {
                    this.line_loadField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] member_load
            {
                get
                {
                    return this.member_loadField;
                }
                set
                {
                    this.member_loadField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] surface_load
            {
                get
                {
                    return this.surface_loadField;
                }
                set
                {
                    this.surface_loadField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] free_load
            {
                get
                {
                    return this.free_loadField;
                }
                set
                {
                    this.free_loadField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] solid_load
            {
                get
                {
                    return this.solid_loadField;
                }
                set
                {
                    this.solid_loadField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] specific_lc
            {
                get
                {
                    return this.specific_lcField;
                }
                set
                {
                    this.specific_lcField = value;
                }
            }
        }

        /// <remarks/>
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_subsoil_modification_factor))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(surface_subsoil_deactivate))]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class surface_subsoil_modification_base
        {

            private uint[] refsField;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs
            {
                get
                {
                    return this.refsField;
                }
                set
                {
                    this.refsField = value;
                }
            }
        }

        /// <remarks/>
        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class surface_subsoil_modification_factor : surface_subsoil_modification_base
        {

            private double translation_x_factorField;

            private bool translation_x_factorFieldSpecified;

            private double translation_y_factorField;

            private bool translation_y_factorFieldSpecified;

            private double translation_z_factorField;

            private bool translation_z_factorFieldSpecified;

            private double shear_xz_factorField;

            private bool shear_xz_factorFieldSpecified;

            private double shear_yz_factorField;

            private bool shear_yz_factorFieldSpecified;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_x_factor
            {
                get
                {
                    return this.translation_x_factorField;
                }
                set
                {
                    this.translation_x_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_x_factorSpecified
            {
                get
                {
                    return this.translation_x_factorFieldSpecified;
                }
                set
                {
                    this.translation_x_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_y_factor
            {
                get
                {
                    return this.translation_y_factorField;
                }
                set
                {
                    this.translation_y_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_y_factorSpecified
            {
                get
                {
                    return this.translation_y_factorFieldSpecified;
                }
                set
                {
                    this.translation_y_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_z_factor
            {
                get
                {
                    return this.translation_z_factorField;
                }
                set
                {
                    this.translation_z_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_z_factorSpecified
            {
                get
                {
                    return this.translation_z_factorFieldSpecified;
                }
                set
                {
                    this.translation_z_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_xz_factor
            {
                get
                {
                    return this.shear_xz_factorField;
                }
                set
                {
                    this.shear_xz_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool shear_xz_factorSpecified
            {
                get
                {
                    return this.shear_xz_factorFieldSpecified;
                }
                set
                {
                    this.shear_xz_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_yz_factor
            {
                get
                {
                    return this.shear_yz_factorField;
                }
                set
                {
                    this.shear_yz_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool shear_yz_factorSpecified
            {
                get
                {
                    return this.shear_yz_factorFieldSpecified;
                }
                set
                {
                    this.shear_yz_factorFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class surface_subsoil_deactivate : surface_subsoil_modification_base
        {
        }

        /// <remarks/>
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_subsoil_modification_factor))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(member_subsoil_deactivate))]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class member_subsoil_modification_base
        {

            private uint[] refsField;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] refs
            {
                get
                {
                    return this.refsField;
                }
                set
                {
                    this.refsField = value;
                }
            }
        }

        /// <remarks/>
        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class member_subsoil_modification_factor : member_subsoil_modification_base
        {

            private double translation_x_factorField;

            private bool translation_x_factorFieldSpecified;

            private double translation_y_factorField;

            private bool translation_y_factorFieldSpecified;

            private double translation_z_factorField;

            private bool translation_z_factorFieldSpecified;

            private double shear_x_factorField;

            private bool shear_x_factorFieldSpecified;

            private double shear_y_factorField;

            private bool shear_y_factorFieldSpecified;

            private double shear_z_factorField;

            private bool shear_z_factorFieldSpecified;

            private double rotation_phi_x_factorField;

            private bool rotation_phi_x_factorFieldSpecified;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_x_factor
            {
                get
                {
                    return this.translation_x_factorField;
                }
                set
                {
                    this.translation_x_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_x_factorSpecified
            {
                get
                {
                    return this.translation_x_factorFieldSpecified;
                }
                set
                {
                    this.translation_x_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_y_factor
            {
                get
                {
                    return this.translation_y_factorField;
                }
                set
                {
                    this.translation_y_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_y_factorSpecified
            {
                get
                {
                    return this.translation_y_factorFieldSpecified;
                }
                set
                {
                    this.translation_y_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_z_factor
            {
                get
                {
                    return this.translation_z_factorField;
                }
                set
                {
                    this.translation_z_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_z_factorSpecified
            {
                get
                {
                    return this.translation_z_factorFieldSpecified;
                }
                set
                {
                    this.translation_z_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_x_factor
            {
                get
                {
                    return this.shear_x_factorField;
                }
                set
                {
                    this.shear_x_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool shear_x_factorSpecified
            {
                get
                {
                    return this.shear_x_factorFieldSpecified;
                }
                set
                {
                    this.shear_x_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_y_factor
            {
                get
                {
                    return this.shear_y_factorField;
                }
                set
                {
                    this.shear_y_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool shear_y_factorSpecified
            {
                get
                {
                    return this.shear_y_factorFieldSpecified;
                }
                set
                {
                    this.shear_y_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double shear_z_factor
            {
                get
                {
                    return this.shear_z_factorField;
                }
                set
                {
                    this.shear_z_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool shear_z_factorSpecified
            {
                get
                {
                    return this.shear_z_factorFieldSpecified;
                }
                set
                {
                    this.shear_z_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double rotation_phi_x_factor
            {
                get
                {
                    return this.rotation_phi_x_factorField;
                }
                set
                {
                    this.rotation_phi_x_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool rotation_phi_x_factorSpecified
            {
                get
                {
                    return this.rotation_phi_x_factorFieldSpecified;
                }
                set
                {
                    this.rotation_phi_x_factorFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class member_subsoil_deactivate : member_subsoil_modification_base
        {
        }

        /// <remarks/>
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(line_hinge_modification_factor))]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public class line_hinge_modification_base
        {

            private uint surfaceField;

            private uint[] specific_linesField;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint surface
            {
                get
                {
                    return this.surfaceField;
                }
                set
                {
                    this.surfaceField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public uint[] specific_lines
            {
                get
                {
                    return this.specific_linesField;
                }
                set
                {
                    this.specific_linesField = value;
                }
            }
        }

        /// <remarks/>
        [System.SerializableAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class line_hinge_modification_factor : line_hinge_modification_base
        {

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
            public double translation_x_factor
            {
                get
                {
                    return this.translation_x_factorField;
                }
                set
                {
                    this.translation_x_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_x_factorSpecified
            {
                get
                {
                    return this.translation_x_factorFieldSpecified;
                }
                set
                {
                    this.translation_x_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_y_factor
            {
                get
                {
                    return this.translation_y_factorField;
                }
                set
                {
                    this.translation_y_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_y_factorSpecified
            {
                get
                {
                    return this.translation_y_factorFieldSpecified;
                }
                set
                {
                    this.translation_y_factorFieldSpecified = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public double translation_z_factor
            {
                get
                {
                    return this.translation_z_factorField;
                }
                set
                {
                    this.translation_z_factorField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool translation_z_factorSpecified
            {
                get
                {
                    return this.translation_z_factorFieldSpecified;
                }
                set
                {
                    this.translation_z_factorFieldSpecified = value;
                }
            }
        }
    }

}
