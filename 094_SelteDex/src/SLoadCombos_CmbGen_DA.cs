/*
 * Pack=4 record with two inline 25-element arrays, for factors and load-case ints, and inline byte
 * buffers of 255 and 100.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct SLoadCombos_CmbGen_DA
	{
		public int NumTerms;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=25)]
		public float[] Factors;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=25)]
		public int[] LoadCase;

		public int bUseFlag;

		/// <summary>
		/// This buffer spans offsets 208 to 462, so one padding byte follows and bTensionOnly
		/// starts at 464.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=255)]
		public sbyte[] cComboString;

		public int bTensionOnly;

		public int nComboNum;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
		public sbyte[] cComboIncludes;

		public int nStatus;

		public int nUniqueID;

		public int bHoldAdvAnalyzeSucceededFlag;

		public int bHoldSelectedInConcreteFlag;

		public int nType;
	}
}
