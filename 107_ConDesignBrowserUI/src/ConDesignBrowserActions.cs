using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using ConDesignBrowserUI.View;
using ConDesignBrowserUI.ViewModel;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using SyneLin.Controls;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Common.Memento;
using PrideZa.ConDesignProposer.Common;
using PrideZa.Mvvm.Messenger;
using PrideZa.PropertyGrid;
using GALVENO.UI.Common.Commands;

namespace ConDesignBrowserUI
{
    /// <summary>
    /// Actions called from external parties
    /// </summary>
    public static class ConDesignBrowserActions
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.browser.managerdlg", LoggerCreationOptions.NoModelImage);
        /// <summary>
        /// Create a dlg to search the proposer database
        /// </summary>
        /// <param name="proposer"></param>
        /// <param name="conDesignRepository"></param>
        /// <param name="designSetSynchronizer"></param>
        /// <param name="currentTypology"></param>
        /// <param name="currentCode"></param>
        /// <param name="selection"></param>
        /// <param name="onApply"></param>
        /// <param name="onClosed"></param>
        /// <param name="eventAggregator"></param>
        /// <param name="mementoService"></param>
        /// <param name="propertyGrid"></param>
        /// <param name="filteringElements"></param>
        /// <returns></returns>
        public static async Task ShowConDesignBrowserAsync(IConDesignProposer proposer, IConDesignRepository conDesignRepository, IDesignSetSynchronizer designSetSynchronizer, ConTypology currentTypology, string currentCode, IConTypologySelection selection,
            Action<IConDesignItem, ConTypology, string, Action> onApply, Action onClosed, IEventAggregator eventAggregator, IMementoService mementoService, IPropertyGrid propertyGrid,
            FilterBarVM.SceneRightClickFiltering filteringElements = FilterBarVM.SceneRightClickFiltering.None)
        {
            // The view model is awaited before any window exists, so the dialog opens only after
            // its data has loaded.
            var vm = await ConDesignBrowserDlgVM.CreateAsync(proposer, conDesignRepository, designSetSynchronizer, currentTypology, currentCode, selection, onApply, mementoService, propertyGrid, filteringElements);

            //notify the mainWindow that conProposer is starting
            CommandActionEventArg args = new CommandActionEventArg(vm);
            // This args instance is published again on close with Idle status, so subscribers get
            // the same object for both states.
            args.Caption = "proposer";
            args.Status = CommandStatus.Opening;

            eventAggregator.GetEvent<CommandActionEvent>()?.Publish(args);

            // OnInit runs before the view model becomes the DataContext, so bindings see it
            // already set up.
            vm.OnInit();
            ConDesignBrowserDlg dlg = new ConDesignBrowserDlg();
            dlg.Owner = Application.Current.MainWindow;
            dlg.DataContext = vm;
            // All cleanup lives here because Show is modeless and this method returns before the
            // dialog closes.
            dlg.Closed += (sender, arg2) =>
            {
                // A template is applied only when the dialog closed through OK and a solution is
                // selected; Cancel or the title bar leaves Result false.
                if (dlg.Result && vm.SelectedSolution != null && vm.SelectedSolution != null)
                {
                    var item = vm.SelectedSolution.GetItem();
                    var cds = vm.SelectedSolution.CDS;
                    // The typology passed on is the filter bar's required typology, not the
                    // currentTypology given at start.
                    var typology = vm.FilterBar.GetFilteringOptions().RequiredTypology;
                    onApply?.Invoke(item, typology, cds, null);
                }

                // The 3D scene presentation is cleared on every close, whatever the result.
                selection.PresentIn3DScene(null);

                onClosed?.Invoke();

                //notify the mainWindow that conProposer is done
                args.Caption = "proposer";
                args.Status = CommandStatus.Idle;
                eventAggregator.GetEvent<CommandActionEvent>()?.Publish(args);

                // The DataContext is detached before OnClose and Dispose so bindings stop reading
                // the view model first.
                dlg.DataContext = null;
                vm.OnClose();
                vm.Dispose();
            };
            // Modeless, so the returned task completes once the window is shown, not when it
            // closes.
            dlg.Show();
        }

        /// <summary>
        /// Create a dialog to publish a connection
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="designItem"></param>
        /// <param name="picture"></param>
        /// <param name="ideaConProjectData"></param>
        /// <param name="repository"></param>
        /// <param name="publisher"></param>
        /// <param name="mementoService"></param>
        /// <param name="errorHandler"></param>
        /// <param name="propertyGrid"></param>
        public static void ShowPublisherDialog(ContentControl owner, ConDesignItem designItem, byte[] picture, byte[] ideaConProjectData, IConDesignRepository repository, IPublisher publisher, IMementoService mementoService, IErrorHandler errorHandler, IPropertyGrid propertyGrid)
        {
            var vm = new PublisherDlgVM(designItem, picture, ideaConProjectData, repository, publisher, mementoService, errorHandler, propertyGrid);
            vm.OnInit();

            var dlg = new PublisherDlg
            {
                Owner = owner as Window,
                DataContext = vm
            };

            // Message boxes raised while publishing are owned by this dialog; the previous default
            // owner is put back after it closes.
            var prevOwner = MessageDialog.DefaultOwner;
            MessageDialog.DefaultOwner = dlg;

            // These two screen-view log calls bracket the modal display.
            ideaLogger.LogScreenViewInformation("ConPublisher");

            dlg.ShowDialog();

            ideaLogger.LogScreenViewInformation("Main");

            vm.OnClose();

            MessageDialog.DefaultOwner = prevOwner;
        }

        /// <summary>
        /// Create a dlg to manage the database
        /// </summary>
        /// <param name="client"></param>
        /// <param name="synchronizer"></param>
        /// <param name="proposer"></param>
        /// <param name="conDesignRepository"></param>
        /// <param name="currentTypology"></param>
        /// <param name="currentCode"></param>
        /// <param name="selection"></param>
        /// <param name="onClosed"></param>
        /// <param name="eventAggregator"></param>
        /// <param name="mementoService"></param>
        /// <param name="propertyGrid"></param>
        /// <returns></returns>
        public static async Task ShowConDesignManagerDialog(IConnectionLibraryCloudClient client, IDesignSetSynchronizer synchronizer, IConDesignProposer proposer, IConDesignRepository conDesignRepository, ConTypology currentTypology, string currentCode, IConTypologySelection selection, Action onClosed, IEventAggregator eventAggregator, IMementoService mementoService, IPropertyGrid propertyGrid)
        {
            // ShowDialog is modal, so this task completes only after the dialog has closed and the
            // Closed handler has run.
            var vm = await ManagerDlgVM.CreateAsync(client, synchronizer, proposer, conDesignRepository, currentTypology, currentCode, selection, mementoService, propertyGrid);

            //notify the mainWindow that the manager is starting
            CommandActionEventArg args = new CommandActionEventArg(vm);
            args.Caption = "manager";
            args.Status = CommandStatus.Opening;
            eventAggregator.GetEvent<CommandActionEvent>()?.Publish(args);

            var dlg = new ManagerDlg();
            dlg.Owner = Application.Current.MainWindow;
            dlg.DataContext = vm;
            dlg.Closed += (sender, arg2) =>
            {
                onClosed?.Invoke();
                //notify the mainWindow that the manager is done
                args.Caption = "manager";
                args.Status = CommandStatus.Idle;
                eventAggregator.GetEvent<CommandActionEvent>()?.Publish(args);
                dlg.DataContext = null;
            };
            dlg.ShowDialog();
        }
    }
}
