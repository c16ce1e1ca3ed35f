/*
 * String counterpart that shares SCOL_TRANSRES's column, pattern and segment ints. These three
 * ints end at offset 12, so the first BSTR pointer sits at 12 in a 32-bit process and at 16 in a
 * 64-bit one.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("10C41C16-2C84-460A-91D1-7B7A388260BB")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SCOL_TRANSRES_BSTR
	{
		public int lColumnID;

		public int lPatternDsnID;

		public int lSegNumber;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrShearMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrForRent1;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrForRent2;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrForRent3;
	}
}
