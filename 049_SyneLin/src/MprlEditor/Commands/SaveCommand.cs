namespace SyneLin.MprlEditor.Commands
{
    using SyneLin.MprlModel;

    using PrideZa.Mvvm.Command;

    /// <summary>
    /// The save command.
    /// </summary>
    public class SaveCommand : CommandBaseWithValidation
    {
        /// <summary>
        /// The storage.
        /// </summary>
        private IStorage storage;

        /// <summary>
        /// Initializes a new instance of the <see cref="SaveCommand"/> class.
        /// </summary>
        /// <param name="storage">
        /// The storage.
        /// </param>
        public SaveCommand(IStorage storage)
        {
            // The storage is kept by reference, so saving always uses its path at the moment of
            // execution.
            this.storage = storage;
        }

        /// <summary>
        /// The execute.
        /// </summary>
        /// <param name="parameter">
        /// The parameter.
        /// </param>
        public override void Execute(object parameter)
        {
            // Saves to the current path with no dialog and no overwrite prompt.
            this.storage.Save();
        }
    }
}
