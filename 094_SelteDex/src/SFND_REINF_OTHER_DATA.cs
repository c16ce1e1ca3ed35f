/*
 * Three doubles followed by one int give 28 bytes, which Pack=8 rounds up to 32.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("2C031E28-D7FC-4FC8-A164-D761C9BB1503")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SFND_REINF_OTHER_DATA
	{
		public double dCoverTop;

		public double dCoverBottom;

		public double dCoverSide;

		public int bHooked;
	}
}
