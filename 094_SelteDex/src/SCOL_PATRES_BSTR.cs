/*
 * Carries string results that start with the same two ints as SCOL_PATRES. Every other field is
 * marshaled as a BSTR, so the struct is not blittable and the marshaler converts each string
 * between a managed string and a native BSTR.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("FFD95145-40B5-4E54-B332-E2229E51D024")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SCOL_PATRES_BSTR
	{
		/// <summary>
		/// The two ints at offsets 0 and 4 fill exactly 8 bytes, so the first BSTR pointer needs no
		/// padding in either a 32-bit or a 64-bit process.
		/// </summary>
		public int lColumnID;

		public int lPatternDsnID;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrBarSpacingMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrCapRatioMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrReinRatioMaxMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrReinRatioMinMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrSurfaceFile;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrTorsionMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrSlenderness_klrErrorMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrSlenderness_PuPcErrorMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrSlenderness_MomLimitErrorMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrForRent4;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrForRent5;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrForRent6;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrForRent7;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrForRent8;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrForRent9;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrForRent10;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrErrorColumnVBeamMajor;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrErrorColumnVBeamMinor;
	}
}
