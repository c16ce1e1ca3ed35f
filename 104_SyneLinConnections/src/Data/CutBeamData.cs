using SyneLin.Connections.Model;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Stored parameters of the CutBeam operation, as its script wrapper reads and writes them.
	/// </summary>
	public partial class CutBeamData : ConnectionCmdData
	{
		public WeldData Weld { get; set; }

		public WeldData FlangesWeld { get; set; }

		public string CuttingObject { get; set; }

		public DistanceComparison PlaneOnCuttingObject { get; set; }

		public string ModifiedObject { get; set; }

		public double Offset { get; set; }

		public bool IsWeld { get; set; }

		public bool ExtendToPlane { get; set; }

		public int KeptPartCode { get; set; }

		public CutOrientation Orientation { get; set; }

		public CutMethod Method { get; set; }

		public CutPart CutPartOnMember1 { get; set; }

		public CutPart CutPartOnMember2 { get; set; }
	}
}
