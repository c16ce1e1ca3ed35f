// Stands in for the data contract of the region design engine's modeler (assembly DRDModeler,
// namespace DRDModeler.Data), which no part holds: the design document (MainDataContract) with its
// project data, its items (MainData: header, member data id, geometry), the geometry entries
// (GeomData), the member data and the engine's material records. It keeps what it is handed and
// is written as a data contract (DataSerializer) as the engine writes its documents.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SyneLin.WsBasicTypes.Data;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;

namespace DRDModeler.Data
{
	/// <summary>
	/// One design document of the region design: project data, the designed items by id and the
	/// libraries they refer to.
	/// </summary>
	[DataContract]
	public class MainDataContract
	{
		[DataMember]
		public int Version { get; set; }

		[DataMember]
		public string AssemblyVersion { get; set; }

		[DataMember]
		public ProjectData ProjectData { get; set; }

		[DataMember]
		public Dictionary<int, MainData> Items { get; set; }

		[DataMember]
		public Dictionary<int, MaterialData> Material { get; set; }

		[DataMember]
		public Dictionary<int, CrossSectionData> CrossSection { get; set; }

		[DataMember]
		public Dictionary<int, MemberDataData> MemberData { get; set; }

		[DataMember]
		public ReportSetupData ReportSetup { get; set; }

		[DataMember]
		public Dictionary<int, DRDMaterialData> DRDMaterialData { get; set; }

		[DataMember]
		public List<VersionData> UsersHistory { get; set; }

		/// <summary>Set by ISTools.UpdateISInfo from the running licence's student flag.</summary>
		[DataMember]
		public bool IsStudent { get; set; }
	}

	/// <summary>
	/// Design code and national annex of a document.
	/// </summary>
	[DataContract]
	public class ProjectData
	{
		[DataMember]
		public CodeType Code { get; set; }

		[DataMember]
		public AnnexType AnnexCode { get; set; }

		/// <summary>Project data of a new document in the given code (no annex chosen).</summary>
		public static ProjectData Default(CodeType code)
		{
			return new ProjectData() { Code = code, AnnexCode = AnnexType.None };
		}
	}

	/// <summary>
	/// One designed item (a wall with its openings): its header, the member data it uses and its
	/// geometry entries by id.
	/// </summary>
	[DataContract]
	public class MainData
	{
		[DataMember]
		public MainDataHeader Header { get; set; }

		[DataMember]
		public int MemberDataId { get; set; }

		[DataMember]
		public Dictionary<int, GeomData> Geometry { get; set; }

		/// <summary>A new, empty item (each call gives a new one).</summary>
		public static MainData Default
		{
			get { return new MainData() { Header = new MainDataHeader(), Geometry = new Dictionary<int, GeomData>() }; }
		}
	}

	[DataContract]
	public class MainDataHeader
	{
		[DataMember]
		public string Name { get; set; }
	}

	/// <summary>
	/// One geometry entry of an item: the command that makes it and the command's data.
	/// </summary>
	[DataContract]
	public class GeomData
	{
		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public Guid CommandId { get; set; }

		[DataMember]
		public LibItemData Data { get; set; }
	}

	/// <summary>
	/// Member data of the designed items.
	/// </summary>
	[DataContract]
	public class MemberDataData
	{
		[DataMember]
		public int Id { get; set; }

		/// <summary>New member data (each call gives a new one).</summary>
		public static MemberDataData Default
		{
			get { return new MemberDataData(); }
		}
	}

	/// <summary>
	/// A material of the engine's material library: its type, the library's data of it and the
	/// document materials it stands for.
	/// </summary>
	[DataContract]
	public class DRDMaterialData
	{
		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public Guid TypeId { get; set; }

		[DataMember]
		public List<int> MaterialId { get; set; }

		[DataMember]
		public LibItemData LibData { get; set; }
	}

	/// <summary>
	/// Report settings of a document (a new document takes the defaults).
	/// </summary>
	[DataContract]
	public class ReportSetupData
	{
	}
}
