/*
 * Declares a free line load with two IPOINT positions and two float load values over a BSTR
 * surface list. Projection and direction reuse the shared free-load enums, and the file adds a
 * uniform-or-linear distribution enum.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_LOAD_FREE_LINE
	{
		public int iNo;
		[MarshalAs(UnmanagedType.BStr)]
		public string strSurfaceList;
		public RF_LOAD_FREE_LINE_DISTRIBUTION distribution;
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

	public enum RF_LOAD_FREE_LINE_DISTRIBUTION : int
	{
		FLD_UNIFORM = 0,
		FLD_LINEAR = 1,
	};
}
