/*
 * Tree item that adds a command, its parameter, a tooltip and button content to what
 * HierarchicalItem holds; the parameterless constructor leaves these and the base data to be
 * assigned afterwards.
 */
using PrideZa.SettingsStore.BasicTypes;
using PrideZa.SettingsUI.Views.HierarchicalItems;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Input;

namespace PrideZa.SettingsUI.Views.HierarchicalItems;

public class ActionButtonItem : HierarchicalItem
{
	public ICommand ActionCommand { get; set; }

	public object ActionParameter { get; set; }

	public string ToolTip { get; set; }

	public object ButtonContent { get; set; }

	public ActionButtonItem(string title, string content, IHierarchicalItem parent, ObservableCollection<IHierarchicalItem> subItems, PropertyInfo propertyInfo)
		: base(title, content, parent, subItems, propertyInfo)
	{
	}

	public ActionButtonItem()
	{
	}
}
