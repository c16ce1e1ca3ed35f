using System.Windows;
using System.Windows.Controls;
using GALVENO.UI.Common.Controls.Tree.ViewModels.TreeItems;

namespace GALVENO.UI.Common.Controls.Tree.Styles
{
	/// <summary>
	///     Style selector for common tree control - provides default styling for treeviewitems
	/// </summary>
	public class TreeItemStyleSelector : StyleSelector
	{
		public Style ItemStyle
		{
			get;
			set;
		}

		public Style GroupStyle
		{
			get;
			set;
		}

		/// <summary>
		///     General function which select the style according TreeItem type
		/// </summary>
		/// <param name="item">Concrete item</param>
		/// <param name="container">Parent container</param>
		/// <returns>Appropriate style</returns>
		public override Style SelectStyle(object item, DependencyObject container)
		{
			// Tree item view models get GroupStyle or ItemStyle by IsGroupNode; any other item
			// falls back to the default selection.
			return item is ITreeItemViewModel itemViewModel ? itemViewModel.IsGroupNode ? this.GroupStyle : this.ItemStyle : base.SelectStyle(item, container);
		}
	}
}
