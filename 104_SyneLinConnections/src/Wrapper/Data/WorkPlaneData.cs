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

		public bool GetIsActive() => IsActive;
		public bool GetIsFatigue() => IsFatigue;
		public WorkPlaneInputMethod GetMethod() => Method;
		public string GetName() => Name;
		public int GetOperationId() => OperationId;
		public double GetParam1() => Param1;
		public double GetParam2() => Param2;
		public double GetParam3() => Param3;
		public Plane3D GetPlane() => Plane;
		public void SetIsActive(bool value) => IsActive = value;
		public void SetIsFatigue(bool value) => IsFatigue = value;
		public void SetMethod(WorkPlaneInputMethod value) => Method = value;
		public void SetName(string value) => Name = value;
		public void SetOperationId(int value) => OperationId = value;
		public void SetParam1(double value) => Param1 = value;
		public void SetParam2(double value) => Param2 = value;
		public void SetParam3(double value) => Param3 = value;
		public void SetPlane(Plane3D value) => Plane = value;
	}
}
