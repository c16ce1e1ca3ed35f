using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;

namespace ConModeler.Data
{
	/// <summary>
	/// A connection project as the connection program keeps it (written as a data contract): its
	/// project data and code setup, its connections by id, and the materials, cross-sections and
	/// bolt assemblies they refer to.
	/// </summary>
	[DataContract]
	public class ConDataContract
	{
		[DataMember]
		public int Version { get; set; }

		[DataMember]
		public ConProjectData ProjectData { get; set; }

		/// <summary>
		/// Settings of the design code (library item of the code setup type).
		/// </summary>
		[DataMember]
		public WsLibData CodeSetup { get; set; }

		[DataMember]
		public Dictionary<int, ConnData> Connections { get; set; }

		[DataMember]
		public Dictionary<int, MaterialData> Material { get; set; }

		[DataMember]
		public Dictionary<int, CrossSectionData> CrossSection { get; set; }

		[DataMember]
		public Dictionary<int, BoltAssemblyData> BoltAssembly { get; set; }

		/// <summary>Set by ISTools.UpdateISInfo from the running licence's student flag.</summary>
		[DataMember]
		public bool IsStudent { get; set; }

		/// <summary>Set by ISTools.UpdateISInfo; the hashed text begins with it.</summary>
		[DataMember]
		public string Token { get; set; }

		/// <summary>Hash written by ISTools.UpdateISInfo over the token, the student flag, the
		/// version and the members and operations of the connections.</summary>
		[DataMember]
		public string SecurityString { get; set; }

		/// <summary>
		/// A new, empty project in the given design code: project data of that code, an empty code
		/// setup and no connections, materials, cross-sections or bolt assemblies.
		/// </summary>
		public static ConDataContract CreateDefault(CodeType code)
		{
			return new ConDataContract()
			{
				ProjectData = new ConProjectData() { CountryCode = code },
				CodeSetup = new WsLibData(),
				Connections = new Dictionary<int, ConnData>(),
				Material = new Dictionary<int, MaterialData>(),
				CrossSection = new Dictionary<int, CrossSectionData>(),
				BoltAssembly = new Dictionary<int, BoltAssemblyData>(),
			};
		}
	}

	/// <summary>
	/// Project data of a connection project: name, description, author, date, number and design
	/// code.
	/// </summary>
	[DataContract]
	public class ConProjectData
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public string Author { get; set; }

		[DataMember]
		public DateTime Date { get; set; }

		[DataMember]
		public string Number { get; set; }

		[DataMember]
		public CodeType CountryCode { get; set; }
	}
}
