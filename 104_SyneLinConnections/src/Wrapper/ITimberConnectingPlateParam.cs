using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by TimberConnectingPlateWrp).
	/// </summary>
	public interface ITimberConnectingPlateParam
	{
		double Thickness { get; set; }
		string PlateMaterialName { get; set; }
		IList<PlateEditorData> ShapeData { get; set; }
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		TimberTonguePlateType TimberTonguePlateType { get; set; }
		TimberInsertedPlateType TimberInsertedPlateType { get; set; }
		TimberConnectedToType TimberConnectedToType { get; set; }
		double InsertedPlateThickness { get; set; }
		double InsertedPlateBoltEndOffset { get; set; }
		double InsertedPlateSurfaceOffset { get; set; }
		IConnectedBeam ConnectedMember { get; }
		AddedMemberPartCode RemainingPart { get; set; }
		ConnectedToType ConnectedTo { get; set; }
		double PlateThickness { get; set; }
		string ConPltMaterialName { get; set; }
		IConnectionPart BottomObject { get; }
		IConnectionPart SideObject { get; }
		double PlateWidth { get; set; }
		double PlateHeight { get; set; }
		double PlatePositionX { get; set; }
		double PlateAngle { get; set; }
		PlateShapeCode PlateShapeCode { get; set; }
		double PlateShapeParam1 { get; set; }
		double PlateShapeParam2 { get; set; }
		IWeldDataParam NewGussetPlateWeld { get; }
		IConnectionPart ConnectedToPlate { get; }
		double ConnectionXposition { get; set; }
		double ConnectionTongueLength { get; set; }
		double ConnectionTongueWidth { get; set; }
		double ConnectionTongueExcentricity { get; set; }
		PositionCode ConnectionAlignment { get; set; }
		TongueType ConnectionTongueType { get; set; }
		double ConnectionOverlap { get; set; }
		double ConnectionLidThickness { get; set; }
		string ConnectionLidOffsets { get; set; }
		PlateShapeCode ConnectionLidShape { get; set; }
		ConnectionType ConnectionType { get; set; }
		IWeldDataParam Weld { get; }
		IWeldDataParam TonguePlateToLidWeld { get; }
		IWeldDataParam InsertedPlateToLidWeld { get; }
		IWeldDataParam LidWeld { get; }
		double InsideWeldLength { get; set; }
		IAnchoring Anchoring { get; }
		IFastening FasteningOnTonguePlate { get; }
		IFastening FasteningOnInsertedPlate { get; }
	}
}
