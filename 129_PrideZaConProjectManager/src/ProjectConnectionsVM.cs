/*
 * Manages the list of connections, members or beams that a master application exported into a
 * project subfolder, and lets the user create, update, reinput, recalculate, open and delete them.
 * The constructor prepares that folder, opens any existing structural model into the shared
 * CallerManager and builds the design-code menu. InitAsync then rebuilds LinkObjects from the
 * model or from files, depending on IdeaProjExt. Execute dispatches string command parameters,
 * runs long work on Task.Factory tasks and returns callbacks to the WPF dispatcher. Host-specific
 * work is left to virtual hooks that a derived class overrides. InitAsync does nothing until
 * callerManager.IdeaProject is set, either by the constructor or by NewObject.
 */
using GALVENO;
using GALVENO.Services.Common;
using GALVENO.Services.Setup;
using GALVENO.UI.Common;
using SyneLin;
using SyneLin.ConnectionHelper;
using SyneLin.Controls;
using SyneLin.MPRL;
using SyneLin.MprlManager;
using SyneLin.OpenModel.Message;
using SyneLin.WsLibCssService;
using SyneLin.WsLibCssService.LibraryEntities;
using PrideZa.Diagnostics.Checks;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Telerik.Windows.Controls.GridView;

namespace PrideZa.ConProjectManager
{
	/// <summary>
	/// Acts as its own ICommand through LinkCommands, so every bound button passes a string
	/// parameter that Execute switches on; the virtual hooks near the end do nothing here and get
	/// their behaviour from a subclass.
	/// </summary>
	public class ProjectConnectionsVM : Mvvm.Vm.BindableBase, IProjectConnectionsVM, ICommand, IDisposable
	{
		/// <summary>
		/// Set at the end of Dispose(bool) whether or not cleanup ran, so a second Dispose call
		/// skips the cleanup.
		/// </summary>
		private bool disposed = false;

		private string progresssHeader = string.Empty;
		private System.Windows.Visibility myVisibilityProgressText = Visibility.Collapsed;

		private ObservableCollection<IConnectionVM> connections;
		private IConnectionVM selectedItem;

		/// <summary>
		/// Percent shown by the progress bar; it is written from background tasks through
		/// IDEAProgress callbacks and reset to 0 when an operation ends.
		/// </summary>
		private int theProgress = 0;
		/// <summary>
		/// Menu index of the design code, 0 to 8 in the order used by AddCodeList,
		/// SetSettingsByDesingCode and GetInxByContryCode; it stays 0 unless a stored project or
		/// NewObject sets it.
		/// </summary>
		private int designCode = 0;
		/// <summary>
		/// Only checked for null in the constructor, where a non-null type stops the file watcher
		/// from being created.
		/// </summary>
		private readonly Type projectSelectionType;

		private readonly string projectDir;

		protected readonly string baseName;

		/// <summary>
		/// Shared state handed to every hook: it carries the open IdeaProject, the current progress
		/// reporter, the procedure type, the selected item id and the ReInputParts flag, so each
		/// operation sets these before calling a hook.
		/// </summary>
		private readonly CallerManager callerManager;
		/// <summary>
		/// Reused for every project open and every library repository this instance creates.
		/// </summary>
		private readonly MprlManager mprl;

		/// <summary>
		/// Drives most branching in the class: "ideacon", "ideasmem" and "ideabeam" select
		/// different list sources, delete paths and external applications, and the value also forms
		/// the file watcher filter.
		/// </summary>
		public string IdeaProjExt { get; set; }
		public string MasterApp { get; set; }

		/// <summary>
		/// Null when the constructor skipped the watcher; Dispose checks for that.
		/// </summary>
		private FileSystemWatcher FileWatcher { get; set; }

		/// <summary>
		/// Obsahuje adresar kde se nachazi exportovane spojeni
		/// </summary>
		public string ExportedConDir { get; set; }

		public event EventHandler CanExecuteChanged;

		public Wizard ParentWizard { get; set; }

		public Wizard ParentWizardForCad { get; set; }

		public bool DisableCreateConnection { get; set; }

		public ButtonsEmum DisableButton { get; set; }
		public bool DisableHighLightConnection { get; set; }

		private ProjectConnectionsVM() { }

		Diagnostics.IIdeaLogger ideaLogger = Diagnostics.IdeaDiagnostics.GetLogger("con.conprojectmanager.convm");

		/// <summary>
		/// Order matters here: ExportedConDir must exist before InitServiceInputParam reads it, and
		/// the stored design code limits the menu before LinkObjects is created. The list stays
		/// empty at the end; a caller must run InitAsync to fill it.
		/// </summary>
		public ProjectConnectionsVM(string baseName, Type ProjectSelectionType, string projectDir, string extension, string masterApp, ButtonsEmum disableButton = ButtonsEmum.None)
		{

			ideaLogger.LogEventInformation(new Diagnostics.UserEvents.BimLinkConnectedEvent(masterApp));

			this.IdeaProjExt = "ideacon";

			// nahraje barvy pro masteAPP
			Brand brand = AppSettingsHelper.GetBrand(Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "AlnoRix.exe.config"));
			ideaLogger.LogDebug("PrideZa.ConProjectManager.ProjectConnectionsVM start");

			// The brand read from the config file beside the executing assembly decides which
			// style dictionary is merged into the application resources.
			if (brand == Brand.PrideZa)
				ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, $"SyneLin.WsBase;component/Controls/Ws/StyleWPFWizardNoShell.xaml", UriKind.Relative);
			else
				ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, $"CI.CommonUI;component/UI/Styles/StyleWPF.xaml", UriKind.Relative);

			this.DisableButton = disableButton;

			this.baseName = baseName;

			// The folder name is DefaultFileNames.PrideZaDir joined directly to baseName with no
			// separator, placed inside projectDir.
			this.ExportedConDir = Path.Combine(projectDir, $"{GALVENO.Common.DefaultFileNames.PrideZaDir}{baseName}");
			this.projectDir = projectDir;

			this.IdeaProjExt = extension;
			this.MasterApp = masterApp;

			mprl = new MprlManager();

			// Creating the folder up front means later reads, file searches and project creation
			// in it do not hit a missing directory.
			if (!Directory.Exists(Path.Combine(projectDir, $"{GALVENO.Common.DefaultFileNames.PrideZaDir}{baseName}")))
				Directory.CreateDirectory(Path.Combine(projectDir, $"{GALVENO.Common.DefaultFileNames.PrideZaDir}{baseName}"));

			callerManager = new CallerManager();

			// Beam projects never open a structural model here, so their menu lists every enabled
			// code and callerManager.IdeaProject stays null.
			if (string.Equals(this.IdeaProjExt, "ideabeam", StringComparison.OrdinalIgnoreCase))
				AddCodeList(-1);
			else
			{
				// When a model database already exists, the stored project's country code fixes
				// the design code: a project saved with CountryCode.AUS gives index 4, and the
				// menu then holds only the AS entry. Without the database the project stays
				// unopened until NewObject creates it.
				if (File.Exists(Path.Combine(projectDir, $"{GALVENO.Common.DefaultFileNames.PrideZaDir}{baseName}", GALVENO.Common.DefaultFileNames.StructModelDatabase)))
				{
					CountryCode cc = InitServiceInputParam(CountryCode.UNDEFINED, ExportedConDir, baseName, mprl, callerManager);
					int inx = GetInxByContryCode(cc);
					this.DesignCode = inx;
					AddCodeList(DesignCode);
				}
				else
					AddCodeList(-1);
			}

			//nastaveni File Watcheru - sledovani zmen v adresari
			if (Directory.Exists(projectDir) && ProjectSelectionType == null)
			{
				// Watches only the top level of projectDir for files with the project extension;
				// its events arrive off the UI thread, and NotifyConnectionsChanged moves each
				// refresh onto the dispatcher.
				this.FileWatcher = new FileSystemWatcher()
				{
					Path = projectDir,
					Filter = "*." + this.IdeaProjExt
				};

				FileWatcher.Created += NotifyConnectionsChanged;
				FileWatcher.Changed += NotifyConnectionsChanged;
				FileWatcher.Deleted += NotifyConnectionsChanged;

				// LastWrite and LastAccess let Changed fire on writes and on access-time updates
				// of matching files, and each event leads to a full list rebuild.
				FileWatcher.NotifyFilter = NotifyFilters.FileName
											| NotifyFilters.DirectoryName
											| NotifyFilters.LastWrite
											| NotifyFilters.LastAccess;

				FileWatcher.EnableRaisingEvents = true;
			}

			this.projectSelectionType = ProjectSelectionType;

			// LinkObjects must be non-null before InitAsync, which clears it, and before Dispose,
			// which iterates it.
			this.LinkObjects = new ObservableCollection<IConnectionVM>();
			// Assigning null skips highlighting, but still raises the dependent visibility
			// properties.
			SelectedItem = null;	// select none
			RaisePropertyChanged(nameof(ActualCodeIcon));
			DisableHighLightConnection = false;

			ideaLogger.LogDebug("PrideZa.ConProjectManager.ProjectConnectionsVM end");
		}

		/// <summary>
		/// Rebuilds the design-code menu. A negative code lists every code whose button flag is not
		/// disabled; 0 to 8 list only that code, still subject to its flag; any other value leaves
		/// the menu empty. Each item's Inx equals the DesignCode index that ExecuteNorm later
		/// passes to NewObject.
		/// </summary>
		private void AddCodeList(int designcode)
		{
			ObservableCollection<MenuItemObj> opakP = new ObservableCollection<MenuItemObj>();

			if (designcode < 0)
			{
				if (ExItem(ButtonsEmum.ECEN) == Visibility.Visible)
					opakP.Add(new MenuItemObj(this) { Inx = 0, Title = "EN", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/eu.png", UriKind.RelativeOrAbsolute)) });
				if (ExItem(ButtonsEmum.AISC) == Visibility.Visible)
					opakP.Add(new MenuItemObj(this) { Inx = 1, Title = "AISC", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/us.png", UriKind.RelativeOrAbsolute)) });
				if (ExItem(ButtonsEmum.CISC) == Visibility.Visible)
					opakP.Add(new MenuItemObj(this) { Inx = 2, Title = "CSA", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ca.png", UriKind.RelativeOrAbsolute)) });
				if (ExItem(ButtonsEmum.SWSC) == Visibility.Visible)
					opakP.Add(new MenuItemObj(this) { Inx = 3, Title = "SIA", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ch.png", UriKind.RelativeOrAbsolute)) });
				if (ExItem(ButtonsEmum.AUS) == Visibility.Visible)
					opakP.Add(new MenuItemObj(this) { Inx = 4, Title = "AS", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/au.png", UriKind.RelativeOrAbsolute)) });
				if (ExItem(ButtonsEmum.RUS) == Visibility.Visible)
					opakP.Add(new MenuItemObj(this) { Inx = 5, Title = "SP", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ru.png", UriKind.RelativeOrAbsolute)) });
				if (ExItem(ButtonsEmum.CHN) == Visibility.Visible)
					opakP.Add(new MenuItemObj(this) { Inx = 6, Title = "GB", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/cn.png", UriKind.RelativeOrAbsolute)) });
				if (ExItem(ButtonsEmum.IND) == Visibility.Visible)
					opakP.Add(new MenuItemObj(this) { Inx = 7, Title = "IS", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/in.png", UriKind.RelativeOrAbsolute)) });
				if (ExItem(ButtonsEmum.HKG) == Visibility.Visible)
					opakP.Add(new MenuItemObj(this) { Inx = 8, Title = "HKG", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/hk.png", UriKind.RelativeOrAbsolute)) });
			}
			else
			{
				switch (designcode)
				{
					case 0:
						if (ExItem(ButtonsEmum.ECEN) == Visibility.Visible)
							opakP.Add(new MenuItemObj(this) { Inx = 0, Title = "EN", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/eu.png", UriKind.RelativeOrAbsolute)) });
						break;
					case 1:
						if (ExItem(ButtonsEmum.AISC) == Visibility.Visible)
							opakP.Add(new MenuItemObj(this) { Inx = 1, Title = "AISC", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/us.png", UriKind.RelativeOrAbsolute)) });
						break;
					case 2:
						if (ExItem(ButtonsEmum.CISC) == Visibility.Visible)
							opakP.Add(new MenuItemObj(this) { Inx = 2, Title = "CSA", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ca.png", UriKind.RelativeOrAbsolute)) });
						break;
					case 3:
						if (ExItem(ButtonsEmum.SWSC) == Visibility.Visible)
							opakP.Add(new MenuItemObj(this) { Inx = 3, Title = "SIA", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ch.png", UriKind.RelativeOrAbsolute)) });
						break;
					case 4:
						if (ExItem(ButtonsEmum.AUS) == Visibility.Visible)
							opakP.Add(new MenuItemObj(this) { Inx = 4, Title = "AS", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/au.png", UriKind.RelativeOrAbsolute)) });
						break;
					case 5:
						if (ExItem(ButtonsEmum.RUS) == Visibility.Visible)
							opakP.Add(new MenuItemObj(this) { Inx = 5, Title = "SP", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ru.png", UriKind.RelativeOrAbsolute)) });
						break;
					case 6:
						if (ExItem(ButtonsEmum.CHN) == Visibility.Visible)
							opakP.Add(new MenuItemObj(this) { Inx = 6, Title = "GB", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/cn.png", UriKind.RelativeOrAbsolute)) });
						break;
					case 7:
						if (ExItem(ButtonsEmum.IND) == Visibility.Visible)
							opakP.Add(new MenuItemObj(this) { Inx = 7, Title = "IS", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/in.png", UriKind.RelativeOrAbsolute)) });
						break;
					case 8:
						if (ExItem(ButtonsEmum.HKG) == Visibility.Visible)
							opakP.Add(new MenuItemObj(this) { Inx = 8, Title = "HKG", IconPath = new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/hk.png", UriKind.RelativeOrAbsolute)) });
						break;
					default:
						break;
				}
			}

			// A new collection is assigned rather than edited in place, and the setter raises
			// ContextMenuItems so the bound menu swaps to it.
			ContextMenuItems = opakP;

		}




		/// <summary>
		/// Static, so both the constructor and the delete path can reopen a project. It reads or
		/// creates project info in exportedConDir, opens the model with a library repository for
		/// the stored country code, stores the project in callerManager.IdeaProject and returns the
		/// country code from the project info. When an info file already exists, its code wins over
		/// the argument.
		/// </summary>
		public static CountryCode InitServiceInputParam(CountryCode countryCode, string exportedConDir, string baseName, MprlManager mprl, CallerManager callerManager)
		{
			ProjectLocationInfo projectLocationInfo = new ProjectLocationInfo();
			ProjectsDirectoryStructureHelper.InitProjectDir(projectLocationInfo, exportedConDir, null);

			string projectInfoFile = ProjectsDirectoryStructureHelper.GetProjectInfoFullPath(projectLocationInfo);
			ProjectInfo projectInfo = null;
			if (File.Exists(projectInfoFile))
				projectInfo = ProjectInfoTools.Get(projectLocationInfo);
			else
			{
				// The UNDEFINED-to-EC_EN substitution applies only when new project info is
				// created; existing info keeps its own code.
				if (countryCode == CountryCode.UNDEFINED)
					countryCode = CountryCode.EC_EN;

				projectInfo = ProjectInfoTools.Create(projectLocationInfo, countryCode, OriginType.Created, SourceAppType.IDEA_Beam, "BEAM", null, NationalAnnexCode.UNDEFINED);
			}

			IIdeaProject idProject = new IdeaProject(mprl);
			string strDirectory = exportedConDir;
			WsLibEntityReposFactory wsLibracta = new WsLibEntityReposFactory(mprl);
			ILibEntityRepository libEntRepository = null;

			// An empty directory leaves the repository null, and that null is passed on to
			// OpenProjectFromDir as it is.
			if (!String.IsNullOrEmpty(strDirectory))
			{
				string libPath = Path.Combine(strDirectory, SyneLin.Constants.LibraryEntityDir);
				libEntRepository = wsLibracta.Get(libPath, projectInfo.CountryCode);
			}

			GALVENO.Services.Common.IServiceInputParam prInput = SyneLin.IdeaProject.IdeaProjectTools.OpenProjectFromDir(strDirectory, mprl, libEntRepository);

			(idProject as IdeaProject).ServiceInputParam = prInput;
			(idProject as IdeaProject).LibraryEntityRepository = libEntRepository;

			// Fixed module entries are written into the manifest on every open here, including for
			// projects that already existed.
			prInput.StructuralModel.StructModelDBManifest.UpdateModule("IdeaStructuralModel", 0b100000);
			prInput.StructuralModel.StructModelDBManifest.UpdateModule("IdeaConcrete", 1);
			prInput.StructuralModel.StructModelDBManifest.UpdateModule("IdeaPrestress", 0);
			prInput.StructuralModel.StructModelDBManifest.UpdateModule("IdeaSteel", 1);
			prInput.StructuralModel.StructModelDBManifest.UpdateModule("IdeaDetail", 1);

			// The project is assigned last, so InitAsync and NewObject see a non-null IdeaProject
			// only after it has been opened and wired to its repository.
			callerManager.IdeaProject = idProject;

			return projectInfo.CountryCode;
		}

		#region COMMANDS
		/// <summary>
		/// Returning this routes every bound button to Execute with its CommandParameter string.
		/// </summary>
		public ICommand LinkCommands { get { return this; } }
		#endregion



		/// <summary>
		/// CreateIdeaFiles runs on a background task. The callback is then queued to the dispatcher
		/// at Background priority, and progress and header are reset from the worker thread.
		/// </summary>
		private void StartCreateIdeaFiles(System.Action<bool> callback)
		{
			IDEAProgress IDEAProgress = new IDEAProgress(percent => { TheProgress = percent.CurrentProgressAmount; });

			Task.Factory.StartNew(() =>
			{
				bool Create = CreateIdeaFiles(IDEAProgress);
				PrideZa.AppErrorHandler.BeginInvokeExceptionHandler.BeginInvokeWithExceptionLogging(Application.Current.Dispatcher, "Callback notification", () => callback.Invoke(Create), DispatcherPriority.Background);
				IDEAProgress.Report(new IDEAProgressReport() {CurrentProgressAmount = 0});
				ProgressHeader = "";
			});
		}

		/// <summary>
		/// Sets the procedure to ReloadSetting and attaches the reporter before handing the
		/// selected item to the UpdateItemAndAnalyse hook; the result is read from
		/// IOMsettings.CreatedSuccessfully.
		/// </summary>
		private bool CreateIdeaFiles(IDEAProgress progress)
		{
			IOMSettings IOMsettings = new IOMSettings();
			IOMsettings.FileName = SelectedItem.FileName;

			callerManager.TypeOfPrecedure = TypeOfPrecedure.ReloadSetting;
			callerManager.IDEAProgress = progress;

			UpdateItemAndAnalyse(selectedItem, callerManager);

			if (IOMsettings.CreatedSuccessfully)
				return true;

			return false;
		}

		#region Progress control

		/// <summary>
		/// Raises a change on every set, including sets from worker threads through IDEAProgress.
		/// </summary>
		public int TheProgress
		{
			get { return theProgress; }
			set
			{
				theProgress = value;
				RaisePropertyChanged(nameof(TheProgress));
			}
		}


		public Visibility VisibilityProgressText
		{
			get { return myVisibilityProgressText; }

			set
			{
				myVisibilityProgressText = value;
				RaisePropertyChanged(nameof(VisibilityProgressText));
			}
		}

		/// <summary>
		/// ProgressStart and ProgressStop are paired around long operations: one shows the text and
		/// sets the header, the other hides the text and resets the bar to 0 through the given
		/// reporter, which may be null.
		/// </summary>
		public void ProgressStart()
		{
			this.VisibilityProgressText = Visibility.Visible;
			ProgressHeader = "Progress ";
		}

		public void ProgressStop(IDEAProgress IDEAProgress)
		{
			this.VisibilityProgressText = Visibility.Collapsed;
			IDEAProgress?.Report(new IDEAProgressReport() { CurrentProgressAmount = 0});
		}

		public string ProgressHeader
		{
			get
			{
				return progresssHeader;
			}
			set
			{
				progresssHeader = value;
				RaisePropertyChanged(nameof(ProgressHeader));
			}
		}

		#endregion

		/// <summary>
		/// updates linkObjects and sends message to mainwindow to update UI
		/// 
		/// </summary>
		public void InitAsync()
		{
			// Returns early while no project is open, for example for an ideacon folder with no
			// model database before NewObject has run. Despite its name, it runs synchronously on
			// the calling thread.
			if (callerManager.IdeaProject == null)
				return;

			// For beam projects this is a lazy query, so the disk search runs only when the new
			// collection is built below.
			IEnumerable<IConnectionVM> conNames = InitDataBase();

			// musim zachovat vybranou konci :) inace to umaze uzivateli predchozi pozici..
			var oldLabel = "";
			if (SelectedItem != null)
				oldLabel = this.SelectedItem.Name;

			// The old collection is emptied before it is replaced, so anything still holding the
			// old instance sees it empty.
			LinkObjects.Clear();

			LinkObjects = new ObservableCollection<IConnectionVM>(conNames);
			// Matching is by Name: if the list was A, B, C with B selected and B is gone, the new
			// list A, C selects A; an empty list yields null.
			var newSelectionVm = LinkObjects.FirstOrDefault(c => c.Name == oldLabel);

			// pokud se najde, tak na ni da highlight, jinak na prvni 
			SelectedItem = (newSelectionVm == null) ? LinkObjects.FirstOrDefault() : newSelectionVm;

			RaisePropertyChanged(nameof(LinkObjects));
		}

		/// <summary>
		/// Picks the list source from IdeaProjExt using an exact, case-sensitive comparison: model
		/// substructures for "ideasmem", connection points for "ideacon", and files on disk for any
		/// other extension.
		/// </summary>
		protected IEnumerable<IConnectionVM> InitDataBase()
		{
			if (IdeaProjExt == "ideasmem")
			{
				List<IConnectionVM> connections = new List<IConnectionVM>();
				// Each substructure is wrapped and passed through SetUserData before it is added,
				// so a subclass can set status fields first.
				foreach (var item in callerManager.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Structure.ISubStructure>().GetElements().Values)
				{
					SMemberVM con = new SMemberVM(item);
					SetUserData(con);
					connections.Add(con);
				}

				return connections;
			}
			else if (IdeaProjExt == "ideacon")
			{
				var items = callerManager.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Structure.IConnectionPoint>();
				var connections = new ObservableCollection<IConnectionVM>();

				foreach (var item in items)
				{
					// Each connection VM copies the current DesignCode when it is created, so a
					// later change to the code shows only after the next InitAsync.
					ConnectionVM con = new ConnectionVM(ExportedConDir, item) { DesignCode = DesignCode };
					SetUserData(con);
					connections.Add(con);
				}

				return connections;
			}
			else
			{
				// Lists files in projectDir only, named baseName followed by anything and ending
				// in the extension, and keeps those with a sibling .selection file. Trailing
				// commas, dots and spaces are trimmed first, so "B1..ideabeam" is checked against
				// "B1.selection".
				var files = Directory.GetFiles(projectDir, baseName + "*." + IdeaProjExt, SearchOption.TopDirectoryOnly);
				char[] charsToTrim = { ',', '.', ' ' };
				return files.Where(c => File.Exists(projectDir + "\\" + Path.GetFileNameWithoutExtension(c).TrimEnd(charsToTrim) + ".selection")).Select(f => new BeamBIMVM(f, typeof(ProjectSelection)));
			}
		}

		/// <summary>
		/// Can be used to set custom information in connection VM like CheckStatus etc.
		/// </summary>
		/// <param name="conVM"></param>
		public virtual void SetUserData(IConnectionVM conVM)
		{
		}

		/// <summary>
		/// Recomputed on each read; the SelectedItem setter raises it so the grid re-reads it when
		/// the selection changes.
		/// </summary>
		public GridViewRowDetailsVisibilityMode RowDetailsVisibilityMode
		{
			get
			{
				if (SelectedItem == null)
					return GridViewRowDetailsVisibilityMode.Collapsed;

				// Row details open only for ideacon items that have a MiniatureApp.
				if (IdeaProjExt == "ideacon" && SelectedItem.MiniatureApp != null)
					return GridViewRowDetailsVisibilityMode.VisibleWhenSelected;
				else
					return GridViewRowDetailsVisibilityMode.Collapsed;
			}
		}

		public string MasterProjectInfo
		{
			get { return $"{MasterApp} - {baseName}"; }
		}

		private ObservableCollection<MenuItemObj> menuitems_ = null;

		public ObservableCollection<MenuItemObj> ContextMenuItems
		{
			get
			{
				return this.menuitems_;
			}
			set
			{
				this.menuitems_ = value;
				RaisePropertyChanged(nameof(ContextMenuItems));
			}
		}

		#region buttonEx
		/// <summary>
		/// Each Ex property turns one ButtonsEmum flag into a visibility computed from
		/// DisableButton on every read; no change notification is raised for them.
		/// </summary>
		public Visibility ExReInput { get { return ExItem(ButtonsEmum.ReInput); } }
		public Visibility ExOpen { get { return ExItem(ButtonsEmum.Open); } }
		public Visibility ExUpdate { get { return ExItem(ButtonsEmum.Update); } }
		public Visibility ExDelete { get { return ExItem(ButtonsEmum.Delete); } }
		public Visibility ExRecalculate { get { return ExItem(ButtonsEmum.Recalculate); } }
		public Visibility ExTest { get { return ExItem(ButtonsEmum.Test); } }
		public Visibility ExUpdateLoadInfo { get { return ExItem(ButtonsEmum.UpdateLoadInfo); } }
		public Visibility ExImport { get { return ExItem(ButtonsEmum.Import); } }

		/// <summary>
		/// A button or menu code is hidden when its flag is set in DisableButton, otherwise shown.
		/// </summary>
		private Visibility ExItem(ButtonsEmum delete)
		{
			if (DisableButton.HasFlag(delete))
				return Visibility.Collapsed;

			return Visibility.Visible;
		}

		/// <summary>
		/// Hidden when nothing is selected or the selection has an empty NodeName; the SelectedItem
		/// setter raises it.
		/// </summary>
		public Visibility ExSelectedItemDescriptionNode
		{
			get
			{
				if (SelectedItem == null)
					return Visibility.Collapsed;

				if (string.IsNullOrEmpty(SelectedItem.NodeName))
					return Visibility.Collapsed;

				return Visibility.Visible;
			}
		}

		/// <summary>
		/// Same rule as the node description, applied to MembersName.
		/// </summary>
		public Visibility ExSelectedItemDescriptionMember
		{
			get
			{
				if (SelectedItem == null)
					return Visibility.Collapsed;

				if (string.IsNullOrEmpty(SelectedItem.MembersName))
					return Visibility.Collapsed;

				return Visibility.Visible;
			}
		}

		/// <summary>
		/// Lets buttons that need a selection hide when SelectedItem is null.
		/// </summary>
		public Visibility ExSelectedItem
		{
			get
			{
				if (SelectedItem == null)
					return Visibility.Collapsed;
				else
					return Visibility.Visible;
			}
		}

		#endregion

		/// <summary>
		/// Returns or set the vm of selected connectino
		/// </summary>
		public IConnectionVM SelectedItem
		{
			get
			{
				return selectedItem;
			}

			set
			{
				selectedItem = value;

				// Highlighting runs on every non-null assignment unless DisableHighLightConnection
				// is set, including assignments from CalculateStep on worker threads and from
				// InitAsync.
				if (this.SelectedItem != null && !this.DisableHighLightConnection)
				{
					this.HighLightConnection(this.SelectedItem);
				}

				RaisePropertyChanged(nameof(SelectedItem));

				// These properties are computed from SelectedItem and have no fields of their own,
				// so they need explicit notification to refresh.
				RaisePropertyChanged(nameof(ExSelectedItem));//pokus o aktualizaci tlacitek apod
				RaisePropertyChanged(nameof(RowDetailsVisibilityMode));

				RaisePropertyChanged(nameof(ExSelectedItemDescriptionNode));
				RaisePropertyChanged(nameof(ExSelectedItemDescriptionMember));
			}

		}

		/// <summary>
		/// A new image is built on each read from designCode; only indices 0 to 6 have a flag here,
		/// so 7, 8 and any other value return null.
		/// </summary>
		public ImageSource ActualCodeIcon
		{
			get
			{
				switch (designCode)
				{
					case 0:
						return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/eu.png", UriKind.RelativeOrAbsolute));
					case 1:
						return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/us.png", UriKind.RelativeOrAbsolute));
					case 2:
						return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ca.png", UriKind.RelativeOrAbsolute));
					case 3:
						return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ch.png", UriKind.RelativeOrAbsolute));
					case 4:
						return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/au.png", UriKind.RelativeOrAbsolute));
					case 5:
						return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ru.png", UriKind.RelativeOrAbsolute));
					case 6:
						return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/cn.png", UriKind.RelativeOrAbsolute));
					default:
						return null;
				}
			}
		}
		/// <summary>
		/// Connection objects.
		/// </summary>
		public ObservableCollection<IConnectionVM> LinkObjects
		{
			get
			{
				return connections;
			}
			set
			{
				// Bindings rely on this raise when InitAsync swaps in a new collection.
				connections = value;
				RaisePropertyChanged(nameof(LinkObjects));
			}
		}

		/// <summary>
		/// returns or ser DesignCoce  0 - EN, 1 - AISC, 2 - CSA, 3 - SIA, 4 - AS, 5 - SP, 6 - GB, 7 - IS, 8 - HKG
		/// </summary>
		public int DesignCode
		{
			get { return designCode; }
			set
			{
				designCode = value;
				RaisePropertyChanged(nameof(DesignCode));
				// The icon is derived from designCode, so it has to be re-read whenever the code
				// changes.
				RaisePropertyChanged(nameof(ActualCodeIcon));
			}
		}

		#region ICommand Members

		//The CanExecute method indicates whether the command can execute against the current state of the command target. It will execute when the UI is generated, and then afterwards only when the CanExecuteChanged event is invoked.
		//If the return value is false, the control that is bound to the command will automatically disable itself. This means a button would grey out and not allow a user to click it.
		public bool CanExecute(object parameter)
		{
			// Every parameter is accepted, including names that Execute does not recognise and
			// ignores.
			return true;
		}

		/// <summary>
		/// Looks up the menu item by title and uses its Inx: "AS" gives 4, which goes to
		/// NewObject(4). A title that is not in the current menu does nothing.
		/// </summary>
		public void ExecuteNorm(string paramVal)
		{
			MenuItemObj itemMenu = this.ContextMenuItems.FirstOrDefault(c => c.Title == paramVal);
			if (itemMenu != null)
				this.NewObject(itemMenu.Inx);
		}

		public void Execute(object parameter)
		{
			// ToString needs a non-null parameter; names that match no case fall to default and do
			// nothing.
			string parName = parameter.ToString();

			switch (parName)
			{
				case "NewItem":
					// Uses the current designCode, so a new object keeps the project's code.
					NewObject(designCode);
					break;
				case "OpenConnection":
					// OpenAlnoRix returns only after the external process exits, so the dispose
					// and UpdateVM calls act on whatever that application saved.
					OpenAlnoRix(this.SelectedItem);
					this.SelectedItem?.Dispose();
					this.SelectedItem?.UpdateVM();
					break;
				case "UpdateConnection":
					// Without a selection, VerifyConnection shows its message and the update stops
					// here.
					if (!VerifyConnection(this.SelectedItem))
						return;

					Task.Delay(150).WaitOnNonUiThread();
					{
						// Update keeps ReInputParts false while ReInputConnection sets it true;
						// the hooks read the flag from callerManager.
						this.callerManager.ReInputParts = false;

						this.ProgressStart();
						// GenerateIdeaData runs on a worker task; this lambda then runs on the
						// dispatcher, where UpdateIdeaData gets the selected id through
						// callerManager.
						this.myGetIdeaData(this.DesignCode, this.SelectedItem, this.callerManager, b =>
						{
							if (ParentWizard != null)
								this.SetTopMost(false);

							callerManager.SelectedItem = SelectedItem.Id;
							// The list is rebuilt only when the hook reports a change.
							if (UpdateIdeaData(this.SelectedItem, callerManager))
							{
								//update connection list
								this.InitAsync();
							}

							this.ProgressStop(this.callerManager.IDEAProgress);
							if (ParentWizard != null)
								this.SetTopMost(true);
						});
					}
					break;

				case "ReInputConnection":
					Task.Delay(150).WaitOnNonUiThread();
					{
						HighLightConnection(null);      // unhyghlight kvuli IA, ktera uz pak nemusi existovat
						this.callerManager.ReInputParts = true;
						// This path rebuilds the list whatever UpdateIdeaData returns, and then
						// resets progress and header itself.
						myGetIdeaData(this.DesignCode, this.SelectedItem, this.callerManager, b =>
						{
							UpdateIdeaData(this.SelectedItem, callerManager);
							this.InitAsync();

							callerManager.IDEAProgress.Report(new IDEAProgressReport() { CurrentProgressAmount = 0});
							ProgressHeader = "";
							if (ParentWizard != null)
								this.SetTopMost(true);
						});
					}
					break;
				case "HighlightConnection":
					HighLightConnection(this.SelectedItem);
					break;
				case "RecalculateConnection":
					// The callback rebuilds the list once on the dispatcher after every connection
					// has been processed.
					this.RecalculateAllConnections(() =>
					{
						InitAsync();
					});
					break;
				case "CalculateItem":
					// Same flow as RecalculateConnection, but only the selected item is analysed.
					this.RecalculateSelectedConnection(() =>
					{
						InitAsync();
					});
					break;
				case "DeleteConnection":
					// Each extension asks its own confirmation. The ideasmem and ideacon delete
					// methods rebuild the list themselves, while the beam path removes the item
					// from LinkObjects directly because DeleteIdeaBeam only deletes files.
					if (string.Equals(this.IdeaProjExt, "ideasmem", StringComparison.OrdinalIgnoreCase))
					{
						if (MessageBox.Show(Properties.Resources.DelConn, Properties.Resources.DelConn1, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
						{
							this.DeleteIdeaSubStructure(SelectedItem);
							// smazani spojeni
							this.SelectedItem?.Dispose();
						}
					}
					if (string.Equals(this.IdeaProjExt, "ideacon", StringComparison.OrdinalIgnoreCase))
					{
						if (MessageBox.Show(Properties.Resources.DelConn, Properties.Resources.DelConn1, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
						{
							this.DeleteAlnoRixPoint(SelectedItem);
							// smazani spojeni
							this.SelectedItem?.Dispose();
						}
					}
					if (string.Equals(this.IdeaProjExt, "ideabeam", StringComparison.OrdinalIgnoreCase))
					{
						if (MessageBox.Show(Properties.Resources.DelBeam, Properties.Resources.DelBeam1, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
						{
							this.DeleteIdeaBeam(SelectedItem);
							// smazani spojeni
							if (this.SelectedItem != null)
							{
								this.SelectedItem.Dispose();
								this.LinkObjects.Remove(this.SelectedItem);
							}
						}
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Removes the substructure by id, marks every remaining element modified, refreshes the
		/// container without its flag set, commits, and rebuilds the list; the project stays open.
		/// </summary>
		void DeleteIdeaSubStructure(IConnectionVM selectedItem)
		{
			if (!this.VerifyConnection(selectedItem))
				return;
			var observableContainer = this.callerManager.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Structure.ISubStructure>();
			observableContainer.Remove(selectedItem.Id);

			foreach (var item in observableContainer.GetElements())
				item.Value.Modify();

			observableContainer.Refresh(false);

			this.callerManager.IdeaProject.CommitChanges();

			InitAsync();
		}

		/// <summary>
		/// Follows the same steps as DeleteIdeaSubStructure but removes by model item, then closes
		/// the project and reopens it through InitServiceInputParam. callerManager.IdeaProject is
		/// therefore a newly loaded project before the list rebuild.
		/// </summary>
		void DeleteAlnoRixPoint(IConnectionVM selectedItem)
		{
			if (!this.VerifyConnection(selectedItem))
				return;
			var observableContainer = this.callerManager.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Structure.IConnectionPoint>();
			observableContainer.Remove(selectedItem.ModelItem as GALVENO.StructModel.Structure.IConnectionPoint);

			foreach (var item in observableContainer.GetElements())
				item.Value.Modify();

			observableContainer.Refresh(false);

			this.callerManager.IdeaProject.CommitChanges();

			this.callerManager.IdeaProject.DeleteTempDirOnClose = false;
			this.callerManager.IdeaProject.Close();

			InitServiceInputParam(CountryCode.UNDEFINED, ExportedConDir, baseName, mprl, callerManager);

			InitAsync();
		}

		/// <summary>
		/// The path argument is ignored; the whole list is rebuilt from the current source.
		/// </summary>
		public void AddNewConnectionToList(string projectFilePaht)
		{
			InitAsync();
		}

		/// <summary>
		/// Finds default settings which should be used for EN - other codes only for testing
		/// </summary>
		/// <param name="myDesignCode"></param>
		/// <param name="countryCode"></param>
		public static void SetSettingsByDesingCode(int myDesignCode, ref CountryCode countryCode)
		{
			switch (myDesignCode)
			{
				case 0:		//EN
					countryCode = (CountryCode.EC_EN);
					break;
				case 1:		//ECCS // AISC
					countryCode = (CountryCode.AISC_AISC);
					break;
				case 2:		//CISC
					countryCode = (CountryCode.CISC_CISC);
					break;
				case 3:		//SIA
					countryCode = (CountryCode.SIA_EC);
					break;
				case 4:		//AUS
					countryCode = (CountryCode.AUS);
					break;
				case 5:		//RUS
					countryCode = (CountryCode.RUS);
					break;
				case 6:		//CHN
					countryCode = (CountryCode.CHN);
					break;
				case 7:		//IND
					countryCode = (CountryCode.IND);
					break;
				case 8:     //HKG
					countryCode = (CountryCode.HKG);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// ziska index pro menu
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		int GetInxByContryCode(CountryCode code)
		{
			switch (code)
			{
				case CountryCode.EC_EN:
					return 0;
				case CountryCode.AISC_AISC:
					return 1;
				case CountryCode.CISC_CISC:
					return 2;
				case CountryCode.SIA_EC:
					return 3;
				case CountryCode.AUS:
					return 4;
				case CountryCode.RUS:
					return 5;
				case CountryCode.CHN:
					return 6;
				case CountryCode.IND:
					return 7;
				case CountryCode.HKG:
					return 8;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Creates a new item for the given menu index. It opens or creates the project if needed,
		/// lets GenerateIdeaData collect data with no existing item, then calls CreateNewIdeaObject
		/// and rebuilds the list.
		/// </summary>
		private void NewObject(int code)
		{
			// With no project open, one is created for the chosen code, and the menu is narrowed
			// to that single code.
			if (this.callerManager.IdeaProject == null)
			{
				CountryCode cc = CountryCode.UNDEFINED;
				SetSettingsByDesingCode(code, ref cc);
				InitServiceInputParam(cc, this.ExportedConDir, this.baseName, mprl, this.callerManager);
				AddCodeList(code);
			}
			Task.Delay(150).WaitOnNonUiThread();
			{
				// DesignCode is set before the hooks run, so they and the icon see the new code.
				this.DesignCode = code;
				callerManager.ReInputParts = true;

				this.ProgressStart();
				// conn is null here because no existing item is involved; the rest runs on the
				// dispatcher once data generation completes.
				this.myGetIdeaData(code, null, callerManager, b =>
				{
					CountryCode cc = CountryCode.UNDEFINED;
					SetSettingsByDesingCode(code, ref cc);

					if (this.ParentWizard != null)
						this.SetTopMost(false);

					myCreateNewIdeaObject(code, callerManager, name =>
					{
						this.ProgressStop(this.callerManager.IDEAProgress);
						this.AddNewConnectionToList(name);
						if (this.ParentWizard != null)
							this.SetTopMost(true);
					});
				});
			}

		}

		/// <summary>
		/// ParentWizard must not be null; every caller in this class checks it first.
		/// </summary>
		public virtual void SetTopMost(bool val)
		{
			ParentWizard.SetTopMost(val);
		}

		/// <summary>
		/// Sets ProvidePropVariable before calling the hook, and runs synchronously; a null or
		/// empty path from the hook reaches the callback as "".
		/// </summary>
		void myCreateNewIdeaObject(int myDesignCode, CallerManager CallerManager, Action<string> callback)
		{
			CallerManager.TypeOfPrecedure = TypeOfPrecedure.ProvidePropVariable;
			string projPath = CreateNewIdeaObject(myDesignCode, CallerManager);

			if (string.IsNullOrEmpty(projPath))
			{
				callback.Invoke("");
				return;
			}
			callback.Invoke(projPath);
		}
		/// <summary>
		/// The base returns null, which makes myCreateNewIdeaObject pass "" to its callback.
		/// </summary>
		public virtual string CreateNewIdeaObject(int myDesignCode, CallerManager CallerManager)
		{
			return null;
		}
		public virtual bool UpdateIdeaData(IConnectionVM conn, CallerManager CallerManager)
		{
			return false;
		}
		/// <summary>
		/// The base reports success at once on the calling thread.
		/// </summary>
		public virtual void GenerateIdeaData(int myDesignCode, IConnectionVM conn, CallerManager CallerManager, Action<bool> callback)
		{
			callback.Invoke(true);
		}

		/// <summary>
		/// updates member contnet of CallerManager in acordanace with conn
		/// </summary>
		/// <param name="myDesignCode"></param>
		/// <param name="conn">connection which should be updated</param>
		/// <param name="CallerManager"></param>
		/// <param name="callback">callback called at end</param>
		void myGetIdeaData(int myDesignCode, IConnectionVM conn, CallerManager CallerManager, Action<bool> callback)
		{
			// Beam projects skip data generation: the callback runs synchronously on the caller's
			// thread with true.
			if (string.Equals(this.IdeaProjExt, "ideabeam", StringComparison.OrdinalIgnoreCase))
			{
				callback.Invoke(true);
				return;
			}

			// A new reporter replaces the previous one in callerManager on every call;
			// ProgressStop later resets that same instance to 0.
			IDEAProgress progress = new IDEAProgress(percent => { TheProgress = percent.CurrentProgressAmount; });
			CallerManager.IDEAProgress = progress;

			Task.Factory.StartNew(() =>
			{
				GenerateIdeaData(myDesignCode, conn, CallerManager, b =>
				{
					CallerManager.IDEAProgress.Report(new IDEAProgressReport() { CurrentProgressAmount = 0});
					ProgressHeader = "";
					// The callback is queued at Background priority, so UI work in it runs on the
					// dispatcher after the worker finishes.
					PrideZa.AppErrorHandler.BeginInvokeExceptionHandler.BeginInvokeWithExceptionLogging(Application.Current.Dispatcher, "Callback", () => callback.Invoke(b), DispatcherPriority.Background);
				});
			});
		}

		/// <summary>
		/// Walks the whole list but processes only the item equal to the current selection; since
		/// progres starts at 0, that item reports 0.
		/// </summary>
		void RecalculateSelectedConnection(Action callback)
		{
			IDEAProgress progress = new IDEAProgress(percent => { TheProgress = percent.CurrentProgressAmount; });

			// Step makes the item the selection (which highlights it) and marks it analysed;
			// StepEnd clears the mark on the current selection.
			var CalculateStep = new CalculateStep(
						(data) => { this.SelectedItem = data; this.SelectedItem.IsAnylysed = true; },
						(data) => { this.SelectedItem.IsAnylysed = false; });

			callerManager.TypeOfPrecedure = TypeOfPrecedure.DesignCheck;
			callerManager.IDEAProgress = progress;
			int progres = 0;
			Task.Factory.StartNew(() =>
			{
				foreach (var item in this.connections)
				{
					if (item == this.selectedItem)
					{
						callerManager.SelectedItem = selectedItem.Id;

						callerManager.IDEAProgress.Report(new IDEAProgressReport() { CurrentProgressAmount = progres * 10});
						progres++;
						CalculateStep.Step(item);
						UpdateItemAndAnalyse(selectedItem, callerManager);
						CalculateStep.StepEnd(item);
					}
				}
				PrideZa.AppErrorHandler.BeginInvokeExceptionHandler.BeginInvokeWithExceptionLogging(Application.Current.Dispatcher, "Callback", () => callback.Invoke(), DispatcherPriority.Background);
			});
		}

		/// <summary>
		/// Analyses every connection in list order on one worker task, with an evenly split
		/// progress bar, then stops progress and calls back on the dispatcher.
		/// </summary>
		void RecalculateAllConnections(Action callback)
		{
			IDEAProgress progress = new IDEAProgress(percent => { TheProgress = percent.CurrentProgressAmount; });

			var CalculateStep = new CalculateStep(
						(data) => { this.SelectedItem = data; this.SelectedItem.IsAnylysed = true; },
						(data) => { this.SelectedItem.IsAnylysed = false; });

			ProgressStart();

			callerManager.TypeOfPrecedure = TypeOfPrecedure.DesignCheck;
			callerManager.IDEAProgress = progress;

			int progres = this.connections.Count;
			// Integer division: 3 items give a step of 33 and reports of 0, 33 and 66; with 0
			// items the step is 0 and the loop does nothing.
			int step = progres > 0 ? 100 / progres : 0;

			Task.Factory.StartNew(() =>
			{
				progres = 0;
				foreach (var item in this.connections)
				{
					callerManager.SelectedItem = item.Id;

					callerManager.IDEAProgress.Report(new IDEAProgressReport() { CurrentProgressAmount = progres});
					progres += step;

					CalculateStep.Step(item);
					// Step has just set SelectedItem to item, so selectedItem here is the item
					// being processed.
					UpdateItemAndAnalyse(selectedItem, callerManager);
					CalculateStep.StepEnd(item);
				}
				PrideZa.AppErrorHandler.BeginInvokeExceptionHandler.BeginInvokeWithExceptionLogging(Application.Current.Dispatcher, "Selection", () =>
				{
					this.ProgressStop(this.callerManager.IDEAProgress);
					callback.Invoke();
				}, DispatcherPriority.Background);
			});
		}

		public virtual void UpdateItemAndAnalyse(IConnectionVM selectedItem, CallerManager CallerManager)
		{

		}

		/// <summary>
		/// The base has no connections to read and returns an empty sequence.
		/// </summary>
		public virtual IEnumerable<IConnectionVM> ReadConnectionsAsync()
		{
			return Enumerable.Empty<IConnectionVM>();
		}

		/// <summary>
		/// Called with null to clear any highlight, as Dispose and ReInputConnection do.
		/// </summary>
		public virtual void HighLightConnection(IConnectionVM conn)
		{
		}

		/// <summary>
		/// A null item does nothing. Otherwise the wizard's top-most state is lowered while the
		/// external application runs and restored after it exits.
		/// </summary>
		public virtual void OpenAlnoRix(IConnectionVM conn)
		{
			if (conn == null)
				return;

			if (ParentWizard != null)
				this.SetTopMost(false);

			OpenIdeaConnApp(conn.FileName);

			if (ParentWizard != null)
				this.SetTopMost(true);
		}

		/// <summary>
		/// Deletes every file in ExportedConDir that shares the item's name without extension, so
		/// "B1.ideabeam" removes "B1.*". Any exception is swallowed.
		/// </summary>
		public void DeleteIdeaBeam(IConnectionVM conn)
		{
			if (!this.VerifyConnection(conn))
				return;

			try
			{
				var myFiles = Directory.GetFiles(ExportedConDir, System.IO.Path.GetFileNameWithoutExtension(conn.FileName) + ".*", SearchOption.TopDirectoryOnly);
				foreach (var item in myFiles)
					File.Delete(item);


				RaisePropertyChanged(nameof(LinkObjects));
			}
			catch { }
		}

		/// <summary>
		/// Opening FMA app
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="cmd"> is added to the command line when opening process</param>
		public virtual void OpenIdeaConnApp(string fileName, string cmd = null)
		{
			// Chooses one of three launchers by extension. Each starts an executable from this
			// assembly's folder only if that file exists, and blocks until the process exits; any
			// other extension does nothing.
			if (string.Equals(this.IdeaProjExt.ToLower(), "ideabeam", StringComparison.OrdinalIgnoreCase))
			{
				string appToOpen = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "IdeaBeam.exe");

				if (File.Exists(appToOpen))
				{
					using (Process myCalcProcess = new Process())
					{
						var arg = String.Format("\"{0}\"", fileName);
						ProcessStartInfo startInfo = new ProcessStartInfo(appToOpen, arg);
						myCalcProcess.StartInfo = startInfo;

						myCalcProcess.Start();

						myCalcProcess.WaitForExitOnNonUiThread();
						// Waiting repeats while HasExited is false, so the method returns only
						// after the process has ended.
						while (!myCalcProcess.HasExited)
							myCalcProcess.WaitForExitOnNonUiThread(500);
					}
				}
			}
			else if (string.Equals(this.IdeaProjExt.ToLower(), "ideacon", StringComparison.OrdinalIgnoreCase))
			{
				string exePath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

				// The library folder sits beside the file's parent folder: "D:\Work\Con\a.ideacon"
				// gives "D:\Work\Library".
				string projDir = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(fileName), @"..\"));

				projDir = Path.Combine(projDir, "Library");

				// The quoted file comes first, then SharedReposParam joined directly to the quoted
				// library path, then cmd if given.
				var arg = String.Format("\"{0}\" {1}\"{2}\"", fileName, SyneLin.Constants.SharedReposParam, projDir);

				if (!String.IsNullOrEmpty(cmd))
					arg += $" {cmd}";

				string appToOpen = System.IO.Path.Combine(exePath, "AlnoRix.exe");

				if (File.Exists(appToOpen))
				{
					using (Process myCalcProcess = new Process())
					{
						ProcessStartInfo startInfo = new ProcessStartInfo(appToOpen, arg);
						myCalcProcess.StartInfo = startInfo;

						myCalcProcess.Start();

						myCalcProcess.WaitForExitOnNonUiThread();
						while (!myCalcProcess.HasExited)
							myCalcProcess.WaitForExitOnNonUiThread(500);
					}
				}
			}
			else if (string.Equals(this.IdeaProjExt.ToLower(), "ideasmem", StringComparison.OrdinalIgnoreCase))
			{
				//		"project;{0}" StructModelWorkingDirectory
				//		"current-substructure-id;{0}" = selectedItem.Id
				//		app-mode;Import

				string exePath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
				// Writes a control file of key;value lines (project working directory, the
				// selected substructure id and the app mode) for the launched application to read.
				string dataLine = string.Empty;

				List<string> lines = new List<string>();
				dataLine = $"project;{callerManager.IdeaProject.ServiceInputParam.StructModelWorkingDirectory}"; ;
				lines.Add(dataLine);

				// ID of current member
				dataLine = $"current-substructure-id;{selectedItem.Id}"; ;
				lines.Add(dataLine);

				//app mode is always import
				dataLine = $"app-mode;Import"; ;
				lines.Add(dataLine);

				var file = Path.Combine(callerManager.IdeaProject.ServiceInputParam.StructModelWorkingDirectory,
										"Member.ideasmem");

				// Encoding.Unicode writes UTF-16 with a byte-order mark.
				File.WriteAllLines(file, lines.ToArray(), System.Text.Encoding.Unicode);

				var arg = String.Format("\"{0}\"", file);

				if (!String.IsNullOrEmpty(cmd))
					arg += $" {cmd}";

				string appToOpen = System.IO.Path.Combine(exePath, "IdeaMember.exe");

				if (File.Exists(appToOpen))
				{
					// The project is closed before the launch, keeping its working folder, and is
					// reopened from that folder after the process exits.
					this.callerManager.IdeaProject.DeleteTempDirOnClose = false;
					this.callerManager.IdeaProject.Close();

					using (Process myCalcProcess = new Process())
					{
						ProcessStartInfo startInfo = new ProcessStartInfo(appToOpen, arg);
						myCalcProcess.StartInfo = startInfo;

						myCalcProcess.Start();

						myCalcProcess.WaitForExitOnNonUiThread();
						while (!myCalcProcess.HasExited)
							myCalcProcess.WaitForExitOnNonUiThread(500);
					}

					// Reload project info, since the FMA can change settings of preferences and model version.
					// To understand formated file we need to recreate hedear file
					ProjectLocationInfo projectLocationInfo = new ProjectLocationInfo();
					ProjectsDirectoryStructureHelper.InitProjectDir(projectLocationInfo, ExportedConDir, null);

					string projectInfoFile = ProjectsDirectoryStructureHelper.GetProjectInfoFullPath(projectLocationInfo);
					ProjectInfo projectInfo = null;
					// Missing project info is recreated with EC_EN and Inventory origin before the
					// library repository is chosen by its country code.
					if (File.Exists(projectInfoFile))
						projectInfo = ProjectInfoTools.Get(projectLocationInfo);
					else
					{
						CountryCode countryCode = CountryCode.EC_EN;
						projectInfo = ProjectInfoTools.Create(projectLocationInfo, countryCode, OriginType.Inventory, SourceAppType.PrideZa, "PrideZa", null, NationalAnnexCode.UNDEFINED);
					}

					// This path is never empty, so a library repository is always created in this
					// branch.
					string strDirectory = Path.Combine(projectDir, $"{GALVENO.Common.DefaultFileNames.PrideZaDir}{baseName}");
					WsLibEntityReposFactory wsLibracta = new WsLibEntityReposFactory(mprl);
					ILibEntityRepository libEntRepository = null;

					if (!String.IsNullOrEmpty(strDirectory))
					{
						string libPath = Path.Combine(strDirectory, SyneLin.Constants.LibraryEntityDir);
						libEntRepository = wsLibracta.Get(libPath, projectInfo.CountryCode);
					}

					(callerManager.IdeaProject as IdeaProject).ServiceInputParam = SyneLin.IdeaProject.IdeaProjectTools.OpenProjectFromDir(callerManager.IdeaProject.ServiceInputParam.StructModelWorkingDirectory, mprl, libEntRepository);
					(callerManager.IdeaProject as IdeaProject).LibraryEntityRepository = libEntRepository;

					// The list is rebuilt from the reopened model so changes made in the external
					// application appear.
					this.InitAsync();

				}
			}
		}

		private void NotifyCanExecuteChanged()
		{
			if (CanExecuteChanged != null)
				CanExecuteChanged(this, new EventArgs());
		}

		/// <summary>
		/// A null item fails; a message is shown only for ideacon and ideabeam, so ideasmem fails
		/// silently.
		/// </summary>
		public bool VerifyConnection(IConnectionVM conn)
		{
			if (conn == null)
			{
				if (string.Equals(this.IdeaProjExt, "ideacon", StringComparison.OrdinalIgnoreCase))
					MessageBox.Show(Properties.Resources.SelConn);

				if (string.Equals(this.IdeaProjExt, "ideabeam", StringComparison.OrdinalIgnoreCase))
					MessageBox.Show(Properties.Resources.SelBeam);
				return false;
			}
			return true;
		}
		#endregion

		#region IDisposable member
		public void Dispose()
		{
			// The highlight is cleared first, while the subclass hook still has its state.
			this.HighLightConnection(null);
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
				if (disposing)
				{
					// The watcher is stopped and unsubscribed before disposal so no late event
					// queues an InitAsync; any error here is ignored.
					if (FileWatcher != null)
					{
						try
						{
							this.FileWatcher.EnableRaisingEvents = false;

							this.FileWatcher.Created -= this.NotifyConnectionsChanged;
							this.FileWatcher.Deleted -= this.NotifyConnectionsChanged;
							this.FileWatcher.Changed -= this.NotifyConnectionsChanged;

							this.FileWatcher.Dispose();
							this.FileWatcher = null;
						}
						catch
						{
						}
					}

					// Each item VM is disposed before the collection is cleared.
					if (LinkObjects != null)
					{
						foreach (IConnectionVM item in LinkObjects)
							item.Dispose();
						LinkObjects.Clear();
					}
					if (this.callerManager?.IdeaProject != null)
					{
						// Pending changes are committed before the project closes with its working
						// folder kept.
						this.callerManager.IdeaProject.CommitChanges();
						this.callerManager.IdeaProject.DeleteTempDirOnClose = false;
						this.callerManager.IdeaProject.Close();
					}
				}
			}
			this.disposed = true;
		}

		#endregion

		#region Privates
		//zmena nastala v adresari pro spojeni -> aktualizace informaci 
		private void NotifyConnectionsChanged(object sender, FileSystemEventArgs arg)
		{
			// Every watcher event queues its own full rebuild at Background priority, so a burst
			// of file events causes several rebuilds.
			PrideZa.AppErrorHandler.BeginInvokeExceptionHandler.BeginInvokeWithExceptionLogging(Application.Current.Dispatcher, "Connections changed", () => InitAsync(), DispatcherPriority.Background);
		}
		#endregion

		#region Nested types
		/// <summary>
		/// A menu entry for one design code: its Execute passes the title back to ExecuteNorm,
		/// which finds the entry again by title and creates a new object with its Inx.
		/// </summary>
		public class MenuItemObj : Mvvm.Command.CommandBase
		{
			private readonly ProjectConnectionsVM parent;

			internal MenuItemObj(ProjectConnectionsVM parent)
			{
				this.parent = parent;
			}

			public string Title { get; set; }
			public BitmapImage IconPath { get; set; }

			public ICommand LinkCommands { get { return this; } }

			/// <summary>
			/// Set only inside this assembly, by AddCodeList, so it always matches the DesignCode
			/// index of the title.
			/// </summary>
			public int Inx { get; internal set; }

			public override void Execute(object parameter)
			{
				parent.ExecuteNorm(this.Title);
			}
		}

		public class GridRowDataObj
		{
			public string Result { get; set; }
			public string Category { get; set; }

			public GridRowDataObj() { }
		}

		/// <summary>
		/// Wraps the two per-item actions used by the recalculation loops, run before and after
		/// each UpdateItemAndAnalyse call.
		/// </summary>
		class CalculateStep
		{
			private readonly Action<IConnectionVM> step;
			private readonly Action<IConnectionVM> stepEnd;

			internal CalculateStep(Action<IConnectionVM> step, Action<IConnectionVM> stepEnd)
			{
				this.step = step;
				this.stepEnd = stepEnd;
			}

			public void Step(IConnectionVM data)
			{
				step(data);
			}

			public void StepEnd(IConnectionVM data)
			{
				stepEnd(data);
			}
		}
		#endregion
	}
}
