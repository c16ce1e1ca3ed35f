using GALVENO.Geometry3D;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by RectPlateByPlaneAndLineParamWrp).
	/// </summary>
	public class RectPlateByPlaneAndLineData : ConnectionCmdData
	{
		public double Height { get; set; }
		public double Offset { get; set; }
		public ConnectionPartType PartType { get; set; }
		public PlatePlaneType PlaneOnPlate { get; set; }
		public string PlateMaterialName { get; set; }
		public IList<PlateEditorData> ShapeData { get; set; }
		public double Thickness { get; set; }
		public double Width { get; set; }
		public string ReferencePlane { get; set; }
		public string ReferenceLine { get; set; }
	}
}
