/*
 * Declares a slope dimension record on one line. It reuses the shared PLANE_TYPE and
 * DIRECTION_TYPE enums and stores offset and angle as doubles.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_DIMENSION_SLOPE
	{
		public int iNo;
		public int iLineNo;
		public PLANE_TYPE plane;
		public DIRECTION_TYPE direction;
		public double rOffset;
		public double rAngle;
		[MarshalAs(UnmanagedType.BStr)]
		public string strSymbol;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};
}
