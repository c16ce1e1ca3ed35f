/*
 * Int-backed enum: global, local and project X, Y and Z take 0 to 8, and local U and V take 9 and
 * 10.
 */
namespace Zennefen.RFEM3
{
	public enum RF_LOAD_DIRECTION : int
	{
		LD_GLOBAL_X = 0,
		LD_GLOBAL_Y = 1,
		LD_GLOBAL_Z = 2,
		LD_LOCAL_X = 3,
		LD_LOCAL_Y = 4,
		LD_LOCAL_Z = 5,
		LD_PROJECT_X = 6,
		LD_PROJECT_Y = 7,
		LD_PROJECT_Z = 8,
		LD_LOCAL_U = 9,
		LD_LOCAL_V = 10,
	};
}
