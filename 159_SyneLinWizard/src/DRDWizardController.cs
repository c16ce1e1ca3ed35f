/*
 * Drives the detail-region design wizard. It builds and caches pages by id, routes Next and Back
 * between them by structure type, and on Finish turns the imported structural model into a
 * compressed .ideaDet project. Leaving the design code page creates the project and may swap the
 * wizard data to the wall variant when the model holds 2D members. That step also sets
 * createIdeaProject, which the region selection page later reads to decide whether to build frame
 * data on a background task. Frame data is converted once, cached in frameData and handed to
 * dataWizardVM; project files are written by serializing the DRD model into a fresh temporary
 * folder, compressing it and deleting the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using CI.ArchiveTools;
using GALVENO.Common;
using GALVENO.Common.Tools;
using GALVENO.StructModel.Structure;
using DRDModeler.Data;
using DRDModeler.DataProviderService;
using DRDModeler.Tools;
using FrameModeler.DataProviderService;
using FrameModeler.DataProviderService.Data;
using FrameModeler.Wizard.Beam;
using SyneLin.Common;
using SyneLin.Controls;
using SyneLin.DRDesign;
using SyneLin.DRDesignBuilder;
using SyneLin.DRDWizard;
using SyneLin.OpenModel.Message;
using SyneLin.WsBase;
using PrideZa.AppErrorHandler;
using Unity;

namespace SyneLin.Wizard
{
	public class DRDWizardController : BeamWizardController
	{
		public DRDWizardController(BIMWizardVM data, GALVENO.IDEAStructureType structureType, GALVENO.Services.Common.IStructModelGenerator modelGenerator = null, BIMWizardVM.CreateIOM myCreateIOM = null) : base(data, structureType, modelGenerator, myCreateIOM)
		{
		}

		/// <summary>
		/// Assembly and type name from which CreateDrdFromIom builds the model creator by
		/// reflection, passing it the DI container.
		/// </summary>
		private const string DrdModelCreatorAssemblyName = "DRDModeler.DataProviderService";
		private const string DrdModelCreatorClassName = "DRDModeler.DataProviderService.DRDModelCreator";
		/// <summary>
		/// Cached conversion result; CreateFrameData converts only while this is null, so once a
		/// conversion succeeds later calls reuse it.
		/// </summary>
		private FrameData frameData;
		/// <summary>
		/// Trailing characters stripped from the project file name, so a source named "Hall 1.
		/// .ifc" yields the name "Hall 1".
		/// </summary>
		private static char[] CharactersToTrimFromProjectName = { ',', '.', ' ' };
		private static string IdeaInstallDir = string.Empty;
		/// <summary>
		/// Set once CreateIdeaProject succeeds on leaving the design code page; it decides whether
		/// the region selection page builds frame data in the background and is passed to that
		/// page's callback.
		/// </summary>
		private bool createIdeaProject;

		public override void GetPage(String id, Action<IWizardPage> callback)
		{
			// Pages are built once per id and cached in myPages; later requests for the same id
			// reuse the cached instance.
			if (!myPages.ContainsKey(id))
			{
				// Beam-style pages get 660 by 560, smaller than the 860-wide design code and first
				// pages.
				int beamPagesWidth = 860 - 200;
				int beamPagesHeigth = 600 - 40;
				IWizardPage pg = null;
				switch (id)
				{
					case "DesignCodePageControl":
						var codePage = new DesignCodePageBIMWizard(this.myData);
						pg = codePage;
						((UserControl)(pg as UserControl)).Width = 860;
						((UserControl)(pg as UserControl)).Height = 400;
						break;
					// This page needs frame data, so it is built asynchronously and returns early:
					// the callback caches it, makes it the active page without going through
					// OnChangePage, and only then reports it to the caller.
					case "DRDesignDRSelectPageControl":
						DRDesignPageControl((b) =>
						{
							pg = DRDPageControl();
							if (pg != null)
							{
								myPages.Add(id, pg);
							}
							ActPage = pg;
							ActPage.PageLayout = myPageLayout;
							((UserControl)(ActPage as UserControl)).Width = beamPagesWidth;
							((UserControl)(ActPage as UserControl)).Height = beamPagesHeigth;
							// Frame data may still be missing when no background conversion ran;
							// this converts it synchronously, and does nothing if it is already
							// cached.
							CreateFrameData(null);

							callback(pg);
						});
						return;
					case "DRDesignPageControlWall":
						pg = new DRDesignFirstPageBIMWizardWall(this.myData);
						((UserControl)(pg as UserControl)).Width = beamPagesWidth;
						((UserControl)(pg as UserControl)).Height = beamPagesHeigth;
						pg.PageLayout = myPageLayout;
						break;
					case "DRDUserResultsSelection":
						pg = new DRDesignResultsPage(this.myData);
						((UserControl)(pg as UserControl)).Width = beamPagesWidth;
						((UserControl)(pg as UserControl)).Height = beamPagesHeigth;
						pg.PageLayout = myPageLayout;
						break;
					case "DRDesignReinforcementControl":
						pg = new DRDesignReinforcementPage(this.myData);
						((UserControl)(pg as UserControl)).Width = beamPagesWidth;
						((UserControl)(pg as UserControl)).Height = beamPagesHeigth;
						pg.PageLayout = myPageLayout;
						break;
					// Any unknown id falls back to the first page, so an unrecognised id still
					// yields a page.
					default:
						var fistPage = new FirstPageBIMWizard(this.myData);
						fistPage.Width = 860;
						fistPage.Height = 600;
						fistPage.PageLayout = this.myPageLayout;
						pg = fistPage;
						break;

				}
				if (pg != null) myPages.Add(id, pg);
			}
			if (myPages.ContainsKey(id))
			{
				// OnChangePage receives the outgoing and incoming pages before ActPage is updated.
				OnChangePage(ActPage, myPages[id]);
				ActPage = myPages[id];
				callback(myPages[id]);
			}
			else
			{
				callback(null);
			}
		}

		private IWizardPage DRDPageControl()
		{
			var page = new DRDesignDRSelectPage(this.myData, this.dataWizardVM);

			return page;
		}

		/// <summary>
		/// Runs the callback at once when no IOM creator is set. Otherwise it converts frame data
		/// on a worker task when createIdeaProject is set, and the finally block marshals the
		/// callback to the UI dispatcher even if conversion throws.
		/// </summary>
		private void DRDesignPageControl(Action<bool> callback)
		{
			if (this.myData.myCreateIOM == null)
			{
				callback(true);
				return;
			}

			IDEAProgress progress = new IDEAProgress((percent) =>
			{
				this.myData.TheProgress = percent.CurrentProgressAmount;
			});

			Task.Factory.StartNew(() =>
			{
				try
				{
					if (createIdeaProject)
					{
						CreateFrameData(progress);
					}
				}
				finally
				{
					// The callback touches WPF pages, so it must run on the dispatcher thread
					// rather than on the worker task.
					Application.Current.Dispatcher.BeginInvokeWithExceptionLogging("Callback", () => { callback(createIdeaProject); }, DispatcherPriority.Normal);
				}
			});
		}

		/// <summary>
		/// Reads the export strategy when the data is the DRD design variant, sets the progress
		/// header and ensures the Mprl storage is initialised as XML before converting; conversion
		/// runs only when nothing is cached, and progress may be null.
		/// </summary>
		private void CreateFrameData(IDEAProgress progress)
		{
			String exportDataStrategy = string.Empty;
			if (myData is BIMWizardVMDRDesign)
			{
				if (myData is BIMWizardVMDRDesign)
				{
					var data = myData as BIMWizardVMDRDesign;
					exportDataStrategy = data.ExportItemStratery;
				}
			}

			IList<ImportNonconformity> importNonconformities = null;
			myData.ProgressHeader = string.Format("{0} ", FrameModeler.Properties.Resources.FrameDataFromIOMProgress);
			if (WsLibCssService.MprlSimpleService.MprlStorage == null)
			{
				WsLibCssService.MprlSimpleService.InitializeDataStorage(MprlModel.StorageManager.StorageType.Xml);
			}

			if (frameData == null)
			{
				GetFrameData(progress, exportDataStrategy, importNonconformities);
			}
		}

		/// <summary>
		/// Converts the service input parameters into frame data, reports 90 percent, creates
		/// dataWizardVM on first use and loads it with the frame data and the nonconformities the
		/// conversion reported. Without a project or input parameters it returns with frameData
		/// still null, so a later call retries.
		/// </summary>
		private void GetFrameData(IDEAProgress progress, string exportDataStrategy, IList<ImportNonconformity> importNonconformities)
		{
			if (myData.IdeaProject == null || myData.IdeaProject.ServiceInputParam == null) return;
			frameData = Convertor_IOM_FrameData.UpdateFrameFromSM(this.myData.IdeaProject.ServiceInputParam, exportDataStrategy, progress, out importNonconformities);

			if (frameData != null)
			{
				if (progress != null) progress.Report(new IDEAProgressReport() { CurrentProgressAmount = 90 });

				if (dataWizardVM == null)
					dataWizardVM = new DataWizardVM(Units.LibraryI);

				dataWizardVM.SetWizardData(frameData, importNonconformities);
			}
		}

		public override void NextPage(String actualId, Action<IWizardPage> callback)
		{
			IDEAProgress progress = new IDEAProgress((percent) =>
			{
				this.myData.TheProgress = percent.CurrentProgressAmount;
			});
			// Leaving the design code page creates the project first, because the routing below
			// depends on the structure type this may change.
			if (actualId == "DesignCodePageControl")
			{
				if (CreateIdeaProject(progress))
				{
					createIdeaProject = true;
					var members = myData.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IMember2D>();
					// A model with any 2D member is treated as a wall: the data is replaced by a
					// wall view model carrying over the project and settings, and the structure
					// type switches so the wall route below is taken. Data that is already the
					// wall variant is kept.
					if (members is not null && members.GetElements().Any())
					{
						var ipa = myData.IdeaProject;
						var settings = myData.IIOMSettings;
						if (!(myData is BIMWizardVMDRDesignWall))
						{
							myData = new BIMWizardVMDRDesignWall(null);
							myData.IdeaProject = ipa;
							myData.IIOMSettings = settings;
							this.structureType = GALVENO.IDEAStructureType.ecgStructureTypeWall;
						}
					}
				}
			}

			// Connection models go design code, region selection, results selection, and any other
			// page restarts at design code. Wall models go from design code to the wall page and
			// otherwise use the base route, as do all other types.
			switch (this.structureType)
			{
				case GALVENO.IDEAStructureType.ecgStructureTypeConnection:
					switch (actualId)
					{
						case "DesignCodePageControl":
							GetPage("DRDesignDRSelectPageControl", (IWizardPage pg) =>
							{
								callback(pg);
							});
							return;
						case "DRDesignDRSelectPageControl":
							GetPage("DRDUserResultsSelection", (IWizardPage pg) =>
							{
								callback(pg);
							});
							return;
						default:
							GetPage("DesignCodePageControl", (IWizardPage pg) =>
							{
								callback(pg);
							});
							return;
					}
				case GALVENO.IDEAStructureType.ecgStructureTypeWall:
					if (actualId == "DesignCodePageControl")
					{
						GetPage("DRDesignPageControlWall", (IWizardPage pg) =>
						{
							callback(pg);
						});
						return;
					}
					break;
			}//switch
			base.NextPage(actualId, (IWizardPage pg) =>
			{
				callback(pg);
			});
		}

		public override void BackPage(String actualId, Action<IWizardPage> callback)
		{
			// For connection models, results selection steps back to region selection and every
			// other page, including DRDesignPageControl, steps back to design code.
			if (this.structureType == GALVENO.IDEAStructureType.ecgStructureTypeConnection)
			{
				switch (actualId)
				{
					case "DRDesignPageControl":
						GetPage("DesignCodePageControl", (IWizardPage pg) =>
						{
							callback(pg);
						});
						return;
					case "DRDUserResultsSelection":
						GetPage("DRDesignDRSelectPageControl", (IWizardPage pg) =>
					   {
						   callback(pg);
					   });
						return;
					default:
						GetPage("DesignCodePageControl", (IWizardPage pg) =>
						{
							callback(pg);
						});
						return;
				}
			}
			base.BackPage(actualId, (IWizardPage pg) =>
			 {
				 callback(pg);
			 });
		}

		/// <summary>
		/// Ensures input parameters exist, converts frame data if no wizard data exists yet, pushes
		/// the frame data with ExportLC into dataWizardVM, converts the result to the DRD model and
		/// writes it beside the source file as .ideaDet. Returns true whenever no exception is
		/// thrown.
		/// </summary>
		public override bool Finish()
		{
			IDEAProgress progress = new IDEAProgress((percent) =>
			{
				this.myData.TheProgress = percent.CurrentProgressAmount;
			});
			// Without input parameters the IOM is created first, and the parameters are built only
			// if that creation reports success.
			if (myData.IdeaProject.ServiceInputParam == null)
			{
				myData.myCreateIOM(myData.IIOMSettings, progress);
				if (myData.IIOMSettings.CreatedSuccessfully)
				{
					myData.CreateServiceInputParam(progress);
				}
			}

			//--------- Update Frame data and create wsDRD
			if (dataWizardVM == null)
			{
				dataWizardVM = new DataWizardVM(Units.LibraryI);
				CreateFrameData(null);
			}

			// This local frame data comes from the view model and shadows the cached field.
			var frameData = ((myData as BIMWizardVMDRDesign).FrameData);
			if (WsLibCssService.MprlSimpleService.MprlStorage == null)
			{
				WsLibCssService.MprlSimpleService.InitializeDataStorage(MprlModel.StorageManager.StorageType.Xml);
			}


			dataWizardVM.UpdateToDRD(frameData, (myData as BIMWizardVMDRDesign).ExportLC);

			var container = GetContainer();
			MainDataContract drdModelerData = null;
			if (myData is BIMWizardVMDRDesign)
			{
				drdModelerData = (myData as BIMWizardVMDRDesign).ConvertFrameToDrd(container);
			}
			else if (myData is BIMWizardVMDRDesignWall)
			{
				drdModelerData = (myData as BIMWizardVMDRDesignWall).ConvertFrameToDrd(container);
			}

			// Same naming as GetTemporaryProjectName: C:\Models\Hall 1. .ifc becomes
			// C:\Models\Hall 1.ideaDet.
			String filenameNoExt = Path.GetDirectoryName(myData.IIOMSettings.FileName) + '\\' + Path.GetFileNameWithoutExtension(myData.IIOMSettings.FileName).TrimEnd(CharactersToTrimFromProjectName);

			string tempFileName = filenameNoExt + ".ideaDet";
			string projTempDir = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SYNELIN"), Guid.NewGuid().ToString());

			bool update = false; // DRD always create new project

			CreateWsDRDesignProjFile(drdModelerData, tempFileName, update, projTempDir);

			// The file at the project's ProjectPath is deleted only after the .ideaDet file has
			// been written.
			if (File.Exists(myData.IdeaProject.ProjectPath))
			{
				File.Delete(myData.IdeaProject.ProjectPath);
			}

			return true;
		}

		/// <summary>
		/// Registers the DRD command factory with all its commands, then the plug-in data factory,
		/// on the shared container, each guarded by a registration check. The order matters because
		/// the plug-in factory resolves IDRDesignCommandFactory.
		/// </summary>
		private Unity.IUnityContainer GetContainer()
		{
			Unity.IUnityContainer container = SharedAppData.Container;

			if (!container.IsRegistered<DRDesignCommandFactory>())
			{
				container.RegisterInstance<IDRDesignCommandFactory>(new DRDesignCommandFactory(container));

				//DRD commands
				DRDesignRegistration.RegisterAll(container);
			}

			//plug-in
			if (!container.IsRegistered<DRDModeler.DRDPlugIn.LibDataFactory>())
			{
				container.RegisterInstance<DRDModeler.DRDPlugIn.LibDataFactory>(new DRDModeler.DRDPlugIn.LibDataFactory(container, container.Resolve<IDRDesignCommandFactory>()));
			}

			return container;
		}

		/// <summary>
		/// Writes the model as XML to Data.wsDet in the modeler data subfolder of projTempDir and
		/// compresses that folder into tempFileName with the -t7z switch. Unless update is set, it
		/// creates the folder first and removes it afterwards; with update set, both folders must
		/// already exist.
		/// </summary>
		private static void CreateWsDRDesignProjFile(MainDataContract drdModelerData, string tempFileName, bool update, string projTempDir)
		{
			if (!update)
			{
				Directory.CreateDirectory(projTempDir);
			}

			string path = Path.Combine(projTempDir, DefaultFileNames.ModelerDataDirectory);

			if (!update)
			{
				Directory.CreateDirectory(path);
			}

			string modelConnectionDataFilePath = Path.Combine(path, "Data.wsDet");

			// FileMode.CreateNew throws if the file exists, so a leftover file is deleted first.
			if (File.Exists(modelConnectionDataFilePath))
			{
				File.Delete(modelConnectionDataFilePath);
			}

			ISTools.UpdateISInfo(drdModelerData, 0);

			using (var file = new FileStream(modelConnectionDataFilePath, FileMode.CreateNew, FileAccess.Write))
			{
				DataSerializer<MainDataContract>.WriteXML(file, drdModelerData);
				file.Close();
			}

			new ProjectCompressor().Compress(projTempDir, tempFileName, "-t7z");

			if (!update)
			{
				DiskOperations.DeleteDirectory(projTempDir);
			}
		}


		/// <summary>
		/// Runs the IOM creator and builds the DRD project only when no project exists yet; it
		/// returns false when a project exists or creation fails.
		/// </summary>
		public bool CreateIdeaDrdProject(IDEAProgress progress = null)
		{
			if (myData.IdeaProject == null)
			{
				myData.myCreateIOM(myData.IIOMSettings, progress);
				if (myData.IIOMSettings.CreatedSuccessfully)
				{
					return CreateDrdFromIom(progress);
				}
			}

			return false;
		}

		/// <summary>
		/// Reads the IOM XML written beside the target: for C:\Models\Hall 1.ideaDet it looks for
		/// Hall 1.xml and the message file Hall 1.xmlE in the same folder. The XML passes through
		/// upgradeService before loading, and without it nothing is created and false is returned.
		/// </summary>
		public bool CreateDrdFromIom(IDEAProgress progress = null)
		{
			string temporaryProjectName = GetTemporaryProjectName();
			string temporaryXmlName = Path.ChangeExtension(temporaryProjectName, "xml");
			string temporaryXmlErrorsName = Path.ChangeExtension(temporaryProjectName, "xmlE");

			if (File.Exists(temporaryXmlName))
			{
				string data;

				using (FileStream fileStream = new(temporaryXmlName, FileMode.Open, FileAccess.Read))
				{
					data = upgradeService.UpgradeModel(fileStream);
				}

				OpenModel.OpenModel openModel = OpenModel.OpenModel.LoadFromString(data);

				// A missing message file yields an empty message set rather than null, since the
				// model creator receives myData.OpenMessages.
				if (File.Exists(temporaryXmlErrorsName))
				{
					myData.OpenMessages = BIMWizardVM.DeSerializeObject(temporaryXmlErrorsName, typeof(OpenMessages)) as OpenMessages;
				}
				else
				{
					myData.OpenMessages = new OpenMessages();
				}

				CreateDrdFromIom(openModel, temporaryProjectName, GetTemporaryProjectDirectory(), progress);

				return true;
			}

			return false;
		}

		public void CreateDrdFromIom(OpenModel.OpenModel openModel, IDEAProgress progress = null)
		{
			CreateDrdFromIom(openModel, GetTemporaryProjectName(), GetTemporaryProjectDirectory(), progress);
		}

		/// <summary>
		/// Reports 70 percent, creates the model creator by reflection with the registered
		/// container, builds the DRD model and writes it as a new project, so the temporary folder
		/// is created and then removed.
		/// </summary>
		public void CreateDrdFromIom(OpenModel.OpenModel openModel, string temporaryProjectName, string temporaryProjectDirectory, IDEAProgress progress = null)
		{
			if (progress != null) progress.Report(new IDEAProgressReport() { CurrentProgressAmount = 70 });

			DRDModelCreator creator = ReflectionTools.CreateInstance<DRDModelCreator>(DrdModelCreatorAssemblyName, DrdModelCreatorClassName, GetContainer());

			var drdModelerData = creator.Create(openModel, myData.OpenMessages, false);

			CreateWsDRDesignProjFile(drdModelerData, temporaryProjectName, false, temporaryProjectDirectory);
		}

		private string GetTemporaryProjectName()
		{
			string directory = Path.GetDirectoryName(myData.IIOMSettings.FileName);
			string fileName = Path.GetFileNameWithoutExtension(myData.IIOMSettings.FileName).TrimEnd(CharactersToTrimFromProjectName);
			return directory + '\\' + fileName + ".ideaDet";
		}

		/// <summary>
		/// A new GUID folder under LocalApplicationData\SYNELIN on each call, so parallel runs do
		/// not clash.
		/// </summary>
		private string GetTemporaryProjectDirectory()
		{
			return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SYNELIN"), Guid.NewGuid().ToString());
		}
	}
}
