/*
 * Int-backed enum choosing the XY, YZ or XZ projection plane, numbered 0 to 2.
 */
namespace Zennefen.RFEM3
{
	public enum RF_LOAD_FREE_PROJECTION : int
	{
		LFP_XY = 0,
		LFP_YZ = 1,
		LFP_XZ = 2,
	};
}
