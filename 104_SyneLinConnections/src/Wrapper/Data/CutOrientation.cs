namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Orientation of a cut to the cut part.
	/// </summary>
	public enum CutOrientation
	{
		Perpendicular,
		Parallel,
	}
}
