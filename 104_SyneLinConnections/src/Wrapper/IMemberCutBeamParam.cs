using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by MemberCutBeamWrp).
	/// </summary>
	public interface IMemberCutBeamParam
	{
		CutPart CutPartOnMem1 { get; set; }
		SyneLin.Connections.Data.CutPart CutPartOnMem2 { get; set; }
		IConnectionPart CuttingObject { get; }
		DistanceComparison PlaneOnCuttingObject { get; set; }
		IConnectedBeam ModifiedObject { get; }
		double Offset { get; set; }
		bool IsWeld { get; set; }
		bool ExtendToPlane { get; set; }
		int KeptPartCode { get; set; }
		CutOrientation Orientation { get; set; }
		IWeldDataParam Weld { get; }
		IWeldDataParam FlangesWeld { get; }
		CutMethod Method { get; set; }
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
	}
}
