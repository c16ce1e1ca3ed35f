using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Stored parameters of the Cleat operation, as its script wrapper reads and writes them.
	/// </summary>
	public partial class CleatData : ConnectionCmdData
	{
		public WeldData Weld { get; set; }

		public WeldData Weld2 { get; set; }

		public AnchoringData Anchoring { get; set; }

		public FasteningData Fastening { get; set; }

		public AnchoringData Anchoring2 { get; set; }

		public FasteningData Fastening2 { get; set; }

		public double Thickness { get; set; }

		public string PlateMaterialName { get; set; }

		public IList<PlateEditorData> ShapeData { get; set; }

		public string ConnectedMemberCode { get; set; }

		public string ConnectedPlateCode { get; set; }

		public string ConnectedMember2Code { get; set; }

		public AddedMemberPartCode RemainingPart { get; set; }

		public AddedMemberPartCode RemainingPart2 { get; set; }

		public string ConnectedMemberPartCode { get; set; }

		public string ConnectedMember2PartCode { get; set; }

		public string ConnectedToMemberCode { get; set; }

		public string ConnectedToPlateCode { get; set; }

		public string ProfileName { get; set; }

		public bool ProfileConversely { get; set; }

		public double Length { get; set; }

		public double Shift { get; set; }

		public PositionCode Position { get; set; }

		public CleatConnectionType ConnectionType { get; set; }

		public bool CreateNotch { get; set; }

		public double NotchOffset { get; set; }

		public bool SameBoltsOnLegs { get; set; }

		public double Offset { get; set; }

		public bool BehindMemberPlate { get; set; }

		public PositionRelatedTo PositionRelatedTo { get; set; }

		public double OffsetTop { get; set; }
	}
}
