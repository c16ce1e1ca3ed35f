/*
 * A property group with a clickable header. A left-button press on the header dispatches
 * GroupToggleCollapsedAction to the Store, and the state that comes back through OnStateChanged
 * hides or shows the child panel and turns the arrow. SetChildren replaces the panel's contents
 * with the given items, in order.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using PrideZa.PropertyGrid.Presentation.Controls;
using PrideZa.PropertyGrid.Presentation.Groups;

namespace PrideZa.PropertyGrid.Controls.Groups
{
	/// <summary>
	/// Interaction logic for CollapsableGroupPresenter.xaml
	/// </summary>
	public partial class CollapsableGroupPresenter : PGGroup
	{
		public CollapsableGroupPresenter()
		{
			InitializeComponent();

			spHeader.MouseDown += OnHeaderMouseDown;
		}

		private void OnHeaderMouseDown(object sender, MouseButtonEventArgs e)
		{
			if (e.LeftButton == MouseButtonState.Pressed)
			{
				Store.Dispatch(new GroupToggleCollapsedAction());
			}
		}

		protected override void SetChildren(IEnumerable<PGContainerItem> items)
		{
			pgPanel.Children.Clear();
			foreach (PGContainerItem item in items)
			{
				pgPanel.Children.Add(item);
			}
		}

		protected override void OnStateChanged(GroupPresenterState state)
		{
			tbDisplayName.Text = state.DisplayName;
			Visible = true;
			InvalidateMeasure();

			// Collapsed state
			if (state.IsCollapsed)
			{
				pgPanel.Visibility = Visibility.Collapsed;
				// The arrow points sideways (-90 degrees) while collapsed, and Identity restores
				// it when expanded.
				pathArrow.LayoutTransform = new RotateTransform(-90);
			}
			else
			{
				pgPanel.Visibility = Visibility.Visible;
				pathArrow.LayoutTransform = Transform.Identity;
			}

			// Visibility
			Visibility = state.IsVisible ? Visibility.Visible : Visibility.Collapsed;
		}
	}
}
