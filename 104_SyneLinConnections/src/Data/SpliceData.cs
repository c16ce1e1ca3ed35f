
namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Stored parameters of the Splice operation, as its script wrapper reads and writes them.
	/// </summary>
	public partial class SpliceData : ConnectionCmdData
	{
		public WeldData Weld { get; set; }

		public WeldData TransversalWeld { get; set; }

		public AnchoringData Anchoring { get; set; }

		public FasteningData Fastening { get; set; }

		public double Thickness { get; set; }

		public string PlateMaterialName { get; set; }

		public System.Collections.Generic.IList<SyneLin.Connections.Data.PlateEditor.PlateEditorData> ShapeData { get; set; }

		public string Member { get; set; }

		public string Member2 { get; set; }

		public string ConnectedPlate { get; set; }

		public SyneLin.Connections.Data.ConnectedToType ConnectedTo { get; set; }

		public double B1 { get; set; }

		public double B2 { get; set; }

		public double Offset1 { get; set; }

		public double Offset2 { get; set; }

		public double TopOfSteelOffset { get; set; }

		public double Height { get; set; }

		public SyneLin.Connections.Data.PlateSideCode NewSplicePosition { get; set; }

		public string ExistingSplice { get; set; }

		public bool IsSymmetrical { get; set; }

		public SyneLin.Connections.Data.ConnectionType ConnectionType { get; set; }

		public bool IsBackingPlate { get; set; }

		public double BackingPlateThickness { get; set; }

		public double BackingPlateOffset { get; set; }

		public SyneLin.OpenModel.Parameters.PositionRelatedTo PositionRelatedTo { get; set; }

		public double Gap { get; set; }
	}
}
