using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Stored parameters of the FinPlate operation, as its script wrapper reads and writes them.
	/// </summary>
	public partial class FinPlateData : ConnectionCmdData
	{
		public WeldData MemberWeld { get; set; }

		public WeldData MemberFlangesWeld { get; set; }

		public WeldData PlateWeld { get; set; }

		public AnchoringData Anchoring { get; set; }

		public FasteningData Fastening { get; set; }

		public double Thickness { get; set; }

		public string PlateMaterialName { get; set; }

		public IList<PlateEditorData> ShapeData { get; set; }

		public ConnectionType ConnectionType { get; set; }

		public double OffsetTop { get; set; }

		public double OffsetBottom { get; set; }

		public double Gap { get; set; }

		public double Overlap { get; set; }

		public string RelatedMember { get; set; }

		public string Member1 { get; set; }

		public AddedMemberPartCode RemainingPart { get; set; }

		public string Member1Part { get; set; }

		public PositionCode PositionCode { get; set; }

		public bool IsWeld { get; set; }

		public bool CreateNotch { get; set; }

		public double NotchOffset { get; set; }

		public PositionRelatedTo PositionRelatedTo { get; set; }

		public double Height { get; set; }
	}
}
