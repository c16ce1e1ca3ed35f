/*
 * Seven four-byte fields under Pack=4 take 28 bytes with no padding, and the struct is blittable.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("C4343927-5FF5-492A-9EE7-D506DCE7ECB3")]
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct SDIAGRAM
	{
		public float fLocation;

		public float fValue;

		public float fForRent1;

		public float fForRent2;

		public int lValueLC;

		public int lForRent1;

		public int lForRent2;
	}
}
