/*
 * A numbered opening record with area, surface number, iBLineCount and strBLineList; Pack = 8 puts
 * dArea at offset 8 after four padding bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_OPENING
	{
		public int iNo;
		public Double dArea;
		public int inSurfaceNo;
		public int iBLineCount;
		[MarshalAs(UnmanagedType.BStr)]
		public string strBLineList;
		[MarshalAs(UnmanagedType.BStr)]
		public string strComment;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	}
}
