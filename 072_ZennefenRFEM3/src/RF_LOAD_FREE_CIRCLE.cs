/*
 * Declares a free circular load over a BSTR surface list, placed by an IPOINT with a float radius
 * and two float load values. Projection and direction reuse the shared free-load enums, and the
 * file adds a uniform-or-conic distribution enum.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_LOAD_FREE_CIRCLE
	{
		public int iNo;
		[MarshalAs(UnmanagedType.BStr)]
		public string strSurfaceList;
		public RF_LOAD_FREE_CIRCLE_DISTRIBUTION distribution;
		public RF_LOAD_FREE_PROJECTION projection;
		public RF_LOAD_FREE_DIRECTION direction;
		public IPOINT position;
		public float fRadius;
		public float fLoadValueP;
		public float fLoadValueR;
		[MarshalAs(UnmanagedType.BStr)]
		public string strComment;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};

	public enum RF_LOAD_FREE_CIRCLE_DISTRIBUTION : int
	{
		LCD_UNIFORM = 0,
		LCD_CONIC = 1,
	};
}
