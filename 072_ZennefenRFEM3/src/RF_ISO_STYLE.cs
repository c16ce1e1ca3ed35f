/*
 * Declares a text style with a BSTR name and font file name, int flag fields, and double height,
 * width factor, angle and last height.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_ISO_STYLE
	{
		[MarshalAs(UnmanagedType.BStr)]
		public string sName;
		public int iStandartFlags;
		public double dHeight;
		public double dWidthFactor;
		public double dAngle;
		public int iTextFlags;
		public double dLastHeight;
		[MarshalAs(UnmanagedType.BStr)]
		public string sFontFileName;
	};
}
