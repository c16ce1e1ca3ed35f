/*
 * Lets the selector view model end the dialog: once a CssSelectorDialogViewModel becomes the
 * DataContext, its CloseDialog result is written to DialogResult.
 */
using SyneLin.Controls;
using System.Windows;
using PrideZa.LibItemsInProjectEditor.ViewModels;

namespace PrideZa.LibItemsInProjectEditor.Views
{
    /// <summary>
    /// Interaction logic for CssSelectorDialogView.xaml
    /// </summary>
    public partial class CssSelectorDialogView : ModalDialogWindow
    {
		public CssSelectorDialogView()
		{
			this.InitializeComponent();

			DataContextChanged += OnDataContextChanged;
		}

		private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Any other DataContext, including null, is ignored and nothing is subscribed.
			if (!(e.NewValue is CssSelectorDialogViewModel viewModel))
				return;

			viewModel.CloseDialog += (result) => DialogResult = result;
		}
	}
}
