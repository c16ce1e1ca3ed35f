using System.Collections.Generic;
using Autodesk.AdvanceSteel.Modelling;

namespace PrideZa.RevitPlugin
{
	/// <summary>
	/// What RevitToIOM gathers of one connection while translating it, for the cuts of the beams
	/// by other beams and plates that are resolved at the end (AddCutBeamByBeams).
	/// </summary>
	public class ConnectionDescriptor
	{
		/// <summary>The contour notches of each beam (by its AS id) at the connection's end.</summary>
		public Dictionary<long, List<BeamMultiContourNotch>> BeamMultiContourNotches { get; } = new Dictionary<long, List<BeamMultiContourNotch>>();

		/// <summary>The beams translated.</summary>
		public List<Beam> Beams { get; } = new List<Beam>();

		/// <summary>The plates translated.</summary>
		public List<Plate> Plates { get; } = new List<Plate>();

		/// <summary>The welds translated.</summary>
		public List<WeldPoint> Welds { get; } = new List<WeldPoint>();
	}
}
