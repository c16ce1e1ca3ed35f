using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by MemberOpeningWrp).
	/// </summary>
	public class MemberOpeningData : ConnectionCmdData
	{
		public int CountX { get; set; }
		public double DeltaX { get; set; }
		public string Member { get; set; }
		public double OffsetX { get; set; }
		public double OffsetY { get; set; }
		public double Param1 { get; set; }
		public string Param11 { get; set; }
		public string Param12 { get; set; }
		public double Param2 { get; set; }
		public int Param21 { get; set; }
		public double Param3 { get; set; }
		public string Plate { get; set; }
		public PositionCode PositionCode { get; set; }
		public int RelativePointCode { get; set; }
		public double Rotation { get; set; }
		public int ShapeCode { get; set; }
		public MemberOpeningDetails Details { get; set; }
	}

	/// <summary>
	/// The stiffener of a member's opening (whether there is one, its size, material, edges and weld).
	/// </summary>
	public class MemberOpeningDetails
	{
		public bool OpeningStiffener { get; set; }
		public double OpeningStiffenerWidth { get; set; }
		public double OpeningStiffenerThickness { get; set; }
		public string OpeningStiffenerMaterialName { get; set; }
		public string OpeningStiffenerEdgeIndexes { get; set; }
		public WeldData OpeningStiffenerWeld { get; set; }
	}
}
