using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System.Collections.Generic;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// The script-facing view of these parameters (implemented by CutBeamByBeamParamWrp and CutBeamParamWrp and MemberCutBeamWrp). The command
	/// reads its own ICutBeamByBeamParam (namespace SyneLin.Connections), of another version.
	/// </summary>
	public interface ICutBeamByBeamParam
	{
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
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
	}
}
