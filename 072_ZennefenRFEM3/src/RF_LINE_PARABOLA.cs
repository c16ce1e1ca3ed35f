/*
 * Pairs an embedded RF_LINE2 with one added double parabola rotation.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_LINE_PARABOLA
	{
		public RF_LINE2 general;
		public double rParabolaRotation;
	};
}
