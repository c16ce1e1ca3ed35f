/*
 * Code-behind for the section edit dialog. It waits for a CssEditDialogViewModel to become the
 * DataContext, then follows that view model's property changes and close request. The scene
 * control is redrawn from Picture when the view model arrives and again whenever Picture is
 * reported as changed.
 */
using GALVENO.ControlLibraryWpf;
using GALVENO.SceneDrw2D;
using SyneLin.Controls;
using System.ComponentModel;
using System.Windows;
using PrideZa.LibItemsInProjectEditor.ViewModels;

namespace PrideZa.LibItemsInProjectEditor.Views
{
	/// <summary>
	/// Interaction with CssEditDialogView.xaml, it requires CssEditDialogViewModel as DataContext.
	/// </summary>
	public partial class CssEditDialogView : ModalDialogWindow
	{
		public CssEditDialogView()
		{
			this.InitializeComponent();
			// The view model is not known at construction, so all wiring waits until DataContext
			// is set.
			DataContextChanged += OnDataContextChanged;
		}

		private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (!(e.NewValue is CssEditDialogViewModel viewModel))
				return;

			viewModel.PropertyChanged += ViewModel_PropertyChanged;

			RefreshPicture(viewModel);
			viewModel.CloseDialog += (result) => DialogResult = result;
		}

		private void RefreshPicture(CssEditDialogViewModel viewModel)
		{
			Scene2D pictureLib = viewModel.Picture;
			myScene2DCtrl.UpdateScene(pictureLib, keepView: true);
			myScene2DCtrl.PresenterScene.ZoomAll(3.0);
		}

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (!(sender is CssEditDialogViewModel viewModel))
				return;

			if (e.PropertyName == nameof(viewModel.Picture))
			{
				RefreshPicture(viewModel);
			}
		}

		private void myScene2DCtrl_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Each resize of the scene control zooms out to show the whole scene again.
			myScene2DCtrl.PresenterScene.ZoomAll(1.0);
		}
	}
}
