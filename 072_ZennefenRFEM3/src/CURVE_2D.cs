using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3  //Interface Version: 3.4.0.0
{
	/// <summary>
	/// Geometrical information about planar curves.
	/// </summary>
	[Guid("3B90B960-B8FE-4D32-BB08-6C7BC5F1DA95"),
	 StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct CURVE_2D
	{
		/// <summary>
		/// Curve type.
		/// </summary>
		public Zennefen.RFEM3.CURVE_TYPE type;
		/// <summary>
		/// Boundary type.
		/// </summary>
		public Zennefen.RFEM3.BOUND_TYPE bound;
		/// <summary>
		/// Array of points.
		/// </summary>
		public Zennefen.RFEM3.IPOINT_2D[] arrPoints;
	}
}
