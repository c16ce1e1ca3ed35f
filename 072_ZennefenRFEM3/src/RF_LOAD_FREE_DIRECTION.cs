/*
 * Int-backed direction enum shared by the free circle, line, polygon and rectangle loads.
 */
namespace Zennefen.RFEM3
{
	public enum RF_LOAD_FREE_DIRECTION : int
	{
		LFD_LOCAL_X = 0,
		LFD_LOCAL_Y = 1,
		LFD_LOCAL_Z = 2,
		LFD_GLOBAL_X = 3,
		LFD_GLOBAL_Y = 4,
		LFD_GLOBAL_Z = 5,
		LFD_PROJECT_X = 6,
		LFD_PROJECT_Y = 7,
		LFD_PROJECT_Z = 8,
	};
}
