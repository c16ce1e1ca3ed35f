/*
 * Declares a linear dimension record that reuses the reference and plane enums. Its bCurrentCS and
 * bOffsetLocally values are 16-bit shorts, not bools.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_DIMENSION_LINEAR
	{
		public int iNo;
		[MarshalAs(UnmanagedType.BStr)]
		public string strNodeList;
		public RF_DIMENSION_REFERENCE reference;
		public short bCurrentCS;
		public RF_DIMENSION_PLANE plane;
		public short bOffsetLocally;
		public IPOINT ptOffset;
		public double[] arrLengths;
		[MarshalAs(UnmanagedType.BStr)]
		public string strSymbol;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};
}
