using System.Collections.ObjectModel;

namespace PrideZa.SharedSettings.UI.Models
{
	/// <summary>
	/// One section of a settings tree, under its category, with the applications it is shown for.
	/// </summary>
	public class TreeViewItem
	{
		public string Category { get; set; }

		public string Section { get; set; }

		public ObservableCollection<string> Applications { get; set; }
	}
}
