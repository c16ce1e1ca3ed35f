namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Internal forces of a load case on one beam segment of the connection, at a position along
	/// the segment (relative and absolute).
	/// </summary>
	public class InternalForceOnSegmentData
	{
		public int BeamSegmentId { get; set; }

		public double N { get; set; }

		public double Qy { get; set; }

		public double Qz { get; set; }

		public double Mx { get; set; }

		public double My { get; set; }

		public double Mz { get; set; }

		public double Position { get; set; }

		public double AbsPosition { get; set; }
	}

	/// <summary>
	/// How the loads of a calculation case are given: the default (0) holds the internal forces
	/// themselves; Percentage gives them as shares of the members' resistances.
	/// </summary>
	public enum CalcCaseLoadType
	{
		Percentage = 1,
	}
}
