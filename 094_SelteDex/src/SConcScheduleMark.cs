/*
 * Pairs current and previous mark strings with current and previous time ints, laid out
 * sequentially with 8-byte packing. The BSTR fields make it non-blittable.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("CAAE0413-56CB-4A4E-9711-9DFCEBE5CA28")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SConcScheduleMark
	{
		public int lMemberID;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrScheduleMark;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrScheduleMarkPrevious;

		[MarshalAs(UnmanagedType.BStr)]
		public string bstrForRent;

		/// <summary>
		/// After the leading int and three BSTR pointers, eMarkChangedBy lands at offset 32 in a
		/// 64-bit process and at 16 in a 32-bit one.
		/// </summary>
		public EDXFMarkAssignedBy eMarkChangedBy;

		public int lTime;

		public int lTimePrevious;

		public double dForRent1;

		public double dForRent2;

		public double dForRent3;

		public double dForRent4;

		public double dForRent5;

		public int lForRent1;

		public int lForRent2;

		public int lForRent3;

		public int lForRent4;

		public int lForRent5;
	}
}
