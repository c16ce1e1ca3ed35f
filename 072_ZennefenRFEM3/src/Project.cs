/*
 * Declares protocol settings exchanged with native code as fixed-layout structs and enums: a
 * numbered description entry, three address lines each followed by its alignment, plus a logo
 * path, a date choice, header display switches, and starting page and sheet numbers. Field order
 * and packing define the native layout, so reordering fields changes what the other side reads.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[Guid("76F27D24-230B-49A2-87C2-CF4B72915513")]
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_PROTOCOL
	{
		public int iNo;
		[MarshalAs(UnmanagedType.BStr)]
		public string strDescription;
	};

	public enum RF_PROJECT_DIRECTION
	{
		DIRECTION_GLOBAL,
		DIRECTION_PERPENDICULAR
	};

	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_PROTOCOL_COMPANY
	{
		[MarshalAs(UnmanagedType.BStr)]
		public string				strAddress1;
		public VERTICAL_ALIGNMENT	alignAddress1;			
		[MarshalAs(UnmanagedType.BStr)]
		public string				strAddress2;
		public VERTICAL_ALIGNMENT	alignAddress2;			
		[MarshalAs(UnmanagedType.BStr)]
		public string				strAddress3;
		public VERTICAL_ALIGNMENT	alignAddress3;			
		[MarshalAs(UnmanagedType.BStr)]
		public string				strLogoPath;			
	}

	public enum RF_PROTOCOL_DATE_TYPE
	{
		PDT_LAST_MODIFICATION,
		PDT_TODAY,
		PDT_USER_DEFINED
	}

	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_PROTOCOL_DATE
	{
		public RF_PROTOCOL_DATE_TYPE	type;
		public DateTime					date;
	}

	/// <summary>
	/// Pack = 2 keeps the eight two-byte switches contiguous, giving 16 bytes with no padding.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 2)]
	public struct RF_PROTOCOL_DISPLAY_HEADER
	{
		public short	bHeader;
		public short	bInfoRowBellowHeader;
		public short	bFooter;
		public short	bBlackCircles;
		public short	bDate;
		public short	bCompanyLogo;
		public short    bPageNumber;
		public short    bSheetNumber;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct RF_PROTOCOL_NUMBERING
	{
		public int	iFirstPageNo;
		public int	iFirstSheetNo;
	}
}
