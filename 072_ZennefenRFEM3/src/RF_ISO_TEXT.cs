/*
 * Declares a text entity with position and extrusion points, a double height and rotation, and
 * BSTR strings for the text, its style name and its layer name.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_ISO_TEXT
	{
		public IPOINT ptPos;
		public double dHeight;
		[MarshalAs(UnmanagedType.BStr)]
		public string sText;
		public double dRotation;
		[MarshalAs(UnmanagedType.BStr)]
		public string sStyleName;
		[MarshalAs(UnmanagedType.BStr)]
		public string sLayerName;
		public IPOINT ptExtrusion;
	};
}
