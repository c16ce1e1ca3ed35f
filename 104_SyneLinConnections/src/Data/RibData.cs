
namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Stored parameters of the Rib operation, as its script wrapper reads and writes them.
	/// </summary>
	public partial class RibData : ConnectionCmdData
	{
		public WeldData Weld { get; set; }

		public double Thickness { get; set; }

		public string PlateMaterialName { get; set; }

		public System.Collections.Generic.IList<Data.PlateEditor.PlateEditorData> ShapeData { get; set; }

		public double Width { get; set; }

		public double Height { get; set; }

		public Data.PlateShapeCode ShapeCode { get; set; }

		public double ShapeParam1 { get; set; }

		public double ShapeParam2 { get; set; }

		public string SideMember { get; set; }

		public string SidePlate { get; set; }

		public string BottomPlate { get; set; }

		public double Offset { get; set; }

		public int NumberOfRibs { get; set; }

		public double Delta { get; set; }

		public Data.PlateSideCode SideCode { get; set; }

		public Data.PositionCode Placement { get; set; }

		public int IncludeFirstCode { get; set; }

		public double FirstRibAzimuth { get; set; }

		public double RibAngle { get; set; }

		public int RadialRibCount { get; set; }

		public bool IsLastRib { get; set; }
	}
}
