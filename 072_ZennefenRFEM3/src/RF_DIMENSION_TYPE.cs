/*
 * Int-backed tag for the dimension kind in RF_DIMENSION2, with zero meaning unknown.
 */
namespace Zennefen.RFEM3
{
	public enum RF_DIMENSION_TYPE : int
	{
		DT_UNKNOWN = 0,
		DT_LINEAR = 1,
		DT_ANGULAR = 2,
		DT_RADIAL = 3,
		DT_SLOPE = 4,
	};
}
