using System.Windows.Controls;
using PrideZa.LibItemsInProjectEditor.ViewModels;

namespace PrideZa.LibItemsInProjectEditor.Views
{
	/// <summary>
	/// Interaction logic for MPRLAddCssTableDialog.xaml
	/// </summary>
	public partial class MPRLAddCssTableDialog : UserControl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MPRLAddCssTableDialog"/> class.
		/// </summary>
		/// <param name="vm">The vm.</param>
		public MPRLAddCssTableDialog(MPRLAddCssTableDialogVM vm)
		{
			// The given view model becomes the DataContext for the OK and Cancel bindings.
			this.InitializeComponent();
			this.DataContext = vm;
		}
	}
}
