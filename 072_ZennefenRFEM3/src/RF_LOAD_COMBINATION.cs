/*
 * Declares a load combination record with BSTR description and definition strings and a 16-bit
 * bSquareAddition value. Its RF_LOAD_CODE is embedded inline, so those factors lie inside this
 * struct's layout.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_LOAD_COMBINATION
	{
		public int iNo;
		[MarshalAs(UnmanagedType.BStr)]
		public string strDescription;
		[MarshalAs(UnmanagedType.BStr)]
		public string strDefinition;
		public short bSquareAddition;
		public RF_LOAD_CODE code;
		[MarshalAs(UnmanagedType.BStr)]
		public string strComment;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};
}
