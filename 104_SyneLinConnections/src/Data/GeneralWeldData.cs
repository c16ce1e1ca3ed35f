using GALVENO.Common;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Stored parameters of the GeneralWeld operation, as its script wrapper reads and writes them.
	/// </summary>
	public partial class GeneralWeldData : ConnectionCmdData
	{
		public WeldData Weld { get; set; }

		public GeneralWeldPlacement WeldPlacement { get; set; }

		public string WeldedMemberEdge { get; set; }

		public string WeldedPlateEdge { get; set; }

		public int WeldedEdgeInx { get; set; }

		public GALVENO.Common.Integers WeldedEdgeIndexes { get; set; }

		public string WeldedMemberSurface { get; set; }

		public string WeldedPlateSurface { get; set; }

		public int SurfaceEdgeInx { get; set; }
	}
}
