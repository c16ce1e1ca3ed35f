/*
 * Declares a labeled point with an index block, a position and a layer name.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_ISO_POINT
	{
		public int iLabel;
		/// <summary>
		/// Marshalled inline as exactly four ints rather than as a pointer.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public int[] arrIndex;
		public IPOINT ptPos;
		[MarshalAs(UnmanagedType.BStr)]
		public string sLayerName;
	};
}
