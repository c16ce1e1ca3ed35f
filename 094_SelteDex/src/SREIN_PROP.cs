/*
 * The 15-byte inline cLabel buffer leaves one padding byte, so dDiameter starts at offset 16 under
 * Pack=8.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("E441F7EC-83C9-43EF-8AE7-B87BFBDFC1DC")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SREIN_PROP
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=15)]
		public sbyte[] cLabel;

		public double dDiameter;

		public double dArea;

		public int bFlex;

		public int bShear;

		public double dBendRadius;
	}
}
