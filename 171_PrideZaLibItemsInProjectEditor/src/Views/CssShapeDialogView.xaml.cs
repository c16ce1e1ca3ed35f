/*
 * Code-behind for the shape picker dialog, built around a view model passed to the constructor
 * that also becomes the DataContext. The view model ends the dialog by raising CloseRequested, and
 * double-clicking a text entry runs its OkCommand when that is allowed. The Owner is picked at
 * construction from the active windows, and the search box gets focus once the dialog has loaded.
 */
using GALVENO.ControlLibraryWpf;
using PrideZa.LibItemsInProjectEditor.ViewModels;
using SyneLin.WsLibCssClient.Mprl;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PrideZa.LibItemsInProjectEditor.Views
{
	/// <summary>
	/// Interaction logic for CSSShapeDialogView.xaml
	/// </summary>
	public partial class CssShapeDialogView : GALVENO.UI.Common.Dialogs.Metro.MetroDialogWindow
	{
		#region Properties

		public CssShapeDialogViewModel CssShapeDialogViewModel { get; set; }

		#endregion Properties

		#region Constructors

		public CssShapeDialogView(CssShapeDialogViewModel cssShapeDialogViewModel)
		{
			this.InitializeComponent();
			this.DataContext = this.CssShapeDialogViewModel = cssShapeDialogViewModel;

			this.CssShapeDialogViewModel.CloseRequested += MyClose;

			this.Loaded += this.CssShapeDialogView_Loaded;

			// The shared default owner is used only when it is an active Window; otherwise an
			// already active Owner is kept, or the application's main window is used.
			if (SyneLin.Controls.MessageDialog.DefaultOwner is Window mainWindow && mainWindow.IsActive == true)
			{
				this.Owner = mainWindow;
			}
			else
			{
				this.Owner = this.Owner?.IsActive == true ? this.Owner : Application.Current.MainWindow;
			}
		}

		#endregion Constructors

		private void MyClose()
		{
			// Unsubscribing and dropping the view model before Close keeps a later CloseRequested
			// from reaching this closed window.
			this.CssShapeDialogViewModel.CloseRequested -= MyClose;
			this.CssShapeDialogViewModel = null;
			this.Close();
		}

		private void CssShapeDialogView_Loaded(object sender, RoutedEventArgs e)
		{
			this.filterSearchBox.Focus();
		}

		private void MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
		{
			// Only double-clicks that start on a TextBlock confirm the choice; clicks anywhere
			// else pass through unhandled.
			if (e.OriginalSource is TextBlock)
			{
				if (e.ClickCount == 2)
				{
					if (this.DataContext is CssShapeDialogViewModel cssShapeDialogViewModel)
					{
						if (cssShapeDialogViewModel.OkCommand.CanExecute(null))
							cssShapeDialogViewModel.OkCommand.Execute(null);

						e.Handled = true;
					}
				}
			}
		}

		private void FavoriteCrossSection_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (sender is UserControl userControl)
			{
				string cssItemName = userControl.DataContext.ToString();
			}
		}

		private void AddFavoritesToCssListTable()
		{
			if (this.DataContext is CssListTableVM vm)
			{
				CssListTableHelpers.SetFavoritesCss(vm);
			}
		}

		private void myElementListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			this.myElementListBox.ScrollIntoView(this.myElementListBox.SelectedItem);
		}

		private void myTableListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			this.myTableListBox.ScrollIntoView(this.myTableListBox.SelectedItem);
		}
	}
}
