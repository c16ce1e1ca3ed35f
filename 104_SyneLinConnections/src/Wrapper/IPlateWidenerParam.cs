using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by PlateWidenerParamWrp).
	/// </summary>
	public interface IPlateWidenerParam
	{
		double Thickness { get; set; }
		string PlateMaterialName { get; set; }
		IList<PlateEditorData> ShapeData { get; set; }
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		double Width { get; set; }
		double Height { get; set; }
		double Offset { get; set; }
		PositionCode PositionCode { get; set; }
		IPlate ExtendedPlate { get; }
		IPlate ConnectedPlate { get; }
		PlateShapeCode WidenerShapeCode { get; set; }
		double ShapeParam1 { get; set; }
		double ShapeParam2 { get; set; }
		IWeldDataParam Weld { get; }
	}
}
