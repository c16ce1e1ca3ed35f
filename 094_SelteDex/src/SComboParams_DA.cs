/*
 * Pack=4 struct of floats and ints with two inline 10-element arrays. Both arrays are embedded in
 * place rather than pointed to, so each managed array should hold exactly 10 entries when it is
 * marshaled.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct SComboParams_DA
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=10)]
		public float[] fValues;

		public int nComboBoxIndex;

		public int nNumVarsFor2;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=10)]
		public int[] bCheckBoxArray;

		public int bUseOnly;

		public int bLCaseSpcSetting;

		public float fLCaseSpc1;

		public float fLCaseSpc2;

		public int nComboBox5Index;

		public int nNumVarsFor5;
	}
}
