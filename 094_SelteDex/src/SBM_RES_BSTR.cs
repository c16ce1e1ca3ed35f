/*
 * An int identifier followed by twenty strings, each marshaled as a BSTR, in sequential
 * 8-byte-packed layout. Declaration order fixes the unmanaged offsets, so reordering, inserting or
 * removing a member breaks the native counterpart.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	/// <summary>
	/// The GuidAttribute fixes this type's identity when it is exported to a COM type library, and
	/// changing it makes it a different type there.
	/// </summary>
	[Guid("C367F270-EC7D-4483-A96F-008CBD012435")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SBM_RES_BSTR
	{
		/// <summary>
		/// With Pack=8, the first BSTR pointer follows at offset 4 in a 32-bit process, or at
		/// offset 8 in a 64-bit one after 4 padding bytes.
		/// </summary>
		public int lBeamUniqueID;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrDesignMark;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrTorsionMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrTopLongBarSpacingMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrBotLongBarSpacingMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrTransBarSpacingMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrSideLongBarSpacingMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrFlexBarTopMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrFlexBarBotMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrTopReinRatioMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrBotReinRatioMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrSectionErrors;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrTopCoverMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrBotCoverMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrTransBarMsg;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrDeflectionMsg;

		/// <summary>
		/// The ForRent strings take layout slots like the named ones, so they must stay in place.
		/// </summary>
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
	}
}
