/*
 * Int-backed plane selector shared by RF_DIMENSION and RF_DIMENSION_LINEAR.
 */
namespace Zennefen.RFEM3
{
	public enum RF_DIMENSION_PLANE : int
	{
		DP_1ST = 0,
		DP_2ND = 1,
		DP_WORK = 2,
	};
}
