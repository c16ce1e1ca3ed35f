using Singletons;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Stored parameters of the PlateOpening operation, as its script wrapper reads and writes them.
	/// </summary>
	public partial class PlateOpeningData : ConnectionCmdData
	{
		public WeldData OpeningStiffenerWeld { get; set; }

		public string Member { get; set; }

		public string Plate { get; set; }

		public int RelativePointCode { get; set; }

		public double OffsetX { get; set; }

		public double DeltaX { get; set; }

		public int CountX { get; set; }

		public double OffsetY { get; set; }

		public int ShapeCode { get; set; }

		public double Param1 { get; set; }

		public double Param2 { get; set; }

		public double Param3 { get; set; }

		public string Param11 { get; set; }

		public string Param12 { get; set; }

		public int Param21 { get; set; }

		public bool OpeningStiffener { get; set; }

		public double OpeningStiffenerWidth { get; set; }

		public double OpeningStiffenerThickness { get; set; }

		public string OpeningStiffenerMaterialName { get; set; }

		public string OpeningStiffenerEdgeIndexes { get; set; }

		public double Rotation { get; set; }

		public PositionCode PositionCode { get; set; }
	}
}
