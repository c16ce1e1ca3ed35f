/*
 * A WPF view model that lists the connection project files found in one directory, tracks the
 * selected one, and exposes itself as the ICommand its view binds to. Execute turns string
 * parameters into create, open, update, re-input, recalculate, highlight or delete workflows.
 * Heavy steps run on worker tasks through the virtual hooks (GenerateIdeaData,
 * CreateNewIdeaObject, UpdateIdeaData, UpdateItemAndAnalyse), and their callbacks are marshalled
 * back to the UI dispatcher. A FileSystemWatcher reruns InitAsync whenever matching files change,
 * which rebuilds LinkObjects and restores the selection by name. State shared across these paths
 * includes selectedItem, connections, designCode and the progress properties.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using SyneLin.ConnectionHelper;
using SyneLin.Controls;
using SyneLin.OpenModel.Message;
using SyneLin.ConnectionHelper.Pages;

using Telerik.Windows.Controls.GridView;
using PrideZa.Mvvm.Vm;
using PrideZa.Mvvm.Command;
using GALVENO.UI.Common;
using PrideZa.Diagnostics;
using PrideZa.AppErrorHandler;
using System.Windows.Threading;
using System.Reflection;
using PrideZa.Diagnostics.Checks;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.ConProjectManager.Properties;

namespace PrideZa.ConProjectManager
{
    /// <summary>
    /// Works as its own command source: LinkCommands returns this, and the per-standard context
    /// menu entries call back into ExecuteNorm. ReadConnectionsAsync, HighLightConnection and
    /// CreateNewIdeaObject throw in this class, so the flows that reach them depend on a derived
    /// class overriding them.
    /// </summary>
    public class ProjectConnectionsVMnoSM : BindableBase, IProjectConnectionsVM, ICommand, IDisposable
    {
        #region Members

        /// <summary>
        /// Set at the end of the first Dispose(bool) call; after that, later calls skip the watcher
        /// and connection cleanup.
        /// </summary>
        bool disposed;

        /// <summary>
        /// Backing store for LinkObjects. InitAsync replaces it as a whole on the UI thread, and
        /// the recalculation tasks iterate it on worker threads.
        /// </summary>
        private ObservableCollection<IConnectionVM> connections;
        /// <summary>
        /// Backing field for SelectedItem. The recalculation loop reads it directly right after
        /// CalculateStep.Step has set it through the property.
        /// </summary>
        private IConnectionVM selectedItem = null;
        private int theProgress;
        /// <summary>
        /// Design code index from 0 to 8. ActualCodeIcon and SetSettingsByDesingCode read it.
        /// NewObject writes the field directly, and the "NewItem" command reuses the last value
        /// written.
        /// </summary>
        private int designCode;
        /// <summary>
        /// Doubles as a mode switch: when null and the directory exists, the constructor starts a
        /// file watcher; when non-null, AddNewConnectionToList is allowed to add entries.
        /// </summary>
        private readonly Type projectSelectionType;
        /// <summary>
        /// File name without extension, used only to build MasterProjectInfo.
        /// </summary>
        protected readonly string baseName;

        /// <summary>
        /// Data to be displayed in the context menu.
        /// </summary>
        private ObservableCollection<MenuItemObj> menuitems_;
        #endregion

        #region Dependency properties

        /// <summary>
        /// Gets or sets the extension of Idea project
        /// </summary>
        public string IdeaProjExt { get; set; }

        /// <summary>
        /// Label shown together with baseName in MasterProjectInfo.
        /// </summary>
        public string MasterApp { get; set; }

        /// <summary>
        /// Exists only when the constructor found the project directory and no selection type was
        /// given; Dispose(bool) detaches and releases it.
        /// </summary>
        FileSystemWatcher FileWatcher { get; set; }
        
        /// <summary>
        /// Exported conection directory
        /// </summary>
        public string ExportedConDir { get; set; }

        /// <summary>
        /// Reference to a parent Wizard
        /// </summary>
        public Wizard ParentWizard { get; set; }

        /// <summary>
        /// Reference to a parent Wizard for IdeaCad
        /// </summary>
        public Wizard ParentWizardForCad { get; set; }

        /// <summary>
        /// If true creation of connection is disabled
        /// </summary>
        public bool DisableCreateConnection { get; set; }
        /// <summary>
        /// Bit flags read by ExItem. A button or menu entry is collapsed when its flag is set here.
        /// </summary>
        public ButtonsEmum DisableButton { get; set; }

        /// <summary>
        /// When true, the SelectedItem setter does not call HighLightConnection, so selection
        /// changes do not reach the virtual highlight hook.
        /// </summary>
        public bool DisableHighLightConnection { get; set; }
        #endregion

        /// <summary>
        /// Backing field for ProgressHeader: ProgressStart sets it to "Progress " and the worker
        /// callbacks reset it to empty.
        /// </summary>
        string progressHeader = string.Empty;
        /// <summary>
        /// Logger shared by every instance of this class.
        /// </summary>
        IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("bim.conprojectmanager.convm");

        #region methods

        /// <summary>
        /// Hidden so every instance has to go through the parameterised constructor that sets up
        /// styles, menu, watcher and the empty list.
        /// </summary>
        private ProjectConnectionsVMnoSM()
        {
        }

        /// <summary>
        /// Initializes an instance of ProjectConnectionsVMnoSM
        /// </summary>
        /// <param name="baseName">filename -without extensions</param>
        /// <param name="ProjectSelectionType">Name of the startup windows Selection project</param>
        /// <param name="projectDir">Dirrectory of the iid project for wich is the connection shown</param>
        /// <param name="masterApp">master application like solidworks</param>
        /// <param name="extension"> extension of idea app</param>
        public ProjectConnectionsVMnoSM(string baseName, Type ProjectSelectionType, string projectDir, string extension, string masterApp, ButtonsEmum disableButton = ButtonsEmum.None)
        {
            // Logs a connect event for the master application before any other setup runs.
            ideaLogger.LogEventInformation(new BimLinkConnectedEvent(masterApp), null);
            // Overwritten with the extension argument further down; nothing in between reads it.
            IdeaProjExt = "ideacon";
            // Reads the brand from a config file placed next to this assembly, and uses it only to
            // choose which style dictionary is merged.
            var myBrand = AppSettingsHelper.GetBrand(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "AlnoRix.exe.config"));
            ideaLogger.LogDebug("PrideZa.ConProjectManager.ProjectConnectionsVM start");
            // Merges one of two style resource dictionaries into the application-wide resources,
            // so the choice affects every window of the process, not just this view.
            if (myBrand == Brand.PrideZa)
            {
                ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, "SyneLin.WsBase;component/Controls/Ws/StyleWPFWizardNoShell.xaml", UriKind.Relative);
            }
            else
            {
                ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, "CI.CommonUI;component/UI/Styles/StyleWPF.xaml", UriKind.Relative);
            }

            // Has to be assigned before the menu is built, because each ExItem call below checks
            // these flags.
            DisableButton = disableButton;

            this.baseName = baseName;


            // Builds one menu entry per design standard in a fixed order, skipping any standard
            // whose flag is set in disableButton. For example, with disableButton containing
            // ButtonsEmum.AISC, the AISC entry is left out and the others keep their order.
            var myItems = new ObservableCollection<MenuItemObj>();
            if (ExItem(ButtonsEmum.ECEN) == Visibility.Visible)
            {
                myItems.Add(new MenuItemObj(this) { Title = "EN", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/eu.png", UriKind.RelativeOrAbsolute)) });
            }

            if (ExItem(ButtonsEmum.AISC) == Visibility.Visible)
            {
                myItems.Add(new MenuItemObj(this) { Title = "AISC", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/us.png", UriKind.RelativeOrAbsolute)) });
            }

            if (ExItem(ButtonsEmum.CISC) == Visibility.Visible)
            {
                myItems.Add(new MenuItemObj(this) { Title = "CSA", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ca.png", UriKind.RelativeOrAbsolute)) });
            }

            if (ExItem(ButtonsEmum.SWSC) == Visibility.Visible)
            {
                myItems.Add(new MenuItemObj(this) { Title = "SIA", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ch.png", UriKind.RelativeOrAbsolute)) });
            }

            if (ExItem(ButtonsEmum.AUS) == Visibility.Visible)
            {
                myItems.Add(new MenuItemObj(this) { Title = "AS", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/au.png", UriKind.RelativeOrAbsolute)) });
            }
            if (ExItem(ButtonsEmum.RUS) == Visibility.Visible)
            {
                myItems.Add(new MenuItemObj(this) { Title = "SP", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ru.png", UriKind.RelativeOrAbsolute)) });
            }
            if (ExItem(ButtonsEmum.CHN) == Visibility.Visible)
            {
                myItems.Add(new MenuItemObj(this) { Title = "GB", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/cn.png", UriKind.RelativeOrAbsolute)) });
            }
            if (ExItem(ButtonsEmum.IND) == Visibility.Visible)
            {
                myItems.Add(new MenuItemObj(this) { Title = "IS", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/is.png", UriKind.RelativeOrAbsolute)) });
            }
            if (ExItem(ButtonsEmum.HKG) == Visibility.Visible)
            {
                myItems.Add(new MenuItemObj(this) { Title = "HKG", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/hk.png", UriKind.RelativeOrAbsolute)) });
            }

            // Assigned through a setter that raises no change notification, which works only
            // because this runs before any view binds to the instance.
            this.ContextMenuItems = myItems;

            // From here on, the extension decides the watcher filter, the delete prompts, the
            // executable OpenIdeaConnApp launches and whether row details can show.
            IdeaProjExt = extension;

            MasterApp = masterApp;

            // A watcher is created only when the directory exists and no selection type was
            // passed; in every other case the list is refreshed only by explicit InitAsync calls.
            if (Directory.Exists(projectDir) && ProjectSelectionType == null)
            {
                FileWatcher = new FileSystemWatcher
                {
                    Path = projectDir,
                    Filter = "*." + IdeaProjExt,
                };
                // Create, change and delete events all call InitAsync, so each reported file event
                // rereads the whole directory.
                FileWatcher.Created += NotifyConnectionsChanged;
                FileWatcher.Changed += NotifyConnectionsChanged;
                FileWatcher.Deleted += NotifyConnectionsChanged;
                // LastAccess is included as well, so an event can fire even when a matching file
                // is only read.
                FileWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite | NotifyFilters.LastAccess;
                FileWatcher.EnableRaisingEvents = true;
            }

            projectSelectionType = ProjectSelectionType;

            // InitAsync reads from this directory and DeleteAlnoRix removes files from it.
            ExportedConDir = projectDir;

            // Starts with an empty collection, so bindings and Dispose never see null before
            // InitAsync fills the list.
            LinkObjects = new ObservableCollection<IConnectionVM>();
            // Going through the setter with null skips highlighting but still raises the
            // notifications for every dependent visibility property.
            this.SelectedItem = null;
            // designCode is still 0 here, so the icon shown first is the eu flag.
            RaisePropertyChanged("ActualCodeIcon");

            DisableHighLightConnection = false;

            ideaLogger.LogDebug("PrideZa.ConProjectManager.ProjectConnectionsVM end");
        }

        #endregion

        #region properties

        /// <summary>
        /// The view binds its buttons to this; the CommandParameter string chooses the branch in
        /// Execute.
        /// </summary>
        public ICommand LinkCommands
        {
            get { return this; }
        }

        //progress 
        private void StartCreateIdeaFiles(Action<bool> callback)
        {
            IDEAProgress progress = new IDEAProgress(
              percent =>
              {
                  TheProgress = percent.CurrentProgressAmount;
              }
              );

            Task.Factory.StartNew(() =>
            {
                this.CreateIdeaFiles(progress);

                Application.Current.Dispatcher.BeginInvokeWithExceptionLogging("Callback", () => { callback(true); });
                progress.Report(new IDEAProgressReport()
                {
                    CurrentProgressAmount = 0,
                });

                ProgressHeader = "";
            });
        }
        //progress
        private bool CreateIdeaFiles(IDEAProgress progress)
        {
            IOMSettings oms = new IOMSettings();
            oms.FileName = this.SelectedItem.FileName;

            CallerManager connManager = new CallerManager();
            connManager.TypeOfPrecedure = TypeOfPrecedure.SelectionRun;
            connManager.IDEAProgress = progress;
            this.UpdateItemAndAnalyse(selectedItem, connManager);

            if (oms.CreatedSuccessfully)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Theb progress for  calculation
        /// </summary>
        public int TheProgress
        {
            // Every assignment raises a change notification, so each progress report updates the
            // bound progress bar.
            get { return theProgress; }
            set
            {
                theProgress = value;
                this.RaisePropertyChanged("TheProgress");
            }
        }

        private Visibility myVisibilityProgressText = Visibility.Collapsed;
        /// <summary>
        /// Toggled only by ProgressStart and ProgressStop.
        /// </summary>
        public Visibility VisibilityProgressText
        {
            get
            {
                return myVisibilityProgressText;
            }
            set
            {
                myVisibilityProgressText = value;
                RaisePropertyChanged("VisibilityProgressText");
            }
        }

        /// <summary>
        /// Shows the progress text and sets the header. ProgressStop later hides the text, but does
        /// not clear the header.
        /// </summary>
        public void ProgressStart()
        {
            VisibilityProgressText = Visibility.Visible;
            ProgressHeader = "Progress ";

        }

        /// <summary>
        /// Hides the progress text and reports 0 through the given reporter; the reporter must be
        /// non-null.
        /// </summary>
        public void ProgressStop(IDEAProgress IDEAProgress)
        {
            VisibilityProgressText = Visibility.Collapsed;

            IDEAProgress.Report(new IDEAProgressReport()
            {
                CurrentProgressAmount = 0,
            });
        }


        /// <summary>
        /// Cleared to empty from worker tasks in StartCreateIdeaFiles and myGetIdeaData, and from
        /// the UI thread in the re-input callback.
        /// </summary>
        public string ProgressHeader
        {
            get { return progressHeader; }
            set
            {
                progressHeader = value;
                this.RaisePropertyChanged("ProgressHeader");
            }
        }

        /// <summary>
        /// Returns null, not a completed task, when ExportedConDir is missing, so callers must not
        /// await the result without checking it. Otherwise ReadConnectionsAsync runs, and a
        /// continuation replaces LinkObjects on the UI thread and reselects by name. For example,
        /// if "C1" was selected and still exists, it stays selected; if it is gone, the first item
        /// is selected, or null when the list is empty.
        /// </summary>
        public Task InitAsync()
        {

            if (Directory.Exists(ExportedConDir))
            {
                return this.ReadConnectionsAsync(ExportedConDir).ContinueWith(t =>
                {
                    // The continuation runs off the UI thread, so the result is taken here, before
                    // anything is dispatched.
                    IEnumerable<IConnectionVM> connections = t.GetResultOnNonUiThread();
                    string name = string.Empty;
                    // The selected name is captured before the list is replaced, because the old
                    // item objects do not survive the rebuild.
                    if (SelectedItem != null)
                    {
                        name = SelectedItem.Name;
                    }

                    Application.Current.Dispatcher.BeginInvokeWithExceptionLogging("Initialization", () =>
                    {
                        // The new collection replaces the old one instead of being merged into it,
                        // so the old item instances are simply dropped from the view.
                        this.LinkObjects = new ObservableCollection<IConnectionVM>(connections);

                        // Matches by Name only. If two items share a name, the first one wins.
                        var con = (from c in LinkObjects where c.Name == name select c).FirstOrDefault();
                        if (con == null)
                        {
                            // Assigning through the setter may trigger HighLightConnection for the
                            // newly selected item.
                            this.SelectedItem = this.LinkObjects.FirstOrDefault();
                        }
                        else
                        {
                            this.SelectedItem = con;
                        }
                    });
                });
            }
            // The directory did not exist, so no read was started.
            return null;

        }




        /// <summary>
        /// Row details can show only for the exact, case-sensitive extension "ideacon" and only
        /// when the selected item has a MiniatureApp. Every other case, including no selection,
        /// collapses them.
        /// </summary>
        public GridViewRowDetailsVisibilityMode RowDetailsVisibilityMode
        {
            get
            {
                if (this.SelectedItem == null)
                {
                    return GridViewRowDetailsVisibilityMode.Collapsed;
                }
                if (IdeaProjExt == "ideacon" && this.SelectedItem.MiniatureApp != null)
                {
                    return GridViewRowDetailsVisibilityMode.VisibleWhenSelected;
                }
                else
                {
                    return GridViewRowDetailsVisibilityMode.Collapsed;
                }
            }
        }

        /// <summary>
        /// This property contain master app and my appname for GUI
        /// </summary>
        public string MasterProjectInfo
        {
            get
            {
                // For example, MasterApp "App" and baseName "frame1" give "App - frame1".
                return this.MasterApp + " - " + this.baseName;
            }
        }

        /// <summary>
        /// Gets or sets the data to be displayed in the context menu.
        /// </summary>
        public ObservableCollection<MenuItemObj> ContextMenuItems
        {
            // The setter raises no change notification; only the constructor assigns it.
            get { return menuitems_; }
            set { menuitems_ = value; }
        }

        /// <summary>
        /// What can be exposed
        /// </summary>
        public Visibility ExReInput { get => ExItem(ButtonsEmum.ReInput); }
        /// <summary>
        /// Each of these Ex properties maps one ButtonsEmum flag through ExItem; they are
        /// recomputed on every read but never raise change notifications.
        /// </summary>
        public Visibility ExOpen { get => ExItem(ButtonsEmum.Open); }
        public Visibility ExUpdate { get => ExItem(ButtonsEmum.Update); }
        public Visibility ExDelete { get => ExItem(ButtonsEmum.Delete); }
        public Visibility ExRecalculate { get => ExItem(ButtonsEmum.Recalculate); }
        public Visibility ExTest { get => ExItem(ButtonsEmum.Test); }
        public Visibility ExUpdateLoadInfo { get => ExItem(ButtonsEmum.UpdateLoadInfo); }
        public Visibility ExImport { get => ExItem(ButtonsEmum.Import); }

        /// <summary>
        /// Collapsed when every bit of the given flag is set in DisableButton (Enum.HasFlag);
        /// otherwise Visible. Despite the parameter name, it is used for every flag, not only
        /// Delete.
        /// </summary>
        private Visibility ExItem(ButtonsEmum delete)
        {
            if (DisableButton.HasFlag(delete))
            {
                return Visibility.Collapsed;
            }

            return Visibility.Visible;
        }

        /// <summary>
        /// Visible only when a selection exists and its NodeName is neither null nor empty.
        /// </summary>
        public Visibility ExSelectedItemDescriptionNode
        {
            get
            {
                if (this.SelectedItem == null)
                {
                    return Visibility.Collapsed;
                }

                if (string.IsNullOrEmpty(this.SelectedItem.NodeName))
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Visible only when a selection exists and its MembersName is neither null nor empty.
        /// </summary>
        public Visibility ExSelectedItemDescriptionMember
        {
            get
            {
                if (this.SelectedItem == null)
                {
                    return Visibility.Collapsed;
                }

                if (string.IsNullOrEmpty(this.SelectedItem.MembersName))
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Re-evaluated whenever the SelectedItem setter raises "ExSelectedItem".
        /// </summary>
        public Visibility ExSelectedItem
        {
            get
            {
                if (this.SelectedItem == null)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// get Set SelectedItem
        /// </summary>
        public IConnectionVM SelectedItem
        {

            get
            {
                return selectedItem;
            }

            set
            {
                // The field is stored first, so HighLightConnection and the properties recomputed
                // after the notifications all see the new item.
                selectedItem = value;

                // Null selections never reach the highlight hook; in this class the hook throws,
                // so a non-null selection needs an override or DisableHighLightConnection set to
                // true.
                if (this.SelectedItem != null && !this.DisableHighLightConnection)
                {
                    this.HighLightConnection(this.SelectedItem);
                }

                // Every property derived from the selection is notified here, because none of them
                // raise their own notifications.
                this.RaisePropertyChanged("SelectedItem");
                this.RaisePropertyChanged("ExSelectedItem");

                this.RaisePropertyChanged("RowDetailsVisibilityMode");
                this.RaisePropertyChanged("ExSelectedItemDescriptionNode");
                this.RaisePropertyChanged("ExSelectedItemDescriptionMember");
            }
        }

        /// <summary>
        /// Builds a new BitmapImage on each read. Codes 0 to 8 match the order used by ExecuteNorm
        /// and SetSettingsByDesingCode; any other value gives null, and no icon is shown.
        /// </summary>
        public ImageSource ActualCodeIcon
        {
            get
            {
                switch (designCode)
                {
                    case 0: return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/eu.png", UriKind.RelativeOrAbsolute));
                    case 1: return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/us.png", UriKind.RelativeOrAbsolute));
                    case 2: return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ca.png", UriKind.RelativeOrAbsolute));
                    case 3: return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ch.png", UriKind.RelativeOrAbsolute));
                    case 4: return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/au.png", UriKind.RelativeOrAbsolute));
                    case 5: return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ru.png", UriKind.RelativeOrAbsolute));
                    case 6: return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/cn.png", UriKind.RelativeOrAbsolute));
                    case 7: return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/in.png", UriKind.RelativeOrAbsolute));
                    case 8: return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/hk.png", UriKind.RelativeOrAbsolute));
                }
                return null;
            }
        }

        /// <summary>
        /// Collection of application objects
        /// </summary>
        public ObservableCollection<IConnectionVM> LinkObjects
        {
            get
            {
                return connections;
            }
            set
            {
                // Replacing the collection raises "LinkObjects", so the grid rebinds to the new
                // instance.
                connections = value;
                this.RaisePropertyChanged("LinkObjects");

            }
        }
        #endregion
        /// <summary>
        /// get and set desing code
        /// </summary>
        public int DesignCode
        {
            // The setter raises only "DesignCode", not "ActualCodeIcon", so the icon is refreshed
            // only by code that raises that notification itself, as NewObject does.
            get
            {
                return designCode;
            }
            set
            {
                designCode = value;
                this.RaisePropertyChanged("DesignCode");
            }
        }

        #region ICommand

        /// <summary>
        /// Command to link connection
        /// </summary>
        public event EventHandler CanExecuteChanged;
        /// <summary>
        /// Always true, so the bound controls are never disabled by the command itself;
        /// availability is handled by the Ex visibility properties and by VerifyConnection.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Norm execute
        /// </summary>
        /// <param name="paramVal"></param>
        public void ExecuteNorm(string paramVal)
        {
            // Maps a menu title, or its alternative identifier, to a design code and starts
            // creating a new object. For example, "CSA" or "CISC" both give code 2, which leads to
            // CountryCode.ca and the ca flag icon. Unknown strings do nothing.
            switch (paramVal)
            {
                case "EC":
                case "EN":
                    this.NewObject(0);
                    break;
                case "AISC":
                    this.NewObject(1);
                    break;
                case "CISC":
                case "CSA":
                    this.NewObject(2);
                    break;
                case "SIA":
                    this.NewObject(3);
                    break;
                case "AS":
                    this.NewObject(4);
                    break;
                case "SP":
                    this.NewObject(5);
                    break;
                case "CHN":
                case "GB":
                    this.NewObject(6);
                    break;
                case "IS":
                    this.NewObject(7);
                    break;
                case "HKG":
                    this.NewObject(8);
                    break;
            }
        }

        /// <summary>
        /// Command execute
        /// </summary>
        /// <param name="parameter"></param>
        public void Execute(object parameter)
        {
            // The parameter must be non-null, because ToString is called on it. Strings that match
            // no case fall to the default branch and do nothing.
            switch (parameter.ToString())
            {
                case "NewItem":
                    // Reuses whichever design code the last NewObject call stored, which is 0 if
                    // none has run.
                    this.NewObject(designCode);
                    break;
                case "OpenConnection":
                    // Shows a "select a connection" style message and stops when nothing is
                    // selected.
                    if (!VerifyConnection(this.SelectedItem))
                    {
                        return;
                    }
                    // OpenAlnoRix blocks until the external application exits, so the
                    // reload below reads the file as it was saved there.
                    this.OpenAlnoRix(this.SelectedItem);
                    // Runs synchronously on the dispatcher: the item releases its current state
                    // and then reloads from the file the external application has just saved.
                    Application.Current.Dispatcher.Invoke((Action)delegate
                    {
                        this.SelectedItem.Dispose();
                        this.SelectedItem.UpdateVM();
                    });

                    break;
                case "UpdateConnection":
                    {
                        if (!VerifyConnection(this.SelectedItem))
                        {
                            return;
                        }

                        // Same short pause that NewObject takes before gathering data.
                        Task.Delay(150).WaitOnNonUiThread();

                        CallerManager CallerManager = new CallerManager();
                        // Differs from the re-input branch only in this flag; the code passed as
                        // -1 tells the data step that an existing item is being updated rather
                        // than a new design code.
                        CallerManager.ReInputParts = false;
                        this.ProgressStart();

                        // The callback runs on the UI dispatcher. The item reloads only when
                        // UpdateIdeaData returns true, and this class always returns false there.
                        // The wizard is taken out of topmost state around the update.
                        this.myGetIdeaData(-1, this.SelectedItem, CallerManager, b =>
                        {
                            if (ParentWizard != null)
                            {
                                SetTopMost(false);
                            }
                            if (this.UpdateIdeaData(this.SelectedItem, CallerManager))
                            {
                                this.SelectedItem.Dispose();
                                this.SelectedItem.UpdateVM();
                            }
                            this.ProgressStop(CallerManager.IDEAProgress);
                            if (ParentWizard != null)
                            {
                                SetTopMost(true);
                            }
                        });
                    }
                    break;
                case "ReInputConnection":
                    {
                        if (!VerifyConnection(this.SelectedItem))
                        {
                            return;
                        }

                        Task.Delay(150).WaitOnNonUiThread();

                        // Clears any highlight before re-input; in this class the call throws
                        // unless it is overridden.
                        this.HighLightConnection(null);

                        CallerManager CallerManager = new CallerManager();
                        CallerManager.ReInputParts = true;

                        // Unlike the update branch, this reloads the item whatever UpdateIdeaData
                        // returns. With no ProgressStart before it, the progress is reset directly
                        // here instead of through ProgressStop.
                        this.myGetIdeaData(-1, this.SelectedItem, CallerManager, b =>
                        {
                            this.UpdateIdeaData(this.SelectedItem, CallerManager);
                            this.SelectedItem.Dispose();
                            this.SelectedItem.UpdateVM();
                            CallerManager.IDEAProgress.Report(new IDEAProgressReport()
                            {
                                CurrentProgressAmount = 0,
                            });
                            ProgressHeader = "";

                            if (ParentWizard != null)
                            {
                                SetTopMost(true);
                            }
                        });
                    }
                    break;
                case "HighlightConnection":
                    {
                        // Passes the selection even when it is null; what happens then depends on
                        // the HighLightConnection override.
                        this.HighLightConnection(this.SelectedItem);
                    }
                    break;
                case "RecalculateConnection":
                    {
                        // After every item has been analysed, each connection in the list is
                        // released and reloaded on the UI thread.
                        this.RecalculateAllConnections(() =>
                        {
                            foreach (IConnectionVM itm in this.connections)
                            {
                                itm.Dispose();
                                itm.UpdateVM();
                            }
                        });

                        break;
                    }
                case "CalculateItem":
                    {
                        if (!VerifyConnection(this.SelectedItem))
                        {
                            return;
                        }

                        // Analyses only the selected item, then reloads just that item on the UI
                        // thread.
                        this.RecalculateSelectedConnection(() =>
                        {
                            this.SelectedItem.Dispose();
                            this.SelectedItem.UpdateVM();
                        });
                        break;
                    }
                case "DeleteConnection":
                    {
                        // The extension decides the prompt text and is compared
                        // case-insensitively. For any extension other than these two, nothing is
                        // deleted.
                        if (string.Equals(IdeaProjExt, "ideacon", StringComparison.OrdinalIgnoreCase))
                        {
                            if (MessageBox.Show(Properties.Resources.DelConn, Properties.Resources.DelConn1, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                            {
                                this.DeleteAlnoRix(this.SelectedItem);
                                // The files are already gone at this point; this step only drops
                                // the view model from the list.
                                if (this.SelectedItem != null)
                                {
                                    this.SelectedItem.Dispose();
                                    this.LinkObjects.Remove(this.SelectedItem);
                                }
                            }
                        }

                        if (string.Equals(IdeaProjExt, "ideabeam", StringComparison.OrdinalIgnoreCase))
                        {
                            if (MessageBox.Show(Properties.Resources.DelBeam, Properties.Resources.DelBeam1, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                            {
                                this.DeleteAlnoRix(this.SelectedItem);
                                if (this.SelectedItem != null)
                                {
                                    this.SelectedItem.Dispose();
                                    this.LinkObjects.Remove(this.SelectedItem);
                                }
                            }
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Does nothing for an empty path, which is what myCreateNewIdeaObject passes when creation
        /// failed, or for a path to a missing file. It also needs a selection type. The new item is
        /// added, selected (which can highlight it), and then reloaded through Dispose and
        /// UpdateVM.
        /// </summary>
        public void AddNewConnectionToList(string projectFilePaht)
        {
            if (projectSelectionType != null && !string.IsNullOrEmpty(projectFilePaht) && File.Exists(projectFilePaht))
            {

                var conn = new ConnectionVMnoSM(projectFilePaht, projectSelectionType);
                this.LinkObjects.Add(conn);
                this.SelectedItem = conn;


                this.SelectedItem.Dispose();
                this.SelectedItem.UpdateVM();

            }
        }

        /// <summary>
        /// Set project parameters
        /// </summary>
        /// <param name="myDesignCode"></param>
        /// <param name="countryCode"></param>
        public static void SetSettingsByDesingCode(int myDesignCode, ref GALVENO.CountryCode countryCode)
        {
            // countryCode is passed by ref and is left unchanged for codes outside 0 to 8. For
            // example, code 7 gives CountryCode.inn.
            switch (myDesignCode)
            {
                case 0: countryCode = GALVENO.CountryCode.eu; break;
                case 1: countryCode = GALVENO.CountryCode.us; break;
                case 2: countryCode = GALVENO.CountryCode.ca; break;
                case 3: countryCode = GALVENO.CountryCode.ch; break;
                case 4: countryCode = GALVENO.CountryCode.au; break;
                case 5: countryCode = GALVENO.CountryCode.ru; break;
                case 6: countryCode = GALVENO.CountryCode.cn; break;
                case 7: countryCode = GALVENO.CountryCode.inn; break;
                case 8: countryCode = GALVENO.CountryCode.hk; break;
            }
        }

        /// <summary>
        /// Stores the code, refreshes the icon, shows progress, then gathers data for a new object
        /// on a worker task. Back on the UI thread it creates the object, stops the progress and
        /// adds the resulting file to the list, and the wizard stays out of topmost state for that
        /// whole step.
        /// </summary>
        private void NewObject(int code)
        {
            // first load all big data, than then report posible problems
            Task.Delay(150).WaitOnNonUiThread();

            // Written to the field, not through DesignCode, so only "ActualCodeIcon" is notified.
            designCode = code;
            this.RaisePropertyChanged("ActualCodeIcon");
            CallerManager CallerManager = new CallerManager();
            CallerManager.ReInputParts = true;

            this.ProgressStart();

            // Passing null as the connection tells GenerateIdeaData that a new object is being
            // made, not an existing one updated.
            this.myGetIdeaData(code, null, CallerManager, b =>
            {
                GALVENO.CountryCode countryCode = new GALVENO.CountryCode();
                SetSettingsByDesingCode(code, ref countryCode);
                if (ParentWizard != null)
                {
                    this.SetTopMost(false);
                }
                // Runs synchronously inside the dispatcher callback, so CreateNewIdeaObject
                // executes on the UI thread.
                myCreateNewIdeaObject(code, CallerManager, name =>
                {
                    this.ProgressStop(CallerManager.IDEAProgress);
                    this.AddNewConnectionToList(name);
                    if (ParentWizard != null)
                    {
                        this.SetTopMost(true);
                    }
                });
            }
            );
        }

        /// <summary>
        /// Show/hide wizard
        /// </summary>
        /// <param name="val"></param>
        public virtual void SetTopMost(bool val)
        {
            // ParentWizard must be non-null; every caller in this class checks it first.
            ParentWizard.SetTopMost(val);
        }


        #region create new
        /// <summary>
        /// Marks the procedure as New, runs the virtual creation step, and treats a null or empty
        /// file name as failure by passing an empty string on to the callback.
        /// </summary>
        private void myCreateNewIdeaObject(int myDesignCode, CallerManager CallerManager, Action<string> callback)
        {
            CallerManager.TypeOfPrecedure = TypeOfPrecedure.New;
            string FileName = this.CreateNewIdeaObject(myDesignCode, CallerManager);
            if (string.IsNullOrEmpty(FileName))
            {
                callback(string.Empty);
                return;
            }
            else
            {
                callback(FileName);
            }
        }

        public virtual string CreateNewIdeaObject(int myDesignCode, CallerManager CallerManager)
        {
            // In this class there is no way to create a new object; the NewObject flow depends on
            // a derived override.
            throw new NotImplementedException();
        }
        #endregion


        #region Update
        public virtual bool UpdateIdeaData(IConnectionVM conn, CallerManager CallerManager)
        {
            // Returning false here means the update branch of Execute skips reloading the item.
            return false;
        }
        #endregion

        #region generate


        public virtual void GenerateIdeaData(int myDesignCode, IConnectionVM conn, CallerManager CallerManager, Action<bool> callback)
        {
            // Calls back immediately with true, so without an override the data step finishes at
            // once.
            callback(true);
        }

        /// <summary>
        /// Creates a progress reporter that writes TheProgress and attaches it to the
        /// CallerManager. It then runs GenerateIdeaData on a worker task, and when that finishes it
        /// resets the progress and header and queues the caller's callback on the UI dispatcher.
        /// Every callback passed in therefore runs on the UI thread.
        /// </summary>
        private void myGetIdeaData(int myDesignCode, IConnectionVM conn, CallerManager CallerManager, Action<bool> callback)
        {
            IDEAProgress progress = new IDEAProgress(
               percent =>
               {
                   this.TheProgress = percent.CurrentProgressAmount;
               }
               );

            CallerManager.IDEAProgress = progress;

            Task.Factory.StartNew(() =>
            {
                this.GenerateIdeaData(myDesignCode, conn, CallerManager, b =>
                {
                    CallerManager.IDEAProgress.Report(new IDEAProgressReport()
                    {
                        CurrentProgressAmount = 0,
                    });
                    ProgressHeader = "";
                    Application.Current.Dispatcher.BeginInvokeWithExceptionLogging("callback", () => { callback(b); });

                });
            });
        }
        #endregion

        #region calculate
        /// <summary>
        /// Looks for the selected item by reference and runs a single analyse step on it. The
        /// progress reported is i * 10 while i is 0, so it stays at 0. After the loop, the callback
        /// is queued on the UI dispatcher.
        /// </summary>
        private void RecalculateSelectedConnection(Action callback)
        {
            IDEAProgress progress = new IDEAProgress(
              percent =>
              {
                  this.TheProgress = (percent.CurrentProgressAmount);
              }
            );

            // Step selects the item and marks it as being analysed; StepEnd clears the mark once
            // the analysis has returned.
            CalculateStep CalculateStep = new CalculateStep(
                data =>
                {
                    this.SelectedItem = data;
                    this.SelectedItem.IsAnylysed = true;
                },
                data =>
                {
                    this.SelectedItem.IsAnylysed = false;
                }
                );


            CallerManager CallerManager = new CallerManager();
            CallerManager.TypeOfPrecedure = TypeOfPrecedure.RunThisModel;
            CallerManager.IDEAProgress = progress;

            Task.Factory.StartNew(() =>
            {
                int i = 0;

                foreach (IConnectionVM data in this.connections)
                {
                    if (data == this.selectedItem)
                    {
                        CallerManager.IDEAProgress.Report(new IDEAProgressReport()
                        {
                            CurrentProgressAmount = i * (10),
                        });
                        i++;
                        CalculateStep.Step(data);
                        this.UpdateItemAndAnalyse(this.selectedItem, CallerManager);
                        CalculateStep.StepEnd(data);
                    }
                }
                Application.Current.Dispatcher.BeginInvokeWithExceptionLogging("Callback", () => { callback(); });
            });


        }

        /// <summary>
        /// Analyses every connection in order on a worker task, then stops the progress and runs
        /// the callback on the UI thread.
        /// </summary>
        private void RecalculateAllConnections(Action callback)
        {
            IDEAProgress progress = new IDEAProgress(
              percent =>
              {
                  this.TheProgress = (percent.CurrentProgressAmount);
              }
            );

            CalculateStep CalculateStep = new CalculateStep(
                data =>
                {
                    this.SelectedItem = data;
                    this.SelectedItem.IsAnylysed = true;
                },
                data =>
                {
                    this.SelectedItem.IsAnylysed = false;
                }
                );

            this.ProgressStart();


            CallerManager CallerManager = new CallerManager();
            CallerManager.TypeOfPrecedure = TypeOfPrecedure.RunThisModel;
            CallerManager.IDEAProgress = progress;

            Task.Factory.StartNew(() =>
            {
                int i = 0;
                // The integer step splits 100 evenly. For example, 3 connections give 33, so the
                // reports are 0, 33 and 66; more than 100 connections give 0, and every report is
                // 0. An empty list skips the loop.
                int step = this.connections.Count > 0 ? 100 / this.connections.Count : 0;

                foreach (IConnectionVM data in this.connections)
                {
                    CallerManager.IDEAProgress.Report(new IDEAProgressReport()
                    {
                        CurrentProgressAmount = i,
                    });
                    i = i + step;

                    CalculateStep.Step(data);
                    // selectedItem is the item that Step has just assigned, so each pass analyses
                    // the current item of the loop.
                    this.UpdateItemAndAnalyse(this.selectedItem, CallerManager);
                    CalculateStep.StepEnd(data);
                }
                Application.Current.Dispatcher.BeginInvokeWithExceptionLogging("Stop progress", () => { this.ProgressStop(CallerManager.IDEAProgress); callback(); });

            });


        }

        /// <summary>
        /// Without an override, this does nothing, so recalculation only toggles IsAnylysed and
        /// reloads the items.
        /// </summary>
        public virtual void UpdateItemAndAnalyse(IConnectionVM selectedItem, CallerManager CallerManager)
        {
        }
        #endregion

        #region readconnectionlist
        /// <summary>
        /// Edit this method according applicatins if necessary
        /// </summary>
        /// <returns></returns>
        public virtual Task<IEnumerable<IConnectionVM>> ReadConnectionsAsync(string ideaDirectory)
        {
            // InitAsync depends on an override that returns the connection view models for the
            // directory.
            throw new NotImplementedException();
        }
        #endregion

        #region HighLightConnection
        public virtual void HighLightConnection(IConnectionVM conn)
        {
            // Called by the SelectedItem setter, the re-input and highlight commands, and Dispose,
            // so all of these throw unless a derived class overrides it.
            throw new NotImplementedException();
        }
        #endregion

        #region open
        /// <summary>
        /// Silently ignores null. Otherwise it hides the wizard, launches the external editor
        /// (which blocks until the editor exits), then makes the wizard topmost again.
        /// </summary>
        public virtual void OpenAlnoRix(IConnectionVM conn)
        {
            if (conn == null)
            {
                return;
            }
            if (ParentWizard != null)
            {
                this.SetTopMost(false);
            }

            OpenIdeaConnApp(conn.FileName);

            if (ParentWizard != null)
            {
                this.SetTopMost(true);
            }
        }
        #endregion

        #region delete
        /// <summary>
        /// Deletes every file in the top level of ExportedConDir that shares the connection's base
        /// name, with any extension. For example, "C1.ideacon" also removes "C1.png". Any exception
        /// stops the loop silently, so some files may remain.
        /// </summary>
        public virtual void DeleteAlnoRix(IConnectionVM conn)
        {
            if (!VerifyConnection(conn))
            {
                return;
            }

            try
            {
                string[] filePaths = Directory.GetFiles(this.ExportedConDir, Path.GetFileNameWithoutExtension(conn.FileName) + ".*", SearchOption.TopDirectoryOnly);
                foreach (string filePath in filePaths)
                {
                    File.Delete(filePath);
                }
                RaisePropertyChanged("Connections");
            }
            catch { }
        }
        #endregion

        #region idea conn exes

        /// <summary>
        /// Chooses the executable next to this assembly from the extension, quotes the file name
        /// and appends cmd if one is given. For example, "a b.ideacon" with cmd "-x" becomes "\"a
        /// b.ideacon\" -x". Returns without doing anything if the executable is missing, and
        /// otherwise blocks until the launched process exits.
        /// </summary>
        public virtual void OpenIdeaConnApp(string fileName, string cmd = null)
        {
            if (string.Equals(IdeaProjExt, "ideabeam", StringComparison.OrdinalIgnoreCase))
            {
                string ideafilepath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "IdeaBeam.exe");
                if (File.Exists(ideafilepath))
                {
                    using (Process process = new Process())
                    {
                        string argument = string.Format("\"{0}\"", fileName);
                        ProcessStartInfo procInfo = new ProcessStartInfo(ideafilepath, argument);
                        process.StartInfo = procInfo;
                        process.Start();
                        process.WaitForExit();

                        while (!process.HasExited)
                        {
                            process.WaitForExitOnNonUiThread(500);
                        }
                    }
                }
            }
            else
            {

                string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string argument = string.Format("\"{0}\"", fileName);
                if (!string.IsNullOrEmpty(cmd))
                {
                    argument = string.Format("{0} {1}", argument, cmd);
                }

                string ideafilepath = Path.Combine(dir, "AlnoRix.exe");

                if (File.Exists(ideafilepath))
                {
                    using (Process process = new Process())
                    {
                        ProcessStartInfo procInfo = new ProcessStartInfo(ideafilepath, argument);
                        process.StartInfo = procInfo;
                        process.Start();
                        process.WaitForExit();

                        while (!process.HasExited)
                        {
                            process.WaitForExitOnNonUiThread(500);
                        }
                    }
                }
            }
        }


        #endregion

        #region VerifySelectionConnection

        /// <summary>
        /// The only place CanExecuteChanged is raised.
        /// </summary>
        private void NotifyCanExecuteChanged()
        {
            if (this.CanExecuteChanged != null)
            {
                this.CanExecuteChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// Returns false for null. The message box appears only for the two known extensions; any
        /// other extension still returns false, but without a message.
        /// </summary>
        public bool VerifyConnection(IConnectionVM conn)
        {
            if (conn == null)
            {
                if (string.Equals(IdeaProjExt, "ideacon", StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show(Properties.Resources.SelConn);
                }

                if (string.Equals(IdeaProjExt, "ideabeam", StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show(Properties.Resources.SelBeam);
                }
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clears the highlight before releasing resources. The cleanup below runs only if that
        /// virtual call returns.
        /// </summary>
        public void Dispose()
        {
            HighLightConnection(null);
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // Stops the watcher before the items are disposed, so no file event can start
            // InitAsync during teardown. Errors from the watcher are ignored. Each connection is
            // then disposed and the list emptied.
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (FileWatcher != null)
                    {//causes problems during shutdown
                        try
                        {
                            // Raising is turned off first so no event arrives while the handlers
                            // are being removed.
                            FileWatcher.EnableRaisingEvents = false;
                            FileWatcher.Created -= NotifyConnectionsChanged;
                            FileWatcher.Deleted -= NotifyConnectionsChanged;
                            FileWatcher.Changed -= NotifyConnectionsChanged;

                            FileWatcher.Dispose();
                            FileWatcher = null;
                        }
                        catch { }
                    }

                    if (this.LinkObjects != null)
                    {
                        foreach (IConnectionVM conn in this.LinkObjects)
                        {
                            conn.Dispose();
                        }
                        this.LinkObjects.Clear();
                    }
                }
            }
            // Set even when disposing is false, so any later call becomes a no-op.
            this.disposed = true;
        } // End of Dispose
        #endregion

        /// <summary>
        /// FileSystemWatcher raises events on thread-pool threads. InitAsync does its reading off
        /// the UI thread and marshals the list update back, so no UI work happens on this thread.
        /// </summary>
        private void NotifyConnectionsChanged(object sender, FileSystemEventArgs arg)
        {
            this.InitAsync();
        }
        #endregion

        #region inner class

        /// <summary>
        /// One context menu entry per design standard. Executing it forwards its Title to the
        /// parent's ExecuteNorm; for example, the "AS" entry starts a new object with design code
        /// 4.
        /// </summary>
        public class MenuItemObj : CommandBase
        {
            /// <summary>
            /// Inner class for context menu
            /// </summary>
            /// <param name="parent">Parent of project connections</param>
            internal MenuItemObj(IProjectConnectionsVM parent)
            {
                this.parent = parent;
            }

            /// <summary>
            /// The view model that created this entry and receives its ExecuteNorm calls.
            /// </summary>
            private IProjectConnectionsVM parent;

            /// <summary>
            /// Gets or sets the MenuItem title.
            /// </summary>
            public string Title { get; set; }

            /// <summary>
            /// Gets or sets the path to the MenuItem icon.
            /// </summary>
            public BitmapImage IconPath { get; set; }

            /// <summary>
            /// Link comand
            /// </summary>
            public ICommand LinkCommands
            {
                get { return this; }
            }

            /// <summary>
            /// Execute
            /// </summary>
            /// <param name="parameter"></param>
            public override void Execute(object parameter)
            {
                this.parent.ExecuteNorm(Title);
            }
        }

        /// <summary>
        /// A plain holder for two strings.
        /// </summary>
        public class GridRowDataObj
        {
            //inner class
            public string Result { get; set; }
            public string Category { get; set; }
        }


        /// <summary>
        /// Pairs two callbacks that wrap each analysed item in the recalculation loops: Step runs
        /// before UpdateItemAndAnalyse and StepEnd runs after it, both on the worker thread.
        /// </summary>
        private class CalculateStep
        {
            Action<IConnectionVM> step;
            Action<IConnectionVM> stepEnd;

            /// <summary>
            /// Consturctor for calling steps
            /// </summary>
            /// <param name="step">call first</param>
            /// <param name="stepEnd">call last</param>
            internal CalculateStep(Action<IConnectionVM> step, Action<IConnectionVM> stepEnd)
            {
                this.step = step;
                this.stepEnd = stepEnd;
            }

            /// <summary>
            /// Call action step
            /// </summary>
            /// <param name="data"></param>
            public void Step(IConnectionVM data)
            {
                this.step(data);
            }

            /// <summary>
            /// Call action step end
            /// </summary>
            /// <param name="data"></param>
            public void StepEnd(IConnectionVM data)
            {
                this.stepEnd(data);
            }
        }
        #endregion
    }
}
