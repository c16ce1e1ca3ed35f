/*
 * Eight partial-view commands numbered 0 to 7, from PVM_SHOW to PVM_REMOVE_SELECTION.
 */
namespace Zennefen.RFEM3
{
	public enum RF_PARTIAL_VIEW_MODE
	{
		PVM_SHOW = 0,
		PVM_SHOW_ALL,
		PVM_SHOW_PREVIOUS,
		PVM_SHOW_SELECTION_ONLY,
		PVM_SHOW_REVERSE,
		PVM_HIDE,
		PVM_SELECT,
		PVM_REMOVE_SELECTION
	};
}
