/*
 * Fills the ribbon tab from a bindable ListGroups list, where each new list replaces the earlier
 * groups and controls with a Tag set stay in place.
 */
namespace SyneLin.Controls
{
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Controls;

	using Telerik.Windows.Controls;

	public class RibbonTabBinding : RadRibbonTab
	{
		public static readonly DependencyProperty ListGroupsProperty = DependencyProperty.Register(
			"ListGroups",
			typeof(IEnumerable<Control>),
			typeof(RibbonTabBinding),
			new PropertyMetadata(null, new PropertyChangedCallback(OnListChanged)));

		public RibbonTabBinding()
		{
		}

		public IEnumerable<Control> ListGroups
		{
			get { return (IEnumerable<Control>)this.GetValue(ListGroupsProperty); }
			set { this.SetValue(ListGroupsProperty, value); }
		}

		private static void OnListChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			(d as RibbonTabBinding).OnListChanged(e.NewValue as IEnumerable<Control>);
		}

		private void OnListChanged(IEnumerable<Control> list)
		{
			this.ClearGroups();
			if (list != null)
			{
				foreach (var item in list)
				{
					this.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// Only FrameworkElements without a Tag are removed, so tagged ones survive every list
		/// change; removal runs as a second pass because Items cannot change while it is being
		/// enumerated.
		/// </summary>
		private void ClearGroups()
		{
			List<object> forDelete = new List<object>();
			foreach (var item in Items)
			{
				if (item is FrameworkElement element && element.Tag == null)
				{
					forDelete.Add(item);
				}
			}

			foreach (var item in forDelete)
			{
				Items.Remove(item);
			}
		}
	}
}
