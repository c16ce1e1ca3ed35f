/*
 * Int-backed line geometry enum numbered 0 to 15. The explicit values fix the number each kind
 * marshals as, so reordering members does not change them.
 */
namespace Zennefen.RFEM3
{
	public enum RF_LINE_TYPE : int
	{
		LT_POLYLINE = 0,
		LT_SPLINE = 1,
		LT_CIRCLE = 2,
		LT_ARC = 3,
		LT_SPLINE_B = 4,
		LT_SPLINE_BEZ = 5,
		LT_INTERSECTION = 6,
		LT_TRAJECTORY = 7,
		LT_ONSURFACE = 8,
		LT_ELLIPSE = 9,
		LT_ELLIPTICAL_ARC = 10,
		LT_PARABOLA = 11,
		LT_HYPERBOLA = 12,
		LT_NURBS = 13,
		LT_PROJECTED = 14,
		LT_CATENARY = 15,
	};
}
