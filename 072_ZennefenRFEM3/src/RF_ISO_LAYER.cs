/*
 * Declares a layer entry with a 16-bit visibility value, a BSTR name, and int flag, color and
 * thickness fields.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_ISO_LAYER
	{
		public short bVisible;
		[MarshalAs(UnmanagedType.BStr)]
		public string sName;
		public int iFlag;
		public int iColor;
		public int iThickness;
	};
}
