/*
 * Table editor item with a combo box whose selection lives on the content: SelectedItem reads and
 * writes the reflected property given at construction against base.Content, then raises a change
 * notification for Content.
 */
using PrideZa.SettingsUI.TemplateSelectors;
using PrideZa.SettingsUI.Views.HierarchicalItems;
using System.Collections;
using System.Reflection;

namespace PrideZa.SettingsUI.Views.HierarchicalItems;

internal class ComboBoxWithTableEditorItem : TableEditorItem
{
	private PropertyInfo mySelectedItem;

	public IDictionary Items { get; set; }

	public object SelectedItem
	{
		get
		{
			return mySelectedItem.GetValue(base.Content);
		}
		set
		{
			mySelectedItem.SetValue(base.Content, value);
			RaisePropertyChanged("Content");
		}
	}

	public ComboBoxWithTableEditorItem(ITableEditorSelector templateSelector, PropertyInfo selectedItem)
		: base(templateSelector)
	{
		mySelectedItem = selectedItem;
	}

	public void SetItems(object items)
	{
		Items = (IDictionary)items;
	}
}
