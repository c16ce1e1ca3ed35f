using System.Collections.ObjectModel;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.UI.ViewModels;

namespace PrideZa.SharedSettings.UI.Models
{
	/// <summary>
	/// One design code of a settings menu: its caption, the material it is for, the applications
	/// that use it, the sections of its tree, its subcodes and the form that edits its settings.
	/// </summary>
	public class BaseCodeMenuOption
	{
		public string Caption { get; set; }

		public Codes Code { get; set; }

		public Materials Material { get; set; }

		public ObservableCollection<string> Applications { get; set; }

		public ObservableCollection<TreeViewItem> TreeViewItems { get; set; }

		public ObservableCollection<BaseSubcodeOption> Subcodes { get; set; }

		public FormBaseViewModel ViewModel { get; set; }
	}

	/// <summary>
	/// A code option shown with its flag (the path of the flag's image).
	/// </summary>
	public class CodeMenuWFlagOption : BaseCodeMenuOption
	{
		public string FlagResource { get; set; }
	}

	/// <summary>
	/// One subcode (edition or national annex) of a code option.
	/// </summary>
	public class BaseSubcodeOption
	{
		public string Caption { get; set; }

		public Subcodes Subcode { get; set; }
	}
}
