using SyneLin.MprlClient.ViewModel;
using SyneLin.MprlEditor.Util;
using SyneLin.MprlEditor.ViewModel;
using SyneLin.MprlModel;
using SyneLin.MprlModel.StorageManager;
using PrideZa.Mvvm.Command;
using System.Windows;

namespace SyneLin.MprlEditor.Commands
{
    /// <seealso cref="PrideZa.Mvvm.Command.CommandBase" />
    public class ImportTableGroupNxCommand : CommandBaseWithValidation
    {
        private IStorage storage;
        private MainViewModel mainVM;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportTableGroupNxCommand"/> class.
        /// </summary>
        /// <param name="storage">The storage.</param>
        /// <param name="mainVM">The main vm.</param>
        public ImportTableGroupNxCommand(IStorage storage, MainViewModel mainVM)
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
            // Uses the Nx importer in place of the CSV one. The failure message and the view
            // refresh follow the CSV group import.
            bool success = ImporterNx.ImportTableGroup(storage);

            if (!success)
                MessageBox.Show(global::SyneLin.MprlClient.Properties.Resources.ImportNotSuccess);

            mainVM.RegenerateView(null);
        }
    }
}
