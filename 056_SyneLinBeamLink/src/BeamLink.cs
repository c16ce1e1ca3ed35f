/*
 * Connects a .NET caller to the IdeaBeam application: it turns an input model (an IOM stream with
 * optional results, or a delegate that builds the IOM) into a beam project, then runs IdeaBeam.exe
 * on that project. BeamLink's static constructor sets up the shared Unity container, the assembly
 * resolver and the working folder. Its public methods then delegate to IdeaBeamAppHelper. That
 * helper loads the WPF resources once, builds the project either through the wizard UI or
 * directly, and calls StartIdeaBeam. StartIdeaBeam blocks until the process exits, then exports
 * the edited project's structural model to an .xmlT file beside it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using SyneLin.Controls;
using SyneLin.ConnectionHelper;
using SyneLin.OpenModel.Beam;
using System.Diagnostics;
using System.Xml.Serialization;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Result;
using SyneLin.OpenModel;
using SyneLin.StucturalModelFromOpenModel;
using SyneLin.Wizard;
using SyneLin.WsBase;
using GALVENO;
using GALVENO.Services.Common;
using GALVENO.StructModel;
using GALVENO.UI.Common;
using GALVENO.StructModel.Structure;
using SyneLin.Common;
using System.Collections.Generic;
using AnalysisModelNamespace = AnalysisModel;
using PrideZa.IOM.VersionManager;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Checks;
using StructuralModelTools.Creator;
using SyneLin.WsLibCssService;
using SyneLin.MprlManager;
using SyneLin.MPRL;
using SyneLin.MprlModel.StorageManager;
using Unity;

namespace SyneLin.BeamLink
{
    // the project class: SyneLin.IdeaProject is also the namespace of 219's project tools
    using IdeaProject = SyneLin.IdeaProject.IdeaProject;
    /// <summary>
    /// This class provides a link between .Net client and IDEA Beams.
    /// </summary>
    public class BeamLink
    {
        /// <summary>
        /// Static, so every BeamLink instance writes its start and error messages to the same named
        /// logger.
        /// </summary>
        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("wsportal.links.beamlink");
        /// <summary>
        /// Set once in the static constructor to the "BeamLink" subfolder of
        /// IdeaProject.MainTempDirectory. StartIdeaBeam watches this folder and passes it as the
        /// working directory when it reopens the edited project.
        /// </summary>
        internal static readonly string ConnectionLinkWorkingDir;

        /// <summary>
        /// Holds the project file name returned by the stream overload of OpenIdeaBeam. That is the
        /// BeamFileName from the import settings, or null when the wizard was cancelled.
        /// </summary>
        private string tempFileFullName = null;
        internal string TempFileFullName
        {
            get { return tempFileFullName; }
            set { tempFileFullName = value; }
        }

        /// <summary>
        /// The stream overload of OpenIdeaBeam sets this to an empty string before each import.
        /// Nothing else in this class writes it.
        /// </summary>
        private string tempConCheckResultsString = null;
        internal string TempConCheckResultsString
        {
            get { return tempConCheckResultsString; }
            set { tempConCheckResultsString = value; }
        }

        /// <summary>
        /// The folder that holds this assembly. IdeaResolveEventHandler looks for missing
        /// dependencies here.
        /// </summary>
        private static string IdeaInstallDir;

        /// <summary>
        /// Runs once per AppDomain, before the first use of BeamLink. It fills IdeaInstallDir
        /// first, because the resolver it hooks up reads that field.
        /// </summary>
        static BeamLink()
        {
            IdeaInstallDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            //handling of loading dlls
            AppDomain.CurrentDomain.AssemblyResolve += IdeaResolveEventHandler;
           

            try
            {
                // The shared container is built only once per AppDomain. If something else has
                // already set it, the registrations below are skipped and the existing container
                // is used as it is. The working folder is set in either case.
                if (SharedAppData.Container == null)
                {
                    // The container is stored in SharedAppData.Container, so IdeaBeamAppHelper can
                    // later resolve the IMprlManager from it.
                    var container = new UnityContainer().AddIdeaDiagnostics();
                    SharedAppData.Container = container;

                    IUnitsProvider units = new UnitsProvider();
                    container.RegisterInstance(units);

                    // The container creates the factory, and it is then registered as an instance,
                    // so later resolves return this same object instead of new ones.
                    var lib = container.Resolve<FastenerLibFactory>();
                    container.RegisterInstance(lib);

                    // The storage type is set to json before the manager and the storage service
                    // are created, because both are given StorageManager.DefaultStorageType.
                    StorageManager.DefaultStorageType = StorageType.json;
                    IMprlManager mprlManager = new MprlManager.MprlManager((StorageType)StorageManager.DefaultStorageType);
                    container.RegisterInstance(mprlManager);

                    MprlSimpleService.InitializeDataStorage(StorageManager.DefaultStorageType);
                }

                // Runs even when the container already existed, so ConnectionLinkWorkingDir is
                // always set and the folder exists before StartIdeaBeam watches it.
                ConnectionLinkWorkingDir = Path.Combine(IdeaProject.MainTempDirectory, "BeamLink");
                if (!Directory.Exists(ConnectionLinkWorkingDir))
                {
                    Directory.CreateDirectory(ConnectionLinkWorkingDir);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Opens the IDEA Beam and starts the connection design.
        /// </summary>
        /// <param name="iomStream">input IOM as Stream</param>
        /// <param name="resultsStream">input results as Stream</param>
        /// <param name="importSettingsStream">input import settings as Stream</param>
        /// <param name="closeInputStreams">Indicates whether streams will be closed by this function</param>
        [ComVisible(false)]
        public void OpenIdeaBeam(Stream iomStream, Stream resultsStream, Stream importSettingsStream, bool closeInputStreams)
        {
            // Only this overload logs its start and its failures; the delegate-based overloads
            // call the helper without logging.
            ideaLogger.LogInformation($"Starting {nameof(OpenIdeaBeam)}");
            try
            {
                // IMPORT ININTIAL SETTINGS FROM importSettingsStream
                IdeaBeamImportSettings importSettings = IdeaBeamAppHelper.GetImportSettings(importSettingsStream, closeInputStreams);

                // Cleared before the import, so a value from an earlier call does not survive a
                // new one.
                TempConCheckResultsString = String.Empty;
                // The helper reads the streams and may close them, builds the project, and may run
                // IdeaBeam.exe until it exits. This call therefore blocks for the whole editing
                // session.
                TempFileFullName = IdeaBeamAppHelper.OpenIdeaBeam(iomStream, resultsStream, importSettings, closeInputStreams);
            }
            catch (Exception e)
            {
                // The error is logged with its description and then rethrown unchanged, so the
                // caller still receives the original exception.
                ideaLogger.LogError(e.GetDescription());
                throw;
            }
        }

        /// <summary>
        /// Opens the IDEA Beam and starts the beam design, imports model from IOM1.
        /// </summary>
        /// <param name="myCreateIOM">IOMGeneratorApp.CreateIOM delegate to create IOM</param>
        /// <param name="callM">CallerManager details about call process and its actual information. Can be null</param>
        [ComVisible(false)]
        public void OpenIdeaBeam(Action<IIOMSettings, IDEAProgress> myCreateIOM, CallerManager callM)
        {
            // The chosen project name is collected in a local and then dropped. No import settings
            // are passed, so the helper creates default IdeaBeamImportSettings.
            string nameOfFile = null;
            IdeaBeamAppHelper.OpenIdeaBeam(myCreateIOM, null, callM, ref nameOfFile);
        }

        /// <summary>
        /// Opens IDEA Beam with the specific name and starts the beam design, imports model from IOM1.
        /// </summary>
        /// <param name="myCreateIOM">IOMGeneratorApp.CreateIOM delegate to create IOM</param>
        /// <param name="nameOfFile">Name of the project</param>
        [ComVisible(false)]
        public void IdeaBeamTest(Action<IIOMSettings, IDEAProgress> myCreateIOM, ref string nameOfFile)
        {
            // Builds the project without a wizard and without starting IdeaBeam.exe. It is used to
            // create and design a project in one run.
            IdeaBeamAppHelper.IdeaBeamTest(myCreateIOM, ref nameOfFile);
        }

        /// <summary>
        /// Opens IDEA Beam with the specific name and starts the beam design, imports model from IOM1.
        /// </summary>
        /// <param name="myCreateIOM">IOMGeneratorApp.CreateIOM delegate to create IOM</param>
        /// <param name="callM">CallerManager details about call process and its actual information. Can be null</param>
        /// <param name="nameOfFile">Name of the project</param>
        /// <param name="IdeaBeamImportSettings">IdeaBeamImportSettings that serve for IdeaBeam import</param>
        [ComVisible(false)]
        public void OpenIdeaBeamWithName(Action<IIOMSettings, IDEAProgress> myCreateIOM, IdeaBeamImportSettings IdeaBeamImportSettings, CallerManager callM, ref string nameOfFile)
        {
            // nameOfFile is passed by ref. The helper sets it to null if the wizard is cancelled
            // and leaves it unchanged on the path without a wizard.
            IdeaBeamAppHelper.OpenIdeaBeam(myCreateIOM, IdeaBeamImportSettings, callM, ref nameOfFile);
        }

        /// <summary>
        /// dlls loader for a link
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private static System.Reflection.Assembly IdeaResolveEventHandler(object sender, ResolveEventArgs args)
        {
            try
            {
                AssemblyName assemblyName = new AssemblyName(args.Name);

                string path = Path.Combine(IdeaInstallDir, assemblyName.Name + ".dll");
                if (File.Exists(path))
                {
                    // LoadFile loads the exact file found in the install folder.
                    return Assembly.LoadFile(path);
                }
            }
            catch (Exception) { }
            // Returning null when no matching file exists, or when any exception was swallowed
            // above, lets the runtime go on to its other resolvers or report the load failure.
            return null;
        }

    }

    /// <summary>
    /// Class serves for opening IDEA Beam
    /// </summary>
    internal class IdeaBeamAppHelper
    {
        /// <summary>
        /// To avoid multiple loading of resources
        /// </summary>
        static bool isResLoaded = false;

        /// <summary>
        /// A separate logger from BeamLink's. The process start and end messages from StartIdeaBeam
        /// are written here.
        /// </summary>
        static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("wsportal.links.beam.app");

        /// <summary>
        /// Opens the IDEA Beam and starts the connection desing.
        /// </summary>
        /// <param name="iomStream">input IOM as Stream</param>
        /// <param name="resultsStream">input results as Stream</param>
        /// <param name="importSettings">input import settings</param>
        /// <param name="closeInputStreams">Indicates whether streams will be closed by this function</param>
        internal static string OpenIdeaBeam(Stream iomStream, Stream resultsStream, IdeaBeamImportSettings importSettings, bool closeInputStreams, IIOMVersionManager versionManager = null)
        {
            // A null importSettings gives an empty brand, so LoadResources falls back to the brand
            // in IdeaBeam.exe.config.
            string userBrand = null;
            if (importSettings != null)
                userBrand = importSettings.UserWizardBrand;

            // A caller can inject a version manager; otherwise a new IOMVersionManager upgrades
            // the incoming IOM.
            IIOMVersionManager manager = versionManager ?? new IOMVersionManager();

            // Must run before any wizard or view model is created, because it makes sure there is
            // a WPF Application and merges the styles into it.
            LoadResources(userBrand);

            BIMWizardVM data;
            string fullprojFullName = null;

            // Depends on SharedAppData.Container having been set up as BeamLink's static
            // constructor does. Otherwise this resolve has no container to use.
            IMprlManager mprlManager = SharedAppData.Container.Resolve<IMprlManager>();

            // The returned name comes only from BeamFileName. If that is empty, the method returns
            // null whether or not the wizard succeeded.
            if (importSettings != null && !string.IsNullOrEmpty(importSettings.BeamFileName))
            {
                fullprojFullName = importSettings.BeamFileName;
            }

            // Two IdeaProject instances share the same manager. Both are disposed when this method
            // leaves, after IdeaBeam.exe has exited on the paths that start it.
            using (new IdeaProject(mprlManager))
            {
                using (IdeaProject tempProject = new IdeaProject(mprlManager))
                {
                    SyneLin.OpenModel.OpenModel openModel;
                    OpenModelResult openModelResult = null;
                    try
                    {
                        // UpgradeModel reads the IOM stream and returns it as a string in the
                        // current format, which LoadFromString then parses.
                        openModel = SyneLin.OpenModel.OpenModel.LoadFromString(manager.UpgradeModel(iomStream));

                        if (resultsStream != null)
                        {
                            openModelResult = OpenModelResult.LoadFromStream(resultsStream);
                        }
                    }
                    finally
                    {
                        // Runs in finally, so when closeInputStreams is set the streams are closed
                        // even if parsing throws.
                        if (closeInputStreams)
                        {
                            iomStream?.Close();
                            resultsStream?.Close();
                        }
                    }

                    // Builds the structural model and results inside tempProject. The service
                    // input is then attached to the project and passed to the wizard view model.
                    IServiceInputParam serviceInput = GenerateStructureModel(mprlManager, tempProject, openModel, openModelResult);

                    tempProject.ServiceInputParam = serviceInput;

                    if (importSettings.UseWizard == true)
                    {
                        data = new BIMWizardVMWsBeam(serviceInput);
                        BeamWizardController beamWzController = new BeamWizardController(data);
                        data.Controler = beamWzController;

                        data.IIOMSettings.FileName = fullprojFullName;

                        // A zero handle gives the wizard no owner window.
                        System.IntPtr hwnd = IntPtr.Zero;

                        // The callback writes to the enclosing locals. Success with a non-empty
                        // ProjectPathName starts IdeaBeam.exe. Any other outcome, including a null
                        // Result, clears fullprojFullName, so the method returns null.
                        SyneLin.Controls.Wizard wizard = new SyneLin.Controls.Wizard(beamWzController, hwnd,
                           (WizardArgs args) =>
                           {
                               // output parameters visit Page WizardWsFinishedPage
                               if (args.Result.HasValue && args.Result.Value)
                               {
                                   if (!string.IsNullOrEmpty(data.ProjectPathName))
                                   {
                                       StartIdeaBeam(data.ProjectPathName);
                                   }
                               }
                               else
                               {
                                   fullprojFullName = null;
                               }
                           }
                         );

                        // On this path IdeaBeam.exe is started only from inside the callback, not
                        // after Show returns.
                        wizard.Show(false, false);
                    }
                    else
                    {
                        data = new BIMWizardVMWsBeam(serviceInput);
                        BeamWizardController beamWzController = new BeamWizardController(data);

                        data.IIOMSettings.FileName = fullprojFullName;
                        data.Controler = beamWzController;
                        // Creates the project, initialises the view model from it and finishes the
                        // controller, in the order the wizard would. ProjectPathName is read only
                        // after Finish.
                        beamWzController.CreateIdeaProject(null);
                        data.InitIdeaProject();
                        beamWzController.Finish();
                        StartIdeaBeam(data.ProjectPathName);
                    }
                } //End Using Temp Idea Project
            }

            // This is BeamFileName from the settings, or null when the settings had none or the
            // wizard was cancelled.
            return fullprojFullName;
        }

        /// <summary>
        /// Opens the IDEA Beam and starts the beam desing.
        /// </summary>
        /// <param name="myCreateIOM">IOMGeneratorApp.CreateIOM delegate to create IOM</param>
        /// <param name="callM">CallerManager details about call process and its actual information. Can be null</param>
        internal static void OpenIdeaBeam(Action<IIOMSettings, IDEAProgress> myCreateIOM, IdeaBeamImportSettings IdeaBeamImportSettings, CallerManager callM, ref string nameOfFile)
        {
            // Assigned only on the wizard path, where the callback fills it. IdeaBeam.exe is
            // started after Show returns, only if the callback left a non-empty path.
            string projectName;
            string userBrand = null;
            if (IdeaBeamImportSettings != null)
                userBrand = IdeaBeamImportSettings.UserWizardBrand;

            LoadResources(userBrand);

            // The generator is created by reflection from the install folder, with a
            // case-insensitive type lookup. If the type is not found, CreateInstance returns null
            // and the cast passes null on; if it is found but does not implement
            // IStructModelGenerator, the cast throws.
            IStructModelGenerator generator = (IStructModelGenerator)(Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SyneLin.StucturalModelFromOpenModel.dll")).CreateInstance("SyneLin.StucturalModelFromOpenModel.IDEAOpenFormatModelGenerator", true));

            string fullprojFullName = null;
            // Names of two characters or fewer are ignored. For example, "ab" leaves
            // fullprojFullName null, while "a.b" is kept.
            if (nameOfFile != null && nameOfFile.Length > 2)
            {
                fullprojFullName = nameOfFile;
            }

            // With a CallerManager, the wizard works on the caller's existing project. Otherwise
            // the view model gets null and works without one.
            IIdeaProject tempProject = null;
            if (callM != null)
            {
                tempProject = callM.IdeaProject;
            }

            BIMWizardVM data = new BIMWizardVMWsBeam(null, tempProject, generator);
            data.IIOMSettings.FileName = fullprojFullName;

            SyneLin.OpenModel.Beam.IdeaBeamImportSettings ideaBeamImportSettings;
            // Missing settings are replaced with a default instance, so the checks below never
            // dereference null.
            if (IdeaBeamImportSettings == null)
            {
                ideaBeamImportSettings = new IdeaBeamImportSettings();

            }
            else
            {
                ideaBeamImportSettings = IdeaBeamImportSettings;
            }

            if (ideaBeamImportSettings.UseWizard == true)
            {
                BIMWizardVM.CreateIOM myCreateIOM_ = new BIMWizardVM.CreateIOM(myCreateIOM);
                BeamWizardController wzController = new BeamWizardController(data, IDEAStructureType.Beam, generator, myCreateIOM_);
                data.Controler = wzController;

                // The design code defaults to EU. Only the exact, case-sensitive string "SIA"
                // switches it; any other value stays EU.
                data.InputDesignCode = CountryCode.EU;
                if (ideaBeamImportSettings != null && ideaBeamImportSettings.DesignCode == "SIA")
                    data.InputDesignCode = CountryCode.SIA;

                // The import settings decide whether the user may change the design code in the
                // wizard.
                data.IsEnabledDesignCode = ideaBeamImportSettings.CanChangeDesignCodeInWizard;

                // Starts empty, so the IsNullOrEmpty check after Show skips IdeaBeam.exe unless
                // the success callback has stored a path.
                projectName = string.Empty;
                SyneLin.Controls.Wizard wizard = new SyneLin.Controls.Wizard(wzController, IntPtr.Zero,
                   (WizardArgs args) =>
                   {
                       // output parameters visit Page WizardWsFinishedPage
                       if (args.Result.HasValue && args.Result.Value)
                       {
                           if (!string.IsNullOrEmpty(data.ProjectPathName))
                           {
                               projectName = data.ProjectPathName;
                           }
                       }
                       else
                       {
                           fullprojFullName = null;
                       }

                   });

                wizard.Show(false, false);
                // Writes the outcome back to the caller: the original name, or null after a
                // cancel.
                nameOfFile = fullprojFullName;

                if (!string.IsNullOrEmpty(projectName))
                {
                    StartIdeaBeam(projectName);
                }
            }
            else
            {
                BIMWizardVM.CreateIOM myCreateIOM_ = new BIMWizardVM.CreateIOM(myCreateIOM);
                BeamWizardController wzController = new BeamWizardController(data, IDEAStructureType.Beam, generator, myCreateIOM_);
                data.Controler = wzController;
                // Same create, init and finish order as in the stream-based overload. IdeaBeam.exe
                // is started only when a project path came out of Finish.
                wzController.CreateIdeaProject(null);
                data.InitIdeaProject();
                wzController.Finish();
                if (!string.IsNullOrEmpty(data.ProjectPathName))
                    StartIdeaBeam(data.ProjectPathName);
            }
        }

        /// <summary>
        /// Starts the process IdeaBeam.exe.
        /// </summary>
        /// <param name="conProjFileName"></param>
        /// <param name="cmd"></param>
        internal static void StartIdeaBeam(string conProjFileName, string cmd = null)
        {
            // The watcher is filtered by the file name only and watches the working folder, not
            // the folder of conProjFileName. It fires only for a file with that name inside
            // ConnectionLinkWorkingDir.
            FileSystemWatcher fileWatcher = new FileSystemWatcher();
            fileWatcher.Path = BeamLink.ConnectionLinkWorkingDir;
            fileWatcher.Filter = Path.GetFileName(conProjFileName);
            fileWatcher.Changed += NotifyTempProjChanged;
            // Begin watching.
            fileWatcher.EnableRaisingEvents = (fileWatcher.Path != "") ? true : false;

            // The executable is expected next to this assembly. The project path is quoted so
            // spaces survive, and cmd is appended after one space. For example, C:\p\x.ideabeam
            // with cmd "-a" gives "\"C:\p\x.ideabeam\" -a".
            string exePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "IdeaBeam.exe");
            string args = $"\"{conProjFileName}\"";
            if (!string.IsNullOrEmpty(cmd))
                args += " " + cmd;

            ideaLogger.LogInformation($"Starting process IdeaBeam.exe '{exePath}' '{args}'");

            try
            {
                using (Process conProcess = new Process())
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo(exePath, args);
                    conProcess.StartInfo = startInfo;
                    conProcess.Start();

                    // Waits in 500 ms slices until the process exits, through a helper named for
                    // the non-UI-thread case. The calling thread stays blocked for the whole
                    // IdeaBeam session.
                    while (!conProcess.HasExited)
                    {
                        PrideZa.Diagnostics.Checks.ProcessExtensionWithUiThreadChecks.WaitForExitOnNonUiThread(conProcess, 500);
                    }

                    // Reopens the project file as IdeaBeam.exe left it, using the link's working
                    // folder. The temporary folder is marked for deletion when the project closes.
                    var project = new IdeaProject(null);
                    project.DeleteTempDirOnClose = true;
                    project.Open(conProjFileName, BeamLink.ConnectionLinkWorkingDir, false);
                    SyneLin.OpenModel.OpenModel openModel = new SyneLin.OpenModel.OpenModel();
                    // Rebuilds an OpenModel from the edited structural model and passes the two
                    // tendon interface types as the type list.
                    new OpenModelCreator(openModel).Create(project.ServiceInputParam.StructuralModel, new List<Type>() { typeof(IBondedTendon), typeof(IPretensionedTendon) });
                    // The export goes beside the project with its extension replaced. For example,
                    // C:\p\x.ideabeam becomes C:\p\x.xmlT.
                    string openModelFile = Path.ChangeExtension(conProjFileName, ".xmlT");
                    openModel.SaveToXmlFile(openModelFile);
                }

                ideaLogger.LogInformation("IdeaBeam.exe has finished");
            }
            catch (Exception e)
            {
                // Failures are only logged and not rethrown, so callers of StartIdeaBeam continue
                // as if it had succeeded.
                ideaLogger.LogError("Start of IdeaBeam.exe failed", e);
            }
            finally
            {
                // The watcher is stopped, unhooked and disposed in finally, so it does not outlive
                // the call even when the start or the export fails.
                fileWatcher.EnableRaisingEvents = false;
                fileWatcher.Changed -= NotifyTempProjChanged;
                fileWatcher.Dispose();
            }
        }

        private static void NotifyTempProjChanged(Object sender, FileSystemEventArgs arg)
        {
            try
            {
            }
            catch
            {
                // Ignore errors during reporting
            }
        }

        /// <summary>
        /// Creates new IDEA Beam project (*.ideabeam) from the input IOM and results.
        /// </summary>
        /// <param name="mprl">Manager of the material and product range library</param>
        /// <param name="newTempProject">Temporary project the model is created in</param>
        /// <param name="openModel">Input IOM</param>
        /// <param name="result">Input results</param>
        internal static IServiceInputParam GenerateStructureModel(IMprlManager mprl, IdeaProject newTempProject, SyneLin.OpenModel.OpenModel openModel, OpenModelResult result)
        {
            // New creates the project file and returns its path, which the generator uses as the
            // target for the model.
            string projFile = newTempProject.New(null);
            IDEAOpenFormatModelGenerator generator = new IDEAOpenFormatModelGenerator(new SyneLin.IdeaProject.PerstStructModelFactory());

            IServiceInputParam serviceInput = null;
            // The model is always imported under the name "BeamTempProj" with the EU design code.
            // serviceInput is filled through the ref parameter.
            generator.OpenIdeaProjectFromIdeaOpenModel(openModel, "BeamTempProj", ref serviceInput, projFile, mprl, CountryCode.EU);

            if (result != null)
            {
                // Results are added only when a results stream was supplied; otherwise
                // serviceInput keeps whatever analysis model the import produced.
                generator.AddResultsIntoIdeaProjectFromIdeaOpenModelResult(result, serviceInput);

                // When the results did not attach an analysis model, the first static-analysis
                // descriptor is used. Its file is loaded from the working directory, then the
                // default analysis model subfolder, then the descriptor's relative path.
                if (serviceInput.AnalysisModel == null)
                {
                    IAnalysisModelDescriptor descriptor = serviceInput.StructuralModel.AnalysisModelManagerData.GetDescriptors(AnalysisType.StaticAnalysis).FirstOrDefault();
                    string pathAnalysisModel = Path.Combine(serviceInput.StructModelWorkingDirectory, GALVENO.Common.DefaultFileNames.AnalysisModelDirectory, descriptor.RelativePath);
                    serviceInput.AnalysisModel = AnalysisModelNamespace.AnalysisModelK2.GetInstance(pathAnalysisModel);
                }
            }

            return serviceInput;
        }

        /// <summary>
        /// Deserializes input stream into an IdeaBeamImportSettings.
        /// </summary>
        /// <param name="stream">Stream containing serialized IdeaBeamImportSettings object</param>
        internal static IdeaBeamImportSettings GetImportSettings(Stream stream, bool closeStream)
        {
            IdeaBeamImportSettings importSettings = null;
            // A missing stream is not an error. Callers get a default IdeaBeamImportSettings.
            if (stream == null)
            {
                importSettings = new IdeaBeamImportSettings();
            }
            else
            {
                try
                {
                    XmlSerializer xs = new XmlSerializer(typeof(IdeaBeamImportSettings));
                    // Because of the "as" cast, content that deserializes to another type yields
                    // null instead of an exception. Malformed XML still throws.
                    importSettings = xs.Deserialize(stream) as IdeaBeamImportSettings;
                }
                finally
                {
                    // With closeStream set, the stream is disposed in finally, even when
                    // deserialization throws.
                    if (closeStream)
                    {
                        stream.Dispose();
                    }
                }
            }

            return importSettings;
        }

        /// <summary>
        /// Loads resources (dlls) that are used in the app.
        /// </summary>
        static void LoadResources(string userBrand)
        {
            // The flag is set only at the end. A call that throws part-way leaves it false, so the
            // next call starts the loading again.
            if (!isResLoaded)
            {
                // Creates a WPF Application when none is running, so Application.Current is not
                // null for the dictionary merges below. IDEAApp's explicit shutdown mode keeps it
                // alive after the wizard window closes.
                if (Application.Current == null)
                    new IDEAApp();

                string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                // Loads the UI and model assemblies from the install folder before the pack URIs
                // below refer to their resources.
                Assembly.LoadFrom(Path.Combine(directory, "CI.MainAppResources.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "CI.CommonUI.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "SyneLin.WsBase.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "SyneLin.WsLibCssService.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "SyneLin.MprlService.dll"));


                Assembly.LoadFrom(Path.Combine(directory, "CI.BasicTypes.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "SyneLin.MprlManager.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "SyneLin.IdeaProject.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "SyneLin.WsBasicTypes.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "CI.Material.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "CI.DataModel.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "FrameModeler.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "SyneLin.Wizard.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "CI.SceneDrw2D.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "CI.CommonUI.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "AvalonDock.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "Fluent.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "Telerik.Windows.Controls.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "Telerik.Windows.Controls.RibbonView.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "Telerik.Windows.Controls.GridView.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "Telerik.Windows.Controls.Docking.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "Telerik.Windows.Controls.Input.dll"));
                Assembly.LoadFrom(Path.Combine(directory, "Microsoft.Windows.Shell.dll"));


                // Merges the common converters and styles before the brand-specific wizard style,
                // so later dictionaries can use their keys.
                ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, "CI.MainAppResources;component/Converters/Converters.xaml", UriKind.Relative);
                ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, "CI.CommonUI;component/CommonUIDictionary.xaml", UriKind.Relative);
                ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, "CI.CommonUI;component/CommonUIComboBoxDictionary.xaml", UriKind.Relative);

                ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, "SyneLin.WsBase;component/Controls/Ws/StyleCommon.xaml", UriKind.Relative);

                
                // The brand comes from IdeaBeam.exe.config beside this assembly. The user brand
                // can only override it with "NOSHELL", in any letter case, which forces
                // Brand.CssCompany.
                Brand brand = AppSettingsHelper.GetBrand(Path.Combine(directory, "IdeaBeam.exe.config"));

                // Because of the isResLoaded guard, only the brand passed on the first call in the
                // process takes effect.
                if (!string.IsNullOrEmpty(userBrand))
                {
                    if (userBrand.ToUpper() == "NOSHELL")
                    {
                        brand = Brand.CssCompany;
                    }
                }

                // CssCompany gets the NoShell wizard style; every other brand gets the beam
                // modeler style.
                if (brand == Brand.CssCompany)
                {
                    ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, "SyneLin.WsBase;component/Controls/Ws/StyleWPFWizardNoShell.xaml", UriKind.Relative);
                }
                else
                {
                    ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, "SyneLin.WsBase;component/Controls/Ws/StyleWPFBeamModeler.xaml", UriKind.Relative);
                }


                isResLoaded = true;
            }
        }

        /// <summary>
        /// Opens the windows applicaition  for windows test AlnoRixApp BIMWizard mode for test and design project in 1 run.
        /// </summary>
        /// <param name="myCreateIOM">IOMGeneratorApp.CreateIOM delegate to create IOM</param>
        /// <param name="nameOfFile">Path to project file to be created</param>
        internal static void IdeaBeamTest(Action<IIOMSettings, IDEAProgress> myCreateIOM, ref string nameOfFile)
        {
            // The empty brand leaves the config file's brand in effect.
            LoadResources("");

            // The generator is loaded from the install folder, as in the other overload.
            IStructModelGenerator generator = (IStructModelGenerator)(Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SyneLin.StucturalModelFromOpenModel.dll")).CreateInstance("SyneLin.StucturalModelFromOpenModel.IDEAOpenFormatModelGenerator", true));

            // The same more-than-two-characters rule as in OpenIdeaBeam decides whether the given
            // name is used.
            string fullprojFullName = null;
            if (nameOfFile != null && nameOfFile.Length > 2)
            {
                fullprojFullName = nameOfFile;
            }
            // The view model gets no project and no generator. The generator goes only to the
            // controller.
            BIMWizardVM data = new BIMWizardVMWsBeam(null);
            data.IIOMSettings.FileName = fullprojFullName;
            BIMWizardVM.CreateIOM myCreateIOM_ = new BIMWizardVM.CreateIOM(myCreateIOM);
            BeamWizardController wzController = new BeamWizardController(data, IDEAStructureType.Beam, generator, myCreateIOM_);
            data.Controler = wzController;
            // Builds and finishes the project in one run without a wizard. IdeaBeam.exe is not
            // started, and nameOfFile is not written back.
            wzController.CreateIdeaProject(null);
            data.InitIdeaProject();
            wzController.Finish();
        }

        /// <summary>
        /// Application hosting the resources when no application is running.
        /// </summary>
        public class IDEAApp : Application
        {
            public IDEAApp()
            {
                // Explicit shutdown keeps this hosting Application running when windows close. It
                // exists only so that WPF resources and the wizard have an Application to live in.
                ShutdownMode = ShutdownMode.OnExplicitShutdown;
            }
        }

    }
}
