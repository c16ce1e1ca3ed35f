using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SolverMi
{
    public partial class XML
    {
        public partial class member_load_concentrated_strain
        {
            [XmlAttribute()]
            public double[] values
            {
                get
                {
                    return this.valuesField;
                }
                set
                {
                    this.valuesField = value;
                }
            }

            [XmlAttribute()]
            public double[] distances
            {
                get
                {
                    return this.distancesField;
                }
                set
                {
                    this.distancesField = value;
                }
            }

            [XmlAttribute()]
            public distance_projection_type distance_on
            {
                get
                {
                    return this.distance_onField;
                }
                set
                {
                    this.distance_onField = value;
                }
            }

            [XmlIgnore()]
            public bool distance_onSpecified
            {
                get
                {
                    return this.distance_onFieldSpecified;
                }
                set
                {
                    this.distance_onFieldSpecified = value;
                }
            }

            [XmlAttribute()]
            public distance_type type
            {
                get
                {
                    return this.typeField;
                }
                set
                {
                    this.typeField = value;
                }
            }
        }

        [Serializable()]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public partial class member_load_concentrated_local_strain
        {
            private translation_direction directionField;

            private double[] valuesField;

            private double[] distancesField;

            private distance_type typeField;

            [XmlAttribute()]
            public translation_direction direction
            {
                get
                {
                    return this.directionField;
                }
                set
                {
                    this.directionField = value;
                }
            }

            [XmlAttribute()]
            public double[] values
            {
                get
                {
                    return this.valuesField;
                }
                set
                {
                    this.valuesField = value;
                }
            }

            [XmlAttribute()]
            public double[] distances
            {
                get
                {
                    return this.distancesField;
                }
                set
                {
                    this.distancesField = value;
                }
            }

            [XmlAttribute()]
            public distance_type type
            {
                get
                {
                    return this.typeField;
                }
                set
                {
                    this.typeField = value;
                }
            }
        }
        [Serializable()]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public partial class member_load_uniform_strain
        {

            private rotation_base rotationField;

            private translation_direction directionField;

            private double valueField;

            private projection_type onField;

            [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public rotation_base rotation
            {
                get
                {
                    return this.rotationField;
                }
                set
                {
                    this.rotationField = value;
                }
            }

            [XmlAttribute()]
            public translation_direction direction
            {
                get
                {
                    return this.directionField;
                }
                set
                {
                    this.directionField = value;
                }
            }

            [XmlAttribute()]
            public double value
            {
                get
                {
                    return this.valueField;
                }
                set
                {
                    this.valueField = value;
                }
            }

            [XmlAttribute()]
            public projection_type on
            {
                get
                {
                    return this.onField;
                }
                set
                {
                    this.onField = value;
                }
            }
        }

        [Serializable()]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public partial class member_load_uniform_local_strain
        {
            private translation_direction directionField;

            private double valueField;

            [XmlAttribute()]
            public translation_direction direction
            {
                get
                {
                    return this.directionField;
                }
                set
                {
                    this.directionField = value;
                }
            }

            [XmlAttribute()]
            public double value
            {
                get
                {
                    return this.valueField;
                }
                set
                {
                    this.valueField = value;
                }
            }
        }

        [Serializable()]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public partial class member_load_local_strain_absolut
        {

            private translation_direction directionField;

            private double valueField;

            [XmlAttribute()]
            public translation_direction direction
            {
                get
                {
                    return this.directionField;
                }
                set
                {
                    this.directionField = value;
                }
            }

            [XmlAttribute()]
            public double value
            {
                get
                {
                    return this.valueField;
                }
                set
                {
                    this.valueField = value;
                }
            }
        }
        [Serializable()]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public partial class member_load_variable_temperature
        {

            private translation_direction directionField;

            private double[] valuesField;

            private double[] deltaTField;

            private double[] distancesField;

            private distance_type typeField;

            [XmlAttribute()]
            public translation_direction direction
            {
                get
                {
                    return this.directionField;
                }
                set
                {
                    this.directionField = value;
                }
            }

            [XmlAttribute()]
            public double[] values
            {
                get
                {
                    return this.valuesField;
                }
                set
                {
                    this.valuesField = value;
                }
            }

            [XmlAttribute()]
            public double[] deltaT
            {
                get
                {
                    return this.deltaTField;
                }
                set
                {
                    this.deltaTField = value;
                }
            }

            [XmlAttribute()]
            public double[] distances
            {
                get
                {
                    return this.distancesField;
                }
                set
                {
                    this.distancesField = value;
                }
            }

            [XmlAttribute()]
            public distance_type type
            {
                get
                {
                    return this.typeField;
                }
                set
                {
                    this.typeField = value;
                }
            }
        }
        [Serializable()]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public partial class member_load_uniform_temperature
        {

            private translation_direction directionField;

            private double valueField;

            private double deltaTField;

            private bool deltaTFieldSpecified;

            [XmlAttribute()]
            public translation_direction direction
            {
                get
                {
                    return this.directionField;
                }
                set
                {
                    this.directionField = value;
                }
            }

            [XmlAttribute()]
            public double value
            {
                get
                {
                    return this.valueField;
                }
                set
                {
                    this.valueField = value;
                }
            }

            [XmlAttribute()]
            public double deltaT
            {
                get
                {
                    return this.deltaTField;
                }
                set
                {
                    this.deltaTField = value;
                }
            }

            [XmlIgnore()]
            public bool deltaTSpecified
            {
                get
                {
                    return this.deltaTFieldSpecified;
                }
                set
                {
                    this.deltaTFieldSpecified = value;
                }
            }
        }

        [Serializable()]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public partial class member_load_initial_prestress
        {
            private double valueField;

            [XmlAttribute()]
            public double value
            {
                get
                {
                    return this.valueField;
                }
                set
                {
                    this.valueField = value;
                }
            }
        }
        [Serializable()]
        [XmlInclude(typeof(XML.member_load_ff_base))]
        [XmlInclude(typeof(XML.member_form_finding))]
        [XmlInclude(typeof(XML.member_load_base))]
        [XmlInclude(typeof(XML.member_mass))]
        [XmlInclude(typeof(XML.member_rotary_motion))]
        [XmlInclude(typeof(XML.member_rotation))]
        [XmlInclude(typeof(XML.member_strain))]
        [XmlInclude(typeof(XML.member_temperature))]
        [XmlInclude(typeof(XML.member_force_moment))]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public partial class member_load_base_all
        {
            private uint idField;

            private string noteField;

            [XmlAttribute()]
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

            [XmlAttribute()]
            public string note
            {
                get
                {
                    return this.noteField;
                }
                set
                {
                    this.noteField = value;
                }
            }
        }

        [Serializable()]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [XmlInclude(typeof(member_form_finding))]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]

        public partial class member_load_ff_base : XML.member_load_base_all
        {
            private member_set_type[] member_setField;

            [XmlElement("member_set", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_set_type[] member_set
            {
                get
                {
                    return this.member_setField;
                }
                set
                {
                    this.member_setField = value;
                }
            }
        }

        [Serializable()]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public partial class member_form_finding : XML.member_load_ff_base
        {
            private member_load_average_form_finding[] average_loadField;

            private member_load_minimal_form_finding[] minimal_loadField;

            private member_load_maximal_form_finding[] maximal_loadField;

            private member_load_density_form_finding[] load_densityField;

            private member_load_horizontal_component_form_finding[] horizontal_load_componentField;

            private member_load_at_the_start_form_finding[] load_at_the_startField;

            private member_load_at_the_end_form_finding[] load_at_the_endField;

            private member_load_minimum_at_the_start_form_finding[] minimum_load_at_the_startField;

            private member_load_minimum_at_the_end_form_finding[] minimum_load_at_the_endField;

            private member_load_lenght_resulting_absolute_form_finding[] lenght_resulting_absoluteField;

            private member_load_lenght_resulting_relative_form_finding[] lenght_resulting_relativeField;

            private member_load_lenght_undeformed_absolute_form_finding[] lenght_undeformed_absoluteField;

            private member_load_lenght_undeformed_relative_form_finding[] lenght_undeformed_relativeField;

            private member_load_sag_resulting_absolute_form_finding[] sag_resulting_absoluteField;

            private member_load_sag_resulting_relative_form_finding[] sag_resulting_relativeField;

            private member_load_sag_low_point_absolute_form_finding[] sag_low_point_absoluteField;

            private member_load_sag_low_point_relative_form_finding[] sag_low_point_relativeField;

            private member_load_end_prestress_form_finding[] end_prestressField;

            [XmlElement("average_load", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_average_form_finding[] average_load
            {
                get
                {
                    return this.average_loadField;
                }
                set
                {
                    this.average_loadField = value;
                }
            }

            [XmlElement("minimal_load", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_minimal_form_finding[] minimal_load
            {
                get
                {
                    return this.minimal_loadField;
                }
                set
                {
                    this.minimal_loadField = value;
                }
            }

            [XmlElement("maximal_load", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_maximal_form_finding[] maximal_load
            {
                get
                {
                    return this.maximal_loadField;
                }
                set
                {
                    this.maximal_loadField = value;
                }
            }

            [XmlElement("load_density", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_density_form_finding[] load_density
            {
                get
                {
                    return this.load_densityField;
                }
                set
                {
                    this.load_densityField = value;
                }
            }

            [XmlElement("horizontal_load_component", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_horizontal_component_form_finding[] horizontal_load_component
            {
                get
                {
                    return this.horizontal_load_componentField;
                }
                set
                {
                    this.horizontal_load_componentField = value;
                }
            }

            [XmlElement("load_at_the_start", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_at_the_start_form_finding[] load_at_the_start
            {
                get
                {
                    return this.load_at_the_startField;
                }
                set
                {
                    this.load_at_the_startField = value;
                }
            }

            [XmlElement("load_at_the_end", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_at_the_end_form_finding[] load_at_the_end
            {
                get
                {
                    return this.load_at_the_endField;
                }
                set
                {
                    this.load_at_the_endField = value;
                }
            }

            [XmlElement("minimum_load_at_the_start", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_minimum_at_the_start_form_finding[] minimum_load_at_the_start
            {
                get
                {
                    return this.minimum_load_at_the_startField;
                }
                set
                {
                    this.minimum_load_at_the_startField = value;
                }
            }

            [XmlElement("minimum_load_at_the_end", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_minimum_at_the_end_form_finding[] minimum_load_at_the_end
            {
                get
                {
                    return this.minimum_load_at_the_endField;
                }
                set
                {
                    this.minimum_load_at_the_endField = value;
                }
            }

            [XmlElement("lenght_resulting_absolute", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_lenght_resulting_absolute_form_finding[] lenght_resulting_absolute
            {
                get
                {
                    return this.lenght_resulting_absoluteField;
                }
                set
                {
                    this.lenght_resulting_absoluteField = value;
                }
            }

            [XmlElement("lenght_resulting_relative", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_lenght_resulting_relative_form_finding[] lenght_resulting_relative
            {
                get
                {
                    return this.lenght_resulting_relativeField;
                }
                set
                {
                    this.lenght_resulting_relativeField = value;
                }
            }

            [XmlElement("lenght_undeformed_absolute", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_lenght_undeformed_absolute_form_finding[] lenght_undeformed_absolute
            {
                get
                {
                    return this.lenght_undeformed_absoluteField;
                }
                set
                {
                    this.lenght_undeformed_absoluteField = value;
                }
            }

            [XmlElement("lenght_undeformed_relative", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_lenght_undeformed_relative_form_finding[] lenght_undeformed_relative
            {
                get
                {
                    return this.lenght_undeformed_relativeField;
                }
                set
                {
                    this.lenght_undeformed_relativeField = value;
                }
            }

            [XmlElement("sag_resulting_absolute", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_sag_resulting_absolute_form_finding[] sag_resulting_absolute
            {
                get
                {
                    return this.sag_resulting_absoluteField;
                }
                set
                {
                    this.sag_resulting_absoluteField = value;
                }
            }

            [XmlElement("sag_resulting_relative", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_sag_resulting_relative_form_finding[] sag_resulting_relative
            {
                get
                {
                    return this.sag_resulting_relativeField;
                }
                set
                {
                    this.sag_resulting_relativeField = value;
                }
            }

            [XmlElement("sag_low_point_absolute", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_sag_low_point_absolute_form_finding[] sag_low_point_absolute
            {
                get
                {
                    return this.sag_low_point_absoluteField;
                }
                set
                {
                    this.sag_low_point_absoluteField = value;
                }
            }

            [XmlElement("sag_low_point_relative", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_sag_low_point_relative_form_finding[] sag_low_point_relative
            {
                get
                {
                    return this.sag_low_point_relativeField;
                }
                set
                {
                    this.sag_low_point_relativeField = value;
                }
            }

            [XmlElement("end_prestress", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_end_prestress_form_finding[] end_prestress
            {
                get
                {
                    return this.end_prestressField;
                }
                set
                {
                    this.end_prestressField = value;
                }
            }
        }

        [Serializable()]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [XmlInclude(typeof(member_mass))]
        [XmlInclude(typeof(member_rotary_motion))]
        [XmlInclude(typeof(member_rotation))]
        [XmlInclude(typeof(member_strain))]
        [XmlInclude(typeof(member_temperature))]
        [XmlInclude(typeof(member_force_moment))]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public partial class member_load_base : XML.member_load_base_all
        {
            private uint[] membersField;

            [XmlAttribute()]
            public uint[] members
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
        }

        [Serializable()]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public partial class member_mass : XML.member_load_base
        {
            private member_load_uniform_local_mass[] uniform_massField;

            private member_load_concentrated_local_mass[] concentrated_massField;

            private member_load_variable_local_mass[] variable_massField;

            [XmlElement("uniform_mass", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_uniform_local_mass[] uniform_mass
            {
                get
                {
                    return this.uniform_massField;
                }
                set
                {
                    this.uniform_massField = value;
                }
            }

            [XmlElement("concentrated_mass", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_concentrated_local_mass[] concentrated_mass
            {
                get
                {
                    return this.concentrated_massField;
                }
                set
                {
                    this.concentrated_massField = value;
                }
            }

            [XmlElement("variable_mass", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_variable_local_mass[] variable_mass
            {
                get
                {
                    return this.variable_massField;
                }
                set
                {
                    this.variable_massField = value;
                }
            }
        }
        [Serializable()]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public partial class member_load_uniform_local_mass
        {
            private mass_translation_direction directionField;

            private double valueField;

            [XmlAttribute()]
            public mass_translation_direction direction
            {
                get
                {
                    return this.directionField;
                }
                set
                {
                    this.directionField = value;
                }
            }

            [XmlAttribute()]
            public double value
            {
                get
                {
                    return this.valueField;
                }
                set
                {
                    this.valueField = value;
                }
            }
        }

        [Serializable()]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public partial class member_load_concentrated_local_mass
        {

            private mass_translation_direction directionField;

            private double[] valuesField;

            private double[] distancesField;

            private distance_type typeField;

            [XmlAttribute()]
            public mass_translation_direction direction
            {
                get
                {
                    return this.directionField;
                }
                set
                {
                    this.directionField = value;
                }
            }

            [XmlAttribute()]
            public double[] values
            {
                get
                {
                    return this.valuesField;
                }
                set
                {
                    this.valuesField = value;
                }
            }

            [XmlAttribute()]
            public double[] distances
            {
                get
                {
                    return this.distancesField;
                }
                set
                {
                    this.distancesField = value;
                }
            }

            [XmlAttribute()]
            public distance_type type
            {
                get
                {
                    return this.typeField;
                }
                set
                {
                    this.typeField = value;
                }
            }
        }

        [Serializable()]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public partial class member_load_variable_local_mass
        {

            private mass_translation_direction directionField;

            private double[] valuesField;

            private double[] distancesField;

            private distance_type typeField;

            [XmlAttribute()]
            public mass_translation_direction direction
            {
                get
                {
                    return this.directionField;
                }
                set
                {
                    this.directionField = value;
                }
            }

            [XmlAttribute()]
            public double[] values
            {
                get
                {
                    return this.valuesField;
                }
                set
                {
                    this.valuesField = value;
                }
            }

            [XmlAttribute()]
            public double[] distances
            {
                get
                {
                    return this.distancesField;
                }
                set
                {
                    this.distancesField = value;
                }
            }

            [XmlAttribute()]
            public distance_type type
            {
                get
                {
                    return this.typeField;
                }
                set
                {
                    this.typeField = value;
                }
            }
        }
        [Serializable()]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public partial class member_rotary_motion : XML.member_load_base
        {
            private member_load_rotary_motion[] rotary_motionField;

            [XmlElement("rotary_motion", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_rotary_motion[] rotary_motion
            {
                get
                {
                    return this.rotary_motionField;
                }
                set
                {
                    this.rotary_motionField = value;
                }
            }
        }
        [Serializable()]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public partial class member_rotation : XML.member_load_base
        {
            private member_load_uniform_local_rotation[] uniform_localField;

            private member_load_uniform_rotation[] uniformField;

            private member_load_concentrated_local_rotation[] concentrated_localField;

            private member_load_concentrated_rotation[] concentratedField;

            private member_load_variable_local_rotation[] variable_localField;

            private member_load_variable_rotation[] variableField;

            [XmlElement("uniform_local", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_uniform_local_rotation[] uniform_local
            {
                get
                {
                    return this.uniform_localField;
                }
                set
                {
                    this.uniform_localField = value;
                }
            }

            [XmlElement("uniform", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_uniform_rotation[] uniform
            {
                get
                {
                    return this.uniformField;
                }
                set
                {
                    this.uniformField = value;
                }
            }

            [XmlElement("concentrated_local", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_concentrated_local_rotation[] concentrated_local
            {
                get
                {
                    return this.concentrated_localField;
                }
                set
                {
                    this.concentrated_localField = value;
                }
            }

            [XmlElement("concentrated", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_concentrated_rotation[] concentrated
            {
                get
                {
                    return this.concentratedField;
                }
                set
                {
                    this.concentratedField = value;
                }
            }

            [XmlElement("variable_local", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_variable_local_rotation[] variable_local
            {
                get
                {
                    return this.variable_localField;
                }
                set
                {
                    this.variable_localField = value;
                }
            }

            [XmlElement("variable", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_variable_rotation[] variable
            {
                get
                {
                    return this.variableField;
                }
                set
                {
                    this.variableField = value;
                }
            }
        }

        [Serializable()]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public partial class member_strain : XML.member_load_base
        {
            private member_load_local_strain_absolut[] absolute_valueField;
            private member_load_uniform_local_strain[] uniform_localField;

            private member_load_uniform_local_strain[] uniform_bourdon_effectField;

            private member_load_uniform_strain[] uniformField;

            private member_load_concentrated_local_strain[] concentrated_localField;

            private member_load_concentrated_strain[] concentratedField;

            private member_load_variable_local_strain[] variable_localField;

            private member_load_variable_local_strain[] variable_bourdon_effectField;

            private member_load_variable_strain[] variableField;

            [XmlElement("absolute_value", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_local_strain_absolut[] absolute_value
            {
                get
                {
                    return this.absolute_valueField;
                }
                set
                {
                    this.absolute_valueField = value;
                }
            }
            [XmlElement("uniform_local", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_uniform_local_strain[] uniform_local
            {
                get
                {
                    return this.uniform_localField;
                }
                set
                {
                    this.uniform_localField = value;
                }
            }

            [XmlElement("uniform_bourdon_effect", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_uniform_local_strain[] uniform_bourdon_effect
            {
                get
                {
                    return this.uniform_bourdon_effectField;
                }
                set
                {
                    this.uniform_bourdon_effectField = value;
                }
            }

            [XmlElement("uniform", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_uniform_strain[] uniform
            {
                get
                {
                    return this.uniformField;
                }
                set
                {
                    this.uniformField = value;
                }
            }

            [XmlElement("concentrated_local", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_concentrated_local_strain[] concentrated_local
            {
                get
                {
                    return this.concentrated_localField;
                }
                set
                {
                    this.concentrated_localField = value;
                }
            }

            [XmlElement("concentrated", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_concentrated_strain[] concentrated
            {
                get
                {
                    return this.concentratedField;
                }
                set
                {
                    this.concentratedField = value;
                }
            }

            [XmlElement("variable_local", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_variable_local_strain[] variable_local
            {
                get
                {
                    return this.variable_localField;
                }
                set
                {
                    this.variable_localField = value;
                }
            }

            [XmlElement("variable_bourdon_effect", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_variable_local_strain[] variable_bourdon_effect
            {
                get
                {
                    return this.variable_bourdon_effectField;
                }
                set
                {
                    this.variable_bourdon_effectField = value;
                }
            }

            [XmlElement("variable", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_variable_strain[] variable
            {
                get
                {
                    return this.variableField;
                }
                set
                {
                    this.variableField = value;
                }
            }
        }
        [Serializable()]
        [GeneratedCode("xsd", "4.8.3928.0")]
        [DebuggerStepThrough()]
        [DesignerCategory("code")]
        public partial class member_temperature : XML.member_load_base
        {

            private member_load_uniform_temperature[] uniformField;

            private member_load_variable_temperature[] variableField;

            [XmlElement("uniform", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_uniform_temperature[] uniform
            {
                get
                {
                    return this.uniformField;
                }
                set
                {
                    this.uniformField = value;
                }
            }

            [XmlElement("variable", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public member_load_variable_temperature[] variable
            {
                get
                {
                    return this.variableField;
                }
                set
                {
                    this.variableField = value;
                }
            }
        }
    }
}
