/*
 * Tree item whose choices form a dictionary, which the fire design factories fill with enum values
 * as keys and display labels as values. Constructor and SetItems both cast to IDictionary, so any
 * other object throws.
 */
using PrideZa.SettingsStore.BasicTypes;
using PrideZa.SettingsUI.Views.HierarchicalItems;
using System.Collections;
using System.Collections.ObjectModel;
using System.Reflection;

namespace PrideZa.SettingsUI.Views.HierarchicalItems;

public class ComboBoxItemDict : HierarchicalItem
{
	public IDictionary Items { get; set; }

	public ComboBoxItemDict(string title, object content, object items, IHierarchicalItem parent, ObservableCollection<IHierarchicalItem> subItems, PropertyInfo propertyInfo)
		: base(title, content, parent, subItems, propertyInfo)
	{
		Items = (IDictionary)items;
	}

	public ComboBoxItemDict()
	{
	}

	public void SetItems(object items)
	{
		Items = (IDictionary)items;
	}
}
