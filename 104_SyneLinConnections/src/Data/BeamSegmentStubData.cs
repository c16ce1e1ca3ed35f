
namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Stored parameters of the BeamSegmentStub operation, as its script wrapper reads and writes them.
	/// </summary>
	public partial class BeamSegmentStubData : ConnectionCmdData
	{
		public Plate2PlateData Plate2Plate { get; set; }

		public bool ExplodeToPlates { get; set; }

		public double StubPltThickness { get; set; }

		public double InclinationTop { get; set; }

		public double InclinationBottom { get; set; }

		public double InclinationLeft { get; set; }

		public double InclinationRight { get; set; }

		public StubProfileType ProfileType { get; set; }

		public string CrossSectionType { get; set; }

		public double EccentricityBeginY { get; set; }

		public double EccentricityBeginZ { get; set; }

		public FasteningData Fastening { get; set; }
	}
}
