namespace GALVENO.Geometry3D
{
	/// <summary>
	/// A point in 3D given by its coordinates.
	/// </summary>
	public interface IPoint3D
	{
		/// <summary>Identifier of the point in its model (0 for a point that belongs to none).</summary>
		int Id { get; }

		double X { get; set; }

		double Y { get; set; }

		double Z { get; set; }
	}
}
