/*
 * Immutable record describing a dialog button by its tab, identifier, tooltip, image and
 * automation id.
 */
using System;

namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
	/// <summary>
	/// Button description
	/// </summary>
	public record CssDialogButton(CssDialogTabs Tab, Guid Id, string ToolTip, string Image, string AutomationId)
	{
		/// <summary>
		/// Four-argument form for callers without an automation id; it passes an empty string.
		/// </summary>
		public CssDialogButton(CssDialogTabs Tab, Guid Id, string ToolTip, string Image) : this(Tab, Id, ToolTip, Image, string.Empty) { }
    }
}
