/*
 * Four doubles at offsets 0, 8, 16 and 24 form a 32-byte blittable struct with no padding.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("55D3FB47-3E82-4A6B-AD74-35D57773257F")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SFND_CONT_REINF
	{
		public double m_dSecReinDepthTopX;

		public double m_dSecReinDepthTopY;

		public double m_dSecReinDepthBotX;

		public double m_dSecReinDepthBotY;
	}
}
