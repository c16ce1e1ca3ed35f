/*
 * Immutable value grouping a CssDialogTabs value, a Guid and two strings.
 */
using PrideZa.LibItemsInProjectEditor.ViewModels;
using System;

namespace SyneLin.MprlClient.ViewModel;

/// <summary>
/// Two instances count as equal when all four values match.
/// </summary>
internal record CssDialogButton(CssDialogTabs Tab, Guid Id, string ToolTip, string Image)
{ 
}
