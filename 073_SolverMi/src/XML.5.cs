using System.Xml.Serialization;

namespace SolverMi {
public partial class XML {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class circular_local_force_uniform_type {
        private projection_plane_base planeField;
        private double valueField;
        private double radiusField;
        private translation_direction directionField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public projection_plane_base plane {
            get {
                return this.planeField;
            }
            set {
                this.planeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double radius {
            get {
                return this.radiusField;
            }
            set {
                this.radiusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public translation_direction direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class polygon_force_linear_in_type {
        private rotation_base rotationField;
        private projection_plane_base planeField;
        private double[] valuesField;
        private translation_direction directionField;
        private translation_direction linear_inField;
        private uint[] nodesField;
        private projection_type onField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public rotation_base rotation {
            get {
                return this.rotationField;
            }
            set {
                this.rotationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public projection_plane_base plane {
            get {
                return this.planeField;
            }
            set {
                this.planeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double[] values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public translation_direction direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public translation_direction linear_in {
            get {
                return this.linear_inField;
            }
            set {
                this.linear_inField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public uint[] nodes {
            get {
                return this.nodesField;
            }
            set {
                this.nodesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public projection_type on {
            get {
                return this.onField;
            }
            set {
                this.onField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(rectangular_force_variable_type))]
    public partial class polygon_force_uniform_type {
        private rotation_base rotationField;
        private projection_plane_base planeField;
        private double valueField;
        private translation_direction directionField;
        private projection_type onField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public rotation_base rotation {
            get {
                return this.rotationField;
            }
            set {
                this.rotationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public projection_plane_base plane {
            get {
                return this.planeField;
            }
            set {
                this.planeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public translation_direction direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public projection_type on {
            get {
                return this.onField;
            }
            set {
                this.onField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class rectangular_force_variable_type : polygon_force_uniform_type {
        private varying_load_in_z_base varying_load_in_zField;
        private varying_load_along_perimeter_base varying_load_along_perimeterField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public varying_load_in_z_base varying_load_in_z {
            get {
                return this.varying_load_in_zField;
            }
            set {
                this.varying_load_in_zField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public varying_load_along_perimeter_base varying_load_along_perimeter {
            get {
                return this.varying_load_along_perimeterField;
            }
            set {
                this.varying_load_along_perimeterField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class varying_load_in_z_base {
        private double[] zField;
        private double[] coefficient_zField;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double[] z {
            get {
                return this.zField;
            }
            set {
                this.zField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double[] coefficient_z {
            get {
                return this.coefficient_zField;
            }
            set {
                this.coefficient_zField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class varying_load_along_perimeter_base {
        private point_3d axisnode1Field;
        private point_3d axisnode2Field;
        private double start_angleField;
        private double[] alfaField;
        private double[] coefficient_alfaField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public point_3d axisnode1 {
            get {
                return this.axisnode1Field;
            }
            set {
                this.axisnode1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public point_3d axisnode2 {
            get {
                return this.axisnode2Field;
            }
            set {
                this.axisnode2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double start_angle {
            get {
                return this.start_angleField;
            }
            set {
                this.start_angleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double[] alfa {
            get {
                return this.alfaField;
            }
            set {
                this.alfaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double[] coefficient_alfa {
            get {
                return this.coefficient_alfaField;
            }
            set {
                this.coefficient_alfaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class polygon_local_force_linear_in_type {
        private projection_plane_base planeField;
        private double[] valuesField;
        private translation_direction directionField;
        private translation_direction linear_inField;
        private uint[] nodesField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public projection_plane_base plane {
            get {
                return this.planeField;
            }
            set {
                this.planeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double[] values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public translation_direction direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public translation_direction linear_in {
            get {
                return this.linear_inField;
            }
            set {
                this.linear_inField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public uint[] nodes {
            get {
                return this.nodesField;
            }
            set {
                this.nodesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(rectangular_local_force_variable_type))]
    public partial class polygon_local_force_uniform_type {
        private projection_plane_base planeField;
        private double valueField;
        private translation_direction directionField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public projection_plane_base plane {
            get {
                return this.planeField;
            }
            set {
                this.planeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public translation_direction direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class rectangular_local_force_variable_type : polygon_local_force_uniform_type {
        private varying_load_in_z_base varying_load_in_zField;
        private varying_load_along_perimeter_base varying_load_along_perimeterField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public varying_load_in_z_base varying_load_in_z {
            get {
                return this.varying_load_in_zField;
            }
            set {
                this.varying_load_in_zField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public varying_load_along_perimeter_base varying_load_along_perimeter {
            get {
                return this.varying_load_along_perimeterField;
            }
            set {
                this.varying_load_along_perimeterField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class line_force_variable_type {
        private rotation_base rotationField;
        private projection_plane_base planeField;
        private double[] valuesField;
        private double[] distancesField;
        private distance_type typeField;
        private translation_direction directionField;
        private projection_type onField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public rotation_base rotation {
            get {
                return this.rotationField;
            }
            set {
                this.rotationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public projection_plane_base plane {
            get {
                return this.planeField;
            }
            set {
                this.planeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double[] values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double[] distances {
            get {
                return this.distancesField;
            }
            set {
                this.distancesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public distance_type type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public translation_direction direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public projection_type on {
            get {
                return this.onField;
            }
            set {
                this.onField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class line_force_linear_type {
        private rotation_base rotationField;
        private projection_plane_base planeField;
        private double[] valuesField;
        private translation_direction directionField;
        private projection_type onField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public rotation_base rotation {
            get {
                return this.rotationField;
            }
            set {
                this.rotationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public projection_plane_base plane {
            get {
                return this.planeField;
            }
            set {
                this.planeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double[] values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public translation_direction direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public projection_type on {
            get {
                return this.onField;
            }
            set {
                this.onField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class line_force_uniform_type {
        private rotation_base rotationField;
        private projection_plane_base planeField;
        private double valueField;
        private translation_direction directionField;
        private projection_type onField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public rotation_base rotation {
            get {
                return this.rotationField;
            }
            set {
                this.rotationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public projection_plane_base plane {
            get {
                return this.planeField;
            }
            set {
                this.planeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public translation_direction direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public projection_type on {
            get {
                return this.onField;
            }
            set {
                this.onField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class line_local_force_variable_type {
        private projection_plane_base planeField;
        private double[] valuesField;
        private double[] distancesField;
        private distance_type typeField;
        private translation_direction directionField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public projection_plane_base plane {
            get {
                return this.planeField;
            }
            set {
                this.planeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double[] values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double[] distances {
            get {
                return this.distancesField;
            }
            set {
                this.distancesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public distance_type type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public translation_direction direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class line_local_force_linear_type {
        private projection_plane_base planeField;
        private double[] valuesField;
        private translation_direction directionField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public projection_plane_base plane {
            get {
                return this.planeField;
            }
            set {
                this.planeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double[] values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public translation_direction direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class line_local_force_uniform_type {
        private projection_plane_base planeField;
        private double valueField;
        private translation_direction directionField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public projection_plane_base plane {
            get {
                return this.planeField;
            }
            set {
                this.planeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public translation_direction direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class concentrated_force_moment_type {
        private rotation_base rotationField;
        private projection_plane_base planeField;
        private double valueField;
        private direction directionField;
        private projection_type onField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public rotation_base rotation {
            get {
                return this.rotationField;
            }
            set {
                this.rotationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public projection_plane_base plane {
            get {
                return this.planeField;
            }
            set {
                this.planeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public direction direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public projection_type on {
            get {
                return this.onField;
            }
            set {
                this.onField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class concentrated_local_force_moment_type {
        private projection_plane_base planeField;
        private double valueField;
        private direction directionField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public projection_plane_base plane {
            get {
                return this.planeField;
            }
            set {
                this.planeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public double value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public direction direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(free_load))]
    public partial class free_load_base {
        private uint idField;
        private string noteField;
        private uint[] surfacesField;
        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public uint id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public string note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public uint[] surfaces {
            get {
                return this.surfacesField;
            }
            set {
                this.surfacesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class free_load : free_load_base {
        private concentrated_local_force_moment_type[] concentrated_local_force_momentField;
        private concentrated_force_moment_type[] concentrated_force_momentField;
        private line_local_force_uniform_type[] line_force_local_uniformField;
        private line_local_force_linear_type[] line_force_local_linearField;
        private line_local_force_variable_type[] line_force_local_variableField;
        private line_force_uniform_type[] line_force_uniformField;
        private line_force_linear_type[] line_force_linearField;
        private line_force_variable_type[] line_force_variableField;
        private polygon_local_force_uniform_type[] rectangular_force_local_uniformField;
        private polygon_local_force_linear_in_type[] rectangular_force_local_linearField;
        private rectangular_local_force_variable_type[] rectangular_force_local_variableField;
        private polygon_force_uniform_type[] rectangular_force_uniformField;
        private polygon_force_linear_in_type[] rectangular_force_linearField;
        private rectangular_force_variable_type[] rectangular_force_variableField;
        private circular_local_force_uniform_type[] circular_force_local_uniformField;
        private circular_local_force_linear_type[] circular_force_local_linearField;
        private circular_force_uniform_type[] circular_force_uniformField;
        private circular_force_linear_type[] circular_force_linearField;
        private polygon_local_force_uniform_type[] polygon_force_local_uniformField;
        private polygon_force_uniform_type[] polygon_force_uniformField;
        private polygon_local_force_linear_3nodes_type[] polygon_force_local_linear_3nodesField;
        private polygon_force_linear_3nodes_type[] polygon_force_linear_3nodesField;
        private polygon_local_force_linear_in_type[] polygon_force_local_linear_inField;
        private polygon_force_linear_in_type[] polygon_force_linear_inField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("concentrated_local_force_moment", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public concentrated_local_force_moment_type[] concentrated_local_force_moment {
            get {
                return this.concentrated_local_force_momentField;
            }
            set {
                this.concentrated_local_force_momentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("concentrated_force_moment", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public concentrated_force_moment_type[] concentrated_force_moment {
            get {
                return this.concentrated_force_momentField;
            }
            set {
                this.concentrated_force_momentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("line_force_local_uniform", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public line_local_force_uniform_type[] line_force_local_uniform {
            get {
                return this.line_force_local_uniformField;
            }
            set {
                this.line_force_local_uniformField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("line_force_local_linear", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public line_local_force_linear_type[] line_force_local_linear {
            get {
                return this.line_force_local_linearField;
            }
            set {
                this.line_force_local_linearField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("line_force_local_variable", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public line_local_force_variable_type[] line_force_local_variable {
            get {
                return this.line_force_local_variableField;
            }
            set {
                this.line_force_local_variableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("line_force_uniform", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public line_force_uniform_type[] line_force_uniform {
            get {
                return this.line_force_uniformField;
            }
            set {
                this.line_force_uniformField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("line_force_linear", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public line_force_linear_type[] line_force_linear {
            get {
                return this.line_force_linearField;
            }
            set {
                this.line_force_linearField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("line_force_variable", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public line_force_variable_type[] line_force_variable {
            get {
                return this.line_force_variableField;
            }
            set {
                this.line_force_variableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rectangular_force_local_uniform", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public polygon_local_force_uniform_type[] rectangular_force_local_uniform {
            get {
                return this.rectangular_force_local_uniformField;
            }
            set {
                this.rectangular_force_local_uniformField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rectangular_force_local_linear", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public polygon_local_force_linear_in_type[] rectangular_force_local_linear {
            get {
                return this.rectangular_force_local_linearField;
            }
            set {
                this.rectangular_force_local_linearField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rectangular_force_local_variable", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public rectangular_local_force_variable_type[] rectangular_force_local_variable {
            get {
                return this.rectangular_force_local_variableField;
            }
            set {
                this.rectangular_force_local_variableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rectangular_force_uniform", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public polygon_force_uniform_type[] rectangular_force_uniform {
            get {
                return this.rectangular_force_uniformField;
            }
            set {
                this.rectangular_force_uniformField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rectangular_force_linear", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public polygon_force_linear_in_type[] rectangular_force_linear {
            get {
                return this.rectangular_force_linearField;
            }
            set {
                this.rectangular_force_linearField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rectangular_force_variable", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public rectangular_force_variable_type[] rectangular_force_variable {
            get {
                return this.rectangular_force_variableField;
            }
            set {
                this.rectangular_force_variableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("circular_force_local_uniform", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public circular_local_force_uniform_type[] circular_force_local_uniform {
            get {
                return this.circular_force_local_uniformField;
            }
            set {
                this.circular_force_local_uniformField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("circular_force_local_linear", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public circular_local_force_linear_type[] circular_force_local_linear {
            get {
                return this.circular_force_local_linearField;
            }
            set {
                this.circular_force_local_linearField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("circular_force_uniform", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public circular_force_uniform_type[] circular_force_uniform {
            get {
                return this.circular_force_uniformField;
            }
            set {
                this.circular_force_uniformField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("circular_force_linear", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public circular_force_linear_type[] circular_force_linear {
            get {
                return this.circular_force_linearField;
            }
            set {
                this.circular_force_linearField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("polygon_force_local_uniform", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public polygon_local_force_uniform_type[] polygon_force_local_uniform {
            get {
                return this.polygon_force_local_uniformField;
            }
            set {
                this.polygon_force_local_uniformField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("polygon_force_uniform", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public polygon_force_uniform_type[] polygon_force_uniform {
            get {
                return this.polygon_force_uniformField;
            }
            set {
                this.polygon_force_uniformField = value;
            }
        }
    }
}
}
