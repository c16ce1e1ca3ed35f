/*
 * Turns an open-model description into a detail-design project and launches the external detail
 * application on it. The stream entry point parses the model and optional results, builds a
 * structural model in a temporary project through GenerateStructureModel, then either shows the
 * wizard or runs the controller steps without UI. The callback and OpenModel entry points instead
 * create the model generator by reflection and let a DRDWizardController build the project. The
 * stream and callback entry points first call LoadResources, which ensures a WPF Application
 * exists and merges shared styles once per process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using AnalysisModel;
using GALVENO.Common;
using CI.MainAppResources;
using GALVENO.Services.Common;
using GALVENO.UI.Common;
using SyneLin.Controls;
using PrideZa.Diagnostics;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.UI.Extensions;
using SyneLin.IdeaProject;
using SyneLin.MPRL;
using SyneLin.MprlManager;
using SyneLin.MprlModel.Model;
using SyneLin.MprlModel.StorageManager;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Beam;
using SyneLin.OpenModel.Detail;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Result;
using SyneLin.StucturalModelFromOpenModel;
using SyneLin.IdeaProject;
using SyneLin.WsBase;
using SyneLin.Wizard;
using Microsoft.Extensions.DependencyInjection;
using MessageBox = System.Windows.MessageBox;
using SyneLin.MprlService;
using Unity;


namespace SyneLin.DRDLink
{
    // the project class: SyneLin.IdeaProject is also the namespace of 219's project tools
    using IdeaProject = SyneLin.IdeaProject.IdeaProject;
    /// <summary>
    /// Static helper behind DRDLink; its only state is the logger and the isResLoaded flag.
    /// </summary>
    public class IdeaDRDAppHelper
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger($"drdesign.apphelper");
        /// <summary>
        /// Set only as the last step of LoadResources, so a failure partway leaves it false and the
        /// next call repeats every assembly load and dictionary merge.
        /// </summary>
        private static bool isResLoaded = false;


        /// <summary>
        /// Looked up by name at run time by the callback and OpenModel overloads; both strings must
        /// match the real assembly and full type name for ReflectionTools to create the generator.
        /// </summary>
        private const string OpenModelGeneratorAssemblyName = "SyneLin.StucturalModelFromOpenModel";
        private const string OpenModelGeneratorClassName = "SyneLin.StucturalModelFromOpenModel.IDEAOpenFormatModelGenerator";

        /// <summary>
        /// Parses the model and the optional results stream (null means no results), builds the
        /// structural model into a new temporary project, then shows the wizard or creates the
        /// project directly. When closeInputStreams is true, both streams are closed in the finally
        /// block, so they are released even when parsing throws.
        /// </summary>
        internal static string OpenIdeaDRD(Stream iomStream, Stream resultsStream, IdeaBeamImportSettings importSettings, bool closeInputStreams)
        {
            LoadResources();

            string fullprojFullName = null ;

            var mprl = SyneLin.WsBase.SharedAppData.Container.Resolve<SyneLin.MPRL.IMprlManager>();
            using (IdeaProject currentProject = new IdeaProject(mprl))
            {

                using (IdeaProject newTempProject = new IdeaProject(mprl))
                {
                    SyneLin.OpenModel.OpenModel openModel = null;
                    OpenModelResult omiResult = null;
                    try
                    {
                        openModel = SyneLin.OpenModel.OpenModel.LoadFromStream(iomStream);
                        if (resultsStream != null)
                            omiResult = OpenModelResult.LoadFromStream(resultsStream);
                    }
                    finally
                    {
                        if (closeInputStreams)
                        {
                            if (iomStream != null)
                                iomStream.Close();
                            if (resultsStream != null)
                                resultsStream.Close();
                        }
                    }

                    var doc = GenerateStructureModel(mprl, newTempProject, openModel, omiResult);
                    newTempProject.ServiceInputParam = doc;

                    // With the wizard, the application is started from the close callback, and
                    // only if the result is true and a project path was set. Without it, the
                    // controller steps run in sequence and StartIdeaDRD gets the path those steps
                    // produced.
                    if (importSettings.UseWizard)
                    {
                        ISettings<GeneralSettings> generalSettings = GetGeneralSettings();
                        var data = new SyneLin.Wizard.BIMWizardVMDRDesign(newTempProject.ServiceInputParam, generalSettings,"");

                        var controler = new DRDWizardController(data,  GALVENO.IDEAStructureType.ConnectionDesigner, null);
                        data.Controler = controler;

                        IntPtr wHandle = IntPtr.Zero; // Handle.
                        var wpfwizard = new SyneLin.Controls.Wizard(controler, wHandle, args =>
                        {
                            if (args.Result.HasValue && args.Result.Value)
                            {
                                if (!String.IsNullOrEmpty(data.ProjectPathName))
                                    SyneLin.DRDLink.IdeaDRDAppHelper.StartIdeaDRD(data.ProjectPathName);
                            }
                            else
                                fullprojFullName = null;

                        });
                        wpfwizard.Show(false);
                    }
                    else
                    {
                        ISettings<GeneralSettings> generalSettings = GetGeneralSettings();
                        BIMWizardVM data = new SyneLin.Wizard.BIMWizardVMDRDesign(newTempProject.ServiceInputParam, generalSettings, "");

                        var controler = new DRDWizardController(data,  GALVENO.IDEAStructureType.ConnectionDesigner, null);
                        data.Controler = controler;
                        controler.CreateIdeaProject();
                        data.InitIdeaProject();
                        controler.Finish();
                        SyneLin.DRDLink.IdeaDRDAppHelper.StartIdeaDRD(data.ProjectPathName);
                    }

                }
            }

            return fullprojFullName;
        }

        /// <summary>
        /// Callback-driven variant: myCreateIOM is wrapped as the wizard's IOM creator and the
        /// project is built from what it produces. A name of three or more characters becomes the
        /// output file name, so null or "ab" leaves it unset while "a.x" is kept. A null
        /// importSettings becomes a default ISDImportSettings, and CloseSM runs in the finally
        /// block on every branch and on exceptions.
        /// </summary>
        internal static void OpenIdeaDRD(Action<IIOMSettings, IDEAProgress> myCreateIOM, ISDImportSettings importSettings, bool startIdeaDRD, ref string nameOfFile)
        {
            LoadResources();

            var generatorModelDll = ReflectionTools.CreateInstance<IStructModelGenerator>(OpenModelGeneratorAssemblyName, OpenModelGeneratorClassName);

            string fullprojFullName = null;
            if (nameOfFile != null && nameOfFile.Length > 2)
                fullprojFullName = nameOfFile;

            if (importSettings == null)
                importSettings = new ISDImportSettings();

            ISettings<GeneralSettings> settings = GetGeneralSettings();
            var data = new SyneLin.Wizard.BIMWizardVMDRDesign(null, settings, "");
            data.IIOMSettings.FileName = fullprojFullName;

            try
            {
                if (importSettings.UseWizard)
                {
                    var creator = new BIMWizardVM.CreateIOM(myCreateIOM);
                    var controler = new DRDWizardController(data, GALVENO.IDEAStructureType.ConnectionDesigner, generatorModelDll, creator);
                    data.Controler = controler;

                    IntPtr wHandle = IntPtr.Zero; // Handle.
                    var wpfwizard = new SyneLin.Controls.Wizard(controler, wHandle, args =>
                    {
                        if (args.Result.HasValue && args.Result.Value)
                        {
                            if (!String.IsNullOrEmpty(data.ProjectPathName))
                                SyneLin.DRDLink.IdeaDRDAppHelper.StartIdeaDRD(data.ProjectPathName);
                        }
                        else
                            fullprojFullName = null;
                    });
                    wpfwizard.Show(false);
                    // nameOfFile receives fullprojFullName as it stands when Show returns: the
                    // name kept above, or null if the callback has already cleared it.
                    nameOfFile = fullprojFullName;
                }
                else
                {
                    var creator = new BIMWizardVM.CreateIOM(myCreateIOM);
                    var controler = new DRDWizardController(data, GALVENO.IDEAStructureType.ConnectionDesigner, generatorModelDll, creator);
                    data.Controler = controler;
                    controler.CreateIdeaDrdProject();

                    // The non-short-circuit & evaluates both operands; the launch needs both a
                    // non-empty project path and startIdeaDRD set to true.
                    if (!String.IsNullOrEmpty(data.ProjectPathName) & startIdeaDRD)
                        SyneLin.DRDLink.IdeaDRDAppHelper.StartIdeaDRD(data.ProjectPathName);
                }
            }
            finally
            {
                data.CloseSM();
            }
        }

        /// <summary>
        /// Builds the project straight from an already loaded OpenModel with no results, no IOM
        /// creator and no wizard, applying the same three-character rule to nameOfFile; this
        /// overload does not call LoadResources.
        /// </summary>
        internal static void OpenIdeaDRD(SyneLin.OpenModel.OpenModel openModel, string nameOfFile, bool startIdeaDRD = true)
        {
            var generatorModelDll = ReflectionTools.CreateInstance<IStructModelGenerator>(OpenModelGeneratorAssemblyName, OpenModelGeneratorClassName);


            ISettings<GeneralSettings> settings = GetGeneralSettings();
            var data = new SyneLin.Wizard.BIMWizardVMDRDesign(null, settings, "");
            data.IIOMSettings.FileName =  nameOfFile != null && nameOfFile.Length > 2 ? nameOfFile : null;

            try
            {
                var controler = new DRDWizardController(data, GALVENO.IDEAStructureType.ConnectionDesigner, generatorModelDll,null);
                data.Controler = controler;
                
                // generate model directly from iom, skip iom result and wizard
                controler.CreateDrdFromIom(openModel);

                if (startIdeaDRD && !String.IsNullOrEmpty(data.ProjectPathName))
                    SyneLin.DRDLink.IdeaDRDAppHelper.StartIdeaDRD(data.ProjectPathName);
            }
            finally
            {
                data.CloseSM();
            }
        }


        /// <summary>
        ///  Starts the detail design application with the project file as parameter. Watches the file for changes meanwhile.
        /// </summary>
        internal static void StartIdeaDRD(string conProjFileName, string cmd = null)
        {
            FileSystemEventHandler changedDelegate = new FileSystemEventHandler(NotifyTempProjChanged);
            FileSystemWatcher watcher = new FileSystemWatcher();
            // ConnectionLinkWorkingDir is null when DRDLink's static constructor skipped its
            // setup, and then the project file's own folder is watched; the filter limits events
            // to that one file name.
            watcher.Path = String.IsNullOrWhiteSpace(DRDLink.ConnectionLinkWorkingDir) ? Path.GetDirectoryName(conProjFileName) : DRDLink.ConnectionLinkWorkingDir;
            watcher.Filter = Path.GetFileName(conProjFileName);
            watcher.Changed += changedDelegate;
            watcher.EnableRaisingEvents = true;

            string exePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "IdeaDetail.exe");

            // The path is quoted so that spaces survive, and cmd is appended after a space: for
            // C:\Work dir\p.ideaCon and cmd -x the arguments are "C:\Work dir\p.ideaCon" -x.
            string arguments = string.Format("\"{0}\"", conProjFileName);
            if (!String.IsNullOrEmpty(cmd))
                arguments = string.Format("{0} {1}", arguments, cmd);

            ideaLogger.LogInformation($"Starting process IdeaBeam.exe '{exePath}' with arguments '{arguments}'.");

            try
            {
                // Process.Start returns once the process is launched, without waiting for it to
                // exit; disposing the Process object releases only the local handle, and a launch
                // failure is logged rather than rethrown.
                using (var p = new Process())
                {
                    ProcessStartInfo ps = new ProcessStartInfo(exePath, arguments);
                    p.StartInfo = ps;
                    p.Start();
                    ideaLogger.LogInformation($"IdeaBeam.exe has finished");
                }
            }
            catch (Exception ex)
            {
                ideaLogger.LogError("Starting of the IdeaBeam.exe failed", ex);
            }
            finally
            {
                // The watcher is switched off and disposed as soon as the launch attempt ends,
                // whether it succeeded or not.
                watcher.EnableRaisingEvents = false;
                watcher.Changed -= changedDelegate;
                watcher.Dispose();
            }

        }


        /// <summary>
        /// Called when the watched project file changes.
        /// </summary>
        private static void NotifyTempProjChanged(object sender, FileSystemEventArgs arg)
        {
            try
            {
            }
            catch
            {
            }
        }





        /// <summary>
        /// Creates a new project file through newTempProject.New() and lets the generator fill
        /// serviceInputParam through its ref argument using the given MPRL manager. When results
        /// are given, they are added too. If that leaves no analysis model, one is loaded from the
        /// first linear analysis descriptor at StructModelWorkingDirectory, then
        /// AnalysisModelDirectory, then RelativePath.
        /// </summary>
        internal static IServiceInputParam GenerateStructureModel(SyneLin.MPRL.IMprlManager mprl, IdeaProject newTempProject, SyneLin.OpenModel.OpenModel openModel, OpenModelResult result)
        {
            string fileName = newTempProject.New();
            // Here the generator is constructed directly with a PERST struct-model factory instead
            // of through reflection.
            var generatorModelDll = new SyneLin.StucturalModelFromOpenModel.IDEAOpenFormatModelGenerator(new SyneLin.IdeaProject.PerstStructModelFactory());



            // Generate the model

            GALVENO.Services.Common.IServiceInputParam serviceInputParam = null;
            generatorModelDll.OpenIdeaProjectFromIdeaOpenModel(openModel, "BeamTempProj", ref serviceInputParam, fileName, mprl, GALVENO.CountryCode.CloudEurope);

            if (result != null)
            {
                generatorModelDll.AddResultsIntoIdeaProjectFromIdeaOpenModelResult(result, serviceInputParam);
                if (serviceInputParam.AnalysisModel == null)
                {
                    var analysisModelDescriptor = serviceInputParam.StructuralModel.AnalysisModelManagerData.GetDescriptors(GALVENO.StructModel.AnalysisType.Linear).FirstOrDefault();
                    string analysisModelPath = Path.Combine(serviceInputParam.StructModelWorkingDirectory, DefaultFileNames.AnalysisModelDirectory, analysisModelDescriptor.RelativePath);
                    serviceInputParam.AnalysisModel = AnalysisModelK2.GetInstance(analysisModelPath);
                }
            }


            return serviceInputParam;
        }

        /// <summary>
        /// A null stream yields a default IdeaBeamImportSettings. Otherwise the stream is
        /// XML-deserialized, and with closeStream true it is disposed in the finally block even
        /// when deserialization throws.
        /// </summary>
        internal static IdeaBeamImportSettings GetImportSettings(Stream stream, bool closeStream)
        {
            IdeaBeamImportSettings result = null;

            if (stream == null)
            {

                result = new SyneLin.OpenModel.Beam.IdeaBeamImportSettings();
            }
            else
            {
                try
                {
                    System.Xml.Serialization.XmlSerializer myDeserializer = new System.Xml.Serialization.XmlSerializer(typeof(IdeaBeamImportSettings));
                    result = myDeserializer.Deserialize(stream) as IdeaBeamImportSettings;
                }
                finally
                {
                    if (closeStream)
                        stream.Dispose();
                }
            }

            return result;
        }

        /// <summary>
        /// Returns at once after the first complete run. WPF resources live on Application.Current,
        /// so an IDEAApp is created when the host has none; constructing an Application sets
        /// Application.Current.
        /// </summary>
        private static void LoadResources()
        {
            // we should not do this in original version, but this is class library, not application it has no Resx merged by default

            if (isResLoaded)
                return;

            if (System.Windows.Application.Current == null)
                new IDEAApp();


            // The assemblies are loaded from this assembly's folder before the merges, because the
            // pack URIs below name them as AssemblyName;component/... and must be resolvable.
            string filePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            Assembly.LoadFrom(Path.Combine(filePath, "CI.MainAppResources.dll"));
            Assembly.LoadFrom(Path.Combine(filePath, "CI.CommonUI.dll"));
            Assembly.LoadFrom(Path.Combine(filePath, "SyneLin.WsBase.dll"));
            Assembly.LoadFrom(Path.Combine(filePath, "AvalonDock.dll"));
            Assembly.LoadFrom(Path.Combine(filePath, "Fluent.dll"));
            Assembly.LoadFrom(Path.Combine(filePath, "Telerik.Windows.Controls.dll"));
            Assembly.LoadFrom(Path.Combine(filePath, "Telerik.Windows.Controls.RibbonView.dll"));
            Assembly.LoadFrom(Path.Combine(filePath, "Telerik.Windows.Controls.GridView.dll"));
            Assembly.LoadFrom(Path.Combine(filePath, "Telerik.Windows.Controls.Docking.dll"));
            Assembly.LoadFrom(Path.Combine(filePath, "Telerik.Windows.Controls.Input.dll"));


            // add these resource dictionaries from main app resource
            GALVENO.UI.Common.ResourceHelper.MergeDictionary(System.Windows.Application.Current.Resources.MergedDictionaries, "CI.MainAppResources;component/Themes/Silver.xaml", System.UriKind.Relative);
            // Dictionaries are appended in this order, and in WPF a later merged dictionary wins
            // when keys collide, so the style files merged last take precedence.
            GALVENO.UI.Common.ResourceHelper.MergeDictionary(System.Windows.Application.Current.Resources.MergedDictionaries, "CI.MainAppResources;component/Converters/Converters.xaml", System.UriKind.Relative);

            GALVENO.UI.Common.ResourceHelper.MergeDictionary(System.Windows.Application.Current.Resources.MergedDictionaries, "CI.CommonUI;component/CommonUIDictionary.xaml", System.UriKind.Relative);
            GALVENO.UI.Common.ResourceHelper.MergeDictionary(System.Windows.Application.Current.Resources.MergedDictionaries, "CI.CommonUI;component/CommonUIComboBoxDictionary.xaml", System.UriKind.Relative);

            GALVENO.UI.Common.ResourceHelper.MergeDictionary(System.Windows.Application.Current.Resources.MergedDictionaries, "SyneLin.WsBase;component/Controls/Ws/StyleCommon.xaml", System.UriKind.Relative);
            GALVENO.UI.Common.ResourceHelper.MergeDictionary(System.Windows.Application.Current.Resources.MergedDictionaries, "CI.CommonUI;component/UI/Styles/StyleWPF.xaml", System.UriKind.Relative);

            isResLoaded = true;
        }

        /// <summary>
        /// With OnExplicitShutdown the application object stays alive until Shutdown is called,
        /// instead of ending when its last window, such as the wizard, closes.
        /// </summary>
        public class IDEAApp : System.Windows.Application
        {
            public IDEAApp()
                : base()
            {
                this.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            }
        }

        /// <summary>
        /// Runs the headless controller sequence CreateIdeaProject, InitIdeaProject and Finish for
        /// a callback-built model, with the same three-character name rule; it does not start the
        /// external application.
        /// </summary>
        internal static void IdeaDRDTest(Action<IIOMSettings, IDEAProgress> myCreateIOM, ref string nameOfFile)
        {
            LoadResources();


            var generatorModelDll = ReflectionTools.CreateInstance<IStructModelGenerator>(OpenModelGeneratorAssemblyName, OpenModelGeneratorClassName);

            string fullprojFullName = null;
            if (nameOfFile != null && nameOfFile.Length > 2)
                fullprojFullName = nameOfFile;

            ISettings<GeneralSettings> settings = GetGeneralSettings();
            var data = new SyneLin.Wizard.BIMWizardVMDRDesign(null, settings, "");

            data.IIOMSettings.FileName = fullprojFullName;
            var creator = new BIMWizardVM.CreateIOM(myCreateIOM);
            var controler = new DRDWizardController(data, GALVENO.IDEAStructureType.ConnectionDesigner, generatorModelDll, creator);
            data.Controler = controler;
            controler.CreateIdeaProject();

            data.InitIdeaProject();
            controler.Finish();
        }

        /// <summary>
        /// Each call builds a new service collection and provider, so nothing is cached between
        /// calls; the accessor is resolved for GeneralSettings with WindowsUserProvider and
        /// GeneralSettingsFactoryProvider as its providers.
        /// </summary>
        private static ISettings<GeneralSettings> GetGeneralSettings()
        {
            var services = new ServiceCollection();
            services.RegisterGeneralSettingsWindow();
            var serviceProvider = services.BuildServiceProvider();
            return serviceProvider.GetService<IServiceProvider>().GetRequiredSettingsAccessor<GeneralSettings, WindowsUserProvider, GeneralSettingsFactoryProvider>();
        }
    }
}
