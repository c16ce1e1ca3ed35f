namespace GALVENO.Geometry2D
{
	/// <summary>
	/// The plane a 3D geometry is laid into 2D by dropping one coordinate: XY drops Z, XZ drops
	/// Y, YZ drops X. Frontal is the XZ view, Lateral the YZ view.
	/// </summary>
	public enum Projection2D
	{
		XY,
		XZ,
		YZ,
		Frontal = XZ,
		Lateral = YZ,
	}

	/// <summary>
	/// How two lines or segments meet, as flags that can be combined.
	/// </summary>
	[System.Flags]
	public enum IntersectionInfo
	{
		/// <summary>They do not meet.</summary>
		NoIntersection = 0,

		/// <summary>The lines meet at a point.</summary>
		Intersect = 1,

		/// <summary>The meeting point lies within the first segment.</summary>
		Intersection = 2,

		/// <summary>The meeting point lies within the second segment.</summary>
		Intersecting = 4,

		/// <summary>The meeting point lies within both segments (it touches the segment).</summary>
		TouchingSegment = 8,
	}

	/// <summary>
	/// Which meeting points of a line with segments count in an intersection search: Intersection
	/// takes those within the segments, ExIntersect also those on the extensions of the lines.
	/// </summary>
	public enum IntersectionType
	{
		Intersection,
		ExIntersect,
	}
}
