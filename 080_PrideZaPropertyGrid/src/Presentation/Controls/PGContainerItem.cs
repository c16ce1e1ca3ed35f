namespace PrideZa.PropertyGrid.Presentation.Controls
{
	using System.Windows;
	using System.Windows.Controls;
	using PrideZa.PropertyGrid.Common;

	/// <summary>
	/// An item of the grid's panel (a property's or a group's control); its children stack
	/// vertically. Visible shows or collapses it.
	/// </summary>
	public class PGContainerItem : StackPanel
	{
		public bool Visible
		{
			get => Visibility == Visibility.Visible;
			set => Visibility = value ? Visibility.Visible : Visibility.Collapsed;
		}

		/// <summary>
		/// How the item was last told to show.
		/// </summary>
		public PGVisibility PGVisibility { get; set; } = PGVisibilityHelper.Visible;
	}
}
