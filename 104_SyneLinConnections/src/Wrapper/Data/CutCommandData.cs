using GALVENO.Geometry3D;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by CutCommandParamWrp).
	/// </summary>
	public class CutCommandData : ConnectionCmdData
	{
		public bool ExtendToPlane { get; set; }
		public bool IsWeld { get; set; }
		public double Offset { get; set; }
		public CutOrientation Orientation { get; set; }
	}
}
