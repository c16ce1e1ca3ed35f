using System.Collections.ObjectModel;
using PrideZa.SharedSettings.UI.Models;

namespace PrideZa.SharedSettings.UI.Extensions
{
	/// <summary>
	/// Adds the sections of a settings tree, each for the applications that show it; each returns
	/// the tree so calls can be chained.
	/// </summary>
	public static class TreeViewItemExtensions
	{
		public static ObservableCollection<TreeViewItem> AddTreeViewItemForConnectionAndMember(this ObservableCollection<TreeViewItem> items, string category, string section)
		{
			return items.AddTreeViewItem(category, section, StringApplications.Connection, StringApplications.Member);
		}

		public static ObservableCollection<TreeViewItem> AddTreeViewItemForConnection(this ObservableCollection<TreeViewItem> items, string category, string section)
		{
			return items.AddTreeViewItem(category, section, StringApplications.Connection);
		}

		public static ObservableCollection<TreeViewItem> AddTreeViewItemForDetail(this ObservableCollection<TreeViewItem> items, string category, string section)
		{
			return items.AddTreeViewItem(category, section, StringApplications.Detail);
		}

		private static ObservableCollection<TreeViewItem> AddTreeViewItem(this ObservableCollection<TreeViewItem> items, string category, string section, params string[] applications)
		{
			items.Add(new TreeViewItem { Category = category, Section = section, Applications = new ObservableCollection<string>(applications) });
			return items;
		}
	}
}
