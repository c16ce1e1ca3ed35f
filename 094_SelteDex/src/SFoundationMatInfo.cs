/*
 * Four doubles and three ints end at offset 44, so the BSTR pointer sits at 44 in a 32-bit process
 * and at 48 in a 64-bit one.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("A7DB3C33-B961-4153-9CAC-CEA50130393C")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SFoundationMatInfo
	{
		public double dTopOfSlabOffset;

		public double dForRent1;

		public double dForRent2;

		public double dForRent3;

		public int lForRent1;

		public int lForRent2;

		public int lForRent3;

		[MarshalAs(UnmanagedType.BStr)]
		public string pbstrForRent1;
	}
}
