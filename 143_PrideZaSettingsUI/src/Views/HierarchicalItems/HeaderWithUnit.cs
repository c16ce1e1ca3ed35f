/*
 * Header tree item created without parent, sub-items or property info; IsShifted is set at
 * construction and is false by default.
 */
using PrideZa.SettingsStore.BasicTypes;

namespace PrideZa.SettingsUI.Views.HierarchicalItems;

public class HeaderWithUnit : HierarchicalItem
{
	public bool IsShifted { get; set; }

	public HeaderWithUnit(string title, object content, bool isShifted = false)
		: base(title, content, null, null, null)
	{
		IsShifted = isShifted;
	}
}
