/*
 * Backs a dialog with two linked lists, database tables and the elements of the selected table.
 * Selecting a new table makes the service load that table's steel material items, and the element
 * list is replaced with them, with the first one selected.
 */
using SyneLin.MprlModel;
using PrideZa.ConnectionSharedSettings.UI.Services;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace PrideZa.ConnectionSharedSettings.UI.ViewModels
{
    public class DataSelectorDialogTwoColumnsViewModel : Mvvm.Vm.BindableBase
    {
        /// <summary>
        /// Used only when SelectedTable changes, to fetch the items of the newly chosen table.
        /// </summary>
        private MprlDataProviderService _mprlService;
        private string title;
        public IMprlElementHeader selectedElement;
        public DatabaseTableDescription selectedTable;
        public ObservableCollection<DatabaseTableDescription> Tables { get; set; }
        public ObservableCollection<IMprlElementHeader> Elements { get; set; }

        public string Title { get => title; set => SetProperty(ref title, value, "Title"); }
        public IMprlElementHeader SelectedElement { get => selectedElement; set => SetProperty(ref selectedElement, value, "SelectedElement"); }

        public DatabaseTableDescription SelectedTable { 
            get => selectedTable;
            set 
            {
                // Reloads only when the value actually changes, so reselecting the same table
                // keeps the current element choice. Setting null skips the reload and leaves the
                // current elements.
                if (SetProperty(ref selectedTable, value, "SelectedTable") && selectedTable != null)
                {
                    // Loads items by the table's TableUniqueID. For example, picking a table whose
                    // ID is 7 loads the items for ID 7, and UpdateElements then selects the first
                    // of them.
                    UpdateElements(_mprlService.GetSteelMaterialItems(selectedTable.TableUniqueID));
                }
            }
        }

        public DataSelectorDialogTwoColumnsViewModel(IList<IMprlElementHeader> elements, IList<DatabaseTableDescription> tables, MprlDataProviderService mprlService)
        {
            // Copies the lists passed in into observable collections. The selections stay null
            // until someone sets them.
            Elements = new ObservableCollection<IMprlElementHeader>(elements);
            Tables = new ObservableCollection<DatabaseTableDescription>(tables);
            _mprlService = mprlService;
        }

        public void UpdateElements(IList<IMprlElementHeader> elements)
        {
            Elements = new ObservableCollection<IMprlElementHeader>(elements);
            // Selects the first element, or null when the table has no items.
            SelectedElement = Elements.FirstOrDefault();
            RaisePropertyChanged(nameof(Elements));
        }
    }
}
