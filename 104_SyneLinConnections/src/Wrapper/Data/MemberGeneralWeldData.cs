using GALVENO.Common;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by MemberGeneralWeldWrp).
	/// </summary>
	public class MemberGeneralWeldData : ConnectionCmdData
	{
		public int SurfaceEdgeInx { get; set; }
		public WeldData Weld { get; set; }
		public GeneralWeldPlacement WeldPlacement { get; set; }
		public Integers WeldedEdgeIndexes { get; set; }
		public int WeldedEdgeInx { get; set; }
		public string WeldedMemberEdge { get; set; }
		public string WeldedMemberSurface { get; set; }
		public string WeldedPlateEdge { get; set; }
		public string WeldedPlateSurface { get; set; }
	}
}
