/*
 * Tree item offering choices from a list held in Items, set by the full constructor or later
 * through SetItems. Both cast the sequence to IList, so an enumerable that is not a list throws
 * InvalidCastException.
 */
using PrideZa.SettingsStore.BasicTypes;
using PrideZa.SettingsUI.Views.HierarchicalItems;
using System.Collections;
using System.Collections.ObjectModel;
using System.Reflection;

namespace PrideZa.SettingsUI.Views.HierarchicalItems;

public class ComboBoxItem : HierarchicalItem
{
	public IList Items { get; set; }

	public ComboBoxItem(string title, object content, IEnumerable items, IHierarchicalItem parent, ObservableCollection<IHierarchicalItem> subItems, PropertyInfo propertyInfo)
		: base(title, content, parent, subItems, propertyInfo)
	{
		Items = (IList)(object)items;
	}

	public ComboBoxItem()
	{
	}

	public void SetItems(IEnumerable items)
	{
		Items = (IList)(object)items;
	}
}
