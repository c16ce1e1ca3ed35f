using SyneLin.MprlClient.ViewModel;
using SyneLin.MprlEditor.Util;
using SyneLin.MprlEditor.ViewModel;
using SyneLin.MprlModel;
using SyneLin.MprlModel.StorageManager;
using SyneLin.MprlModel.Tables;
using PrideZa.Mvvm.Command;

namespace SyneLin.MprlEditor.Commands
{
    /// <seealso cref="PrideZa.Mvvm.Command.CommandBase" />
    public class ImportTableFromCSVCommand : CommandBaseWithValidation
    {
        private IStorage storage;
        private MainViewModel mainVM;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportTableFromCSVCommand"/> class.
        /// </summary>
        /// <param name="storage">The storage.</param>
        /// <param name="mainVM">The main vm.</param>
        public ImportTableFromCSVCommand(IStorage storage, MainViewModel mainVM)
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
            // The view is regenerated with the imported table description, which is presumably
            // used to select the new table. There is no failure message here.
            DatabaseTableDescription tableDesc = ImporterCSV.ImportTableFromFile(storage);
            mainVM.RegenerateView(tableDesc);
        }
    }
}
