/*
 * Pairs an embedded RF_LINE2 with one added surface number.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_LINE_ONSURFACE
	{
		public RF_LINE2 general;
		public int iSurfaceNo;
	};
}
