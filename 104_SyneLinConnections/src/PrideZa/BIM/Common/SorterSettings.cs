namespace PrideZa.BIM.Common
{
	/// <summary>
	/// Settings of the items sorter: the factors by which a node's box is enlarged along the
	/// member (inside and outside the node), across it (width) and in depth before items are
	/// grouped into joints, the tolerance of point comparisons, and whether a member may belong to
	/// more than one joint.
	/// </summary>
	public sealed class SorterSettings
	{
		public double LengthSearchCoefficient { get; set; }

		public double OuterLengthSearchCoefficient { get; set; }

		public double WidthSearchCoefficient { get; set; }

		public double DepthSearchCoefficient { get; set; }

		public double Tolerance { get; set; }

		public bool MultiConnectionChecking { get; set; }
	}
}
