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
	/// Parameters of the operation as the scripts and the commands see them (implemented by MemberLongitudinalStiffenerWrp).
	/// </summary>
	public interface IMemberLongitudinalStiffenerParam
	{
		PlateShapeCode Shape { get; set; }
		double ShapeParam1 { get; set; }
		double ShapeParam2 { get; set; }
		double ShapeParam3 { get; set; }
		double ShapeParam4 { get; set; }
		Region CustomGeometry { get; set; }
		IEnumerable<double> CoordSystem { get; set; }
		PlateRelatedTo LocRelatedTo { get; set; }
		Point3D LocJointPoint { get; set; }
		Point3D LocJointRotation { get; set; }
		IConnectedBeam LocMember { get; }
		IConnectionPart LocPlate { get; }
		ConnectionPartType LocType { get; set; }
		PositionCode LocLocation { get; set; }
		double LocXposition { get; set; }
		double LocYposition { get; set; }
		double LocPitch { get; set; }
		double LocRotation { get; set; }
		bool LocIsWelded { get; set; }
		int PlateEdgeInx { get; set; }
		IWeldDataParam Weld { get; }
		string OriginalModelId { get; set; }
		double Thickness { get; set; }
		string PlateMaterialName { get; set; }
		IList<PlateEditorData> ShapeData { get; set; }
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		double BeginOffsetX { get; set; }
		double EndOffsetX { get; set; }
		double OffsetY { get; set; }
	}
}
