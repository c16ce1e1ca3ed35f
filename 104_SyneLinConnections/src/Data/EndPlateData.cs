using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Stored parameters of the EndPlate operation, as its script wrapper reads and writes them.
	/// </summary>
	public partial class EndPlateData : ConnectionCmdData
	{
		public WeldData MemberWeld { get; set; }

		public WeldData MemberFlangesWeld { get; set; }

		public WeldData PlateWeld { get; set; }

		public AnchoringData Anchors { get; set; }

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

		public IList<PlateEditorData> ShapeData { get; set; }

		public string RelatedMember { get; set; }

		public string RelatedPlate { get; set; }

		public string Member1 { get; set; }

		public string Member2 { get; set; }

		public bool IsWeld { get; set; }

		public bool CreateNotch { get; set; }

		public double NotchOffset { get; set; }

		public AddedMemberPartCode RemainingPart1 { get; set; }

		public bool IsBackingPlate { get; set; }

		public double BackingPlateThickness { get; set; }

		public double BackingPlateOffset { get; set; }

		public double BackingPlateOffsetTop { get; set; }

		public double BackingPlateOffsetBottom { get; set; }
	}
}
