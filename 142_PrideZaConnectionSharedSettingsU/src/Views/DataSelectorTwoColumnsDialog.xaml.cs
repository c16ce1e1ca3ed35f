/*
 * Shows a modal window with a table list and an element list, preselected from the caller's
 * current table ID and item ID. The chosen table and element are read back through two properties.
 */
using SyneLin.MprlModel;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionSharedSettings.UI.Services;
using PrideZa.ConnectionSharedSettings.UI.ViewModels;
using MahApps.Metro.Controls;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace PrideZa.ConnectionSharedSettings.UI.Views
{
    /// <summary>
    /// Interaction logic for DataSelectorTwoColumnsDialog.xaml
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Code style", "IDE0079:Remove unnecessary suppression", Justification = "False find.")]
    public partial class DataSelectorTwoColumnsDialog : MetroWindow
    {
        public IMprlElementHeader SelectedElement => vm.SelectedElement;
        public DatabaseTableDescription SelectedTable => vm.SelectedTable;

        private readonly DataSelectorDialogTwoColumnsViewModel vm;

        public DataSelectorTwoColumnsDialog(string title, IList<IMprlElementHeader> elements, IList<DatabaseTableDescription> tables, MprlDataProviderService _mprlService, MprlItemIdentifier currentMprlItemIdentifier)
        {
            InitializeComponent();
            vm = new DataSelectorDialogTwoColumnsViewModel(elements, tables, _mprlService) { Title = title };
            // When a table matches, this setter reloads the element list from the service and
            // selects its first item. When none matches, the table stays null and the elements
            // passed in are kept.
            vm.SelectedTable = tables.FirstOrDefault(t => t.TableUniqueID == currentMprlItemIdentifier.TableId);
            
            // Runs after the reload, so it replaces the first-item default. The match is looked up
            // in the elements passed in, not in the list the table change just loaded. When no ID
            // matches, the selection becomes null.
            vm.SelectedElement = elements.FirstOrDefault(e => e.UniqueElementId == currentMprlItemIdentifier.ItemId);
            // Set last, so the bindings first read the preselected state.
            DataContext = vm;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Code style", "IDE0079:Remove unnecessary suppression", Justification = "False find.")]
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            // OK is the only path that sets DialogResult to true.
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
}
