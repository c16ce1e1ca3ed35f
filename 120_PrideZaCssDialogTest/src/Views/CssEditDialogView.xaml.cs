/*
 * Redraws the cross-section scene for its edit view model: when a view model is assigned it is
 * drawn once, redrawn whenever its Picture property changes, and its CloseDialog result is written
 * to DialogResult, which closes the modal window.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using SyneLin.Controls;
using PrideZa.CssDialogTest.ViewModels;
using PrideZa.Mvvm.Vm;

namespace PrideZa.CssDialogTest.Views
{
	/// <summary>
	/// Interaction logic for CssEditDialogView.xaml
	/// </summary>
	public partial class CssEditDialogView : ModalDialogWindow
	{
		public CssEditDialogView()
		{
			this.InitializeComponent();
            this.DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Any other kind of data context is ignored, so no handlers are attached.
            if (e.NewValue is not CssEditDialogViewModel viewModel) return;

            viewModel.PropertyChanged += ViewModel_PropertyChanged;
            this.RefreshPicture(viewModel);
            viewModel.CloseDialog += (result) => this.DialogResult = result;
        }

        private void RefreshPicture(CssEditDialogViewModel viewModel)
        {
            var scene = viewModel.Picture;
            // The scene is replaced and then refitted with ZoomAll so the new picture is fully in
            // view.
            this.myScene2DCtrl.UpdateScene(scene, true);
            this.myScene2DCtrl.PresenterScene.ZoomAll(3);
        }

        private void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (sender is not CssEditDialogViewModel viewModel) return;
            if (e.PropertyName == nameof(CssEditDialogViewModel.Picture))
            {
                RefreshPicture(viewModel);
            }
        }

        private void myScene2DCtrl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Refits the scene after each resize so the picture stays in view.
            this.myScene2DCtrl.PresenterScene.ZoomAll(1);
        }
    }
}
