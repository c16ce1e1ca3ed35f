namespace CI.Geometry
{
	/// <summary>
	/// A point in the plane of a section.
	/// </summary>
	public struct PointD
	{
		public PointD(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X { get; set; }

		public double Y { get; set; }
	}
}
