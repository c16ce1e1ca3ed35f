/*
 * Extends the embedded RF_LINE2 with an int order and a double weights array.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_LINE_NURBS
	{
		public RF_LINE2 general;
		public int iOrder;
		public double[] arrWeights;
	};
}
