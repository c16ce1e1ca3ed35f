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
    public class ImportTableGroupFromCSVCommand : CommandBaseWithValidation
    {
        private IStorage storage;
        private MainViewModel mainVM;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportTableGroupFromCSVCommand"/> class.
        /// </summary>
        /// <param name="storage">The storage.</param>
        /// <param name="mainVM">The main vm.</param>
        public ImportTableGroupFromCSVCommand(IStorage storage, MainViewModel mainVM)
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
            // A failed import is reported, then the view is rebuilt with no table selected.
            bool success = ImporterCSV.ImportTableGroupFromFile(storage);

            if (!success)
                MessageBox.Show(global::SyneLin.MprlClient.Properties.Resources.ImportNotSuccess);

            mainVM.RegenerateView(null);
        }
    }
}
