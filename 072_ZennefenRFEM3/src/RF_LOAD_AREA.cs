/*
 * Declares an area load record with a load case number, four int-backed enum fields, one float
 * load and three BSTR lists for corner nodes and influence. The file also defines those enums and
 * a separate varying-load item struct.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_LOAD_AREA
	{
		public int iLoadCaseNo;
		public RF_LOAD_AREA_DIRECTION directionArea;
		public RF_LOAD_AREA_MEMBER_DIRECTION directionMember;
		public RF_LOAD_AREA_APPLICATION Application;
		public RF_LOAD_AREA_DISTRIBUTION distribution;
		public float fLoad;
		[MarshalAs(UnmanagedType.BStr)]
		public string strCornerNodes;
		[MarshalAs(UnmanagedType.BStr)]
		public string strInfluenceSingle;
		[MarshalAs(UnmanagedType.BStr)]
		public string strInfluenceParallel;
	};

	public enum RF_LOAD_AREA_APPLICATION : int
	{
		LAA_FULL = 0,
		LAA_EMPTY = 1,
	};

	public enum RF_LOAD_AREA_DIRECTION : int
	{
		LAD_PERPENDICULAR = 0,
		LAD_XP = 1,
		LAD_YP = 2,
		LAD_ZP = 3,
		LAD_XL = 4,
		LAD_YL = 5,
		LAD_ZL = 6,
	};

	/// <summary>
	/// Shares the LAD_ prefix with RF_LOAD_AREA_DIRECTION; members are scoped to their own enum, so
	/// the names do not clash but must be qualified.
	/// </summary>
	public enum RF_LOAD_AREA_DISTRIBUTION : int
	{
		LAD_AXES = 0,
		LAD_CONSTANT = 1,
		LAD_COMBINED = 2,
	};

	public enum RF_LOAD_AREA_MEMBER_DIRECTION : int
	{
		LAMD_LOCAL = 0,
		LAMD_GLOBAL = 1,
	};

	/// <summary>
	/// Packed at 4 with two floats, so each item is 8 bytes and an array of items has an 8-byte
	/// stride.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	[Guid("5A1DF364-A889-4786-84CF-9694C4BBD1A0")]
	public struct RF_LOAD_AREA_VARYING_ITEM
	{
		public float fZ; // position in m
		public float fP; // load value in kN/m2
	};
}
