using GALVENO.Geometry3D;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by WorkPlaneParamWrp).
	/// </summary>
	public interface IWorkPlaneParam
	{
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		WorkPlaneInputMethod Method { get; set; }
		double Param1 { get; set; }
		double Param2 { get; set; }
		double Param3 { get; set; }
		Plane3D Plane { get; set; }
		bool IsFatigue { get; set; }
	}
}
