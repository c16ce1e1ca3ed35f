using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SolverMi {

public partial class XML {

  public partial class rotation_matrix_type : rotation_ref_base
  {

    [XmlAttributeAttribute()]
    public double r32 {
      get {
        return this.r32Field;
      }
      set {
        this.r32Field = value;
      }
    }

    [XmlAttributeAttribute()]
    public double r33 {
      get {
        return this.r33Field;
      }
      set {
        this.r33Field = value;
      }
    }

    [XmlAttributeAttribute()]
    public uint id {
      get {
        return this.idField;
      }
      set {
        this.idField = value;
      }
    }
  }
  
  
  [SerializableAttribute()]
  [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  public partial class function_for_reference {

    private diagram_xy_base itemField;

    private uint idField;

    [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
    public diagram_xy_base item {
      get {
        return this.itemField;
      }
      set {
        this.itemField = value;
      }
    }

    [XmlAttributeAttribute()]
    public uint id {
      get {
        return this.idField;
      }
      set {
        this.idField = value;
      }
    }
  }

  [SerializableAttribute()]
  [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  public partial class global_parameter {

    private string nameField;

    private double valueField;

    [XmlAttributeAttribute()]
    public string name {
      get {
        return this.nameField;
      }
      set {
        this.nameField = value;
      }
    }

    [XmlAttributeAttribute()]
    public double value {
      get {
        return this.valueField;
      }
      set {
        this.valueField = value;
      }
    }
  }

  [SerializableAttribute()]
  [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  public partial class task_min_curvature : task_base {

    private uint surfaceField;

    private bool surfaceFieldSpecified;

    [XmlAttributeAttribute()]
    public uint surface {
      get {
        return this.surfaceField;
      }
      set {
        this.surfaceField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool surfaceSpecified {
      get {
        return this.surfaceFieldSpecified;
      }
      set {
        this.surfaceFieldSpecified = value;
      }
    }
  }
  
  
  [SerializableAttribute()]
  [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  public partial class task_cutting_patterns : task_base {

    private uint cutting_patterns_groupField;

    private bool cutting_patterns_groupFieldSpecified;

    [XmlAttributeAttribute()]
    public uint cutting_patterns_group {
      get {
        return this.cutting_patterns_groupField;
      }
      set {
        this.cutting_patterns_groupField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool cutting_patterns_groupSpecified {
      get {
        return this.cutting_patterns_groupFieldSpecified;
      }
      set {
        this.cutting_patterns_groupFieldSpecified = value;
      }
    }
  }
  
  
  [SerializableAttribute()]
  [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  public partial class task_cut_lines : task_base {

    private uint[] cut_linesField;

    [XmlAttributeAttribute()]
    public uint[] cut_lines {
      get {
        return this.cut_linesField;
      }
      set {
        this.cut_linesField = value;
      }
    }
  }
  
  
  [SerializableAttribute()]
  [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  public partial class task_clean_temporary_files : task_base {
  }
  
  [SerializableAttribute()]
  [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  public partial class task_clean_result_files : task_base {

    private uint[] meshField;

    private uint[] analysesField;

    private uint[] sectionsField;

    [XmlAttributeAttribute()]
    public uint[] mesh {
      get {
        return this.meshField;
      }
      set {
        this.meshField = value;
      }
    }

    [XmlAttributeAttribute()]
    public uint[] analyses {
      get {
        return this.analysesField;
      }
      set {
        this.analysesField = value;
      }
    }

    [XmlAttributeAttribute()]
    public uint[] sections {
      get {
        return this.sectionsField;
      }
      set {
        this.sectionsField = value;
      }
    }
  }
  
  
  [SerializableAttribute()]
  [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  public partial class task_sections : task_base {

    private uint sectionField;

    private bool sectionFieldSpecified;

    [XmlAttributeAttribute()]
    public uint section {
      get {
        return this.sectionField;
      }
      set {
        this.sectionField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool sectionSpecified {
      get {
        return this.sectionFieldSpecified;
      }
      set {
        this.sectionFieldSpecified = value;
      }
    }
  }
  
  
  [SerializableAttribute()]
  [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  public partial class task_analysis : task_base {

    private uint analysisField;

    private bool analysisFieldSpecified;

    [XmlAttributeAttribute()]
    public uint analysis {
      get {
        return this.analysisField;
      }
      set {
        this.analysisField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool analysisSpecified {
      get {
        return this.analysisFieldSpecified;
      }
      set {
        this.analysisFieldSpecified = value;
      }
    }
  }
  
  [SerializableAttribute()]
  [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  public partial class task_member_result_sections_regeneration : task_base {
  }
  
  [SerializableAttribute()]
  [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  public partial class task_mesh_generation : task_base {

    private bool auto_mesh_refinementField;

    private bool auto_mesh_refinementFieldSpecified;

    private bool only_meshField;

    private bool only_meshFieldSpecified;

    [XmlAttributeAttribute()]
    public bool auto_mesh_refinement {
      get {
        return this.auto_mesh_refinementField;
      }
      set {
        this.auto_mesh_refinementField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool auto_mesh_refinementSpecified {
      get {
        return this.auto_mesh_refinementFieldSpecified;
      }
      set {
        this.auto_mesh_refinementFieldSpecified = value;
      }
    }

    [XmlAttributeAttribute()]
    public bool only_mesh {
      get {
        return this.only_meshField;
      }
      set {
        this.only_meshField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool only_meshSpecified {
      get {
        return this.only_meshFieldSpecified;
      }
      set {
        this.only_meshFieldSpecified = value;
      }
    }
  }
  
  
  [SerializableAttribute()]
  [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(AnonymousType=true)]
  public partial class solver_inputSettings {

    private solver_inputSettingsMachine_info machine_infoField;

    private int number_of_coresField;

    private bool number_of_coresFieldSpecified;

    private string guidField;

    private int versionField;

    private bool versionFieldSpecified;

    [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
    public solver_inputSettingsMachine_info machine_info {
      get {
        return this.machine_infoField;
      }
      set {
        this.machine_infoField = value;
      }
    }

    [XmlAttributeAttribute()]
    public int number_of_cores {
      get {
        return this.number_of_coresField;
      }
      set {
        this.number_of_coresField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool number_of_coresSpecified {
      get {
        return this.number_of_coresFieldSpecified;
      }
      set {
        this.number_of_coresFieldSpecified = value;
      }
    }

    [XmlAttributeAttribute()]
    public string guid {
      get {
        return this.guidField;
      }
      set {
        this.guidField = value;
      }
    }
    
    [XmlAttributeAttribute()]
    public int version {
      get {
        return this.versionField;
      }
      set {
        this.versionField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool versionSpecified {
      get {
        return this.versionFieldSpecified;
      }
      set {
        this.versionFieldSpecified = value;
      }
    }
  }
  
  [SerializableAttribute()]
  [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(AnonymousType=true)]
  public partial class solver_inputSettingsMachine_info {

    private string operating_systemField;

    private string central_processing_unitsField;

    [XmlAttributeAttribute()]
    public string operating_system {
      get {
        return this.operating_systemField;
      }
      set {
        this.operating_systemField = value;
      }
    }

    [XmlAttributeAttribute()]
    public string central_processing_units {
      get {
        return this.central_processing_unitsField;
      }
      set {
        this.central_processing_unitsField = value;
      }
    }
  }

  [SerializableAttribute()]
  [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(AnonymousType=true)]
  public partial class solver_inputStructure {

    private solver_inputStructureGlobal_settings global_settingsField;

    private rotation_ref_base[] rotationsField;

    private function_for_reference[] functionsField;

    private material_initial_strain_base[] material_initial_strainsField;

    private material_visco_base[] material_visco_parametersField;

    private material_base[] materialsField;

    private node_base[] nodesField;

    private line_base[] linesField;

    private member_eccentricity_base[] member_eccentricitiesField;

    private nodal_supports nodal_supportsField;

    private line_support_base[] line_supportsField;

    private member_subsoil_type[] member_subsoilsField;

    private surface_subsoil_type[] surface_subsoilsField;

    private surface_support_type[] surface_supportsField;

    private member_sections member_sectionsField;

    private surface_section_base[] surface_sectionsField;

    private member_hinge_type[] node_release_typesField;

    private line_release_type[] line_release_typesField;

    private surface_release_type[] surface_release_typesField;

    private contact_solid_types_base[] contact_solid_typesField;

    private member_nonlinearity_base[] member_nonlinearitiesField;

    private member_hinge_type[] member_hingesField;

    private member_warping_connections member_warping_connectionsField;

    private members membersField;

    private opening_base[] openingsField;

    private surfaces surfacesField;

    private solid_gas_parameter[] solid_gas_parametersField;

    private solids solidsField;

    private tendon_sets tendonsField;

    private geotechnical_model_base[] geotechnical_modelField;

    private nodal_constraint_base[] nodal_constraintsField;

    private node_release[] node_releasesField;

    private line_releases line_releasesField;

    private surface_release[] surface_releasesField;

    private surface_contact[] surface_contactsField;

    private line_connections_type line_connectionsField;

    private hanging_nodes_base[] hanging_nodesField;

    private k_contact[] k_contactsField;

    private global_contact_type[] d_contactsField;

    private reduction_for_modal_analysis_base[] reductions_for_modal_analysisField;

    private static_condensation_base[] static_condensationsField;

    private individual_reference_temperature[] individual_reference_temperaturesField;

    [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
    public solver_inputStructureGlobal_settings global_settings {
      get {
        return this.global_settingsField;
      }
      set {
        this.global_settingsField = value;
      }
    }

    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("rotation", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public rotation_ref_base[] rotations {
      get {
        return this.rotationsField;
      }
      set {
        this.rotationsField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("function", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public function_for_reference[] functions {
      get {
        return this.functionsField;
      }
      set {
        this.functionsField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("material_initial_strain", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public material_initial_strain_base[] material_initial_strains {
      get {
        return this.material_initial_strainsField;
      }
      set {
        this.material_initial_strainsField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("material_visco_parameter", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public material_visco_base[] material_visco_parameters {
      get {
        return this.material_visco_parametersField;
      }
      set {
        this.material_visco_parametersField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("material", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public material_base[] materials {
      get {
        return this.materialsField;
      }
      set {
        this.materialsField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("node", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public node_base[] nodes {
      get {
        return this.nodesField;
      }
      set {
        this.nodesField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("line", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public line_base[] lines {
      get {
        return this.linesField;
      }
      set {
        this.linesField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("member_eccentricity", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public member_eccentricity_base[] member_eccentricities {
      get {
        return this.member_eccentricitiesField;
      }
      set {
        this.member_eccentricitiesField = value;
      }
    }

    [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
    public nodal_supports nodal_supports {
      get {
        return this.nodal_supportsField;
      }
      set {
        this.nodal_supportsField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("line_support", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public line_support_base[] line_supports {
      get {
        return this.line_supportsField;
      }
      set {
        this.line_supportsField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("member_subsoil", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public member_subsoil_type[] member_subsoils {
      get {
        return this.member_subsoilsField;
      }
      set {
        this.member_subsoilsField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("surface_subsoil", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public surface_subsoil_type[] surface_subsoils {
      get {
        return this.surface_subsoilsField;
      }
      set {
        this.surface_subsoilsField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("surface_support", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public surface_support_type[] surface_supports {
      get {
        return this.surface_supportsField;
      }
      set {
        this.surface_supportsField = value;
      }
    }

    [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
    public member_sections member_sections {
      get {
        return this.member_sectionsField;
      }
      set {
        this.member_sectionsField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("surface_section", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public surface_section_base[] surface_sections {
      get {
        return this.surface_sectionsField;
      }
      set {
        this.surface_sectionsField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("node_release_type", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public member_hinge_type[] node_release_types {
      get {
        return this.node_release_typesField;
      }
      set {
        this.node_release_typesField = value;
      }
    }

    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute(Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public line_release_type[] line_release_types {
      get {
        return this.line_release_typesField;
      }
      set {
        this.line_release_typesField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute(Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public surface_release_type[] surface_release_types {
      get {
        return this.surface_release_typesField;
      }
      set {
        this.surface_release_typesField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("contact_type", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public contact_solid_types_base[] contact_solid_types {
      get {
        return this.contact_solid_typesField;
      }
      set {
        this.contact_solid_typesField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("member_nonlinearity", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public member_nonlinearity_base[] member_nonlinearities {
      get {
        return this.member_nonlinearitiesField;
      }
      set {
        this.member_nonlinearitiesField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("member_hinge", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public member_hinge_type[] member_hinges {
      get {
        return this.member_hingesField;
      }
      set {
        this.member_hingesField = value;
      }
    }

    [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
    public member_warping_connections member_warping_connections {
      get {
        return this.member_warping_connectionsField;
      }
      set {
        this.member_warping_connectionsField = value;
      }
    }

    [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
    public members members {
      get {
        return this.membersField;
      }
      set {
        this.membersField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("opening", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public opening_base[] openings {
      get {
        return this.openingsField;
      }
      set {
        this.openingsField = value;
      }
    }
    
    [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
    public surfaces surfaces {
      get {
        return this.surfacesField;
      }
      set {
        this.surfacesField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("parameters", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public solid_gas_parameter[] solid_gas_parameters {
      get {
        return this.solid_gas_parametersField;
      }
      set {
        this.solid_gas_parametersField = value;
      }
    }

    [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
    public solids solids {
      get {
        return this.solidsField;
      }
      set {
        this.solidsField = value;
      }
    }

    [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
    public tendon_sets tendons {
      get {
        return this.tendonsField;
      }
      set {
        this.tendonsField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("massive", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public geotechnical_model_base[] geotechnical_model {
      get {
        return this.geotechnical_modelField;
      }
      set {
        this.geotechnical_modelField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("constraint", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public nodal_constraint_base[] nodal_constraints {
      get {
        return this.nodal_constraintsField;
      }
      set {
        this.nodal_constraintsField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute(Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public node_release[] node_releases {
      get {
        return this.node_releasesField;
      }
      set {
        this.node_releasesField = value;
      }
    }

    [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
    public line_releases line_releases {
      get {
        return this.line_releasesField;
      }
      set {
        this.line_releasesField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute(Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public surface_release[] surface_releases {
      get {
        return this.surface_releasesField;
      }
      set {
        this.surface_releasesField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute(Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public surface_contact[] surface_contacts {
      get {
        return this.surface_contactsField;
      }
      set {
        this.surface_contactsField = value;
      }
    }
    
    [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
    public line_connections_type line_connections {
      get {
        return this.line_connectionsField;
      }
      set {
        this.line_connectionsField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("connection", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public hanging_nodes_base[] hanging_nodes {
      get {
        return this.hanging_nodesField;
      }
      set {
        this.hanging_nodesField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute(Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public k_contact[] k_contacts {
      get {
        return this.k_contactsField;
      }
      set {
        this.k_contactsField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("global_contact", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public global_contact_type[] d_contacts {
      get {
        return this.d_contactsField;
      }
      set {
        this.d_contactsField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("reduction_for_modal_analysis", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public reduction_for_modal_analysis_base[] reductions_for_modal_analysis {
      get {
        return this.reductions_for_modal_analysisField;
      }
      set {
        this.reductions_for_modal_analysisField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("static_condensation", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public static_condensation_base[] static_condensations {
      get {
        return this.static_condensationsField;
      }
      set {
        this.static_condensationsField = value;
      }
    }
    
    [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("temperature", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
    public individual_reference_temperature[] individual_reference_temperatures {
      get {
        return this.individual_reference_temperaturesField;
      }
      set {
        this.individual_reference_temperaturesField = value;
      }
    }
  }
  
  [SerializableAttribute()]
  [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(AnonymousType=true)]
  public partial class solver_inputStructureGlobal_settings {

    private independent_mesh_technology_base independent_mesh_technologyField;

    private string project_nameField;

    private solver_model_type model_typeField;

    private bool model_typeFieldSpecified;

    private double acceleration_of_gravityField;

    private bool has_global_axis_z_downward_orientationField;

    private bool has_local_axis_z_downward_orientationField;

    private uint maximal_number_of_analysisField;

    private bool maximal_number_of_analysisFieldSpecified;

    private double temperatureField;

    private bool temperatureFieldSpecified;

    private bool use_lagrange_multipliersField;

    private bool use_lagrange_multipliersFieldSpecified;

    [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
    public independent_mesh_technology_base independent_mesh_technology {
      get {
        return this.independent_mesh_technologyField;
      }
      set {
        this.independent_mesh_technologyField = value;
      }
    }

    [XmlAttributeAttribute()]
    public string project_name {
      get {
        return this.project_nameField;
      }
      set {
        this.project_nameField = value;
      }
    }

    [XmlAttributeAttribute()]
    public solver_model_type model_type {
      get {
        return this.model_typeField;
      }
      set {
        this.model_typeField = value;
      }
    }
  }
}
}
