using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Stored parameters of the ColumnWidener operation, as its script wrapper reads and writes them.
	/// </summary>
	public partial class ColumnWidenerData : ConnectionCmdData
	{
		public WeldData Weld { get; set; }

		public double Thickness { get; set; }

		public string PlateMaterialName { get; set; }

		public IList<PlateEditorData> ShapeData { get; set; }

		public double Width { get; set; }

		public double Height { get; set; }

		public double Offset { get; set; }

		public string ColumnId { get; set; }

		public string ConnectedPlateId { get; set; }

		public PositionCode PositionCode { get; set; }

		public PlateShapeCode WidenerShapeCode { get; set; }

		public int SegmentPartCode { get; set; }

		public double ShapeParam1 { get; set; }

		public double ShapeParam2 { get; set; }
	}
}
