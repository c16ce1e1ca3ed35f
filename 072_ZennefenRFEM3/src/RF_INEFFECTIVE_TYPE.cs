/*
 * Int-backed enum with zero for none, then tension and compression values.
 */
namespace Zennefen.RFEM3
{
	public enum RF_INEFFECTIVE_TYPE : int
	{
		IT_NONE = 0,
		IT_TENSION = 1,
		IT_COMPRESSION = 2,
	};
}
