
/*
 * Pairs a selector tab kind with its header text and automation id.
 */
namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
	public record CssDialogTab(CssDialogTabs Tab, string Header, string AutomationId)
	{
	}
}
