/*
 * RS_LOCAL is 0 and RS_GLOBAL 1; enum scoping keeps them apart from other RS_ names.
 */
namespace Zennefen.RFEM3
{
	public enum RF_REFERENCE_SYSTEM
	{
		RS_LOCAL,
		RS_GLOBAL
	}
}
