namespace GALVENO.Geometry3D
{
	/// <summary>
	/// A point in 3D given by its coordinates.
	/// </summary>
	public interface IPoint3D
	{
		double X { get; set; }

		double Y { get; set; }

		double Z { get; set; }
	}
}
