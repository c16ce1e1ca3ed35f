using System;
using System.Windows.Media.Media3D;

namespace GALVENO.Common
{
	/// <summary>
	/// Axis-aligned box around the points added to it; a new box is empty (its minimum above its
	/// maximum) until the first point is added.
	/// </summary>
	public partial class BoundingBox3D
	{
		public BoundingBox3D()
		{
			Min = new Point3D(double.MaxValue, double.MaxValue, double.MaxValue);
			Max = new Point3D(double.MinValue, double.MinValue, double.MinValue);
		}

		public Point3D Min { get; private set; }

		public Point3D Max { get; private set; }

		/// <summary>
		/// Widens the box so that it holds the point.
		/// </summary>
		public void Add(Point3D point)
		{
			Min = new Point3D(Math.Min(Min.X, point.X), Math.Min(Min.Y, point.Y), Math.Min(Min.Z, point.Z));
			Max = new Point3D(Math.Max(Max.X, point.X), Math.Max(Max.Y, point.Y), Math.Max(Max.Z, point.Z));
		}
	}
}
