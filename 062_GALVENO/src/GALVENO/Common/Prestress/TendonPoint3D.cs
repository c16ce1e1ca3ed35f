namespace GALVENO.Common.Prestress
{
	using System;

	using GALVENO.Geometry3D;
	using GALVENO.Services.Prestress;

	/// <summary>
	/// The image of ITendonPoint3D: a tendon point with its tangent vector.
	/// </summary>
	[Serializable]
	public class TendonPoint3D : ITendonPoint3D
	{
		/// <summary>
		/// Gets or sets the point in space
		/// </summary>
		public IPoint3D Point { get; set; }

		/// <summary>
		/// Gets or sets the position (length from the tendon begin)
		/// </summary>
		public double Position { get; set; }

		/// <summary>
		/// Gets or sets the tangent vector of the tendon in the point
		/// </summary>
		public Vector3D Vector { get; set; }

		/// <summary>
		/// A copy with its own point and vector.
		/// </summary>
		public object Clone()
		{
			return new TendonPoint3D()
			{
				Point = Point == null ? null : GeomOperation.Clone(Point),
				Position = Position,
				Vector = Vector == null ? null : new Vector3D(Vector),
			};
		}
	}
}
