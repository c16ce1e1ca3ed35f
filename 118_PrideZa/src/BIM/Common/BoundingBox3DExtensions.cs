/*
 * Lists the eight corners of a bounding box. The four MinZ corners come first, going around in
 * order, then the same four at MaxZ, so corners i and i+4 share X and Y.
 */
using GALVENO.Common;
using System.Collections.Generic;
using System.Windows.Media.Media3D;

namespace PrideZa.BIM.Common
{
	internal static class BoundingBox3DExtensions
	{
		public static IList<Point3D> GetPoints(this BoundingBox3D box)
		{
			return new[]
			{
				new Point3D(box.MinX, box.MinY, box.MinZ),
				new Point3D(box.MaxX, box.MinY, box.MinZ),
				new Point3D(box.MaxX, box.MaxY, box.MinZ),
				new Point3D(box.MinX, box.MaxY, box.MinZ),
				new Point3D(box.MinX, box.MinY, box.MaxZ),
				new Point3D(box.MaxX, box.MinY, box.MaxZ),
				new Point3D(box.MaxX, box.MaxY, box.MaxZ),
				new Point3D(box.MinX, box.MaxY, box.MaxZ)
			};
		}
	}
}
