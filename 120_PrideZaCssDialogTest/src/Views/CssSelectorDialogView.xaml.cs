/*
 * Closes the modal selector window with the result its view model raises through CloseDialog, by
 * setting DialogResult.
 */
using System.Windows;
using System.Windows.Controls;
using SyneLin.Controls;
using PrideZa.CssDialogTest.ViewModels;

namespace PrideZa.CssDialogTest.Views
{
	/// <summary>
	/// Interaction logic for CssSelectorDialogView.xaml
	/// </summary>
	public partial class CssSelectorDialogView : ModalDialogWindow
	{
		public CssSelectorDialogView()
		{
			this.InitializeComponent();
            this.DataContextChanged += OnDataContextChanged;
		}

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is not CssSelectorDialogViewModel viewModel) return;
            // Setting DialogResult on a window shown with ShowDialog closes it and becomes the
            // ShowDialog return value.
            viewModel.CloseDialog += (result) => this.DialogResult = result;
        }
    }
}
