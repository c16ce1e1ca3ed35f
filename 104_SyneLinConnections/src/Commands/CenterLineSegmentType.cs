namespace SyneLin.Connections
{
	/// <summary>
	/// Role of a segment of a cross-section's centre line. The values are those of the matching
	/// <see cref="SyneLin.Connections.Data.ConnectionPartType"/>, as the plate made from a segment
	/// takes its type by a plain cast (a straight segment of a general section gives a plate).
	/// </summary>
	public enum CenterLineSegmentType
	{
		Straight = 1,
		Web = 2,
		UpperFlange = 4,
		LowerFlange = 5,

		// The two sides of a rail's centre line (mirrored sections swap them); no part type
		// stands for them.
		RESTRAIL_NEG = 64,
		RESTRAIL_POS = 65,
	}
}
