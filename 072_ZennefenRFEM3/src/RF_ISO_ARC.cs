/*
 * Declares an arc with center and extrusion points, a radius, start and end angles as doubles, and
 * a layer name.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_ISO_ARC
	{
		public IPOINT ptCenter;
		public IPOINT ptExtrusion;
		public double dRadius;
		public double dStartAngle;
		public double dEndAngle;
		[MarshalAs(UnmanagedType.BStr)]
		public string sLayerName;
	};
}
