/*
 * Links a host to the detail-design tooling. A static constructor prepares process-wide state
 * once, and the instance methods pass streams, model-building callbacks or an OpenModel to
 * IdeaDRDAppHelper, which builds the project and launches the application. The static constructor
 * points assembly resolution at this assembly's folder. Only when the shared container is still
 * null, it builds that container with diagnostics, registers the units provider, fastener library
 * factory and PERST-backed MPRL manager, and creates the working directory. The stream overload
 * keeps its outcome in TempFileFullName and clears TempConCheckResultsString on each call.
 */
using System;
using System.IO;
using System.Reflection;
using GALVENO.BasicTypes;

using PrideZa.Diagnostics;
using SyneLin.IdeaProject;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Result;
using SyneLin.OpenModel;
using SyneLin.WsLibCssService;
using System.Runtime.CompilerServices;
using SyneLin.Wizard;
using GALVENO.Services.Common;
using System.Windows;
using SyneLin.OpenModel.Detail;
using GALVENO.Common;
using SyneLin.OpenModel.Beam;
using GALVENO.UI.Common;
using SyneLin.WsBase;
using Sentry.Protocol;
using SyneLin.MprlManager;
using SyneLin.MPRL;
using SyneLin.MprlService;
using SyneLin.MprlModel.StorageManager;
using Unity;

namespace SyneLin.DRDLink
{
    public class DRDLink : GALVENO.Services.Concrete.IDRDLink
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger($"drdesign.links");

        static DRDLink()
        {
            IdeaInstallDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // A static constructor runs once, so this handler is added once per process, and every
            // later failed assembly load in the domain reaches IdeaResolveEventHandler.
            AppDomain.CurrentDomain.AssemblyResolve += IdeaResolveEventHandler;

            try
            {
                // When a host has already set the container, all registrations below are skipped
                // and ConnectionLinkWorkingDir stays null, so StartIdeaDRD then watches the
                // project file's own folder.
                if (SyneLin.WsBase.SharedAppData.Container == null)
                {
                    var unityContainer = new Unity.UnityContainer();

                    SyneLin.WsBase.SharedAppData.Container = PrideZa.Diagnostics.UnityContainerIdeaDiagnosticsExtension.AddIdeaDiagnostics(unityContainer);
                   

                    // Register common units provider
                    SyneLin.Common.IUnitsProvider unitProvider = new SyneLin.Common.UnitsProvider();
                    SyneLin.WsBase.SharedAppData.Container.RegisterInstance(unitProvider);

                    // Register fastener lib factory
                    var fastenerLibFactory = SyneLin.WsBase.SharedAppData.Container.Resolve<FastenerLibFactory>(); // this factory uses SharedAppData.Container

                    // RegisterInstance makes later Resolve calls for this type return this same
                    // factory object instead of building a new one.
                    SyneLin.WsBase.SharedAppData.Container.RegisterInstance(fastenerLibFactory);

                    // The default storage type is set before the MPRL manager and the data storage
                    // are created, and all three use PERST.
                    MprlModel.StorageManager.StorageManager.DefaultStorageType = StorageType.PERST;

                    SyneLin.MPRL.IMprlManager mprl = new MprlManager.MprlManager(MprlModel.StorageManager.StorageType.PERST);
                    SyneLin.WsBase.SharedAppData.Container.RegisterInstance<IMprlManager>(mprl);
                    SyneLin.WsLibCssService.MprlSimpleService.InitializeDataStorage(MprlModel.StorageManager.StorageType.PERST, null);

                    ConnectionLinkWorkingDir = Path.Combine(SyneLin.IdeaProject.IdeaProject.MainTempDirectory, "DRDLink");

                    if (!Directory.Exists(ConnectionLinkWorkingDir))
                        Directory.CreateDirectory(ConnectionLinkWorkingDir);
                }


            }
            catch (Exception)
            {
                throw;
            }

        }


        /// <summary>
        /// Static and readonly, so it is assigned only in the static constructor and shared by
        /// every DRDLink instance and by StartIdeaDRD.
        /// </summary>
        internal static readonly string ConnectionLinkWorkingDir;



        internal string TempFileFullName
        {
            get { return tempFileFullName; }
            set { tempFileFullName = value; }
        }

        internal string TempConCheckResultsString
        {
            get { return tempConCheckResultsString; }
            set { tempConCheckResultsString = value; }
        }

        /// <summary>
        /// Settings are read first, and a null settings stream gives defaults. The check-result
        /// string is then cleared, and the name returned by the helper is stored in
        /// TempFileFullName. Any failure is logged as a warning and rethrown to the caller.
        /// </summary>
        public void OpenIdeaDRD(Stream iomStream, Stream resultsStream, Stream importSettingsStream, bool closeInputStreams)
        {

            ideaLogger.LogInformation("Starting OpenAlnoRix");
            try
            {
                var settings = IdeaDRDAppHelper.GetImportSettings(importSettingsStream, closeInputStreams);

                TempConCheckResultsString = String.Empty;
                TempFileFullName = IdeaDRDAppHelper.OpenIdeaDRD(iomStream, resultsStream, settings, closeInputStreams);


            }
            catch (Exception ex)
            {
                ideaLogger.LogWarning("Openning of AlnoRix failed", ex);
                throw;
            }
        }

        /// <summary>
        /// The file name that the helper may write back through its ref parameter is discarded
        /// here.
        /// </summary>
        public void OpenIdeaDRD(Action<IIOMSettings, IDEAProgress> myCreateIOM, ISDImportSettings importSetting)
        {
            string fileName = null;
            IdeaDRDAppHelper.OpenIdeaDRD(myCreateIOM, importSetting, true, ref fileName);
        }

        public void OpenIdeaDRDWithName(Action<IIOMSettings, IDEAProgress> myCreateIOM, ISDImportSettings importSettings, ref string nameOfFile)
        {
            IdeaDRDAppHelper.OpenIdeaDRD(myCreateIOM, importSettings, true, ref nameOfFile);
        }

        public void OpenIdeaDRDWithName(SyneLin.OpenModel.OpenModel openModel, ISDImportSettings importSettings, string nameOfFile)
        {
            IdeaDRDAppHelper.OpenIdeaDRD(openModel, nameOfFile);
        }

        /// <summary>
        /// Passing false for starting the application only affects the path without the wizard;
        /// when the settings ask for the wizard, a confirmed wizard still launches the application
        /// from its close callback.
        /// </summary>
        public void CreateDRDWithName(Action<IIOMSettings, IDEAProgress> myCreateIOM, ISDImportSettings importSettings, ref string nameOfFile)
        {
            IdeaDRDAppHelper.OpenIdeaDRD(myCreateIOM, importSettings, false, ref nameOfFile);
        }

        public void CreateDRDWithName(SyneLin.OpenModel.OpenModel openModel, ISDImportSettings importSettings, string nameOfFile)
        {
            throw new NotImplementedException("Method DRDLink.CreateDRDWithName(OpenModel, ISDImportSettings, string) is not implemented");
        }



        private string tempFileFullName;
        private string tempConCheckResultsString;

        private static string IdeaInstallDir;

        private static Assembly IdeaResolveEventHandler(Object sender, ResolveEventArgs args)
        {
            try
            {
                AssemblyName assemblyName = new AssemblyName(args.Name);
                string path = Path.Combine(IdeaInstallDir, assemblyName.Name + ".dll");
                if (File.Exists(path))
                {
                    return Assembly.LoadFile(path);
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

    }
}
