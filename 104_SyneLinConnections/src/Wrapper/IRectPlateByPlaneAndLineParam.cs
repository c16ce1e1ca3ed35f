using GALVENO.Geometry3D;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by RectPlateByPlaneAndLineParamWrp).
	/// </summary>
	public interface IRectPlateByPlaneAndLineParam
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
		Plane3D ReferencePlane { get; }
		IPolyLine3D ReferenceLine { get; }
		PlatePlaneType PlaneOnPlate { get; set; }
		ConnectionPartType PartType { get; set; }
	}
}
