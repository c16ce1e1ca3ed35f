using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by PlateWidenerParamWrp).
	/// </summary>
	public class PlateWidenerData : ConnectionCmdData
	{
		public string ConnectedPlateId { get; set; }
		public string ExtendedPlateId { get; set; }
		public double Height { get; set; }
		public double Offset { get; set; }
		public string PlateMaterialName { get; set; }
		public PositionCode PositionCode { get; set; }
		public IList<PlateEditorData> ShapeData { get; set; }
		public double ShapeParam1 { get; set; }
		public double ShapeParam2 { get; set; }
		public double Thickness { get; set; }
		public WeldData Weld { get; set; }
		public PlateShapeCode WidenerShapeCode { get; set; }
		public double Width { get; set; }
	}
}
