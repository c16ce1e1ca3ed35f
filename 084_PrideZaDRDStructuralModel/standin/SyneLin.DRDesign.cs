// Stands in for the design commands of the region design engine (assembly SyneLin.DRDesign), which
// no part holds: the ids of its commands (DRDesignCmdTypes) and the data of the commands that make
// a wall and an opening (SyneLin.DRDesign.Data). The data contracts keep what they are handed.
using System;
using System.Runtime.Serialization;
using SyneLin.GeometricItems;

namespace SyneLin.DRDesign
{
	/// <summary>
	/// Ids of the engine's geometry commands.
	/// </summary>
	public static class DRDesignCmdTypes
	{
		public static readonly Guid CreateWallCommandGuid = new Guid("6F1C6A8E-3D1B-4C57-9B1E-2A8D0F4C7E11");

		public static readonly Guid CreateOpeningCommandGuid = new Guid("0B9E5D27-71A4-4F0C-8E36-5C2B9A1D4F22");
	}
}

namespace SyneLin.DRDesign.Data
{
	/// <summary>
	/// Data of one geometry command of the engine.
	/// </summary>
	[DataContract]
	[KnownType(typeof(WallData))]
	[KnownType(typeof(OpeningData))]
	public abstract class DRDesignData
	{
		/// <summary>Id of the operation the command makes.</summary>
		[DataMember]
		public int OperationId { get; set; }

		/// <summary>How the outline is given (1: a general shape).</summary>
		[DataMember]
		public int ShapeCode { get; set; }

		/// <summary>The outline in the plane of the wall.</summary>
		[DataMember]
		public Polyline GeneralShape { get; set; }
	}

	/// <summary>
	/// A wall: its outline, thickness and material.
	/// </summary>
	[DataContract]
	public class WallData : DRDesignData
	{
		[DataMember]
		public double Thickness { get; set; }

		/// <summary>The material by name; "#n" is the document's material with key n.</summary>
		[DataMember]
		public string MaterialName { get; set; }
	}

	/// <summary>
	/// An opening in a wall: its outline and the path of the wall it is cut from.
	/// </summary>
	[DataContract]
	public class OpeningData : DRDesignData
	{
		[DataMember]
		public string MasterComponentPath { get; set; }
	}
}
