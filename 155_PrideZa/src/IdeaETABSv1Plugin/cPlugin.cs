/*
 * Runs as a separate executable that attaches to a running CSi host and starts the BIM link for
 * its open model. Main creates the API helper, attaches by the process id given as the first
 * argument or through GetObject, and watches that process so the plugin exits with it. Initialize
 * opens the gRPC progress channel, derives a backup folder beside the model file, and blocks on
 * the runnable from CreateBimLink, which wires the importers through an Autofac container. The
 * outcome goes to the plugin callback and the exit code.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using Autofac;
using Autofac.Extensions.DependencyInjection;
using CSiAPIv1;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimApiLink.Results;
using PrideZa.BimImporter;
using PrideZa.CSiLink;
using PrideZa.CSiLink.Geometry;
using PrideZa.CSiLink.Importers;
using PrideZa.CSiLink.Utils;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Checks;
using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.Plugin;
using PrideZa.NetSetupHelper.Tools;
using Sentry;

namespace IdeaETABSv1Plugin {
    public class cPlugin {
        private const string ApplicationName = "ETABS";
        private const string ObjectString = "CSI.ETABS.API.ETABSObject";

        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("csiplugin.application");

        /// <summary>
        /// Wraps the same logger in the plugin logger interface that the gRPC client and the link
        /// builder take.
        /// </summary>
        private static readonly IPluginLogger pluginLogger = new PluginLogger(ideaLogger);

        private static IBimLinkFactory bimLinkFactory = new BimLinkFactory();

        public static int Main(string[] args) {
            // Disposed on every return from Main, including the early -1 returns.
            using var _ = InitializeDiagnostics();

            ideaLogger.LogInformation("Starting IdeaETABSv1Plugin.exe");

            // Registered before attaching, so failures outside the try blocks still show a message
            // box; the handler does not stop the process from terminating.
            AppDomain.CurrentDomain.UnhandledException += MyUnhandledExceptionHandler;

            // create API helper object
            cHelper myHelper;
            try {
                // Creating the helper is the first call into the CSi API; if it throws, nothing
                // else can work, so Main returns -1 at once.
                myHelper = new Helper();
                ideaLogger.LogDebug("{ApplicationName} api version: {OAPIVersionNumber}", ApplicationName, myHelper.GetOAPIVersionNumber());
            }
            catch (Exception ex) {
                ideaLogger.LogError("Cannot create an instance of the Helper object", ex);
                return -1;
            }

            // Try to get a running instance
            ideaLogger.LogDebug("App args: {args}", string.Join(",", args));
            var pid = 0;
            // The first argument, when present and numeric, is the host's process id. Example:
            // "4120" gives 4120, while "abc" or no arguments leaves 0.
            if (args.Length > 0 && !int.TryParse(args[0], out pid)) {
                pid = 0;
            }

            cOAPI mySapObject = null!;
            try {
                if (pid == 0) {
                    ideaLogger.LogDebug("Get object process {ApplicationName} (given process id is 0)", ApplicationName);
                    mySapObject = myHelper.GetObject(ObjectString);
                }
                else {
                    // A failure to attach by id is only a warning: mySapObject stays null, and the
                    // check below retries without the id.
                    try {
                        ideaLogger.LogDebug("Try to get object process {ApplicationName} with process id {pid}.", ApplicationName, pid);
                        mySapObject = myHelper.GetObjectProcess(ObjectString, pid);
                    }
                    catch (Exception ex) {
                        ideaLogger.LogWarning("Cannot get an existing instance of the {ApplicationName} object", ex, ApplicationName);
                        ideaLogger.LogDebug("Process id {pid}", pid);
                    }

                    if (mySapObject is null) {
                        ideaLogger.LogDebug("Getting base {ApplicationName} object.", ApplicationName);
                        mySapObject = myHelper.GetObject(ObjectString);
                    }
                }
            }
            catch (Exception ex) {
                ideaLogger.LogError("No running instance of the program found or failed to attach.", ex);
                return -1;
            }


            try {
                if (pid != 0) {
                    //this is main trick to avoid dead processes of ETBAS app
                    try {
                        ideaLogger.LogDebug("Observe process {pid}", pid);
                        Process process = Process.GetProcessById(pid);
                        // Exited is raised only when EnableRaisingEvents is true; the handler ends
                        // this process with code 0, so the plugin does not outlive the host.
                        process.EnableRaisingEvents = true;
                        process.Exited += (_, _) => {
                            ideaLogger.LogDebug("Process {pid} exited. Exit plugin too.", pid);
                            Environment.Exit(0);
                        };
                    }
                    catch (Exception ex) {
                        // GetProcessById throws when no process has that id; observing is
                        // optional, so the plugin logs it and keeps running.
                        ideaLogger.LogDebug("Observing of {pid} failed.", ex, pid);
                    }
                }

                cPluginCallback myPluginCallback = new PluginCallback();

                // An exception rethrown by Initialize reaches the catch below, which shows it and
                // returns -1.
                return Initialize(mySapObject.SapModel, myPluginCallback);
            }
            catch (Exception ex) {
                ideaLogger.LogError("Error running plugin:\n" + ex.Message, ex);
                MessageBox.Show("Error running plugin:\n" + ex.Message, "Idea ETABS plugin failed");
            }

            return -1;
        }

        private static void MyUnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e) {
            MessageBox.Show("Error running plugin:\n" + e.ExceptionObject, "Idea plugin failed");
        }

        /// <summary>
        /// Every registration is a singleton or a fixed instance, so all resolves share one set of
        /// objects. AsImplementedInterfaces lets the link find importers by interface, while
        /// ResultsImporter and Model resolve only by concrete type.
        /// </summary>
        private static IContainer BuildContainer(cSapModel sapModel, IProgressMessaging remoteApp) {
            ideaLogger.LogDebug("BuildContainer");
            var builder = new ContainerBuilder();
            builder.Register(x => sapModel);
            // These lambdas run at resolution, not here, so a null FrameObj or Results surfaces
            // then as an InvalidCastException.
            builder.Register(_ => sapModel.FrameObj ?? throw new InvalidCastException("Unable to get CSi geometry"));
            builder.Register(_ => sapModel.Results ?? throw new InvalidCastException("Unable to get CSi results"));
            builder.RegisterType<UnitConverter>().SingleInstance();
            builder.RegisterType<CrossSectionImporter>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<MaterialImporter>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<MemberImporter>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<NodeImporter>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<MembersGeometry>().SingleInstance();
            builder.RegisterType<MembersGeometryHookAdapter>().SingleInstance();
            builder.RegisterType<LoadCaseImporter>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<LoadGroupImporter>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<LoadCombinationImporter>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<ResultsImporter>().SingleInstance();
            builder.RegisterType<Model>().SingleInstance();
            builder.RegisterInstance(ideaLogger);
            builder.RegisterInstance(remoteApp);
            return builder.Build();
        }

        private static int Initialize(cSapModel sapModel, cPluginCallback pluginCallback) {
            try {
                var grpcBimHostingFactory = new GrpcBimHostingFactory();
                var progressMessaging = grpcBimHostingFactory.InitGrpcClient(pluginLogger);


                // Throws if the model file name cannot be read, which stops the run before any
                // link is built.
                var projectFolder = GetBackupFolder(sapModel);
                ideaLogger.LogInformation("Project folder set to path: '" + projectFolder + "'");

                // uses the RPC - UI should have already been shown otherwise deducting the bim will fail
                TaskExtensionWithUiThreadChecks.WaitForAwaiterResultOnNonUiThread(
                    CreateBimLink(sapModel, grpcBimHostingFactory, projectFolder, progressMessaging).Run());

                // Reported only after Run has completed, because the wait above blocks this thread
                // until then.
                pluginCallback.Finish(0);

                return 0;
            }
            catch (Exception ex) {
                ideaLogger.LogCritical("IdeaETABSv1Plugin.exe - failed\n", ex);

                // The failure code is recorded before rethrowing; Main then logs it again, shows a
                // message box and returns -1.
                pluginCallback.Finish(-1);

                throw;
            }
            finally {
                ideaLogger.LogInformation("IdeaETABSv1Plugin.exe - end");
            }
        }

        private static IDisposable InitializeDiagnostics(bool logToConsole = false) {
            return IdeaDiagnostics.Init("IdeaETABSPlugin.log", logToConsole, "<SENTRY_DSN>");
        }

        private sealed class PluginCallback : cPluginCallback {
            public int ErrorFlag { get; private set; }
            
            public bool Finished { get; private set; }

            /// <summary>
            /// Initialize calls this once, with 0 on success or -1 on failure.
            /// </summary>
            public void Finish(int iVal) {
                ErrorFlag = iVal;
                Finished = true;
            }
        }

        public static IApplicationBimRunnable CreateBimLink(cSapModel sapModel, IBimHostingFactory grpcBimHostingFactory, string projectFolder, IProgressMessaging progressMessaging) {
            ideaLogger.LogEventInformation(new ApplicationStartedEvent());
            
            // ref arguments must be definitely assigned, so the three outputs start empty and
            // GetProgramInfo fills them.
            var programName = string.Empty;
            var versionNo = string.Empty;
            var versionDetails = string.Empty;
            sapModel.GetProgramInfo(ref programName, ref versionNo, ref versionDetails);
            ideaLogger.LogInformation($"Detected running application: {programName} v{versionNo}, {versionDetails}");

            var checkbotLocation = GetCheckbotLocation();
            ideaLogger.LogInformation("Checkbot startup location set to path: '" + checkbotLocation + "'");
            //here we start container

            var container = BuildContainer(sapModel, progressMessaging);

            // Resolved once and passed as both importer hook and plugin hook; as a singleton, it
            // is the same instance any importer gets from the container.
            var membersGeometryHook = container.Resolve<MembersGeometryHookAdapter>();

            // Importers come from the Autofac container wrapped as a service provider, while
            // results come from the single registered ResultsImporter.
            var bimLink = bimLinkFactory.Create(ApplicationName, projectFolder)
                .WithBimHostingFactory(grpcBimHostingFactory)
                .WithPrideZa(checkbotLocation)
                .WithLogger(pluginLogger)
                .WithImporters(x => x.RegisterContainer(new AutofacServiceProvider(container)))
                .WithResultsImporters(x => x.RegisterImporter(container.Resolve<ResultsImporter>()))
                .WithImporterHook(membersGeometryHook)
                .WithPluginHook(membersGeometryHook)
                .WithBimHostingFactory(grpcBimHostingFactory);
            // Model comes from the same container, so any singleton it depends on is the instance
            // already given to the builder.
            return bimLink.Create(container.Resolve<Model>());
        }

        private static string GetCheckbotLocation() {
            // Searches for IdeaCheckbot.exe through NetFolderHelper, starting from this
            // executable's folder; a null directory name throws.
            return NetFolderHelper.FindNetFolder(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? throw new Exception("Unable to get checkbot app root folder."), "IdeaCheckbot.exe");
        }

        /// <summary>
        /// Example: model D:\Work\Tower 1..EDB gives D:\Work\PrideZa-Tower 1.
        /// </summary>
        private static string GetBackupFolder(cSapModel sapModel) {
            
            string path = null;
            try {
                // A NullReferenceException from this call is reported as an API communication
                // problem with re-registration advice; other exceptions pass through unchanged.
                path = sapModel.GetModelFilename(true);
            }
            catch (NullReferenceException) {
                throw new Exception("Communication with ETABS API could not be set. Check the registered version of API and try to unregister and register the ETABS again to possibly solve this issue.");
            }

            if (path == null) {
                throw new InvalidOperationException();
            }

            // Trailing commas, dots and spaces are cut from the bare name. Example: Model.v2,.EDB
            // gives Model.v2, which trims to Model.v2.
            char[] charsToTrim = { ',', '.', ' ' };
            var modelFilenameNoExtension = Path.GetFileNameWithoutExtension(path).TrimEnd(charsToTrim);
            var modelFolder = Path.GetDirectoryName(path) ?? throw new Exception("Unable to get backup folder.");
            return Path.Combine(modelFolder, "PrideZa-" + modelFilenameNoExtension);
        }
    }
}
