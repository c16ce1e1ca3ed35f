/*
 * Orders plates by distance from one fixed point: each comparison looks up both plates' positions,
 * measures their distances to that point and compares the values returned by
 * InstanceHolder13510.Evaluate.
 */
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using SyneLin.Connections.Model;

namespace Singletons
{
	internal sealed class PlateDistanceComparer : IComparer<IPlate>
	{
		/// <summary>
		/// Point3D is a struct, so this holds a copy taken at construction; later changes to the
		/// caller's variable do not change the ordering.
		/// </summary>
		private Point3D referencePoint;

		public PlateDistanceComparer(ref Point3D referencePoint)
		{
			this.referencePoint = referencePoint;
		}

		public int Compare(IPlate x, IPlate y)
		{
			// Both distances are recomputed on every comparison; nothing is cached between calls.
			double num = StaticSelfHolder100.DistanceTo(PlateGeometryProvider.GetPosition(x), ref this.referencePoint);
			double num2 = StaticSelfHolder100.DistanceTo(PlateGeometryProvider.GetPosition(y), ref this.referencePoint);
			// Returns -1 when x's evaluated distance exceeds y's, so farther plates sort first;
			// 0 when they are equal; otherwise 1.
			var evaluated = InstanceHolder13510.Evaluate(num);
			var evaluated2 = InstanceHolder13510.Evaluate(num2);
			if (evaluated == evaluated2)
			{
				return 0;
			}
			if (!(evaluated <= evaluated2))
			{
				return -1;
			}
			return 1;
		}
	}
}
