/*
 * Command holding the storage and main view model that is enabled only while the main view model
 * reports a selected table.
 */
using SyneLin.MprlEditor.ViewModel;
using SyneLin.MprlModel;
using PrideZa.Mvvm.Command;

namespace SyneLin.MprlClient.Editor.Commands
{
    internal class MyCustomTableCommand : CommandBaseWithValidation
    {
        private IStorage storage;
        private MainViewModel mainVM;

        public MyCustomTableCommand(IStorage storage, MainViewModel mainVM)
        {
            this.storage = storage;
            this.mainVM = mainVM;
        }

        public override bool CanExecute(object parameter)
        {
            // The parameter is ignored; SelectedTable is read on each query, so the enabled state
            // follows the current selection whenever the command is requeried.
            return mainVM.SelectedTable != null;
        }

        public override void Execute(object parameter)
        {
        }
    }
}
