/*
 * Tree item whose full constructor takes a bool as content; the parameterless form lets factories
 * fill it through setter calls.
 */
using PrideZa.SettingsStore.BasicTypes;
using System.Collections.ObjectModel;
using System.Reflection;

namespace PrideZa.SettingsUI.Views.HierarchicalItems;

public class CheckBoxItem : HierarchicalItem
{
	public CheckBoxItem(string title, bool content, IHierarchicalItem parent, ObservableCollection<IHierarchicalItem> subItems, PropertyInfo propertyInfo)
		: base(title, content, parent, subItems, propertyInfo)
	{
	}

	public CheckBoxItem()
	{
	}
}
