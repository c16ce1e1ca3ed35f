using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by GussetPlateParamWrp).
	/// </summary>
	public interface IGussetPlateParam
	{
		double Thickness { get; set; }
		string PlateMaterialName { get; set; }
		System.Collections.Generic.IList<PlateEditorData> ShapeData { get; set; }
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		double Width { get; set; }
		double Height { get; set; }
		PlateShapeCode ShapeCode { get; set; }
		double ShapeParam1 { get; set; }
		double ShapeParam2 { get; set; }
		IConnectionPart BottomObject { get; }
		IConnectionPart SideObject { get; }
		IEnumerable<IConnectedBeam> ConnectedWebs { get; }
		double WebCutOffset { get; set; }
		PositionCode Placement { get; set; }
		bool AdjustWebs { get; set; }
		bool CutGussetPlate { get; set; }
		double GussetShift { get; set; }
		IWeldDataParam Weld { get; }
		bool AreWeldedWebs { get; set; }
	}
}
