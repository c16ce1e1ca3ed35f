/*
 * Two zero-based enums: SOLVER_32 or SOLVER_64, and SM_DIRECT or SM_ITERATIV.
 */
namespace Zennefen.RFEM3
{
	public enum RF_SOLVER_VERSION
	{
		SOLVER_32,
		SOLVER_64
	};

	public enum RF_SOLVER_METHOD
	{
		SM_DIRECT,
		SM_ITERATIV		
	}
}
