/*
 * Three ints fill offsets 0 to 11, then the BSTR label takes 12 in a 32-bit process or 16 in a
 * 64-bit one. That string makes the struct non-blittable.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("16417B41-52EB-4EC6-BBD5-B7D8E171C544")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SGridLineInfo
	{
		public int lID;

		public int bLabelI;

		public int bLabelJ;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrLabel;

		public double dCoordinate;

		public double dExtMin;

		public double dExtMax;

		public int bExtMin;

		public int bExtMax;

		public int bSnapTo;
	}
}
