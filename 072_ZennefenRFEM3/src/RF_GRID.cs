/*
 * Declares a grid settings struct packed at 4 bytes, mixing 16-bit shorts with int counts and
 * float spacings.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_GRID
	{
		public short bShowGrid;
		public short bShowSnap;
		public short bIsPolar;
		/// <summary>
		/// Pack 4 puts the three shorts at offsets 0, 2 and 4, pads to 8 for the ints, then places
		/// bScaleGrid at 24 and the floats at 28, 32 and 36, for 40 bytes in all.
		/// </summary>
		public int iGridPointsD1p;
		public int iGridPointsD1n;
		public int iGridPointsD2p;
		public int iGridPointsD2n;
		public short bScaleGrid;
		public float fSpace1;
		public float fSpace2;
		public float fRotation;
	};
}
