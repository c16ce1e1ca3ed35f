/*
 * Declares a sequential interop struct for a dimension record. Its strings marshal as COM BSTRs,
 * and its fields keep their declaration order in native memory.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_DIMENSION
	{
		public int iNo;
		[MarshalAs(UnmanagedType.BStr)]
		public string strNodeList;
		public RF_DIMENSION_REFERENCE reference;
		public RF_DIMENSION_PLANE plane;
		public float fOffset;
		public IPOINT point;
		[MarshalAs(UnmanagedType.BStr)]
		public string strLengths;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};
}
