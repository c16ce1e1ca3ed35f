/*
 * Int-backed enum choosing length or the DX, DY or DZ value for dimension records.
 */
namespace Zennefen.RFEM3
{
	public enum RF_DIMENSION_REFERENCE : int
	{
		DR_LENGTH = 0,
		DR_DX = 1,
		DR_DY = 2,
		DR_DZ = 3,
	};
}
