namespace SyneLin.MprlEditor.Commands
{
    using System.Windows;

    using SyneLin.MprlClient.Properties;
    using SyneLin.MprlEditor.Util;
    using SyneLin.MprlEditor.ViewModel;
    using SyneLin.MprlModel;

    using PrideZa.Mvvm.Command;

    /// <summary>
    /// The import table nx command.
    /// </summary>
    internal class ImportTableNxCommand : CommandBaseWithValidation
    {
        /// <summary>
        /// The storage.
        /// </summary>
        private IStorage storage;

        /// <summary>
        /// The main vm.
        /// </summary>
        private MainViewModel mainVM;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportTableNxCommand"/> class.
        /// </summary>
        /// <param name="storage">
        /// The storage.
        /// </param>
        /// <param name="mainVM">
        /// The main VM.
        /// </param>
        public ImportTableNxCommand(IStorage storage, MainViewModel mainVM)
        {
            // The storage instance is held by reference, so the command always acts on whatever
            // the shared storage currently holds.
            this.storage = storage;
            this.mainVM = mainVM;
        }

        /// <summary>
        /// The execute.
        /// </summary>
        /// <param name="parameter">
        /// The parameter.
        /// </param>
        public override void Execute(object parameter)
        {
            // The three null arguments are passed as they stand; a false result only shows a
            // message and does not stop the refresh below.
            if (!ImporterNx.ImportTableFromFile(this.storage, null, null, null))
            {
                MessageBox.Show(Resources.ImportNotSuccess);
            }

            // The view is regenerated whether or not the import succeeded, so the tree always
            // reflects the storage after the attempt.
            this.mainVM.RegenerateView(null);
        }
    }
}
