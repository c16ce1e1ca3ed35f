/*
 * Mirrors a ListBox's selection into a caller-supplied IList attached to it. When the attached
 * property is set on a ListBox, the list is refilled at once and again on every SelectionChanged,
 * so the bound list follows the selection in one direction only.
 */
using System.Collections;

using System.Windows;
using System.Windows.Controls;

namespace GALVENO.UI.Common
{
	public static class MultiSelectListBoxHelper
	{
		public static readonly DependencyProperty SelectedItemsProperty =
			DependencyProperty.RegisterAttached("SelectedItems", typeof(IList), typeof(MultiSelectListBoxHelper),                 
				new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnSelectedItemsChanged)));

		public static IList GetSelectedItems(DependencyObject obj)
		{
			return (IList)obj.GetValue(SelectedItemsProperty);
		}

		public static void SetSelectedItems(DependencyObject obj, IList value)
		{
			obj.SetValue(SelectedItemsProperty, value);
		}

		private static void OnSelectedItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ListBox listBox = d as ListBox;
			if (listBox != null)
			{
				ResetSelectedItems(listBox);
				listBox.SelectionChanged += (a, b) => ResetSelectedItems(listBox);
			}
		}

		private static void ResetSelectedItems(ListBox listBox)
		{
			IList list = GetSelectedItems(listBox);
			if (list != null)
			{
				// Clearing before refilling keeps the list an exact copy; without it, items from
				// earlier selections would pile up.
				list.Clear();

				if (listBox.SelectedItems != null)
				{
					foreach (var selected in listBox.SelectedItems)
					{
						list.Add(selected);
					}
				}
			}
		}
	}
}
