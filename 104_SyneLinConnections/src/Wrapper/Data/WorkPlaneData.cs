using GALVENO.Geometry3D;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by WorkPlaneParamWrp).
	/// </summary>
	public class WorkPlaneData : ConnectionCmdData
	{
		public bool IsFatigue { get; set; }
		public WorkPlaneInputMethod Method { get; set; }
		public double Param1 { get; set; }
		public double Param2 { get; set; }
		public double Param3 { get; set; }
		public Plane3D Plane { get; set; }
	}
}
