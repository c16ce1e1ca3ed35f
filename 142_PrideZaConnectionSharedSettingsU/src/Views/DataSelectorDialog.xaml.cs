/*
 * Shows a modal window where one element is picked from a list, and exposes the pick through
 * SelectedValue. The window builds its own view model from the caller's data.
 */
using System.Collections.Generic;
using System.Windows;
using SyneLin.MprlModel;
using PrideZa.ConnectionSharedSettings.UI.ViewModels;
using MahApps.Metro.Controls;

namespace PrideZa.ConnectionSharedSettings.UI.Views;

/// <summary>
/// Interaction logic for DataSelectorDialog.xaml
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Code style", "IDE0079:Remove unnecessary suppression", Justification = "False find.")]
public partial class DataSelectorDialog : MetroWindow
{
    /// <summary>
    /// Reads the view model's current selection. Callers should look at the dialog's result,
    /// because after Cancel this still returns whatever was selected.
    /// </summary>
    public IMprlElementHeader SelectedValue => vm.SelectedElement;

    private readonly DataSelectorDialogViewModel vm;

    public DataSelectorDialog(string title, IList<IMprlElementHeader> data, bool trimNames = false)
    {         
        InitializeComponent();
        // Builds the view model before DataContext is set, so the title and list are in place when
        // the bindings first read them.
        vm = new DataSelectorDialogViewModel(data, trimNames) { Title = title };
        DataContext = vm;
    }


    [System.Diagnostics.CodeAnalysis.SuppressMessage("Code style", "IDE0079:Remove unnecessary suppression", Justification = "False find.")]
    private void OK_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = true;
        Close();
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Code style", "IDE0079:Remove unnecessary suppression", Justification = "False find.")]
    private void Cancel_Click(object sender, RoutedEventArgs e)
    {
        // Closes without setting DialogResult, so ShowDialog returns false.
        Close();
    }
}
