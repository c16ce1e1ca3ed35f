/*
 * Points match only when X, Y and Z each compare equal with !=, so no tolerance applies. Two nulls
 * also match. The hash XORs the three coordinate hashes, so equal points hash alike.
 */
using System.Collections.Generic;

namespace GALVENO.Geometry3D
{
	public class IPointEqualityComparer : IEqualityComparer<IPoint3D>
	{
		public bool Equals(IPoint3D pointA, IPoint3D pointB)
		{
			if (pointA == null && pointB == null)
			{
				return true;
			}

			if (pointA == null || pointB == null)
			{
				return false;
			}

			if (pointA.X != pointB.X || pointA.Y != pointB.Y || pointA.Z != pointB.Z)
			{
				return false;
			}
			return true;
		}

		public int GetHashCode(IPoint3D obj)
		{
			return (obj.X.GetHashCode()
				^ obj.Y.GetHashCode()
				^ obj.Z.GetHashCode());
		}
	}
}
