using GALVENO.Common;
using CI.CrossSection;
using GALVENO.DataModel;
using GALVENO.EyeshotAdapter;
using CI.EyeshotStarter;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using ConModeler;
using ConModeler.GraphicsModel;
using ConModeler.RepresentativeModels.ComponentToGraphics;
using SyneLin.Common;
using SyneLin.IdeaProject;
using SyneLin.MPRL;
using SyneLin.MprlManager;
using SyneLin.MprlModel.StorageManager;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.UserInput;
using SyneLin.WsBase;
using SyneLin.WsCommon;
using SyneLin.WsLibCssService;
using SyneLin.WsLibCssService.Messages;
using SyneLin.WsLibCssService.ProcessMessages;
using PrideZa.ConnectionChecks.ConnectionRendering;
using PrideZa.Diagnostics;
using PrideZa.Plugin;
using PrideZa.Plugin.Utilities;
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows;
using Unity;

namespace SyneLin.ConnectionService
{
	/// <summary>
	/// Initializer is intended to load a necessary initializer. The assemblies (OpenModel, HW, Steel, DataModel, DataProvider, Solvers, etc.) have its own initializers and without these initializers, the CSS is not initialized correctly.
	/// The library was designated to be standalone let end-used to initialize all the libraries. This behavior could be changed and CSS library could initialize libraries by itself.
	/// </summary>
	/// <remarks>
	/// To be able to use the library all the assemblies (dlls) have to be in the folder with CSS dll.
	/// </remarks>
	public static class Initializer
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.service.initializer");

		private static bool isInited = false;

		/// <summary>
		/// Intializes the application and some necessary parts.
		/// </summary>
		/// <param name="tempDir">The temporary directory. If not set, the default temporary directory is created.</param>
		/// <param name="app">The CSS application. If not set, the default legacy application is created.</param>
		/// <param name="mprlDbType">The type of mprl storage. If not set, it's LiteDB type.</param>
		/// <param name="useRemoteSolver">The parameter indicates if remote FEM solver (using cloud) will be used. Default value is false.</param>
		public static void Init(string tempDir = null, Application app = null, StorageManager.StorageType mprlDbType = StorageManager.StorageType.LiteDbSync, bool useRemoteSolver = false)
		{
			ideaLogger.LogDebug(
				$"Init(tempDir = {(tempDir == null ? "null" : $"'{tempDir}'")}, app = {(app == null ? "null" : "valid")}, useRemoteSolver = {useRemoteSolver})."
			);
			// Init runs once per process; a second call throws and leaves earlier settings in
			// place.
			if (isInited)
				throw new InvalidOperationException("The application has already been initialized.");

			ViewPortCreator.Init();
			InitLicense();

			OSHelper.DisableWeakEventListening = true;
			ContainerStorage.MultiClientSupport = true;

			// isUsed records whether the caller supplied the folder; only the default folder is
			// cleared at startup.
			bool isUsed = false;
			if (string.IsNullOrEmpty(tempDir))
			{
				// default temp directory
				tempDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SyneLin", "ConnectionServiceTemp");

				isUsed = false;
			}
			else
			{
				isUsed = true;
			}

			// The same folder goes to every consumer so temporary projects, settings and service
			// files share one root.
			SharedAppData.AppProjectTempDir = tempDir;
			global::IdeaProject.MainTempDirectory = tempDir; // temp dir is the same as MainTempDirectory
			Service.ConnectionSrvSingleton.AppTempDir = tempDir;

			// The default folder is shared per machine, so leftovers from an earlier run are
			// removed here. When it exists it is deleted, not recreated; the following
			// CreateDirectory for WsProjectsTemp rebuilds the path.
			if (!isUsed)
			{
				if (Directory.Exists(SharedAppData.AppProjectTempDir))
					Directory.Delete(SharedAppData.AppProjectTempDir, true);
				else
					Directory.CreateDirectory(SharedAppData.AppProjectTempDir);
			}

			// Temporary web projects live under WsProjectsTemp inside the root; it is created when
			// absent in both the default and the caller-supplied case.
			string tempProjectDir = Path.Combine(SharedAppData.AppProjectTempDir, "WsProjectsTemp");

			if (!Directory.Exists(tempProjectDir))
			{
				Directory.CreateDirectory(tempProjectDir);
			}

			global::IdeaProject.MainTempDirectory = SharedAppData.AppProjectTempDir;
			SettingsStorage.AppMainDir = SharedAppData.AppProjectTempDir;

			// Without a host application a new one is created; otherwise the given one is adopted.
			// Both must happen before the container is used below.
			if (app == null)
			{
				SharedAppData.CreateNewApplication(false);
			}
			else
			{
				SharedAppData.Create(app, -1);
			}

			// Units
			UnitsProvider unitsProvider = new UnitsProvider();
			// Units are registered first because later library services may resolve IUnitsProvider
			// from the container.
			SharedAppData.Container.RegisterInstance<IUnitsProvider>(unitsProvider);

			// CSS Lib
			FastenerLibFactory fastenerLibFactory = SharedAppData.Container.Resolve<FastenerLibFactory>();
			// Make sure single instance so internal caches are shared across all usages (web + local)
			SharedAppData.Container.RegisterInstance(fastenerLibFactory);

			// MPRL
			StorageManager.DefaultStorageType = mprlDbType;
			// The manager and the data storage both use the same storage type that was set as the
			// default just above.
			IMprlManager manager = new MprlManager.MprlManager(mprlDbType);
			SharedAppData.Container.RegisterInstance(manager);

			MprlSimpleService.InitializeDataStorage(mprlDbType, null);

			ConModelerDataProviderSingleton.UseRemoteConFemSolver = useRemoteSolver;
			// The flag is set only at the end, so an exception part way through allows Init to be
			// called again.
			isInited = true;
		}

		/// <summary>
		/// The solver choice can be switched after Init; it reads and writes the same setting Init
		/// assigns.
		/// </summary>
		public static bool UseRemoteConFemSolver
		{
			get { return ConModelerDataProviderSingleton.UseRemoteConFemSolver; }
			set { ConModelerDataProviderSingleton.UseRemoteConFemSolver = value; }
		}

		/// <summary>
		/// Gets the value indicating whether the application has been initialized.
		/// </summary>
		public static bool Inited { get { return isInited; } }


		private static void InitLicense()
		{
		}
	}
}
