/*
 * Declares a radial dimension record tied to one line number. It also defines the enum that
 * chooses radius or diameter, with zero kept for unknown.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_DIMENSION_RADIAL
	{
		public int iNo;
		public int iLineNo;
		public RF_DIMENSION_RADIAL_TYPE type;
		public double rOffset;
		public double rLength;
		[MarshalAs(UnmanagedType.BStr)]
		public string strSymbol;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};

	public enum RF_DIMENSION_RADIAL_TYPE : int
	{
		DRT_UNKNOWN = 0,
		DRT_RADIUS = 1,
		DRT_DIAMETER = 2,
	};
}
