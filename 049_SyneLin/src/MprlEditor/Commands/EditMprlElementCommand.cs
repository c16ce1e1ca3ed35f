/*
 * Opens a property dialog for the selected element of XML-backed storage and, on confirmation,
 * writes the edited element back and refreshes the view. The header passed in is resolved to the
 * full element through storage. A bolt assembly is shown through a wrapper view model, and any
 * other element is shown directly. After the dialog returns true, an update command stores the
 * element. The header's name is then synced from it, change notifications go out on both objects,
 * and the main view reloads the selection.
 */
using SyneLin.MprlClient.ViewModel;
using SyneLin.MprlEditor.ViewModel;
using SyneLin.MprlModel;
using SyneLin.MprlModel.Fasteners;
using SyneLin.MprlModel.StorageManager;
using PrideZa.Mvvm.Command;
using System.Windows;
using GALVENO.UI.Common;

namespace SyneLin.MprlEditor.Commands
{
    /// <summary>
    /// Command
    /// </summary>
    internal class EditMprlElementCommand : CommandBaseWithValidation
    {
        private readonly IStorage storage;
        private readonly MainViewModel mainVM;
        private readonly IPropertyPresenterFactory _propertyPresenterFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="EditMprlElementCommand"/> class.
        /// </summary>
        /// <param name="storage"></param>
        /// <param name="mainVM"></param>
        /// <param name="propertyPresenterFactory"></param>
        public EditMprlElementCommand(IStorage storage, MainViewModel mainVM, IPropertyPresenterFactory propertyPresenterFactory)
        {
            this.storage = storage;
            this.mainVM = mainVM;
            _propertyPresenterFactory = propertyPresenterFactory;
        }

        /// <summary>
        ///     Determines whether this instance can execute the specified parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns><c>true</c> if this instance can execute the specified parameter; otherwise, <c>false</c>.</returns>
        public override bool CanExecute(object parameter)
        {
            // Enablement depends on the main view's selected header, not on the parameter that
            // Execute receives.
            return mainVM.SelectedElementHeader is IMprlElementHeader;
        }

        /// <summary>
        ///     Called when [execute].
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public override void Execute(object parameter)
        {
            if (parameter is IMprlElementHeader element)
            {
                // Other storage types do nothing, so no dialog is shown for them.
                if (storage.StorageType == StorageType.XmlFromAccess || storage.StorageType == StorageType.Xml)
                {
                    // The header is only a table row; the full element is loaded here so the
                    // dialog edits all of its properties.
                    var elem = storage.GetElement(element);
                    var w = new PropEditDialog2(null, _propertyPresenterFactory, null, elem, true);

                    // For bolt assemblies the dialog is rebuilt over a BoldAssemblyVM that also
                    // holds the storage, with the last dialog flag set to false instead of true.
                    if (elem is IBoltAssembly ba)
                    {
                        var boldAssemblyVM = new BoldAssemblyVM(elem as IBoltAssembly, storage);
                         w = new PropEditDialog2(null, _propertyPresenterFactory, null, boldAssemblyVM, false);
                    }

                    var dr = w.ShowDialog();

                    // ShowDialog returns bool?, so this holds only for an explicit true; cancel or
                    // close leaves storage unchanged.
                    if (dr != null && (bool)dr)
                    {
                        // The update command receives the storage and the edited element through
                        // its argument object and is run at once.
                        var cmd = new SyneLin.MprlClient.Editor.Commands.UpdateMprlElementCmd();
                        SyneLin.MprlClient.Editor.Commands.UpdateMprlElementCmdArg param = new SyneLin.MprlClient.Editor.Commands.UpdateMprlElementCmdArg();
                        param.Storage = storage;
                        param.MprlElement = elem;
                        cmd.Execute(param);
                        // The header shown in the table keeps its own Name, so it is copied from
                        // the edited element to keep the list in step.
                        element.Name = elem.Name;
                        elem.RaisePropertyChanged("");
                        element.RaisePropertyChanged("");
                        mainVM.RefreshSelectedElement();
                    }
                }
            }
        }
    }
}
