using GALVENO.Geometry3D;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by CutCommandParamWrp).
	/// </summary>
	public interface ICutCommandParam
	{
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		Plane3D CuttingPlane { get; }
		IConnectionPart Object { get; }
		double Offset { get; set; }
		bool IsWeld { get; set; }
		bool ExtendToPlane { get; set; }
		CutOrientation Orientation { get; set; }
	}
}
