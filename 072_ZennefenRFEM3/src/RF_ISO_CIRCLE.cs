/*
 * Declares a circle like RF_ISO_ARC but without angles: center, extrusion, radius and layer name.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_ISO_CIRCLE
	{
		public IPOINT ptCenter;
		public IPOINT ptExtrusion;
		public double dRadius;
		[MarshalAs(UnmanagedType.BStr)]
		public string sLayerName;
	};
}
