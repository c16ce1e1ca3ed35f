/*
 * Three direction choices numbered 0 to 2, with DIRECTION_ALL as the zero default.
 */
namespace Zennefen.RFEM3
{
	public enum RF_STRETCH_DIRECTION
	{
		DIRECTION_ALL,
		DIRECTION_DEFINED,
		DIRECTION_2POINTS
	};
}
