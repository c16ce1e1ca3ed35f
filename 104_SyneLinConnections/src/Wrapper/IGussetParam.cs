using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System.Collections.Generic;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// The script-facing view of these parameters (implemented by GussetParamWrp). The command
	/// reads its own IGussetParam (namespace SyneLin.Connections), of another version.
	/// </summary>
	public interface IGussetParam
	{
		double Thickness { get; set; }
		string PlateMaterialName { get; set; }
		IList<PlateEditorData> ShapeData { get; set; }
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		IConnectedBeam ConnectedMember { get; }
		ConnectedToType ConnectedTo { get; set; }
		IConnectionPart BottomObject { get; }
		IConnectionPart SideObject { get; }
		double PlateWidth { get; set; }
		double PlateHeight { get; set; }
		double PlatePositionX { get; set; }
		PlateShapeCode PlateShapeCode { get; set; }
		double PlateShapeParam1 { get; set; }
		double PlateShapeParam2 { get; set; }
		IWeldDataParam PlateWeld { get; }
		double PlateEccentricity { get; set; }
		IConnectionPart ConnectedToPlate { get; }
		IPlate ConnectedPlate { get; }
		double ConnectionGap { get; set; }
		PositionCode ConnectionAlignment { get; set; }
		GussetNotchType ConnectionNotch { get; set; }
		double ConnectionNotchGap { get; set; }
		ConnectionType ConnectionType { get; set; }
		IWeldDataParam Weld { get; }
		IAnchoring Anchoring { get; }
		IFastening Fastening { get; }
	}
}
