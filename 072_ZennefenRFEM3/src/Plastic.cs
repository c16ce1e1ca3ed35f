/*
 * Pairs a plastic stress criterion with a yield stress, and Pack = 8 puts the double at offset 8
 * after the four-byte enum.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	public enum RF_PLASTIC_STRESS_CRITERION
	{
		PSC_UNKNOWN,
		PSC_VON_MISES,
		PSC_TRESCA
	};

	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_PLASTIC
	{
		public RF_PLASTIC_STRESS_CRITERION criterion;
		public Double rYieldStress;
	}
}
