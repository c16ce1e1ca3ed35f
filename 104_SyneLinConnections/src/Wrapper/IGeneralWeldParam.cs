using GALVENO.Common;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by GeneralWeldParamWrp).
	/// </summary>
	public interface IGeneralWeldParam
	{
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		GeneralWeldPlacement WeldPlacement { get; set; }
		IConnectedBeam WeldedMemberEdge { get; }
		IPlate WeldedPlateEdge { get; }
		int WeldedEdgeInx { get; set; }
		GALVENO.Common.Integers WeldedEdgeIndexes { get; set; }
		IConnectedBeam WeldedMemberSurface { get; }
		IPlate WeldedPlateSurface { get; }
		int SurfaceEdgeInx { get; set; }
		IWeldDataParam Weld { get; }
	}
}
