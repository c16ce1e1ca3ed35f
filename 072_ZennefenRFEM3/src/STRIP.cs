/*
 * A numbered rib with a position and, for each of two sides S1 and S2, a surface number, an
 * RF_WIDTH_TYPE and a float width, then comment and ID strings; RS_UNDER = 0 is the default
 * position.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	public enum RF_RIB_POSITION
	{
		RS_UNDER = 0,
		RS_ABOVE,
		RS_CENTER,
		RS_USERDEF
	};
	
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_RIB
	{
		public int iNo;
		public RF_RIB_POSITION position;
		public int iSurfaceS1No;
		public RF_WIDTH_TYPE WidthS1Type;
		public float fWidthS1;
		public int iSurfaceS2No;
		public RF_WIDTH_TYPE WidthS2Type;
		public float fWidthS2;
		[MarshalAs(UnmanagedType.BStr)]
		public string strComment;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};
}
