// Stands in for the data types of the web service of the frame-analysis host RSTAB 9 (namespace
// Zennefen.WS.Rstab9.Model), named as the service names them: only the fields the importers of
// 009_PrideZaZennefenLinkImporters read. Lengths in metres, angles in radians, forces in newtons.
namespace Zennefen.WS.Rstab9.Model
{
	public enum node_coordinate_system_type
	{
		COORDINATE_SYSTEM_CARTESIAN,
		COORDINATE_SYSTEM_X_CYLINDRICAL,
		COORDINATE_SYSTEM_Y_CYLINDRICAL,
		COORDINATE_SYSTEM_Z_CYLINDRICAL,
		COORDINATE_SYSTEM_POLAR,
	}

	/// <summary>A node; its coordinates are relative to its reference node (0: none).</summary>
	public class node
	{
		public int no { get; set; }
		public node_coordinate_system_type coordinate_system_type { get; set; }
		public double coordinate_1 { get; set; }
		public double coordinate_2 { get; set; }
		public double coordinate_3 { get; set; }
		public int reference_node { get; set; }
	}

	public enum member_type
	{
		TYPE_BEAM,
		TYPE_BUCKLING,
		TYPE_COMPRESSION,
		TYPE_COUPLING_HINGE_HINGE,
		TYPE_COUPLING_HINGE_RIGID,
		TYPE_COUPLING_RIGID_HINGE,
		TYPE_COUPLING_RIGID_RIGID,
		TYPE_RIGID,
		TYPE_TENSION,
		TYPE_TRUSS,
		TYPE_TRUSS_ONLY_N,
	}

	public enum member_rotation_specification_type
	{
		COORDINATE_SYSTEM_ROTATION_VIA_ANGLE,
		COORDINATE_SYSTEM_ROTATION_VIA_HELP_NODE,
	}

	public enum member_rotation_plane_type
	{
		ROTATION_PLANE_XY,
		ROTATION_PLANE_XZ,
	}

	/// <summary>A member from its start node to its end node, with its sections (0: none), rotation and eccentricities (0: none).</summary>
	public class member
	{
		public int no { get; set; }
		public member_type type { get; set; }
		public int node_start { get; set; }
		public int node_end { get; set; }
		public int section_start { get; set; }
		public int section_end { get; set; }
		public double length { get; set; }
		public member_rotation_specification_type rotation_specification_type { get; set; }
		public double rotation_angle { get; set; }
		public member_rotation_plane_type rotation_plane_type { get; set; }
		public int rotation_help_node { get; set; }
		public int member_eccentricity_start { get; set; }
		public int member_eccentricity_end { get; set; }
	}

	public enum member_eccentricity_specification_type
	{
		TYPE_ABSOLUTE,
		TYPE_RELATIVE,
	}

	/// <summary>An eccentricity of member ends: offsets in its coordinate system ("Local" or the global system "1").</summary>
	public class member_eccentricity
	{
		public int no { get; set; }
		public member_eccentricity_specification_type specification_type { get; set; }
		public string coordinate_system { get; set; }
		public double offset_x { get; set; }
		public double offset_y { get; set; }
		public double offset_z { get; set; }
	}

	public enum material_material_type
	{
		STEEL,
		CONCRETE,
		TIMBER,
		ALUMINUM,
	}

	public class material
	{
		public int no { get; set; }
		public string name { get; set; }
		public material_material_type material_type { get; set; }
	}

	/// <summary>A cross-section: its name and material.</summary>
	public class section
	{
		public int no { get; set; }
		public string name { get; set; }
		public int material { get; set; }
	}

	/// <summary>A load case: its name, action category ("ACTION_CATEGORY_PERMANENT_G" ...) and self weight.</summary>
	public class load_case
	{
		public int no { get; set; }
		public string name { get; set; }
		public string action_category { get; set; }
		public bool self_weight_active { get; set; }
	}

	public class load_combination
	{
		public int no { get; set; }
		public string name { get; set; }
	}

	public enum object_types
	{
		E_TYPE_NODE,
		E_TYPE_MEMBER,
		E_TYPE_SECTION,
		E_TYPE_MATERIAL,
		E_TYPE_LOADCASE,
		E_TYPE_COMBINATION,
	}

	public enum case_object_types
	{
		E_TYPE_LOADCASE,
		E_TYPE_COMBINATION,
	}

	/// <summary>An object of the model by its kind and number.</summary>
	public class object_location
	{
		public int no { get; set; }
		public object_types type { get; set; }
	}

	/// <summary>
	/// Internal forces of a member at a location (metres from its start); the location flags
	/// ("M", "L", "R", "E", "I", joined with '|') mark nodes, left and right values, extremes and
	/// rows to ignore.
	/// </summary>
	public class members_internal_forces
	{
		public double location { get; set; }
		public string location_flags { get; set; }
		public double internal_force_n { get; set; }
		public double internal_force_vy { get; set; }
		public double internal_force_vz { get; set; }
		public double internal_force_mt { get; set; }
		public double internal_force_my { get; set; }
		public double internal_force_mz { get; set; }
	}

	/// <summary>A row of the result table: its description (the member's number, or the extremes' label after the rows) and its values.</summary>
	public class members_internal_forces_row
	{
		public int no { get; set; }
		public string description { get; set; }
		public members_internal_forces row { get; set; }
	}

	public enum model_settings_and_options_global_axes_orientation
	{
		E_GLOBAL_AXES_ORIENTATION_ZDOWN,
		E_GLOBAL_AXES_ORIENTATION_ZUP,
	}

	public enum model_settings_and_options_local_axes_orientation
	{
		E_LOCAL_AXES_ORIENTATION_ZDOWN,
		E_LOCAL_AXES_ORIENTATION_ZUP,
		E_LOCAL_AXES_ORIENTATION_YUPX,
		E_LOCAL_AXES_ORIENTATION_YUPZ,
	}

	/// <summary>The model's settings: the orientation of its global and local axes.</summary>
	public class model_settings_and_options
	{
		public model_settings_and_options_global_axes_orientation global_axes_orientation { get; set; }
		public model_settings_and_options_local_axes_orientation local_axes_orientation { get; set; }
	}
}
