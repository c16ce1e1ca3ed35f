/*
 * Declares a load case record with a float factor, an int-backed RF_LOAD_CASE_TYPE, a 16-bit
 * bSWRespect value with ptSWFactor as an IPOINT, and an embedded RF_ANALYSIS. It also defines the
 * load case type enum, numbered 0 to 6.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_LOAD_CASE
	{
		public int iNo;
		[MarshalAs(UnmanagedType.BStr)]
		public string strDescription;
		public float fLCFactor;
		public RF_LOAD_CASE_TYPE type;
		public short bSWRespect;
		public IPOINT ptSWFactor;
		public RF_ANALYSIS analysis;
		[MarshalAs(UnmanagedType.BStr)]
		public string strComment;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};

	public enum RF_LOAD_CASE_TYPE : int
	{
		LCT_PERMANENT = 0,
		LCT_VARIABLE = 1,
		LCT_EXCEPTION = 2,
		LCT_IMPERFECTION = 3,
		LCT_PRESTRESS = 4,
		LCT_FAVOURABLE_PERMANENT = 5,
		LCT_FAVOURABLE_VARIABLE = 6,
	};
}
