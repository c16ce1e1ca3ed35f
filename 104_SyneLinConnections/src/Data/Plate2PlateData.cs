using SyneLin.Connections.Model;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Stored parameters of the Plate2Plate operation, as its script wrapper reads and writes them.
	/// </summary>
	public partial class Plate2PlateData : ConnectionCmdData
	{
		public WeldData Weld { get; set; }

		public WeldData FlangesWeld { get; set; }

		public AnchoringData Anchoring { get; set; }

		public FasteningData Fastening { get; set; }

		public ConnectionType ConnectionType { get; set; }

		public PlateSizeMethodTypes PlateSizeMethod { get; set; }

		public double OffsetTop { get; set; }

		public double OffsetBottom { get; set; }

		public double OffsetLeft { get; set; }

		public double OffsetRight { get; set; }

		public double OuterRadius { get; set; }

		public double InnerRadius { get; set; }

		public double HorizontalShift { get; set; }

		public double HeightOfWeldedEp { get; set; }

		public double WidthOfWeldedEp { get; set; }

		public double Thickness { get; set; }

		public string PlateMaterialName { get; set; }

		public IList<SyneLin.Connections.Data.PlateEditor.PlateEditorData> ShapeData { get; set; }

		public string Member1 { get; set; }

		public string Member2 { get; set; }

		public double PositionOnMember1 { get; set; }

		public bool IsWeld { get; set; }
	}
}
