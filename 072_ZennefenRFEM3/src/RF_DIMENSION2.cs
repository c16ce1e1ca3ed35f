/*
 * Declares a dimension record tagged with an RF_DIMENSION_TYPE. It holds its values in a double
 * array and its strings as BSTRs.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_DIMENSION2
	{
		public int iNo;
		public RF_DIMENSION_TYPE type;
		[MarshalAs(UnmanagedType.BStr)]
		public string strObjectsList;
		public double[] arrValues;
		[MarshalAs(UnmanagedType.BStr)]
		public string strSymbol;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};
}
