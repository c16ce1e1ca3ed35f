using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by RibParamWrp).
	/// </summary>
	public interface IRibParam
	{
		double Thickness { get; set; }
		string PlateMaterialName { get; set; }
		System.Collections.Generic.IList<PlateEditorData> ShapeData { get; set; }
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		double Width { get; set; }
		double Height { get; set; }
		Data.PlateShapeCode ShapeCode { get; set; }
		double ShapeParam1 { get; set; }
		double ShapeParam2 { get; set; }
		Model.IConnectedBeam SideMember { get; }
		Model.IPlate SidePlate { get; }
		Model.IConnectionPart BottomPlate { get; }
		double Offset { get; set; }
		int NumberOfRibs { get; set; }
		double Delta { get; set; }
		Data.PlateSideCode SideCode { get; set; }
		Data.PositionCode Placement { get; set; }
		int IncludeFirstCode { get; set; }
		double FirstRibAzimuth { get; set; }
		double RibAngle { get; set; }
		int RadialRibCount { get; set; }
		IWeldDataParam Weld { get; }
		bool IsLastRib { get; set; }
	}
}
