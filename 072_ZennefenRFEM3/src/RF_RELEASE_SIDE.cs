/*
 * Release side with RS_NONE = 0, so zero-initialized data means no side.
 */
namespace Zennefen.RFEM3
{
	public enum RF_RELEASE_SIDE
	{
		RS_NONE,
		RS_LEFT,
		RS_RIGHT
	};
}
