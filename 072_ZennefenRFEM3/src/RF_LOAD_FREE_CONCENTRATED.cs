/*
 * Declares a free concentrated load with a force-or-moment type, a projection, its own direction
 * enum, an IPOINT position and one float value.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_LOAD_FREE_CONCENTRATED
	{
		public int iNo;
		[MarshalAs(UnmanagedType.BStr)]
		public string strSurfaceList;
		public RF_LOAD_FREE_CONCENTRATED_TYPE type;
		public RF_LOAD_FREE_PROJECTION projection;
		public RF_LOAD_FREE_CONCENTRATED_DIRECTION direction;
		public IPOINT position;
		public float fLoadValue;
		[MarshalAs(UnmanagedType.BStr)]
		public string strComment;
		[MarshalAs(UnmanagedType.BStr)]
		public string ID;
	};

	/// <summary>
	/// Used here in place of RF_LOAD_FREE_DIRECTION. Its values 0 to 5 line up with LFD_LOCAL_X to
	/// LFD_GLOBAL_Z, but it has no project entries.
	/// </summary>
	public enum RF_LOAD_FREE_CONCENTRATED_DIRECTION : int
	{
		FCD_LOCAL_X = 0,
		FCD_LOCAL_Y = 1,
		FCD_LOCAL_Z = 2,
		FCD_GLOBAL_X = 3,
		FCD_GLOBAL_Y = 4,
		FCD_GLOBAL_Z = 5,
	};

	public enum RF_LOAD_FREE_CONCENTRATED_TYPE : int
	{
		FCT_FORCE = 0,
		FCT_MOMENT = 1,
	};
}
