/*
 * Hosts the shape-selection view model: it closes when the view model raises CloseRequested, puts
 * the cursor into the filter box once loaded, and runs the OK command on a double-click over a
 * text item. The owner window is chosen when the window is built.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GALVENO.UI.Common.Dialogs.Metro;
using SyneLin.Controls;
using SyneLin.WsLibCssClient.Mprl;
using PrideZa.CssDialogTest.ViewModels;
using PrideZa.Diagnostics;
using PrideZa.Mvvm.Vm;

namespace PrideZa.CssDialogTest.Views;

public partial class CssShapeDialogView : MetroDialogWindow
{
    public CssShapeDialogViewModel? CssShapeDialogViewModel { get; set; }

    public CssShapeDialogView(CssShapeDialogViewModel cssShapeDialogViewModel)
    {
        InitializeComponent();
        // The same instance serves as binding source and as the target of the close subscription.
        DataContext = CssShapeDialogViewModel = cssShapeDialogViewModel;
        CssShapeDialogViewModel.CloseRequested += MyClose;

        Loaded += this.CssShapeDialogView_Loaded;
        // The default dialog owner is used only while it is active; otherwise an active current
        // owner is kept, else the application's main window.
        if (MessageDialog.DefaultOwner is Window mainWindow && mainWindow.IsActive)
        {
            Owner = mainWindow;
        }
        else
        {
            Owner = Owner is { IsActive: true } ? Owner : Application.Current.MainWindow;
        }
    }

    private void MyClose()
    {
        // The handler is removed and the reference cleared before Close, so the view model no
        // longer calls back into this closed window.
        this.CssShapeDialogViewModel.CloseRequested -= MyClose;
        this.CssShapeDialogViewModel = null;
        Close();
    }

    private void CssShapeDialogView_Loaded(object sender, RoutedEventArgs e)
    {
        // nastaveni kurzoru do filtrovaciho pole

        filterSearchBox.Focus();
    }

    private void MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
    {
        // Only a double-click whose source is a TextBlock counts, so double-clicks elsewhere in
        // the list do nothing.
        if (e.OriginalSource is TextBlock && e.ClickCount == 2)
        {
            CssShapeDialogViewModel? cssShapeDialogViewModel = DataContext as CssShapeDialogViewModel;
            if (cssShapeDialogViewModel != null)
            {
                if (cssShapeDialogViewModel.OkCommand.CanExecute(null))
                {
                    cssShapeDialogViewModel.OkCommand.Execute(null);
                }

                // The event is marked handled even when OK cannot run, so the double-click is not
                // passed on to other handlers.
                e.Handled = true;
            }
        }
    }

    private void FavoriteCrossSection_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (sender is UserControl userControl)
        {
            string test = userControl.DataContext.ToString();
        }
    }

    private void AddFavoritesToCssListTable()
    {
        if (DataContext is CssListTableVM cssListTableViewModel)
        {
            //add FavoriteCrossSectionItem
            CssListTableHelpers.SetFavoritesCss(cssListTableViewModel);
        }
    }
}
