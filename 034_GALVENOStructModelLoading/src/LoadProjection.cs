namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// How a load on a line is spread: per length of the line, on the line's projection
	/// (perpendicular to the load's global direction), or on its projection to the XY plane.
	/// </summary>
	public enum LoadProjection
	{
		Length,
		Projected,
		XY
	}
}
