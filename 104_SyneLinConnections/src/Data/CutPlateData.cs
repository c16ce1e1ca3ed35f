using SyneLin.Connections.Model;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Stored parameters of the CutPlate operation, as its script wrapper reads and writes them.
	/// </summary>
	public partial class CutPlateData : ConnectionCmdData
	{
		public WeldData WeldData { get; set; }

		public WeldData FlangesWeldData { get; set; }

		public string CuttingMember { get; set; }

		public string CuttingPlate { get; set; }

		public PlateSideCode CuttingSurface { get; set; }

		public string ModifiedMember { get; set; }

		public string ModifiedPlate { get; set; }

		public PlateSideCode RemainingPart { get; set; }

		public double Offset { get; set; }

		public bool IsWeld { get; set; }

		public PlateAdjustmentType PlateAdjustment { get; set; }

		public CutMethod CutMethod { get; set; }
	}
}
