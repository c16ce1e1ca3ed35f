namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Circle given by its radius, e.g. the area associated with a check position.
	/// </summary>
	public interface ICircleShape
	{
		double Radius { get; set; }
	}
}
