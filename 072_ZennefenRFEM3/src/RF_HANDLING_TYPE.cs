/*
 * Int-backed enum with zero for no handling and two member-related states.
 */
namespace Zennefen.RFEM3
{
	public enum RF_HANDLING_TYPE : int
	{
		HANDLING_NONE = 0,
		HANDLING_MEMBERS_REMOVED = 1,
		HANDLING_MEMBERS_ASSIGNED = 2,
	};
}
