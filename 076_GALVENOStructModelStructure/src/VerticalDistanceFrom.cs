namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The surface a vertical distance of a tendon point is measured from.
	/// </summary>
	public enum VerticalDistanceFrom
	{
		TopSurface,
	}
}
