/*
 * Text input tree item; the steel fire design factory fills it with converted numeric settings
 * through SetTitle, SetContent and SetPropertyInfo.
 */
using PrideZa.SettingsStore.BasicTypes;
using System.Collections.ObjectModel;
using System.Reflection;

namespace PrideZa.SettingsUI.Views.HierarchicalItems;

public class CostTextInputItem : HierarchicalItem
{
	public CostTextInputItem(string title, object content, IHierarchicalItem parent, ObservableCollection<IHierarchicalItem> subItems, PropertyInfo propertyInfo)
		: base(title, content, parent, subItems, propertyInfo)
	{
	}

	public CostTextInputItem()
	{
	}
}
