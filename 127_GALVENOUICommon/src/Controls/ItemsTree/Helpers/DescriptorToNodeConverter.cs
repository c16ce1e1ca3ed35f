/*
 * Converts between a tree descriptor and the matching node in a Guid-keyed tree item collection,
 * for a two-way multi-binding.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Data;
using GALVENO.UI.Common.Controls.ItemsTree.TreeDescriptor;
using GALVENO.UI.Common.Controls.ItemsTree.ViewModels;

namespace GALVENO.UI.Common.Controls.ItemsTree.Helpers
{
	public class DescriptorToNodeConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			// Expects at least two values, with the descriptor first and the items second. A null
			// or mistyped value yields null.
			if (values[0] == null || values[1] == null)
			{
				return null;
			}

			if (values[0] is ITreeDescriptor<Guid> descriptors &&
				values[1] is ObservableCollection<ITreeItemViewModel<Guid>> items)
			{
				return TreeHelper.FindNode(items, descriptors.GetDescriptor());
			}

			return null;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			// Only an enabled node writes its descriptor back to the first source. The items
			// binding and all other cases stay unchanged.
			if (value is ITreeItemViewModel<Guid> node && node.IsEnabled)
			{
				return new object[]
				{
					node.TreeDescriptor,
					Binding.DoNothing
				};
			}
			return new object[]
			{
				Binding.DoNothing,
				Binding.DoNothing
			};
		}
	}
}
