using System.Collections.Generic;
using System.Linq;
using GALVENO.Common.CheckMember;
using GALVENO.StructModel.Structure;

namespace GALVENO.Geometry3D
{
	/// <summary>
	/// Geometry operations on the items of the structure (design members) and the local systems
	/// the rebars are built in.
	/// </summary>
	public static partial class GeomOperation
	{
		/// <summary>
		/// The 1D members of the design member, in order.
		/// </summary>
		public static IList<IMember1D> DMGetMembers1D(this IDesignMember designMember)
		{
			return designMember.Members.OfType<IMember1D>().ToList();
		}

		/// <summary>
		/// Length of the design member: the sum of the lengths of the geometries of its 1D members.
		/// </summary>
		public static double DMGetLength(this IDesignMember designMember)
		{
			return designMember.DMGetMembers1D().Where(m => m.Geometry != null).Sum(m => GetLength(m.Geometry));
		}

		/// <summary>
		/// Local system with its origin at a, AxisX toward b and AxisY toward c in the plane of the
		/// three points.
		/// </summary>
		public static IMatrix44 GetTransformationByThreePoints(IPoint3D a, IPoint3D b, IPoint3D c)
		{
			return GetLCSMatrix(a, b, c);
		}

		/// <summary>
		/// Local system with its origin at the point, AxisX along axisX and AxisY in the plane of
		/// axisX and axisY.
		/// </summary>
		public static IMatrix44 GetTransformationByThreePoints(IPoint3D origin, Vector3D axisX, Vector3D axisY)
		{
			return new Matrix44(origin, axisX, axisY);
		}
	}
}
