/*
 * Positional record pairing a CssDialogTabs value with its header text and automation ID.
 */
using PrideZa.LibItemsInProjectEditor.ViewModels;
using PrideZa.BimApi;
using System.Data.Common;

namespace SyneLin.MprlClient.ViewModel
{
    record CssDialogTab(CssDialogTabs Tab, string Header, string AutomationId);
}
