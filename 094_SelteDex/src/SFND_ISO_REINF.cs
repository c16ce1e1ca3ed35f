/*
 * Each pair of ints fills 8 bytes, so only the final int leaves padding: it sits at 56, and the
 * size rounds from 60 up to 64.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("4D089A4F-2DC7-4A2E-94E1-696FD01BED64")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SFND_ISO_REINF
	{
		public double dAs_Req;

		public double dAs_prv;

		public int lNumBars;

		public int lReinIndexNum;

		public double dBarSpacing;

		public double dCapacity;

		public int lNumLayersOrLegs;

		public int lMaxBarsInLayer;

		public double dLength;

		public int bSetResistsTension;
	}
}
