using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.GeometricItems;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;
using System.Windows.Media.Media3D;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by MemberCutPlateWrp).
	/// </summary>
	public interface IMemberCutPlateParam
	{
		IConnectedBeam CuttingMember { get; }
		IPlate CuttingPlate { get; }
		PlateSideCode CuttingSurface { get; set; }
		IConnectedBeam ModifiedMember { get; }
		IPlate ModifiedPlate { get; }
		PlateSideCode RemainingPart { get; set; }
		double Offset { get; set; }
		bool IsWeld { get; set; }
		IWeldDataParam Weld { get; }
		IWeldDataParam FlangesWeld { get; }
		PlateAdjustmentType PlateAdjustment { get; set; }
		CutMethod Method { get; set; }
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
	}
}
