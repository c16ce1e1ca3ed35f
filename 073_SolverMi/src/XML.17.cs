using System.Xml.Serialization;

namespace SolverMi
{
    public partial class XML
    {
        /// <summary>
        /// Direction of a form-finding load or sag: one of the child elements
        /// &lt;general/&gt;, &lt;local direction="x"/&gt;, &lt;global direction="z"/&gt; or
        /// &lt;vector x=".." y=".." z=".."/&gt;.
        /// </summary>
        public partial class form_finding_direction_type
        {
            [XmlElement("general", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public form_finding_direction_general general { get; set; }
            [XmlElement("local", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public form_finding_direction_axis local { get; set; }
            [XmlElement("global", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public form_finding_direction_axis global_direction { get; set; }
            [XmlElement("vector", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public form_finding_direction_vector vector { get; set; }
        }

        public partial class form_finding_direction_general
        {
        }

        public partial class form_finding_direction_axis
        {
            [XmlAttribute()]
            public direction direction { get; set; }
        }

        public partial class form_finding_direction_vector
        {
            [XmlAttribute()]
            public double x { get; set; }
            [XmlAttribute()]
            public double y { get; set; }
            [XmlAttribute()]
            public double z { get; set; }
        }

        /// <summary>The members an imperfection is put on (attribute "members").</summary>
        public partial class member_imperfection_type_base
        {
            [XmlAttribute()]
            public uint[] members { get; set; }
        }
    
        /// <summary>Whether the member's line was given (set by the code that builds pile members).</summary>
        public partial class member_type_rigid
        {
            [XmlIgnore()]
            public bool lineSpecified { get; set; }
        }
    }
}
