/*
 * Sequential 8-byte-packed record of ints, doubles, two enums and two BSTR strings, converted
 * field by field when marshaled.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("9BE50DA7-436B-47A2-BAC9-A54989214ABE")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SLoadCaseInfo
	{
		public int lUniqueID;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrLabel;

		public ELoadCaseType eLoadType;

		public int bGenerated;

		/// <summary>
		/// Here the field EFRAMETYPE has the type EFRAMETYPE, unlike SCOL_PATRES's field of that
		/// name.
		/// </summary>
		public EFRAMETYPE EFRAMETYPE;

		public double dForRent1;

		public double dForRent2;

		public double dForRent3;

		public int lForRent1;

		public int lForRent2;

		public int lForRent3;

		[MarshalAs(UnmanagedType.BStr)]
		public string strForRent1;
	}
}
