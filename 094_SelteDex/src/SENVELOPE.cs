/*
 * Eleven four-byte float and int fields under Pack=4 take 44 bytes with no padding. The struct is
 * blittable, so arrays of it can pass without conversion.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("E913B343-2700-4ACE-9314-1E2E89DD8E6D")]
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct SENVELOPE
	{
		public float fLocation;

		public float fMax;

		public float fMin;

		public float fForRent1;

		public float fForRent2;

		public float fForRent3;

		public int lMaxLC;

		public int lMinLC;

		public int lForRent1;

		public int lForRent2;

		public int lForRent3;
	}
}
