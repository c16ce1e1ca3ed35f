/*
 * Text input tree item whose full constructor passes title, content, parent, sub-items and
 * property info straight to the HierarchicalItem base.
 */
using PrideZa.SettingsStore.BasicTypes;
using System.Collections.ObjectModel;
using System.Reflection;

namespace PrideZa.SettingsUI.Views.HierarchicalItems;

public class CurrencyTextInputItem : HierarchicalItem
{
	public CurrencyTextInputItem(string title, object content, IHierarchicalItem parent, ObservableCollection<IHierarchicalItem> subItems, PropertyInfo propertyInfo)
		: base(title, content, parent, subItems, propertyInfo)
	{
	}

	public CurrencyTextInputItem()
	{
	}
}
