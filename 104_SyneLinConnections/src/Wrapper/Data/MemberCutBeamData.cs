using GALVENO.Common;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by MemberCutBeamWrp).
	/// </summary>
	public class MemberCutBeamData : ConnectionCmdData
	{
		public CutPart CutPartOnMem1 { get; set; }
		public CutPart CutPartOnMem2 { get; set; }
		public string CuttingObject { get; set; }
		public bool ExtendToPlane { get; set; }
		public WeldData FlangesWeld { get; set; }
		public bool IsWeld { get; set; }
		public int KeptPartCode { get; set; }
		public CutMethod Method { get; set; }
		public string ModifiedObject { get; set; }
		public double Offset { get; set; }
		public CutOrientation Orientation { get; set; }
		public DistanceComparison PlaneOnCuttingObject { get; set; }
		public WeldData Weld { get; set; }
	}
}
