/*
 * Declares an intersection record that names two surfaces by number and lists lines in a BSTR
 * string.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_INTERSECTION
	{
		public int iNo;
		public int iSurface1No;
		public int iSurface2No;
		[MarshalAs(UnmanagedType.BStr)]
		public string strLineList;
		[MarshalAs(UnmanagedType.BStr)]
		public string strComment;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};
}
