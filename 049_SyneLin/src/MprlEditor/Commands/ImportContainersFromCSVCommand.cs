using SyneLin.MprlClient.ViewModel;
using SyneLin.MprlEditor.Util;
using SyneLin.MprlEditor.ViewModel;
using SyneLin.MprlModel;
using SyneLin.MprlModel.StorageManager;
using SyneLin.MprlService.DTO.MprlModel.Tables;
using PrideZa.Mvvm.Command;
using System.Windows;

namespace SyneLin.MprlEditor.Commands
{
    /// <seealso cref="PrideZa.Mvvm.Command.CommandBase" />
    public class ImportContainersFromCSVCommand : CommandBaseWithValidation
    {
        private IStorage storage;
        private MainViewModel mainVM;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportContainersFromCSVCommand"/> class.
        /// </summary>
        /// <param name="storage">The storage.</param>
        /// <param name="mainVM">The main vm.</param>
        public ImportContainersFromCSVCommand(IStorage storage, MainViewModel mainVM)
        {
            this.storage = storage;
            this.mainVM = mainVM;
        }

        /// <summary>
        /// Called when [execute].
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public override void Execute(object parameter)
        {
            // A failed import is reported to the user, but the view is regenerated either way.
            bool success = ImporterCSV.ImportContainer(storage);
            
            if (!success)
                MessageBox.Show(global::SyneLin.MprlClient.Properties.Resources.ImportNotSuccess);

            // Null means no particular table is selected after regenerating the view.
            mainVM.RegenerateView(null);
        }
    }
}
