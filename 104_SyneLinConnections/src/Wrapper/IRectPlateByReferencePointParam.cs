using GALVENO.Geometry3D;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by RectPlateByReferencePointParamWrp).
	/// </summary>
	public interface IRectPlateByReferencePointParam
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
		ReferencePointByPlanes ReferencePoint { get; set; }
		Plane3D ReferencePlane { get; }
		PlatePlaneType PlaneOnPlate { get; set; }
		IEnumerable<Plane3D> CuttingPlanes { get; }
		double CuttingPlaneOffset { get; set; }
		ConnectionPartType PartType { get; set; }
	}
}
