/*
 * Runs a connection wizard over a structural model that the caller supplies, that is imported from
 * an XML file beside the chosen file, or that is opened from a project file. The base Initialize
 * does its work at most once, guarded by isInitialized. It builds one NodeVM per connection point,
 * with BeamVMs shared across nodes through SelectedBeams, and pairs members that lie on one line.
 * It then fills the load collections for each bridge type and loads materials and cross sections.
 * Finish creates the model when none exists, writes loads, combinations and result classes back,
 * and then FinalData stores member grouping, continuity and bearing flags. CloseSM disposes every
 * model part that the project holds.
 */
using PrideZa.Configurator.ViewModels;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using GALVENO.DataModel;
using GALVENO.Services.Common;
using System.Windows;
using GALVENO.SceneDrw2D;
using GALVENO.SceneDrw3D;
using System.ComponentModel;
using System.Windows.Media;
using GALVENO;
using GALVENO.Common;
using GALVENO.ProjectData;
using CI.StructModelPresentation.ViewModels.StructModel;
using SyneLin.OpenModel.Message;
using SyneLin.WsBase;
using SyneLin.Controls;
using System.IO;
using PrideZa.Mvvm.Vm;
using SyneLin.MPRL;
using PrideZa.AppErrorHandler.Error;
using GALVENO.UI.Project.ViewModel;
using System.Windows.Threading;
using SyneLin.WsBasicTypes;
using SyneLin.WsLibCssClient;
using SyneLin.WsLibCssService;
using PrideZa.Diagnostics;
using SyneLin.OpenModel;
using GALVENO.UI.Common;
using GALVENO.StructModel;
using GALVENO.DataModel.Data;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Sync;
using Unity;
using SyneLin.Common;
using SyneLin.StructModel.Libraries.ConstructionStage;
using GALVENO.Results;
using GALVENO.Services.CheckResults;
using StructuralModelTools;
using GALVENO.Common.CheckMember;

namespace SyneLin.Wizard
{
	public class BIMWizardVM : BindableBase
	{
		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("3uilayer.common.synelin.wizard.bimwizard");

		#region Clases and Structs
		/// <summary>
		/// Callback that Finish runs to build the model file from the wizard settings when no model
		/// is loaded yet; it must set IIOMSettings.CreatedSuccessfully for CreateServiceInputParam
		/// to follow.
		/// </summary>
		public delegate void CreateIOM(IIOMSettings structuralSettings, IDEAProgress progress);
		/// <summary>
		/// Finish calls this without a null check, so it must be set before Finish runs on a
		/// project that has no ServiceInputParam.
		/// </summary>
		public CreateIOM myCreateIOM { get; set; } 
		
		public delegate void UpdateStructuralModel(string IOMFileName, IServiceInputParam iTo);

		/// <summary>
		/// Each template pairs a road-bridge load group type with its display text; CreateBridgeLG
		/// finds a template by type, so every type GenerateBridgeLoadGroup passes for roads appears
		/// here, 14 in all.
		/// </summary>
		private static readonly TypeRecTempl<LoadGroupBridgeType>[] myBridgeRoadArray = { new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.TS, SyneLin.WsBase.Properties.Resources.TrafficGr1aTS),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.UDL, SyneLin.WsBase.Properties.Resources.TrafficGr1aUDL),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.Pedestrian, SyneLin.WsBase.Properties.Resources.TrafficGr1aPedestrCycleTrack),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.SingleAxle, SyneLin.WsBase.Properties.Resources.TrafficGr1bSingleAxle),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.HorizontalForces, SyneLin.WsBase.Properties.Resources.TrafficGr2HorizontalForces),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.PedestrianLoads, SyneLin.WsBase.Properties.Resources.TrafficGr3PedestrianLoads),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.CrowdLoading, SyneLin.WsBase.Properties.Resources.TrafficGr4CrowdLoading),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.SpecialVehicles, SyneLin.WsBase.Properties.Resources.TrafficGr5SpecialVehicles),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.WindFWPersistent, SyneLin.WsBase.Properties.Resources.WindForcesFwkPersistent),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.WindFWExecution, SyneLin.WsBase.Properties.Resources.WindForcesFwkExecution),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.WindFWDesign, SyneLin.WsBase.Properties.Resources.WindForcesFWDesign),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.ThermalActions, SyneLin.WsBase.Properties.Resources.ThermalActionsTk),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.SnowLoads, SyneLin.WsBase.Properties.Resources.SnowLoadsQSnKExecution),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.ConstructionLoads, SyneLin.WsBase.Properties.Resources.ConstructionLoadsQc) };

		/// <summary>
		/// Railway templates, 21 entries, one for each type the railway branch of
		/// GenerateBridgeLoadGroup creates.
		/// </summary>
		private static readonly TypeRecTempl<LoadGroupBridgeType>[] myBridgeRailwayArray = { new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.TrafficGr11, SyneLin.WsBase.Properties.Resources.TrafficGr11LM71SW0),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.TrafficGr12, SyneLin.WsBase.Properties.Resources.TrafficGr12LM71SW0),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.TrafficGr13, SyneLin.WsBase.Properties.Resources.TrafficGr13BrakingTraction),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.TrafficGr14, SyneLin.WsBase.Properties.Resources.TrafficGr14CentrifugalNosing),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.TrafficGr15, SyneLin.WsBase.Properties.Resources.TrafficGr15UnloadedTrain),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.TrafficGr16, SyneLin.WsBase.Properties.Resources.TrafficGr16SW2),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.TrafficGr17, SyneLin.WsBase.Properties.Resources.TrafficGr17SW2),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.TrafficGr21, SyneLin.WsBase.Properties.Resources.TrafficGr21LM71SW0),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.TrafficGr22, SyneLin.WsBase.Properties.Resources.TrafficGr22LM71SW0),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.TrafficGr23, SyneLin.WsBase.Properties.Resources.TrafficGr23BrakingTraction),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.TrafficGr24, SyneLin.WsBase.Properties.Resources.TrafficGr24CentrifugalNosing),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.TrafficGr26, SyneLin.WsBase.Properties.Resources.TrafficGr26SW2),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.TrafficGr27, SyneLin.WsBase.Properties.Resources.TrafficGr27SW2),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.TrafficGr31, SyneLin.WsBase.Properties.Resources.TrafficGr31LM71SW0),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.AerodynamicEffects, SyneLin.WsBase.Properties.Resources.AerodynamicEffects),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.GeneralMaintenanceLoading, SyneLin.WsBase.Properties.Resources.GeneralMaintenanceLoading),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.WindFWCharacteristic, SyneLin.WsBase.Properties.Resources.WindForcesFWkCharacteristic),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.WindFWDesignRailway, SyneLin.WsBase.Properties.Resources.WindForcesFWDesign),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.ThermalActionsRailway, SyneLin.WsBase.Properties.Resources.ThermalActionsTk),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.SnowLoadsRailway, SyneLin.WsBase.Properties.Resources.SnowLoadsQSnKExecution),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.ConstructionLoadsRailway, SyneLin.WsBase.Properties.Resources.ConstructionLoadsQc) };

		/// <summary>
		/// Footbridge templates, 7 entries, matching the foot branch of GenerateBridgeLoadGroup one
		/// for one.
		/// </summary>
		private static readonly TypeRecTempl<LoadGroupBridgeType>[] myBridgeFootArray = { 
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.TrafficGr1, SyneLin.WsBase.Properties.Resources.TrafficGr1),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.TrafficQfvk, SyneLin.WsBase.Properties.Resources.TrafficQfvk),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.TrafficGr2, SyneLin.WsBase.Properties.Resources.TrafficGr2),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.WindFWk, SyneLin.WsBase.Properties.Resources.WindForcesFwk),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.ThermalActionsFoot, SyneLin.WsBase.Properties.Resources.ThermalActionsTk),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.SnowLoadExecution, SyneLin.WsBase.Properties.Resources.SnowLoadsQSnKExecution),
			new TypeRecTempl<LoadGroupBridgeType>(LoadGroupBridgeType.ConstructionLoadsFoot, SyneLin.WsBase.Properties.Resources.ConstructionLoadsQc) };

		/// <summary>
		/// Returns the shared static array itself, so callers that write to the list change it for
		/// every instance.
		/// </summary>
		public static IList<TypeRecTempl<LoadGroupBridgeType>> GroupBridgeRoadArray()
		{
			return myBridgeRoadArray;
		}

		public static IList<TypeRecTempl<LoadGroupBridgeType>> GroupBridgeRailwayArray()
		{
			return myBridgeRailwayArray;
		}

		public static IList<TypeRecTempl<LoadGroupBridgeType>> GroupBridgeFootArray()
		{
			return myBridgeFootArray;
		}
		#endregion

		#region Project main Data
		/// <summary>
		/// Project settings taken from the first IProjectData in the model; Initialize overwrites
		/// its Code with InputDesignCode and resets TypeBridge to Building.
		/// </summary>
		protected IProjectData projectData;
		public IProjectData ProjectData => projectData;

		/// <summary>
		/// Created in PrepareCollectionforLoads; ProjectName, Description, Author and DateOfCreate
		/// read it without a null check, so they need that call to have run.
		/// </summary>
		protected ProjectDataViewModel projectDataViewModel;

		public IIdeaProject StructService { get; set; }

		public IIOMSettings IIOMSettings { get; set; }

		/// <summary>
		/// Set at the start of Initialize so that later calls from InitIdeaProject or the
		/// constructor return at once.
		/// </summary>
		protected bool isInitialized = false;
		#endregion

		/// <summary>
		/// Connection export is offered for every structure type except RCS.
		/// </summary>
		public bool ExConnection
		{
			get
			{
				if (structureType == GALVENO.IDEAStructureType.RCS)
					return false;
				return true;
			}
		}

		#region Edit Panel Section

		/// <summary>
		/// True while the TypeBridgeGroupType setter re-binds the wizard pages, so page handlers
		/// can ignore the change events it causes.
		/// </summary>
		public bool StopChange { get; set; }

		/// <summary>
		/// The active wizard controller; ClickLoadDefinition swaps it for the length of the load
		/// dialog and restores it when that dialog closes.
		/// </summary>
		public BIMWizardController Controler { get; set; }

		#region Beam
		protected BeamVM? mySelectedMember = null;
		/// <summary>
		/// Setting the member raises a change for Scene2D, not for SelectedMember itself, so
		/// bindings redraw the view.
		/// </summary>
		public BeamVM SelectedMember
		{
			get
			{
				return mySelectedMember;
			}
			set
			{
				mySelectedMember = value;
				RaisePropertyChanged("Scene2D");
			}
		}

		/// <summary>
		/// Every BeamVM built so far across all nodes; SetConnectionPointData reuses an entry by
		/// member Id, so a member shared by two connection points is one object.
		/// </summary>
		public IList<BeamVM> SelectedBeams { get; set; } = new List<BeamVM>();
		#endregion

		#endregion
		public IList<NodeVM>? SelectedNodes { get; set; }

		/// <summary>
		/// Returns the members of SelectedNode, not of any other node; GetSameVector searches this
		/// list.
		/// </summary>
		public IList<BeamVM>? MembersList
		{
			get
			{
				return SelectedNode?.MembersList;
			}
		}

		public IList<DesignMemberBIM>? DesignMembers { get; set; }
		public IList<DesignMemberBIM>? AnylysedDesignMembers { get; set; }
		public IList<DesignMemberBIM>? TheoreticalDesignMembers { get; set; }

		protected IMprlManager? mprl;
		/// <summary>
		/// A manager is created on first read when none was assigned; InitIdeaProject and
		/// Initialize read the field, so they see it only after this getter has run once.
		/// </summary>
		public IMprlManager? Mprl
		{
			get
			{
				if (mprl == null)
				{
					mprl = new SyneLin.MprlManager.MprlManager();
				}
				return mprl;
			}
			set
			{
				mprl = value;
			}
		}


		protected IIdeaProject? ideaProject;
		public IIdeaProject? IdeaProject
		{
			get { return ideaProject; }
			set { ideaProject = value; }
		}


		private OpenMessages? openMessages = null;
		public OpenMessages? OpenMessages
		{
			get
			{
				return openMessages;
			}
			set
			{
				openMessages = value;
			}
		}

		/// <summary>
		/// Set once in the constructor; ClickLoadDefinition passes it to the load controller and
		/// ExConnection tests it.
		/// </summary>
		private GALVENO.IDEAStructureType structureType;

		/// <summary>
		/// CurrentItem selects one connection point by Id, and 0 means all of them; IOMFile becomes
		/// IIOMSettings.FileName.
		/// </summary>
		public BIMWizardVM(IServiceInputParam? ServiceInputParam, GALVENO.IDEAStructureType structureType, IIdeaProject? StructureService, int currentItem, IStructModelGenerator? modelGenerator = null, string? IOMFile = null)
		{
			IDEAStructureType = this.structureType = structureType;
			this.modelGenerator = modelGenerator;
			IsEnabledDesignCode = true;
			// Captures the dispatcher of the thread that builds the view model.
			Dispatcher = Dispatcher.CurrentDispatcher;
			// IIOMSettings must exist before InputDesignCode is set, because that setter writes
			// its CountryCode.
			IIOMSettings = new IOMSettings
			{
				CountryCode = SyneLin.OpenModel.CountryCode.EU,
				FileName = IOMFile
			};
			CurrentItem = currentItem;
			StructService = StructureService;

			if (ServiceInputParam != null)
			{
				// Reads the design code from the model's project data before Initialize, which
				// writes InputDesignCode back into projectData.Code.
				if( ServiceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IProjectData>(out var container)
					&& container.Any())
				{ 
					projectData = container.First();
					InputDesignCode = projectData.Code;
				}
				Initialize(ServiceInputParam);
			}
		}

		/// <summary>
		/// Setting the path also refreshes ExistProjectFile, because that visibility depends on
		/// whether the file exists.
		/// </summary>
		public string ProjectPathName
		{
			get
			{
				return IIOMSettings.FileName;
			}
			set
			{
				IIOMSettings.FileName = value;
				RaisePropertyChanged("ProjectPathName");
				RaisePropertyChanged("ExistProjectFile");
			}
		}

		/// <summary>
		/// Lets the view refresh the file-exists indicator after the file changed on disk without a
		/// change to the path.
		/// </summary>
		public void ProjectFileChange()
		{
			RaisePropertyChanged("ExistProjectFile");
		}

		/// <summary>
		/// Opens the load definition wizard on this view model; while it is shown, Controler points
		/// at the load controller, so ExportAllCombi and TypeBridgeGroupType work on its pages.
		/// </summary>
		public void ClickLoadDefinition()
		{
			BIMLoadController dc = new BIMLoadController(this, structureType, null, null);
			BIMWizardController BackControler = Controler;
			Controler = dc;
			// The close callback restores the previous controller.
			SyneLin.Controls.Wizard wd = new SyneLin.Controls.Wizard(dc, System.IntPtr.Zero, delegate (WizardArgs args)
			{
				Controler = BackControler;
			});
			wd.Show(false, false, false);
		}

		public bool IsEnabledDesignCode { get; set; }
		/// <summary>
		/// Visible when a file exists at IIOMSettings.FileName and Hidden otherwise, so the layout
		/// keeps its space.
		/// </summary>
		public Visibility ExistProjectFile
		{
			get
			{
				if (File.Exists(IIOMSettings.FileName))
				{
					return Visibility.Visible;
				}
				return Visibility.Hidden;
			}
		}

		/// <summary>
		/// Starts true, so an existing project file is overwritten unless the user clears the
		/// option.
		/// </summary>
		private bool myOverwriteExistProjectFile = true;
		public bool OverwriteExistProjectFile
		{
			get
			{
				return myOverwriteExistProjectFile;
			}
			set
			{
				myOverwriteExistProjectFile = value;
				RaisePropertyChanged("OverwriteExistProjectFile");
			}
		}

		public string ProjectName
		{
			get
			{
				return projectDataViewModel.ProjectName;
			}
			set
			{
				projectDataViewModel.ProjectName = value;
			}
		}

		public string Description
		{
			get
			{
				return projectDataViewModel.Description;
			}
			set
			{
				projectDataViewModel.Description = value;
			}
		}

		public string Author
		{
			get
			{
				return projectDataViewModel.Author;
			}
			set
			{
				projectDataViewModel.Author = value;
			}
		}

		public DateTime DateOfCreate
		{
			get
			{
				return projectDataViewModel.DateOfCreate;
			}
			set
			{
				projectDataViewModel.DateOfCreate = value;
			}
		}
		#region Code Method
		/// <summary>
		/// Backing field starts at EU without passing through the setter, so
		/// IIOMSettings.CountryCode is set by the constructor initializer rather than by the switch
		/// below.
		/// </summary>
		private GALVENO.CountryCode inputDesignCode = GALVENO.CountryCode.EU;
		private int theProgress;
		protected IStructModelGenerator modelGenerator;

		public IStructModelGenerator ModelGenerator
		{
			get
			{
				return modelGenerator;
			}
			set
			{
				modelGenerator = value;
			}
		}

		public GALVENO.IDEAStructureType IDEAStructureType { get; set; }

		public MaterialCSSWrapper MaterialCSSWrapper { get; set; }

		public int TheProgress
		{
			get
			{
				return theProgress;
			}
			set
			{
				theProgress = value;
				RaisePropertyChanged("TheProgress");
			}
		}

		protected string progressHeader = string.Empty;
		/// <summary>
		/// When empty, the header is built once from the import progress text followed by a space,
		/// and then cached.
		/// </summary>
		public string ProgressHeader
		{
			get
			{
				if (string.IsNullOrEmpty(progressHeader))
				{
					progressHeader = string.Format("{0} ", SyneLin.Wizard.Properties.Resources.IOMImportProgress);
				}
				return progressHeader;
			}
			set
			{
				progressHeader = value;
				RaisePropertyChanged("ProgressHeader");
			}
		}

		/// <summary>
		/// Returns true when the combination page has not been created yet, otherwise the page's
		/// own choice.
		/// </summary>
		public bool ExportAllCombi
		{
			get
			{
				var combiPage = Controler.GetExistPage("CombinationControl") as CombinationInputControl;
				if( combiPage == null)
					return true;
				return combiPage.ExportAllCombi;
			}
		}



		public void Control_Loaded()
		{
			InitIdeaProject();
		}

		/// <summary>
		/// Creates a project on demand and initializes it only when it already carries input
		/// parameters; otherwise Initialize waits until CreateServiceInputParam or the constructor
		/// provides them.
		/// </summary>
		public void InitIdeaProject()
		{
			if (IdeaProject == null)
			{
				IdeaProject = new IdeaProject(mprl);
			}
			if (IdeaProject.ServiceInputParam != null && !isInitialized)
			{
				Initialize(IdeaProject.ServiceInputParam);
			}
		}

		public int CurrentItem { get; protected set; }
		protected GALVENO.SceneDrw2D.Scene2D scene = new GALVENO.SceneDrw2D.Scene2D();

		/// <summary>
		/// Builds the editable view of the model: one NodeVM per connection point in scope, member
		/// roles and continuity, the list of compound design members, the load collections and the
		/// material data. The order matters: nodes must exist before pairing, and
		/// PrepareCollectionforLoads must precede the group list.
		/// </summary>
		protected virtual void Initialize(IServiceInputParam serviceInputParam)
		{
			if (isInitialized)
				return;
			// Set before any work, so a throw later in the method still blocks a second run.
			isInitialized = true;

			if (IdeaProject == null)
				IdeaProject = new IdeaProject(mprl);
			(IdeaProject as IdeaProject).ServiceInputParam = serviceInputParam;

			// Forces the loaded project data to the wizard's design code and to the Building type;
			// the bridge collections are still built for every type.
			if (serviceInputParam != null &&
					serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IProjectData>(out var projContainer) && projContainer.Any())
			{
				projectData = projContainer.First();
				projectData.Code = InputDesignCode;
				projectData.TypeBridge = TypeBridge.Building;
			}

			// Combination Ids restart at 0 for this session.
			LastIdCombination = 0;

			// The connection point container may be missing; then no nodes are built, SelectedNode
			// stays null and ConnectedNode shows its fallback message.
			serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IConnectionPoint>(out IContainer<IConnectionPoint>? conCont);
			var pointCont = IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.Geometry3D.IPoint3D>();
			var ptOnLineCont = IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.Geometry3D.IPointOnLine>();
			var mbCont = IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Structure.IMember1D>();
			var designMbCont = IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.Common.CheckMember.IDesignMember>();

			SelectedNodes = new List<NodeVM>();

			if (conCont != null)
			{
				var connSet = conCont.GetElements();
				var scene = new Scene3D();
				var outlinePen = new Scene2D.Pen(Colors.DarkBlue, -0.001);
				foreach (var con in connSet.Values)
				{
					// CurrentItem 0 takes every connection point; any other value keeps only the
					// point with that Id.
					if (CurrentItem == 0 || (con as IModelItem)!.Id == CurrentItem)
					{
						var Npoint = con.Node;
						// Node name joins the connection name, the node label and the Id of the
						// underlying node, and the node's own Id is the connection point's Id,
						// which SetSelectedNode matches against.
						NodeVM node = new NodeVM { Name = ((GALVENO.DataModel.IModelItem)con).Name + "-" + GALVENO.UI.StructModel.Properties.Resources.NodeN + (con.Node as IModelItem)!.Id.ToString(), Id = ((GALVENO.DataModel.IModelItem)con).Id, Point3D = Npoint };
						// Fills node.MembersList and adds each BeamVM to SelectedBeams, so later
						// nodes reuse beams already built here.
						SetConnectionPointData(mbCont, designMbCont, con, node);
						SelectedNodes.Add(node);
					}

				}
			}

			// The first node becomes selected, and MembersList and GetSameVector then work on its
			// members.
			SelectedNode = SelectedNodes.FirstOrDefault();
			if (SelectedNode != null)
				m_ConnectedNode = SelectedNodes.FirstOrDefault().Name;
			else
				m_ConnectedNode = null;
			// Pairs each beam with another beam of the selected node whose transformation matches
			// or is its inverse; when both belong to one design member, the first becomes
			// Continuous, the other Merged, and each points at the other.
			foreach (NodeVM nd in SelectedNodes)
			{
				foreach (BeamVM bm in nd.MembersList)
				{
					// GetSameVector searches SelectedNode's members, not nd's, so with several
					// nodes only the selected node's beams are candidates.
					var bm2 = GetSameVector(bm);
					if (bm2 != null)
					{
						var dm = StructuralModelTools.MemberDesignGroupTools.GetDesignMemberSafeByMemeberId(IdeaProject.ServiceInputParam.StructuralModel, bm.Id);
						if (dm != null)
						{
							var dm2 = StructuralModelTools.MemberDesignGroupTools.GetDesignMemberSafeByMemeberId(IdeaProject.ServiceInputParam.StructuralModel, bm2.Id);
							if (dm2 != null)
							{
								if (dm.Id == dm2.Id)
								{
									bm.MyMemberType = BeamVM.MemberTypeE.Continuous;
									bm2.MyMemberType = BeamVM.MemberTypeE.Merged;
									bm.ConnectedBeam = bm2;
									bm2.ConnectedBeam = bm;
								}
							}
						}
					}
				}
			}

			// Only CompoundCheckMember1D entries become DesignMembers; each is labelled with its
			// member type and Id, for example "Beam - 12".
			serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<ICheckMember>(out IContainer<ICheckMember>? mcDesign);
			if (mcDesign != null)
			{
				DesignMembers = new List<DesignMemberBIM>();
				foreach (var mb in mcDesign.GetElements().Values)
				{
					var mbDesign = mb as CompoundCheckMember1D;
					if (mbDesign != null)
					{
						DesignMemberBIM dmiByim = new DesignMemberBIM();
						dmiByim.Id = mbDesign.Id;
						dmiByim.Name = mbDesign.MemberType.ToString() + " - " + mbDesign.Id.ToString();
						DesignMembers.Add(dmiByim);
					}
				}
			}

			// Needs IdeaProject.ServiceInputParam, which is set above, and creates
			// projectDataViewModel, which the project properties rely on.
			PrepareCollectionforLoads();

			CreateFrameData(null);

			// A single group named "Connection" holds all nodes for the group tree.
			myGroupItems = new List<GroupBIM> { new GroupBIM { Name = "Connection" } };
			(myGroupItems as List<GroupBIM>)[0].ModelItems.AddRange(SelectedNodes);
			SelectedItem = SelectedNodes.FirstOrDefault();
			// An empty property name tells WPF bindings that every property changed, so the whole
			// wizard re-reads its state.
			RaisePropertyChanged("");
		}

		/// <summary>
		/// Makes sure an analysis model is loaded and builds the material and cross-section wrapper
		/// that the wizard pages use; the progress argument is not used here.
		/// </summary>
		protected void CreateFrameData(IDEAProgress? progress)
		{
			// Strategy key handed to the cross-section converter for every cross section.
			string exportStrategy = @"exportSteel";

			var units = SyneLin.Common.Units.LibraryI;

			// When no analysis model is attached, the first static descriptor's file under the
			// analysis model directory is loaded; a failed load is ignored and AnalysisModel stays
			// null.
			if (IdeaProject.ServiceInputParam.AnalysisModel == null)
			{
				var analysisModelDescriptor = ((GALVENO.StructModel.IAnalysisModelManagerProvider)IdeaProject.ServiceInputParam.StructuralModel).AnalysisModelManagerData.GetDescriptors(GALVENO.StructModel.AnalysisType.Static).FirstOrDefault();
				if (analysisModelDescriptor != null)
				{
					string modelFile = Path.Combine(IdeaProject.ServiceInputParam.StructModelWorkingDirectory, GALVENO.Common.DefaultFileNames.AnalysisModelDirectory, analysisModelDescriptor.RelativePath);
					try
					{
						IdeaProject.ServiceInputParam.AnalysisModel = AnalysisModel.AnalysisModelK2.GetInstance(modelFile);
					}
					catch (Exception)
					{
					}
				}
			}

			Dictionary<int, MaterialData> materials = new Dictionary<int, MaterialData>();
			Dictionary<int, CrossSectionData> crossSections = new Dictionary<int, CrossSectionData>();
			FillCrossSectionsMaterials(IdeaProject.ServiceInputParam, exportStrategy, materials, crossSections);

			// The shared Unity container is created once per process with diagnostics and a units
			// provider; later wizards reuse it.
			if (SyneLin.WsBase.SharedAppData.Container == null)
			{
				SyneLin.WsBase.SharedAppData.Container = new Unity.UnityContainer().AddIdeaDiagnostics();
				var unitProvider = new UnitsProvider();
				SyneLin.WsBase.SharedAppData.Container.RegisterInstance<IUnitsProvider>(unitProvider);
			}

			// The wrapper gets the materials and cross sections keyed by Id, plus the shared
			// container; the library unit table is registered in its context afterwards.
			this.MaterialCSSWrapper = new MaterialCSSWrapper(materials, crossSections, SyneLin.WsBase.SharedAppData.Container, IdeaProject.ServiceInputParam.StructuralModel);
			MaterialCSSWrapper.Context.RegisterInstance<IDictionary<int, IUnitData>>(units);
		}

		/// <summary>
		/// Fills both dictionaries through the CSS converter; materials come first, because each
		/// cross section is converted with the filled materials dictionary and the same conversion
		/// table.
		/// </summary>
		private void FillCrossSectionsMaterials(IServiceInputParam serviceInputParam, string exportDataStrategy, Dictionary<int, MaterialData> materials, Dictionary<int, CrossSectionData> crossSection)
		{
			IMaterialContainerConversionTable materialConversion = serviceInputParam.StructuralModel.GetConversionTableForMaterial();

			SyneLin.WsLibCssService.Service.WsSMMaterialCSSConverter.CreateMaterials(serviceInputParam, materials,
				materialConversion);
			foreach (var pair in serviceInputParam.StructuralModel.ContainerStorage.GetContainer<ICrossSection>()
				.GetElements())
			{
				SyneLin.WsLibCssService.Service.WsSMMaterialCSSConverter.CreateCrossSection(pair, materialConversion, materials, crossSection,
					exportDataStrategy);
			}
		}

		/// <summary>
		/// Builds the BeamVMs of one connection point. A connected member whose DesignMember is an
		/// IDesignMember expands into all of that design member's members; any other DesignMember
		/// is looked up as a single IMember1D by its Id. Members with no DesignMember are skipped.
		/// </summary>
		protected void SetConnectionPointData(IContainer<IMember1D> mbCont, IContainer<IDesignMember> containerDM, IConnectionPoint con, NodeVM nd)
		{
			// Replaces any previous list, so a repeated call rebuilds the node's members from
			// scratch.
			nd.MembersList = new List<BeamVM>();
			// Only the first beam created for this node gets the Bearing role from CreateBeamVM;
			// reused beams keep their role.
			bool firstMb = true;
			foreach (var mb in con.ConnectedMembers)
			{
				if (mb.DesignMember != null)
				{
					if (mb.DesignMember is GALVENO.Common.CheckMember.IDesignMember)
					{
						var i = 0;

						// A design member with more than one member starts the counter at 1, so
						// CreateBeamVM marks its first new beam Continuous and the rest Merged;
						// with one member the counter stays 0 and the beam stays Ended.
						if ((mb.DesignMember as GALVENO.Common.CheckMember.IDesignMember).Members.Count() > 1)
						{
							i = 1;
						}
						List<BeamVM> dmList = new List<BeamVM>();
						foreach (GALVENO.StructModel.Structure.IMember1D member in (mb.DesignMember as GALVENO.Common.CheckMember.IDesignMember).Members)
						{
							// A beam already built for another connection point is reused, so its
							// role and type are not recomputed.
							var beam = SelectedBeams.FirstOrDefault(c => c.Id == member.Id);

							if (beam == null)
							{
								BeamVM bm = new BeamVM(this);

								mbCont.GetElements().TryGetValue(member.Id, out IMember1D member1d);
								firstMb = CreateBeamVM(con, firstMb, mb, member1d, mb.DesignMember as GALVENO.Common.CheckMember.IDesignMember, ref bm, ref i);

								SelectedBeams.Add(bm);
								nd.MembersList.Add(bm);
								nd.ModelItemsProp.Add(bm);
								dmList.Add(bm);
							}
							else
							{
								nd.MembersList.Add(beam);
								nd.ModelItemsProp.Add(beam);
								dmList.Add(beam);
							}
						}
						// In a continuous design member every later beam points back at the first,
						// and the first ends up pointing at the last one linked; with members A, B
						// and C, A links to C while B and C link to A.
						if (dmList.Any() && dmList[0].MyMemberType == BeamVM.MemberTypeE.Continuous)
						{
							var firstbm = dmList[0];
							for (int i3 = 1; i3 < dmList.Count; i3++)
							{
								var nextbm = dmList[i3];
								firstbm.ConnectedBeam = nextbm;
								nextbm.ConnectedBeam = firstbm;
							}
						}
					}
					else
					{
						BeamVM bm = new BeamVM(this);
						// Here the DesignMember's own Id is used as the member Id.
						mbCont.GetElements().TryGetValue(mb.DesignMember.Id, out IMember1D member1d);
						var i = 0;
						firstMb = CreateBeamVM(con, firstMb, mb, member1d, null, ref bm, ref i);
						SelectedBeams.Add(bm);
						nd.MembersList.Add(bm);
						nd.ModelItemsProp.Add(bm);
					}
				}
			}
			// When no member is marked bearing, the first listed member becomes the bearing one.
			var bearingBeam = nd.MembersList.FirstOrDefault(c => c.MyMemberRole == BeamVM.MemberRoleE.Bearing);
			if (bearingBeam == null)
				nd.MembersList.FirstOrDefault().MyMemberRole = BeamVM.MemberRoleE.Bearing;
		}

		/// <summary>
		/// Copies identity and section data from the member into bmVM and decides its role and
		/// type. firstMb returns false once a beam took the Bearing role. isContinous 0 leaves
		/// Ended, 1 gives Continuous and moves the counter to 2, and 2 gives Merged.
		/// </summary>
		protected bool CreateBeamVM(IConnectionPoint? con, bool firstMb, IConnectedMember cMb, IMember1D mb, IDesignMember? dm, ref BeamVM bmVM, ref int isContinous)
		{
			bmVM.Name = mb.Name;
			bmVM.Id = mb.Id;
			// The cross-section Id comes from the start section of the member's first element.
			bmVM.CrossSectionId = ((GALVENO.DataModel.IModelItem)mb.Elements1D.FirstOrDefault().CrossSectionBegin).Id;
			bmVM.MyMemberType = BeamVM.MemberTypeE.Ended;
			bmVM.Member1D = mb;
			bmVM.DesignMember = dm;
			GALVENO.Geometry3D.IMatrix44? matrix = null;
			var firstEl = mb.Elements1D.FirstOrDefault();
			var lastEl = mb.Elements1D.LastOrDefault();
			// The local frame is taken just inside the member at the end touching the node; if
			// both ends touch it, the end-point frame, assigned second, wins.
			if (con != null)
			{
				if (firstEl.LineSegment.StartPoint == con.Node)
					matrix = GALVENO.Geometry3D.GeomOperation.GetTransformation(firstEl.LineSegment, 0.00000001);
				if (lastEl.LineSegment.EndPoint == con.Node)
					matrix = GALVENO.Geometry3D.GeomOperation.GetTransformation(lastEl.LineSegment, 0.9999999);
			}
			if (firstMb)
			{
				bmVM.MyMemberRole = BeamVM.MemberRoleE.Bearing;
				firstMb = false;
			}
			if (isContinous == 1)
			{
				bmVM.MyMemberType = BeamVM.MemberTypeE.Continuous;
				isContinous = 2;
			}
			else if (isContinous == 2 )
			{
				bmVM.MyMemberType = BeamVM.MemberTypeE.Merged;
			}
			// A member that the model already flags as bearing is marked Bearing, whatever its
			// position.
			if( cMb != null  && cMb.BearingMember)
			{
				bmVM.MyMemberRole = BeamVM.MemberRoleE.Bearing;
			}
			bmVM.InitMatrix44 = matrix;
			bmVM.Id = mb.Id;
			bmVM.UnRecognizedCSS = Visibility.Collapsed;
			return firstMb;
		}

		protected IEnumerable myGroupItems;
		public IEnumerable GroupItems
		{
			get
			{
				return myGroupItems;
			}
			set { myGroupItems = value; }
		}

		private NodeVM? selectedNode;
		/// <summary>
		/// Changing the node refreshes MembersList and Scene2D, because both derive from it.
		/// </summary>
		public NodeVM? SelectedNode
		{
			get
			{
				return selectedNode;
			}
			set
			{
				selectedNode = value;
				RaisePropertyChanged("MembersList");
				RaisePropertyChanged("Scene2D");
			}
		}

		private string m_ConnectedNode = string.Empty;
		public string ConnectedNode
		{
			get
			{
				// A null value, set by Initialize when no connection node was found, shows a fixed
				// message instead of a node name.
				if (m_ConnectedNode == null)
					return "IOM model does not contain Connection node";
				return m_ConnectedNode;
			}
			set
			{
				m_ConnectedNode = value;
				RaisePropertyChanged("ConnectedNode");
			}
		}

		private BIMBaseClass? mySelectedItem = null;
		/// <summary>
		/// Raises Scene2D as well, so a drawing that depends on the selection is re-read.
		/// </summary>
		public BIMBaseClass? SelectedItem
		{
			get
			{
				return mySelectedItem;
			}
			set
			{
				mySelectedItem = value;
				RaisePropertyChanged("SelectedItem");
				RaisePropertyChanged("Scene2D");
			}
		}

		/// <summary>
		/// The base view model draws nothing; the selection setters only raise change notifications
		/// for this property.
		/// </summary>
		public virtual GALVENO.SceneDrw2D.Scene2D Scene2D
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Returns false only when no project exists. Otherwise it builds the model through
		/// myCreateIOM when no input parameters are loaded and then imports it; if input parameters
		/// then exist, it saves load data first and member data second.
		/// </summary>
		public virtual bool Finish()
		{
			// Progress reports from the import go into TheProgress, which notifies the bound
			// progress bar.
			var part = new IDEAProgress(percent => { TheProgress = percent.CurrentProgressAmount; });
			if (IdeaProject == null)
				return false;
			if (IdeaProject.ServiceInputParam == null)
			{
				myCreateIOM(IIOMSettings, part);
				if (IIOMSettings.CreatedSuccessfully)
					CreateServiceInputParam(part);
			}
			// When creation or import failed, nothing is written, yet the method still returns
			// true.
			if (IdeaProject.ServiceInputParam != null)
			{
				SaveWizardDataToSM(this.IdeaProject.ServiceInputParam);
				FinalData();
			}
			return true;
		}

		/// <summary>
		/// Disposes the result manager, structural model, analysis model and check result storage
		/// in that order and clears each reference, then closes the project and drops it; a later
		/// Finish or InitIdeaProject would start with a new project.
		/// </summary>
		public virtual void CloseSM()
		{
			if (IdeaProject != null)
			{
				if (IdeaProject.ServiceInputParam != null)
				{
					if (IdeaProject.ServiceInputParam.ProjectResultManager != null)
					{
						((IDisposable)IdeaProject.ServiceInputParam.ProjectResultManager).Dispose();
						IdeaProject.ServiceInputParam.ProjectResultManager = null;
					}
					if (IdeaProject.ServiceInputParam.StructuralModel != null)
					{
						((IDisposable)IdeaProject.ServiceInputParam.StructuralModel).Dispose();
						IdeaProject.ServiceInputParam.StructuralModel = null;
					}
					if (IdeaProject.ServiceInputParam.AnalysisModel != null)
					{
						((IDisposable)IdeaProject.ServiceInputParam.AnalysisModel).Dispose();
						IdeaProject.ServiceInputParam.AnalysisModel = null;
					}
					if (IdeaProject.ServiceInputParam.CheckResultStorage != null)
					{
						((IDisposable)IdeaProject.ServiceInputParam.CheckResultStorage).Dispose();
						IdeaProject.ServiceInputParam.CheckResultStorage = null;
					}
				}
				IdeaProject.Close();
			}
			IdeaProject = null;
		}

		/// <summary>
		/// Writes the wizard's decisions back into the model. First every member is assigned to a
		/// design member, and merged pairs share one. Then each connection point in scope gets
		/// continuity, bearing and design-member references updated, and entries left on plain
		/// members are removed.
		/// </summary>
		public virtual void FinalData()
		{

			var mbCont = IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IMember1D>();
			GALVENO.Services.Common.CheckMemberFactory checkMemberFactory = new GALVENO.Services.Common.CheckMemberFactory(IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage);
			var designMbCont = IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.Common.CheckMember.IDesignMember>();
			// Ids of members already added to a design member through a merged pair, so their
			// partner pass does not add them again.
			IDictionary<int, bool> dmList = new Dictionary<int, bool>();

			foreach (var member in mbCont)
			{
				if (!dmList.ContainsKey(member.Id))
				{
					// An existing design member is reused; otherwise the factory creates one for
					// this member's Id.
					var dm = StructuralModelTools.MemberDesignGroupTools.GetDesignMemberSafe(IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage, member);
					if (dm == null)
					{
						dm = checkMemberFactory.CreateDesignMember(member.Id);
					}
					// The member is checked against every node, so a member attached to several
					// connection points goes through this block once per node.
					foreach (var nd in SelectedNodes)
					{
						var beam = nd.MembersList.Where(c => c.Id == member.Id).FirstOrDefault();
						// A member that is not part of this node is added to the design member
						// unchanged.
						if (beam == null)
						{
							dm.AddMember(member, IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage);
							IdeaProject.ServiceInputParam.StructuralModel.ModelChanges.NotifyItemAdd(dm);
						}
						else
						{
							IList<IMember1D> member1d = new List<IMember1D>();
							member1d.Add(member);
							// A merged partner is added to the same design member, with both
							// members sorted into line order first, so the design member runs
							// through the node.
							if (beam.ConnectedBeam != null)
							{
								mbCont.GetElements().TryGetValue(beam.ConnectedBeam.Id, out IMember1D member1dNatural);
								member1d.Add(member1dNatural);
								IList<IMember1D> sortedMb = null;
								GALVENO.Services.Common.BeamDecomposition.SortBeam(member1d, true, true, ref sortedMb, null);
								member1d = sortedMb;
							}
							foreach (var mbSort in member1d)
							{
								// A member already in the design member is skipped, so a repeat
								// pass over another node adds nothing twice.
								if (dm.Members.FirstOrDefault(c => c.Id == mbSort.Id) == null)
								{
									if (dm.AddMember(mbSort, IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage))
									{
										dmList.Add(mbSort.Id, true);
										// The design member takes the member's name; an unnamed
										// member gives "DM" plus the design member Id, for example
										// "DM7".
										if (!string.IsNullOrEmpty(member.Name))
										{
											dm.Name = member.Name;
											dm.Modify();
										}
										else
										{
											dm.Name = string.Format("DM{0}", dm.Id);
										}
										try
										{
											// A failure in the change notification is logged and
											// does not stop the loop.
											IdeaProject.ServiceInputParam.StructuralModel.ModelChanges.NotifyItemAdd(dm);
										}
										catch (Exception ex)
										{
											ideaLogger.LogError("Finish crash ::", ex);
										}
									}
								}
							}
						}
					}
				}
			}
			IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IConnectionPoint>(out var conCont);
			if (conCont != null)
			{
				var connSet = conCont.GetElements();
				// Removes the side file that sits next to the model file, with the same name plus
				// a trailing "W".
				if (IIOMSettings.FileName != null && File.Exists(IIOMSettings.FileName + "W"))
					File.Delete(IIOMSettings.FileName + "W");
				foreach (var con in connSet.Values)
				{
					if (CurrentItem == 0 || (con as IModelItem)!.Id == CurrentItem)
					{
						var MbTmp = new List<IConnectedMember>();
						// The node is matched by its Point3D, which Initialize set to the
						// connection's Node.
						NodeVM beams = SelectedNodes.Where(c => c.Point3D == con.Node).FirstOrDefault();
						foreach (var mb in con.ConnectedMembers)
						{
							BeamVM beamTmp = null;
							// The beam is found by design member Id when the entry holds an
							// IDesignMember, and by member Id otherwise, mirroring how
							// SetConnectionPointData built it.
							if (mb.DesignMember is GALVENO.Common.CheckMember.IDesignMember)
							{
								beamTmp = beams.MembersList.Where(c => c.DesignMember.Id == mb.DesignMember.Id).FirstOrDefault();
							}
							else
							{
								beamTmp = beams.MembersList.Where(c => c.Id == mb.DesignMember.Id).FirstOrDefault();
							}
							// Entries with no matching beam are queued; at the end they are
							// dropped from the connection unless they point at an IDesignMember.
							if (beamTmp == null)
							{
								MbTmp.Add(mb);
								continue;
							}
							// A Continuous beam marks the connection continuous, unless the node
							// is the design member's first start point or last end point, where
							// the member ends rather than passes through.
							if (beamTmp.MyMemberType == BeamVM.MemberTypeE.Continuous)
							{
								mb.IsContinuous = true;
							}

							if (mb.DesignMember is GALVENO.Common.CheckMember.IDesignMember)
							{
								var count = (mb.DesignMember as GALVENO.Common.CheckMember.IDesignMember).Members.Count();
								if (((mb.DesignMember as GALVENO.Common.CheckMember.IDesignMember).Members[0] as GALVENO.StructModel.Structure.IMember1D).Elements1D[0].LineSegment.StartPoint == con.Node)
								{ 
									mb.IsContinuous = false;
								}
								var count3 = ((mb.DesignMember as GALVENO.Common.CheckMember.IDesignMember).Members[count - 1] as GALVENO.StructModel.Structure.IMember1D).Elements1D.Count();
								if (((mb.DesignMember as GALVENO.Common.CheckMember.IDesignMember).Members[count - 1] as GALVENO.StructModel.Structure.IMember1D).Elements1D[count3 - 1].LineSegment.EndPoint == con.Node)
								{
									mb.IsContinuous = false;
								}
							}

							// Bearing is reset first so only beams with the Bearing role keep the
							// flag.
							mb.BearingMember = false;

							if (beamTmp.MyMemberRole == BeamVM.MemberRoleE.Bearing)
							{
								mb.BearingMember = true;
							}

							// A Merged beam is saved and queued; it stays on the connection when
							// it points at an IDesignMember, and is removed otherwise.
							if (beamTmp.MyMemberType == BeamVM.MemberTypeE.Merged)
							{
								(mb as IPersistentBase).Modify();
								MbTmp.Add(mb);
								continue;
							}

							// A plain member is swapped for the design member that holds it; when
							// none is found, the entry is skipped without being saved.
							if (!(mb.DesignMember is GALVENO.Common.CheckMember.IDesignMember))
							{ 
								mbCont.GetElements().TryGetValue(mb.DesignMember.Id, out IMember1D member);
								var md = StructuralModelTools.MemberDesignGroupTools.GetDesignMemberSafe(IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage, member);
								if (md == null)
								{
									continue;
								}
								else
								{
									mb.DesignMember = md;
									mb.OriginalModelId = mb.DesignMember.Id.ToString();
									md.Name = member.Name;
									md.Modify();
								}
							}
							else
							{ 
								mb.OriginalModelId = mb.DesignMember.Id.ToString();
							}
							
							(mb as IPersistentBase).Modify();

						}
						// Removal happens after the loop, because ConnectedMembers is being
						// iterated above.
						foreach (var mb in MbTmp)
						{
							if (!(mb.DesignMember is GALVENO.Common.CheckMember.IDesignMember))
							{
								con.ConnectedMembers.Remove(mb);
							}
						}
						(con as IModelItem).Modify();
					}
				}
				// Refreshes both containers so the connection and design member changes become
				// visible to readers.
				conCont.Refresh();
				designMbCont.Refresh();
			}
		}

		/// <summary>
		/// Writes three things into the model in order: load groups and cases for the project's
		/// current bridge type, then combinations with construction stages, then result classes.
		/// Combinations refer to load groups, so the order matters.
		/// </summary>
		public void SaveWizardDataToSM(IServiceInputParam serviceInputParam)
		{
			ContainerItem? loadGroup = null;
			IResultClass? resClass = null;
			EventHandler? eventHandler = null;

			if (serviceInputParam == null)
				return;
			GALVENO.StructModel.Loading.ResultClassProvider.SaveLoadGroupLoadCaseToSM(serviceInputParam, serviceInputParam.StructuralModel, AllLCList[ProjectData.TypeBridge], AllUserTypeOfBridge, ProjectData, ref loadGroup, resClass, eventHandler);
			var combiCont = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Loading.ICombiInput>();
			var constStages = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IConstructionStage>();
			GALVENO.StructModel.Loading.ResultClassProvider.SaveCombinationToSM(serviceInputParam, serviceInputParam.StructuralModel, combiCont, constStages, AllCombiList);
			var resCont = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IResultClass>();
			ResultClassProviderData data = new ResultClassProviderData(serviceInputParam.StructuralModel);
			GALVENO.StructModel.Loading.ResultClassProvider.WriteResultClassdataContract(serviceInputParam.StructuralModel, AllRCList, combiCont, resCont, data);
		}

		/// <summary>
		/// Loads the structural model that sits beside IIOMSettings.FileName. An .xml file is
		/// imported into the caller's project or a new one, and an .idea file is opened into a new
		/// project. Both cases return true; the rest return false, even when the caller's project
		/// was adopted.
		/// </summary>
		public bool CreateServiceInputParam(IDEAProgress? progress)
		{
			// Trailing commas, dots and spaces are trimmed from the base name; "C:\p\model..iom"
			// gives "model." without extension, then "model", so the import file is
			// "C:\p\model.xml".
			char[] charsToTrim = { ',', '.', ' ' };
			ideaLogger.LogDebug("CreateServiceInputParam");
			string dirName = Path.GetDirectoryName(IIOMSettings.FileName);
			string modelFileName = Path.GetFileNameWithoutExtension(IIOMSettings.FileName).TrimEnd(charsToTrim);
			IServiceInputParam tmpServiceInputParam = null;
			string Im_FileName = dirName + "\\" + modelFileName + ".xml";
			if (File.Exists(Im_FileName))
			{
				IdeaProject myimportproject = null;
				string DirPath = dirName;
				// With a caller-supplied project the import goes into it and into its directory;
				// otherwise New creates a project and returns its working directory.
				if (StructService != null)
				{
					myimportproject = StructService as IdeaProject;
				}
				else
				{
					myimportproject = new IdeaProject(Mprl);
					DirPath = myimportproject.New();
				}
				if (progress != null)
				{
					// Progress reports 70 before the import and 90 after it.
					var points = new IDEAProgressReport { CurrentProgressAmount = 70 };
					progress.Report(points);
				}
				if (StructService != null)
				{
					tmpServiceInputParam = StructService.ServiceInputParam;
				}
				// tmpServiceInputParam is passed by reference: it holds the caller's existing
				// parameters, or null, and receives the imported ones.
				modelGenerator.Import(DirPath, Im_FileName, Mprl, IIOMSettings, ref tmpServiceInputParam);
				IdeaProject = myimportproject;
				(IdeaProject as IdeaProject).ServiceInputParam = tmpServiceInputParam;
				if (progress != null)
				{
					var points = new IDEAProgressReport { CurrentProgressAmount = 90 };
					progress.Report(points);
				}
				// Messages written during export are read from the same base name with ".xmlE"; a
				// file that fails to deserialize leaves OpenMessages null.
				string Im_FileNameOpenMess = dirName + "\\" + modelFileName + ".xmlE";
				if (File.Exists(Im_FileNameOpenMess))
				{
					OpenMessages = DeSerializeObject(Im_FileNameOpenMess, typeof(OpenMessages)) as OpenMessages;
				}
				ideaLogger.LogDebug("CreateServiceInputParam end");
				StructuralModelTools.MemberDesignGroupTools.ReportDesignMember(tmpServiceInputParam);
				return true;
			}
			else if (File.Exists(dirName + "\\" + modelFileName + ".idea"))
			{
				// Opening an .idea project always creates a new project, even when StructService
				// is set.
				IdeaProject myimportproject = new IdeaProject(Mprl);
				IdeaProject = myimportproject;
				(IdeaProject as IdeaProject).ServiceInputParam = myimportproject.Open(dirName + "\\" + modelFileName + ".idea", null);
				if (progress != null)
				{
					var points = new IDEAProgressReport { CurrentProgressAmount = 90 };
					progress.Report(points);
				}
				return true;
			}
			else if (StructService != null)
			{
				// With no file found, the caller's project is adopted but false is returned, so
				// Finish skips nothing and decides by ServiceInputParam alone.
				IdeaProject myimportproject = StructService as IdeaProject;
				IdeaProject = myimportproject;
			}

			return false;
		}

		/// <summary>
		/// Reads an XML-serialized object of the given type from the file; any failure, including a
		/// missing file or bad XML, returns null.
		/// </summary>
		public static Object? DeSerializeObject(string filename, Type type)
		{
			try
			{
				System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(type);
				using (System.IO.FileStream sr = new System.IO.FileStream(filename, System.IO.FileMode.Open))
				{
					System.Xml.XmlReader newXmlReader = System.Xml.XmlReader.Create(sr);
					object tmp = xs.Deserialize(newXmlReader);
					return tmp;
				}
			}
			catch (Exception)
			{
				return default;
			}
		}

		/// <summary>
		/// Load groups and cases keyed by bridge type; PrepareCollectionforLoads fills one
		/// collection for every enum value up to Railway, and SaveWizardDataToSM writes the
		/// collection of the project's current type.
		/// </summary>
		public IDictionary<TypeBridge, ObservableCollection<ContainerItem>> AllLCList { get; set; }
		public ObservableCollection<ContainerItem> AllLCListForCombi { get; set; }
		public ObservableCollection<ContainerItem> AllLCListForRC { get; set; }
		public ObservableCollection<ContainerPhase> AllPhaseList { get; set; }
		public ObservableCollection<ContainerUserTypeOfBridge> AllUserTypeOfBridge { get; set; }
		public ObservableCollection<ContainerItem> AllCombiList { get; set; }
		public ObservableCollection<ContainerItem> AllCombiListForRc { get; set; }
		public ObservableCollection<ContainerItemRC> AllRCList { get; set; }
		public Dispatcher Dispatcher { get; set; }
		/// <summary>
		/// Rebuilds every load collection from the model. Building gets the model's own load
		/// groups; each other bridge type gets a default load group holding all ordinary load
		/// cases, the Building load-case items, and the generated bridge groups. It also sets
		/// LastIdLoadGroup.
		/// </summary>
		public void PrepareCollectionforLoads()
		{
			// Project data is read here only when the constructor did not find it, so calls
			// through InitIdeaProject also get a design code.
			if (projectData == null)
			{
				if (this.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IProjectData>(out var container)
					&& container.Any())
				{
					projectData = container.First();
					InputDesignCode = projectData.Code;
				}
			}

			AllLCList = new Dictionary<TypeBridge, ObservableCollection<ContainerItem>>();
			// Creates one empty collection for every integer from 0 to the value of Railway, so
			// every key later indexed exists.
			for (int i = 0; i <= (int)TypeBridge.Railway; i++)
			{
				AllLCList.Add((TypeBridge)i, new ObservableCollection<ContainerItem>());
			}

			AllLCListForCombi = new ObservableCollection<ContainerItem>();
			AllLCListForRC = new ObservableCollection<ContainerItem>();
			AllPhaseList = new ObservableCollection<ContainerPhase>();
			AllCombiList = new ObservableCollection<ContainerItem>();
			var combi = this.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Loading.ICombiInput>();
			var constrStages = this.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IConstructionStage>();
			// Result classes for checks are prepared under the wizard key before they are read
			// back below.
			ResultClassCreator.PrepareCheckResultClasses(this.IdeaProject.ServiceInputParam,true, "IDEA_Wizard");
			projectDataViewModel = new GALVENO.UI.Project.ViewModel.ProjectDataViewModel(projectData);
			ResultClassProvider.GetPhaseDataControl(this.IdeaProject.ServiceInputParam.StructuralModel, AllPhaseList);
			var containerAll = new ObservableCollection<ContainerItemRC>();
			var containerItemsLcAll = new ObservableCollection<ContainerItem>();
			var containerItemsCombisAll = new ObservableCollection<ContainerItem>();
			// Building gets all load groups with their user bridge types; the combination list
			// gets loads only, with no user types.
			ResultClassProvider.GetLoadGroupDataContract(this.IdeaProject.ServiceInputParam.StructuralModel, AllLCList[TypeBridge.Building], AllPhaseList, AllUserTypeOfBridge, ResultClassProvider.GenerateFor.All);
			ResultClassProvider.GetLoadGroupDataContract(this.IdeaProject.ServiceInputParam.StructuralModel, AllLCListForCombi, AllPhaseList, null, ResultClassProvider.GenerateFor.Loads);
			// Fills result classes and combination items; the load items for Building are passed
			// as the load source.
			ResultClassProvider.GetResultClassDataContract2(this.IdeaProject.ServiceInputParam.StructuralModel, containerAll, AllLCList[TypeBridge.Building], containerItemsCombisAll, AllPhaseList);
			AllRCList = containerAll;
			AllLCListForRC = containerItemsLcAll;
			AllCombiListForRc = containerItemsCombisAll;
			// Only items of type Combination reach AllCombiList, and each shows its load cases as
			// its items.
			foreach (var d in containerItemsCombisAll.GroupBy(c => c.TypeContainerItem))
			{
				foreach (var d2 in d)
				{
					if (d2.TypeContainerItem == TypeContainerItem.Combination)
					{
						AllCombiList.Add(d2);
						d2.Items = d2.ItemsLC;
					}
				}
			}

			// tmpId becomes the largest Id among non-default load groups, or 0 when there are
			// none; generated groups are numbered above it.
			var lgCont = this.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<ILoadGroup>();
			int tmpId = 0;
			foreach (var lg in lgCont.GetElements())
			{
				if( !lg.Value.IsDefault)
					tmpId = Math.Max(tmpId, (lg.Value as IModelItem).Id);
			}

			var caseLCont = this.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<ILoadCase>();
			// set default load group
			var lgDefault = lgCont.GetElements().Where(c=>c.Value.IsDefault).FirstOrDefault().Value;

			// Runs for the bridge types with enum values 1 to 3; each pass raises tmpId by one, so
			// each type's generated Ids start one higher than the type before.
			for (int i = 1; i <= 3; i++)
			{
				tmpId++;
				// The default item keeps the default load group's real Id and name, so it maps
				// back to the existing group, not to a new one.
				ContainerItem item = new ContainerItem((lgDefault as IModelItem).Name, (lgDefault as IModelItem).Id, TypeContainerItem.LoadGroup, SyneLin.WsBase.Relation.Combinations);
				item.Name = (lgDefault as IModelItem).Name;
				item.IsDefaultLoadGroup = true;
				item.Relation = SyneLin.WsBase.Relation.Combinations;
				// Fixed partial factors and combination coefficients for the default group, the
				// same for every bridge type.
				item.ContainerItemLoadGroup.GammaGSup = 1.35;
				item.ContainerItemLoadGroup.GammaGInf = 1.0;
				item.ContainerItemLoadGroup.Dzeta = 0.85;
				item.ContainerItemLoadGroup.GammaQ = 1.5;
				item.ContainerItemLoadGroup.Psi0 = 0.9;
				item.ContainerItemLoadGroup.Psi1 = 0.7;
				item.ContainerItemLoadGroup.Psi2 = 0.5;
				// The item is its own parent, as a top-level load group.
				item.ParentContainerItem = item;
				AllLCList[(TypeBridge)i].Add(item);
				foreach (var tri in caseLCont.GetElements())
				{
					// Every load case except the three excluded types joins the default group with
					// coefficient 1.0.
					if( tri.Value.LoadType != LoadCaseType.Staffing
						&& tri.Value.LoadType != LoadCaseType.ExtIntDistribution
						&& tri.Value.LoadType != LoadCaseType.ExtLongDistribution)
					{
						ContainerItem lcDefault = new ContainerItem((tri.Value as IModelItem).Name, 1.0, (tri.Value as IModelItem).Id, TypeContainerItem.LoadCase);
						item.ItemsLC.Add(lcDefault);
					}
				}
				// Load-case items of Building are shared by reference with each bridge type.
				foreach (var tri in AllLCList[TypeBridge.Building])
				{
					if (tri.Relation == Relation.Loadcases)
					{
						AllLCList[(TypeBridge)i].Add(tri);
					}
				}

				// Counting before and after generation gives the number of groups added; with
				// tmpId 6 and 14 road groups numbered 7 to 20, lastGenerated is 6 + 14 = 20, the
				// last Id used.
				int countBefore = AllLCList[(TypeBridge)i].Count;
				GenerateBridgeLoadGroup(AllLCList[(TypeBridge)i], (TypeBridge)i, tmpId+1);
				int lastGenerated = tmpId + AllLCList[(TypeBridge)i].Count - countBefore;
				// The first pass sets LastIdLoadGroup and later passes keep the largest value.
				LastIdLoadGroup = i == 1 ? lastGenerated : Math.Max(LastIdLoadGroup, lastGenerated);
			}
		}

		/// <summary>
		/// Looks the Id up in the point-on-line container when IsPointOnLine is true and in the
		/// plain point container otherwise; an Id that is not found returns null.
		/// </summary>
		internal static IPoint3D? GetIPoint3D(IContainer<IPoint3D>? ptCont, IContainer<IPointOnLine>? ptOnLineCont, int NodeId, bool IsPointOnLine)
		{
			IPoint3D pt;
			if (IsPointOnLine)
			{
				ptOnLineCont.GetElements().TryGetValue(NodeId, out var pt2);
				pt = pt2;
			}
			else
				ptCont.GetElements().TryGetValue(NodeId, out pt);
			return pt;
		}

		/// <summary>
		/// Selects the node whose Id equals the connection point Id, setting both SelectedNode and
		/// SelectedItem; with no match nothing changes, and with duplicates the last one wins.
		/// </summary>
		public void SetSelectedNode(int connectionPointId)
		{
			foreach (var nd in SelectedNodes)
			{
				if (nd.Id == connectionPointId)
				{
					SelectedNode = nd;
					SelectedItem = nd;
				}
			}
		}

		/// <summary>
		/// Returns the first other beam of the selected node whose initial transformation equals
		/// bm's within 0.0001, or whose inverse does, so a beam running the opposite way on the
		/// same line also counts; beams without a matrix are skipped.
		/// </summary>
		internal BeamVM? GetSameVector(BeamVM bm)
		{
			BeamVM? sameBeam = null;
			foreach (var other in MembersList)
			{
				if (other != bm && other.InitMatrix44 != null)
				{
					if (other.InitMatrix44.EqualsTo(bm.InitMatrix44, 0.0001))
					{
						sameBeam = other;
						break;
					}
					if (Matrix44.Inverse(other.InitMatrix44 as Matrix44).EqualsTo(bm.InitMatrix44, 0.0001))
					{
						sameBeam = other;
						break;
					}
				}
			}
			return sameBeam;
		}
		#endregion

		/// <summary>
		/// Visible only with two or more nodes; OneNode is its opposite, except that both are
		/// collapsed when SelectedNodes is null.
		/// </summary>
		public Visibility MoreNodes
		{
			get
			{
				if (SelectedNodes != null)
				{
					if (SelectedNodes.Count <= 1)
						return Visibility.Collapsed;
					return Visibility.Visible;
				}
				return Visibility.Collapsed;
			}
		}

		public Visibility OneNode
		{
			get
			{
				if (SelectedNodes != null)
				{
					if (SelectedNodes.Count <= 1)
						return Visibility.Visible;
					return Visibility.Collapsed;
				}
				return Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Empty with no selection. A linked beam gives the disconnect text with both names; a beam
		/// that GetSameVector can pair gives the merge text; otherwise empty.
		/// </summary>
		public string? InfoMergeText
		{
			get
			{
				if (SelectedMember == null)
					return "";
				if( SelectedMember != null && SelectedMember.ConnectedBeam != null)
				{
					return string.Format(SyneLin.Wizard.Properties.Resources.Disconnect, SelectedMember.Name, SelectedMember.ConnectedBeam.Name);
				}
				var res = GetSameVector(SelectedMember)    ;
				if (res != null)
				{
					return string.Format(SyneLin.Wizard.Properties.Resources.Canmerge, SelectedMember.Name, res.Name);
				}
				return string.Empty;
			}
		}

		public GALVENO.CountryCode InputDesignCode
		{
			get
			{
				return inputDesignCode;
			}
			set
			{
				inputDesignCode = value;
				// Several codes, including GB, DE, FR, ES and Unknown, map to the EU open model
				// code; any code not listed leaves IIOMSettings.CountryCode unchanged.
				switch (inputDesignCode)
				{
					case GALVENO.CountryCode.Unknown:
						IIOMSettings.CountryCode = SyneLin.OpenModel.CountryCode.EU;
						break;
					case GALVENO.CountryCode.EU:
						IIOMSettings.CountryCode = SyneLin.OpenModel.CountryCode.EU;
						break;
					case GALVENO.CountryCode.GB:
						IIOMSettings.CountryCode = SyneLin.OpenModel.CountryCode.EU;
						break;
					case GALVENO.CountryCode.DE:
						IIOMSettings.CountryCode = SyneLin.OpenModel.CountryCode.EU;
						break;
					case GALVENO.CountryCode.FR:
						IIOMSettings.CountryCode = SyneLin.OpenModel.CountryCode.EU;
						break;
					case GALVENO.CountryCode.ES:
						IIOMSettings.CountryCode = SyneLin.OpenModel.CountryCode.EU;
						break;
					case GALVENO.CountryCode.RU:
						IIOMSettings.CountryCode = SyneLin.OpenModel.CountryCode.RU_NIIZHB;
						break;
					case GALVENO.CountryCode.RU_VNIINP:
						IIOMSettings.CountryCode = SyneLin.OpenModel.CountryCode.RU_VNIINP;
						break;
					case GALVENO.CountryCode.Aus:
						IIOMSettings.CountryCode = SyneLin.OpenModel.CountryCode.Aus;
						break;
					case GALVENO.CountryCode.USA:
						IIOMSettings.CountryCode = SyneLin.OpenModel.CountryCode.USA;
						break;
					case GALVENO.CountryCode.USA_STRAIGHT:
						IIOMSettings.CountryCode = SyneLin.OpenModel.CountryCode.USA_STRAIGHT;
						break;
					case GALVENO.CountryCode.Jap:
						IIOMSettings.CountryCode = SyneLin.OpenModel.CountryCode.Jap;
						break;
					case GALVENO.CountryCode.PL:
						IIOMSettings.CountryCode = SyneLin.OpenModel.CountryCode.PL;
						break;
					case GALVENO.CountryCode.SA:
						IIOMSettings.CountryCode = SyneLin.OpenModel.CountryCode.SA;
						break;
				}
				RaisePropertyChanged("InputDesignCode");
			}
		}

		/// <summary>
		/// Offers five design codes and reports whether the selection may be changed, taken from
		/// IsEnabledDesignCode.
		/// </summary>
		public virtual void GetDesignCodeList(IList<ValueDescriptionPair> list, ref bool enabled)
		{
			list.Add(new ValueDescriptionPair(GALVENO.CountryCode.EU, GALVENO.CountryCode.EU.GetCodeName()));
			list.Add(new ValueDescriptionPair(GALVENO.CountryCode.Aus, GALVENO.CountryCode.Aus.GetCodeName()));
			list.Add(new ValueDescriptionPair(GALVENO.CountryCode.USA, GALVENO.CountryCode.USA.GetCodeName()));
			list.Add(new ValueDescriptionPair(GALVENO.CountryCode.USA_STRAIGHT, GALVENO.CountryCode.USA_STRAIGHT.GetCodeName()));
			list.Add(new ValueDescriptionPair(GALVENO.CountryCode.Jap, GALVENO.CountryCode.Jap.GetCodeName()));
			enabled = IsEnabledDesignCode;
		}

		/// <summary>
		/// Falls back to a fixed text until PrepareCollectionforLoads has created
		/// projectDataViewModel.
		/// </summary>
		public string DesignCode
		{
			get
			{
				if (projectDataViewModel != null)
				{
					return projectDataViewModel.Code;
				}
				return "Code - Error code";
			}
		}

		public GALVENO.Services.Setup.NationalAnnexCode TypeNationalAnnex
		{
			get
			{
				if (projectData != null)
				{
					// Project data without the Ec-specific data has no annex, so N_A is returned.
					return (projectData.CodeDependentData as IProjectDataEc)?.AnnexCode ?? GALVENO.Services.Setup.NationalAnnexCode.N_A;
				}
				return GALVENO.Services.Setup.NationalAnnexCode.N_A;
			}
			set
			{
				if (projectData != null)
				{
					(projectData.CodeDependentData as IProjectDataEc).AnnexCode = value;
				}
			}
		}

		/// <summary>
		/// Visible only when project data exists and its view model reports an annex.
		/// </summary>
		public Visibility IsAnnexCode
		{
			get
			{
				if (projectDataViewModel != null)
				{
					if (projectDataViewModel.IsAnnex)
					{
						return Visibility.Visible;
					}
					return Visibility.Collapsed;
				}
				return Visibility.Collapsed;
			}
		}

		public string? AnnexCode
		{
			get
			{
				if (projectDataViewModel != null)
				{
					return projectDataViewModel.Annex;
				}
				return "Code - Annex code";
			}
		}

		/// <summary>
		/// Reads Building when no project data is loaded; the setter also re-binds the load group
		/// and combination pages to the new type's collection.
		/// </summary>
		public GALVENO.ProjectData.TypeBridge TypeBridgeGroupType
		{
			get
			{
				if (projectData != null)
				{
					return projectData.TypeBridge;
				}
				return GALVENO.ProjectData.TypeBridge.Building;
			}
			set
			{
				if (projectData != null)
				{
					projectData.TypeBridge = value;
				}
				// StopChange stays true while the pages are updated, and is cleared after the
				// notification.
				StopChange = true;
				// The load group page shows the collection of the new bridge type, selects its
				// first item and refreshes the bridge-related bindings.
				Controler.GetPage("LoadGroupControl", delegate (IWizardPage tg)
				{
				(tg as LoadGroupCaseControl).ContainerItems = AllLCList[projectData.TypeBridge];
					(tg as LoadGroupCaseControl).ContainerItem = (tg as LoadGroupCaseControl).ContainerItems.FirstOrDefault();
					(tg as LoadGroupCaseControl).OnPropertyChanged("ExBridge");
					(tg as LoadGroupCaseControl).OnPropertyChanged("GroupBridgeTypeTypeArray");
					(tg as LoadGroupCaseControl).OnPropertyChanged("TypeBridgeGroupType");
					(tg as LoadGroupCaseControl).OnPropertyChanged("NameBridge");
				});
				Controler.GetPage("CombinationControl", delegate (IWizardPage tg)
				{
				(tg as CombinationInputControl).ItemsLcAll = AllLCList[projectData.TypeBridge];
				});
				RaisePropertyChanged("TypeBridgeGroupType");
				StopChange = false;
			}
		}

		/// <summary>
		/// LastIdCombination is reset to 0 by Initialize; LastIdLoadGroup holds the highest Id
		/// given to a generated bridge load group.
		/// </summary>
		public int LastIdCombination { get; set; }
		public int LastIdLoadGroup { get; set; }

		/// <summary>
		/// Appends one bridge load group built from the template with the given type, with Id
		/// maxid, then raises maxid by one; with maxid 7 the group gets Id 7 and the next call uses
		/// 8. Only the variable factors are parameters.
		/// </summary>
		private static void CreateBridgeLG(ref int maxid, IList<TypeRecTempl<LoadGroupBridgeType>> list, ObservableCollection<ContainerItem> listLG, LoadGroupBridgeType loadGroupBridgeType, double gamaQ, double psi0, double psi1, double psi2)
		{
			// The type must appear in the given template list; its text becomes both the item's
			// name and its label.
			var item = list.FirstOrDefault(o => o.Id == loadGroupBridgeType);
			ContainerItem itemLG = new ContainerItem(item.ToString(), maxid, TypeContainerItem.LoadGroup, Relation.Combinations);
			itemLG.Name = item.ToString();
			itemLG.TypeBridgeGroupType = (int)loadGroupBridgeType;
			itemLG.Relation = Relation.Combinations;
			itemLG.ContainerItemLoadGroup.GammaGSup = 1.35;
			itemLG.ContainerItemLoadGroup.GammaGInf = 1.0;
			itemLG.ContainerItemLoadGroup.Dzeta = 0.85;
			itemLG.ContainerItemLoadGroup.GammaQ = gamaQ;
			itemLG.ContainerItemLoadGroup.Psi0 = psi0;
			itemLG.ContainerItemLoadGroup.Psi1 = psi1;
			itemLG.ContainerItemLoadGroup.Psi2 = psi2;
			itemLG.ParentContainerItem = itemLG;
			maxid++;
			listLG.Add(itemLG);
		}

		/// <summary>
		/// Appends the generated load groups for one bridge type, numbered upwards from maxId: 14
		/// for roads, 7 for footbridges and 21 for railways. Any other type, Building included,
		/// adds nothing.
		/// </summary>
		public static void GenerateBridgeLoadGroup(ObservableCollection<ContainerItem> listLG, TypeBridge typeBridge, int maxId)
		{
			IList<TypeRecTempl<LoadGroupBridgeType>> local;
			switch (typeBridge)
			{
				case TypeBridge.Road:
					local = BIMWizardVM.GroupBridgeRoadArray();

					// Arguments after the type are the variable factor, then psi0, psi1 and psi2.
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.TS, 1.35, 0.75, 0.75, 0.0); //1a)
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.UDL, 1.35, 0.4, 0.4, 0.0);
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.Pedestrian, 1.35, 0.4, 0.4, 0.0);
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.SingleAxle, 1.35, 0.0, 0.75, 0.0); //1b)
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.HorizontalForces, 1.35, 0.0, 0.0, 0.0); // 2a)
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.PedestrianLoads, 1.35, 0.0, 0.4, 0.0); //3)
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.CrowdLoading, 1.35, 0.0, 0.0, 0.0); // 4)
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.SpecialVehicles, 1.35, 0.0, 0.0, 0.0); // 5)
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.WindFWPersistent, 1.5, 0.6, 0.2, 0.0);
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.WindFWExecution, 1.5, 0.8, 0.0, 0.0);
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.WindFWDesign, 1.5, 1.0, 0.0, 0.0);

					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.ThermalActions, 1.5, 0.6, 0.6, 0.5);
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.SnowLoads, 1.5, 0.8, 0.0, 0.0);
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.ConstructionLoads, 1.5, 1.0, 0.0, 1.0);
					break;

				case TypeBridge.Foot:
					local = BIMWizardVM.GroupBridgeFootArray();
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.TrafficGr1, 1.35, 0.4, 0.4, 0.0); //1)
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.TrafficQfvk, 1.35, 0.0, 0.0, 0.0);
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.TrafficGr2, 1.35, 0.0, 0.0, 0.0); // 2)
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.WindFWk, 1.5, 0.3, 0.2, 0.0); //3)

					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.ThermalActionsFoot, 1.5, 0.6, 0.6, 0.5); //4)
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.SnowLoadExecution, 1.5, 0.8, 0.0, 0.0); //5)
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.ConstructionLoadsFoot, 1.35, 1.0, 0.0, 1.0); //6)
					break;

				case TypeBridge.Railway:
					local = BIMWizardVM.GroupBridgeRailwayArray();
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.TrafficGr11, 1.45, 0.8, 0.8, 0.0); // 1.1
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.TrafficGr12, 1.45, 0.8, 0.8, 0.0); // 1.2
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.TrafficGr13, 1.45, 0.8, 0.8, 0.0); // 1.3
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.TrafficGr14, 1.45, 0.8, 0.8, 0.0); // 1.4
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.TrafficGr15, 1.45, 0.8, 0.8, 0.0); // 1.5
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.TrafficGr16, 1.2, 0.8, 0.8, 0.0); // 1.6
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.TrafficGr17, 1.2, 0.8, 0.8, 0.0); // 1.7

					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.TrafficGr21, 1.45, 0.8, 0.7, 0.0); // 2.1
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.TrafficGr22, 1.45, 0.8, 0.7, 0.0); // 2.2
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.TrafficGr23, 1.45, 0.8, 0.7, 0.0); // 2.3
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.TrafficGr24, 1.45, 0.8, 0.7, 0.0); // 2.4
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.TrafficGr26, 1.2, 0.8, 0.7, 0.0); // 2.6
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.TrafficGr27, 1.2, 0.8, 0.7, 0.0); // 2.7

					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.TrafficGr31, 1.45, 0.8, 0.6, 0.0);
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.AerodynamicEffects, 1.5, 0.8, 0.5, 0.0);
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.GeneralMaintenanceLoading, 1.5, 0.8, 0.5, 0.0);
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.WindFWCharacteristic, 1.5, 0.75, 0.5, 0.0);
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.WindFWDesignRailway, 1.5, 1.0, 0.0, 0.0);

					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.ThermalActionsRailway, 1.5, 0.6, 0.6, 0.5);
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.SnowLoadsRailway, 1.5, 0.8, 0.0, 0.0);
					CreateBridgeLG(ref maxId, local, listLG, LoadGroupBridgeType.ConstructionLoadsRailway, 1.5, 1.0, 0.0, 1.0);
					break;

				default:
					break;
			}
		}
	}
}
