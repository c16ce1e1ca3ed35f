/*
 * Pack=4 record whose four inline signed-byte buffers of 16, 40, 8 and 8 bytes total 72, so the
 * ints after them start at offset 72 with no padding. Each managed array should be allocated at
 * its SizeConst length.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct SLoadCase_CmbGen_DA
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
		public sbyte[] cLabel;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=40)]
		public sbyte[] cType;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
		public sbyte[] cSymbol;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
		public sbyte[] cTmpleCaseCode;

		public int bUseFlag;

		public int nLCaseIndex;

		public int nDirOfLoadInX;

		public int nDirOfLoadInY;

		public float fLoadCaseAngle;

		public float fLCaseSpecific;

		public float fLCaseSpecificX;

		public float fLCaseSpecificY;

		public int nAnalyzeNo;
	}
}
