using System.Windows.Controls;
using PrideZa.LibItemsInProjectEditor.ViewModels;

namespace PrideZa.LibItemsInProjectEditor.Views
{
	/// <summary>
	/// Interaction logic for MPRLSaveCssDialog.xaml
	/// </summary>
	public partial class MPRLSaveCssDialog : UserControl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MPRLSaveCssDialog"/> class.
		/// </summary>
		/// <param name="vm">The vm.</param>
		public MPRLSaveCssDialog(MPRLSaveCssDialogVM vm)
		{
			// The given view model becomes the DataContext for the OK and Cancel bindings.
			this.InitializeComponent();
			this.DataContext = vm;
		}
	}
}
