/*
 * Declares a free rectangular load given by two IPOINT positions and two float load values over a
 * BSTR surface list, plus its four-value distribution enum. The LRD_ numbering differs from the
 * polygon's FPD_ numbering: linear X is 1 here but 2 there.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_LOAD_FREE_RECTANGLE
	{
		public int iNo;
		[MarshalAs(UnmanagedType.BStr)]
		public string strSurfaceList;
		public RF_LOAD_FREE_RECTANGLE_DISTRIBUTION distribution;
		public RF_LOAD_FREE_PROJECTION projection;
		public RF_LOAD_FREE_DIRECTION direction;
		public IPOINT position1;
		public IPOINT position2;
		public float fLoad1Value;
		public float fLoad2Value;
		[MarshalAs(UnmanagedType.BStr)]
		public string strComment;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};

	public enum RF_LOAD_FREE_RECTANGLE_DISTRIBUTION : int
	{
		LRD_UNIFORM = 0,
		LRD_LINEAR_X = 1,
		LRD_LINEAR_Y = 2,
		LRD_LINEAR_Z = 3,
	};
}
