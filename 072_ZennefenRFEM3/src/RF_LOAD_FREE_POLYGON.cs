/*
 * Declares a free polygon load whose corners come as a BSTR point list, with three int point
 * numbers, three float load values and a float position. Its distribution enum runs from uniform
 * through linear along X, Y or Z.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_LOAD_FREE_POLYGON
	{
		public int iNo;
		[MarshalAs(UnmanagedType.BStr)]
		public string strSurfaceList;
		public RF_LOAD_FREE_POLYGON_DISTRIBUTION distribution;
		public RF_LOAD_FREE_PROJECTION projection;
		public RF_LOAD_FREE_DIRECTION direction;
		[MarshalAs(UnmanagedType.BStr)]
		public string strPolygonPointList;
		public int iPoint1No;
		public int iPoint2No;
		public int iPoint3No;
		public float fLoad1Value;
		public float fLoad2Value;
		public float fLoad3Value;
		public float fPosition;
		[MarshalAs(UnmanagedType.BStr)]
		public string strComment;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};

	public enum RF_LOAD_FREE_POLYGON_DISTRIBUTION : int
	{
		FPD_UNIFORM = 0,
		FPD_LINEAR = 1,
		FPD_LINEAR_X = 2,
		FPD_LINEAR_Y = 3,
		FPD_LINEAR_Z = 4,
	};
}
