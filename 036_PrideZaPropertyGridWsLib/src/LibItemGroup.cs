/*
 * Group header; Index is its 1-based position among the define records.
 */
namespace PrideZa.PropertyGrid.WsLib
{
	public record LibItemGroup(int Id, string DisplayName, string ToolTip, int Index);
}
