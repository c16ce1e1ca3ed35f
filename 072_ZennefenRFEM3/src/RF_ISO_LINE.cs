/*
 * Declares a line segment as start and end points plus a layer name.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_ISO_LINE
	{
		public IPOINT ptStart;
		public IPOINT ptEnd;
		[MarshalAs(UnmanagedType.BStr)]
		public string sLayerName;
	};
}
