/*
 * Starts a solver run from command-line arguments and carries it through to a Quit result.
 * ManagerInput.CreateManagerInput first resolves the program and working folders and sets up the
 * Serilog file log. The Manager constructor then turns the -caller value and the other switches
 * into the system kind and the set flags, and chooses a server address. Run starts a background
 * communication thread and waits for it to signal _WorkerStarted, then starts the manager_actions
 * reader. After that it either makes a single section call or loads the input and runs the minor
 * tasks. Messages go out through the actions queue, and requests arriving on manager_actions are
 * handled one at a time by ProcessActionAsync.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

using SolverMc;
using static SolverMc.AnalysesInfo;
using SolverMi;

using Serilog;
using Serilog.Events;

using static SolverM.NewCommunication;
using Action = SolverM.NewCommunication.Action;

namespace SolverM
{
    public partial class Manager
    {
        private static EventWaitHandle _communicationReady = new AutoResetEvent(false);

        public string Name;
        public bool FemBaseSectionCall;
        public bool ManagerSectionCall;
        /// <summary>
        /// The caller kind chosen in the constructor from the -caller argument. A VACATKO caller
        /// whose system argument is "RFEM" is mapped to FEM, not to RFEM.
        /// </summary>
        public enum e_system
        {
            RFEM, TORTETRA, FEM
        }
        public e_system system { get; private set; }
        /// <summary>
        /// forSolver only changes the TORTETRA name; any other system, FEM included, is reported as
        /// "RFEM".
        /// </summary>
        public static string GetSystemProString(e_system s, bool forSolver)
        {
            if (s == e_system.RFEM) return "RFEM";
            if (s == e_system.TORTETRA) 
            {
                if (forSolver) return "ESA";
                return "SEN"; 
            }
            return "RFEM";
        }

        /// <summary>
        /// True only when the caller is VACATKO. Run then skips logging OS and CPU info but still
        /// logs RAM info.
        /// </summary>
        public bool vacatko { get; private set; }

        /// <summary>
        /// Left at the enum's default unless a "tasks:sequential" or "tasks:parallel" token is
        /// present. If both are present, parallel wins because it is checked last.
        /// </summary>
        public VelkaData.parallelism_level tasks_parallelism_level { get; private set; }

        /// <summary>
        /// An empty string means no -input_file was given. The constructor, Run and
        /// ProcessActionAsync all test it against string.Empty, never against null.
        /// </summary>
        public string filePath { get; private set; } = string.Empty;

        public string ProgramFolder { get; private set; } = string.Empty;
        /// <summary>
        /// Each value is passed as the bit argument to Functions.BitIsSet, BitSet and BitClear on
        /// the integer set. The numbers are therefore positions inside one flag word, not values
        /// stored on their own.
        /// </summary>
        public enum e_set : int
        {
            ShowUi = 0,
            ConnectToExternalClient = 1,
            ConnectToServer = 2,
            StartServer = 3,
            ExeCall = 4,
            Debug = 5,
            SilentDebug = 6,
            ScriptJS = 7,
            CopyInputFile = 8,
            ManualStart = 9,
            RFemX = 10,
            _32bit = 11,
            Vacatko = 12,
            DoNotShowUi = 13
        }
        private string workingFolder = string.Empty;
        public string debugOutput = string.Empty;

        public string WorkingFolder
        {
            get { return this.workingFolder; }
            set { this.workingFolder = value; }
        }

        /// <summary>
        /// Flag word seeded from -set in the constructor and then changed by the caller and the
        /// other switches. The whole value is passed to NewCommunication and to MasterTasks.
        /// </summary>
        public int set { get; set; }

        public Communication.Address serverAddress { get; private set; } = null;

        /// <summary>
        /// Outgoing messages such as log text and client requests. The Manager fills this queue and
        /// hands it to NewCommunication.
        /// </summary>
        public MyQueue<Action> actions { get; private set; } = new MyQueue<Action>();
        /// <summary>
        /// Requests directed at the Manager. The same queue is handed to NewCommunication, and
        /// ReadQueue consumes it.
        /// </summary>
        public MyQueue<Action> manager_actions { get; private set; } = new MyQueue<Action>();

        /// <summary>
        /// Null until Run reaches the non-section branch, so ProcessActionAsync checks it for null
        /// before use.
        /// </summary>
        private MasterTasks masterTasks { get; set; } = null;
        private MinorTasks minorTasks { get; set; } = null;

        /// <summary>
        /// Replaced by the constructor argument when that is non-null. It controls the reader loop,
        /// the reader task and minorTasks.Run, and Run checks it to choose between Abort and OK.
        /// </summary>
        private CancellationTokenSource cts { get; set; } = new CancellationTokenSource();

        private ConcurrentDictionary<Guid, VelkaData> velkaDataD = new ConcurrentDictionary<Guid, VelkaData>();

        private ConcurrentDictionary<Guid, int> tasksGuidId = new ConcurrentDictionary<Guid, int>();
        private ConcurrentDictionary<Guid, Guid> tasksGuidVd = new ConcurrentDictionary<Guid, Guid>();

        /// <summary>
        /// Folder and file settings resolved from the arguments before a Manager is built. Creating
        /// one also reconfigures the global Serilog logger.
        /// </summary>
        public class ManagerInput
        {
            public string programFolder;
            public string workingFolder;
            public string filePath;
            public string name;
            /// <summary>
            /// Only the Debug bit of -set is read here, to choose the log level. If -input_file is
            /// "C:\w\beam.inp" and no -working_folder is given, the working folder becomes "C:\w"
            /// and the log goes to "C:\w\beam.sm_log".
            /// </summary>
            public static ManagerInput CreateManagerInput(List<string> args)
            {
                ManagerInput ven = new ManagerInput();
                LogEventLevel lvl = LogEventLevel.Information;
                int setM;
                if (int.TryParse(GetInputFromArgs("-set", args), out setM))
                {
                    if (Functions.BitIsSet(setM, (int)Manager.e_set.Debug)) lvl = LogEventLevel.Debug;
                }
                ven.filePath = GetInputFromArgs("-input_file", args);
                string log = "sm_.log";
                if (!string.IsNullOrWhiteSpace(ven.filePath))
                {
                    log = Path.GetFileNameWithoutExtension(ven.filePath) + ".sm_log";
                }
                ven.programFolder = GetInputFromArgs("-program_folder", args);
                ven.workingFolder = GetInputFromArgs("-working_folder", args);
                if (ven.programFolder == string.Empty) ven.programFolder = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                if (ven.workingFolder == string.Empty && ven.filePath != string.Empty)
                {
                    ven.workingFolder = Path.GetDirectoryName(ven.filePath);
                }
                else if (ven.workingFolder == string.Empty)
                {
                    // Without a working folder there is nowhere to put the run log, so the error
                    // is recorded in sm_.log beside the entry assembly before the throw. That
                    // fallback log keeps 5 rolled files instead of 10.
                    Log.Logger = new LoggerConfiguration()
                    .MinimumLevel.Is(lvl)
                    .WriteTo.Async(a => a.File(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "sm_.log"), outputTemplate: "{Timestamp:yyyy/MM/dd HH:mm:ss.fff} [{Level:u3}] {Message:lj}{NewLine}{Exception}", encoding: System.Text.Encoding.Unicode, shared: true, rollingInterval: Serilog.RollingInterval.Infinite, flushToDiskInterval: null, fileSizeLimitBytes: 10485760, rollOnFileSizeLimit: true, retainedFileCountLimit: 5))
                    .CreateLogger();

                    throw new Exception("Unable to define working directory! " + string.Join(" ", args));
                }
                // The log file rolls at 10485760 bytes (10 MiB). It is opened shared, so several
                // processes writing to the same working folder can append to it.
                Log.Logger = new LoggerConfiguration()
                .MinimumLevel.Is(lvl)
                .WriteTo.Async(a => a.File(Path.Combine(ven.workingFolder, log), outputTemplate: "{Timestamp:yyyy/MM/dd HH:mm:ss.fff} [{Level:u3}] {Message:lj}{NewLine}{Exception}", encoding: System.Text.Encoding.Unicode, shared: true, rollingInterval: Serilog.RollingInterval.Infinite, flushToDiskInterval: null, fileSizeLimitBytes: 10485760, rollOnFileSizeLimit: true, retainedFileCountLimit: 10))
                .CreateLogger();
                return ven;
            }
        }
        /// <summary>
        /// Argument order matters for the ShowUi bit. The caller case sets or clears it first, a
        /// section call clears it, -show_progress_window sets it, and DoNotShowUi clears it last,
        /// so DoNotShowUi always wins over the earlier steps. The debug prompt can still turn it
        /// back on afterwards.
        /// </summary>
        public Manager(CancellationTokenSource cts, ManagerInput managerInput, List<string> args)
        {
            this.filePath = managerInput.filePath;
            this.ProgramFolder = managerInput.programFolder;
            this.WorkingFolder = managerInput.workingFolder;

            if (cts != null) this.cts = cts;

            int set;
            var setS = GetInputFromArgs("-set", args);
            // A missing or non-numeric -set leaves set at 0, so no flags are on before the caller
            // switch runs.
            if (setS != string.Empty)
            {
                if (int.TryParse(setS, out set))
                {
                    this.set = set;
                }
            }

            // These are bare flags with no value after them, so List.Contains is used here rather
            // than GetInputFromArgs.
            this.FemBaseSectionCall = args.Contains("-fem_base_section");
            this.ManagerSectionCall = args.Contains("-manager_section");

            var callerS = GetInputFromArgs("-caller", args);
            // The -caller value is required and must be one of the five known names. Otherwise the
            // constructor throws, after showing a message box in non-silent debug mode.
            if (callerS == string.Empty)
            {
                if (Functions.BitIsSet(this.set, (int)Manager.e_set.Debug) && !Functions.BitIsSet(this.set, (int)Manager.e_set.SilentDebug))
                {
                    MessageBox.Show("Missing -caller Identification");
                }
                throw new Exception("Missing -caller Identification");
            }
            else
            {
                switch (callerS)
                {
                    case "FEM":
                        this.system = e_system.FEM;
                        this.set = Functions.BitSet(this.set, (int)e_set.ShowUi);
                        break;
                    case "Profiler":
                        this.system = e_system.FEM;
                        this.set = Functions.BitClear(this.set, (int)e_set.ShowUi);
                        break;
                    case "VACATKO":
                        this.set = Functions.BitSet(this.set, (int)e_set.Vacatko);
                        // The system name is the argument after the literal key "VACATKO", not
                        // after "-caller". A missing or unknown name falls back to FEM.
                        string systemS = GetInputFromArgs("VACATKO", args);
                        if (!String.IsNullOrEmpty(systemS))
                        {
                            switch (systemS)
                            {
                                case "RFEM": this.system = e_system.FEM; break;
                                case "TORTETRA": this.system = e_system.TORTETRA; break;
                                default: this.system = e_system.FEM; break;
                            }
                        }
                        else
                        {
                            this.system = e_system.FEM;
                        }
                        this.set = Functions.BitClear(this.set, (int)e_set.ShowUi);
                        this.vacatko = true;
                        // "_32bit" is matched as a bare token, without a leading dash.
                        if (args.Contains("_32bit")) this.set = Functions.BitSet(this.set, (int)e_set._32bit);
                        break;
                    case "RFEM":
                        this.system = e_system.RFEM;
                        this.set = Functions.BitClear(this.set, (int)e_set.ShowUi);
                        break;
                    case "TORTETRA":
                        this.system = e_system.TORTETRA;
                        break;
                    default:
                        if (Functions.BitIsSet(this.set, (int)Manager.e_set.Debug) && !Functions.BitIsSet(this.set, (int)Manager.e_set.SilentDebug))
                        {
                            MessageBox.Show("Unknown -caller.");
                        }
                        throw new Exception("Unknown -caller.");
                }
            }

            // Section calls connect to an existing server without showing UI. Every other run
            // starts its own server.
            if (this.FemBaseSectionCall || this.ManagerSectionCall)
            {
                this.set = Functions.BitClear(this.set, (int)e_set.ShowUi);
                this.set = Functions.BitSet(this.set, (int)e_set.ConnectToServer);
            }
            else
            {
                this.set = Functions.BitSet(this.set, (int)e_set.StartServer);
            }

            if (args.Contains("-show_progress_window"))
            {
                this.set = Functions.BitSet(this.set, (int)e_set.ShowUi);
            }

            if (Functions.BitIsSet(this.set, (int)e_set.DoNotShowUi))
            {
                this.set = Functions.BitClear(this.set, (int)e_set.ShowUi);
            }

            // && binds tighter than ||, so this reads as: debugger attached, or Debug set without
            // SilentDebug.
            if (Debugger.IsAttached || Functions.BitIsSet(this.set, (int)e_set.Debug) && !Functions.BitIsSet(this.set, (int)e_set.SilentDebug))
            {
                if (!Functions.BitIsSet(this.set, (int)e_set.ShowUi))
                {
                    MessageBoxResult showUi = MessageBox.Show("Do You want to Show ProgressWindow?", "Solver Manager: Debug.", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
                    if (showUi == MessageBoxResult.Yes) this.set = Functions.BitSet(this.set, (int)e_set.ShowUi);
                }
            }

            // -set_socket, when present, replaces the address built from -ipaddress and -port. The
            // null check below shows that ConvertToAddress can return null.
            var ipAddress = GetInputFromArgs("-ipaddress", args);
            var port = GetInputFromArgs("-port", args);
            this.serverAddress = Communication.Address.ConvertToAddress(ipAddress, port);

            var IpV6AddressEndPoint = GetInputFromArgs("-set_socket", args);
            if (IpV6AddressEndPoint != string.Empty)
            {
                this.serverAddress = Communication.Address.ConvertToAddress(IpV6AddressEndPoint);
            }
            // ConnectToExternalClient is only set for RFEM or TORTETRA callers with an explicit
            // address; FEM and VACATKO runs never wait for an external client, even when an
            // address is given.
            if (this.serverAddress != null)
            {
                if ((this.system == e_system.RFEM) || (this.system == e_system.TORTETRA))
                {
                    this.set = Functions.BitSet(this.set, (int)e_set.ConnectToExternalClient);
                }
            }
            else if (Functions.BitIsSet(this.set, (int)e_set.StartServer))
            {
                this.serverAddress = new Communication.Address();
            }

            if (args.Contains("tasks:sequential")) this.tasks_parallelism_level = VelkaData.parallelism_level.Sequential;
            if (args.Contains("tasks:parallel")) this.tasks_parallelism_level = VelkaData.parallelism_level.Parallel;

            if (this.filePath != string.Empty)
            {
                this.Name = Path.GetFileNameWithoutExtension(this.filePath);
                // A file name containing a space is rejected, both in the Name and in any debug
                // message box.
                if (this.Name.Contains(' '))
                {
                    if (Functions.BitIsSet(this.set, (int)e_set.Debug) && !Functions.BitIsSet(this.set, (int)e_set.SilentDebug))
                    {
                        MessageBox.Show("Name of file \"" + this.Name + "\" contains spaces!");
                    }
                    throw new Exception("Name of file \"" + this.Name + "\" contains spaces!");
                }
            }
            else if (this.FemBaseSectionCall || this.ManagerSectionCall)
            {
                // Section calls cannot run without an input file. This message box is shown even
                // outside debug mode.
                MessageBox.Show("Missing -input_file!");
                throw new Exception("Missing -input_file!");
            }

            // In non-silent debug or ManualStart runs that are not section calls, the user may
            // wipe the working folder. Answering No returns from the constructor without further
            // changes.
            if ((Functions.BitIsSet(this.set, (int)e_set.Debug) && !Functions.BitIsSet(this.set, (int)e_set.SilentDebug)) || Functions.BitIsSet(this.set, (int)e_set.ManualStart))
            {
                if (!FemBaseSectionCall && !ManagerSectionCall)
                {
                    while (true)
                    {
                        MessageBoxResult del = MessageBox.Show("Delete content of Working folder:\"" + this.WorkingFolder, "Question - Debug", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes, MessageBoxOptions.DefaultDesktopOnly);
                        if (del == MessageBoxResult.Yes)
                        {
                            // The logger is closed first so that its open log file in the working
                            // folder does not block deletion.
                            Log.CloseAndFlush();
                            try
                            {
                                DirectoryInfo di = new DirectoryInfo(this.WorkingFolder);
                                foreach (FileInfo files in di.GetFiles()) files.Delete();
                                foreach (DirectoryInfo directories in di.GetDirectories()) directories.Delete(true);
                            }
                            catch (Exception e)
                            {
                                string info = "Could not delete content of folder " + this.WorkingFolder + "!" + Environment.NewLine + e.ToString();
                                del = MessageBox.Show(info, "Question - Debug - Try Again?", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes, MessageBoxOptions.DefaultDesktopOnly);
                                // Retrying goes back to the first question, so the user confirms
                                // the deletion again.
                                if (del == MessageBoxResult.Yes) continue;
                                else
                                {
                                    Console.WriteLine(info);
                                    throw new Exception(info);
                                }
                            }
                            break;
                        }
                        else
                        {
                            return;
                        }
                    }
                    // Recreates the logger that was closed above. The returned ManagerInput is not
                    // kept, because the folders were already copied.
                    ManagerInput.CreateManagerInput(args);
                }
            }
        }

        /// <summary>
        /// Manual reset, so once NewCommunication signals it, this stays signalled.
        /// </summary>
        private EventWaitHandle _WorkerStarted = new EventWaitHandle(false, EventResetMode.ManualReset);

        /// <summary>
        /// Returns a Quit that starts as ERROR and only becomes OK or Abort when every step
        /// finishes. Any exception is caught and stored in Quit.info, and masterTasks is disposed
        /// in every case.
        /// </summary>
        public async Task<Quit> Run()
        {
            Quit quit = new Quit(Quit.e_result.ERROR, "Error in Manager.Run()!");
            Log.Information("Manager start. (" + System.Reflection.Assembly.GetEntryAssembly()?.GetName().Version + ")");
            this.actions.EnqueueMy(new AddTextToLog("Manager start. (" + System.Reflection.Assembly.GetEntryAssembly()?.GetName().Version + ")" + Environment.NewLine));
            
            try
            {
                if (!FemBaseSectionCall && !ManagerSectionCall)
                {
                    if (!this.vacatko)
                    {
                        string osInfo;
                        if (Functions.OsInfo(out osInfo)) { Log.Information("OS>> {@osInfo}", osInfo); this.actions.EnqueueMy(new AddTextToLog("OS>> " + osInfo + Environment.NewLine)); };

                        string cpuInfo;
                        if (Functions.CpuInfo(out cpuInfo)) { Log.Information("CPU>> {@cpuInfo}", cpuInfo); this.actions.EnqueueMy(new AddTextToLog("CPU>> " + cpuInfo + Environment.NewLine)); };
                    }
                    string ramInfo;
                    if (Functions.RamInfo(out ramInfo)) { Log.Information("RAM>> {@ramInfo}", ramInfo); this.actions.EnqueueMy(new AddTextToLog("RAM>> " + ramInfo + Environment.NewLine)); };
                }

                // The communication object lives on its own background thread with en-US culture,
                // so it cannot keep the process alive once Run returns.
                new Thread(() =>
                    {
                        NewCommunication communication = new NewCommunication(this.cts, actions, manager_actions, serverAddress, system, set, WorkingFolder);
                        communication.StartProcessing(this._WorkerStarted).ConfigureAwait(false);
                    })
                    {
                        IsBackground = true,
                        CurrentCulture = new System.Globalization.CultureInfo("en-US", false),
                        Name = "Communication Thread"
                    }
                .Start();

                // Waits 5000 ms for the communication thread to report readiness. Under a debugger
                // the wait is unbounded (-1) so breakpoints do not trigger the timeout.
                int npOut = 5000;
                if (System.Diagnostics.Debugger.IsAttached) npOut = -1;
                if (!this._WorkerStarted.WaitOne(npOut))
                {
                    throw new Exception("Problem with Server, it was not initiated in time.");
                }

                // The reader starts only after the server is ready and runs as a long-running
                // task. Its result is not awaited, and StartReadQueue logs its own failures.
                Task.Factory.StartNew(() =>
                {
                    Thread.CurrentThread.Name = "Manager Communication Thread";
                    this.StartReadQueue();
                }, cts.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default).ConfigureAwait(false);

                Log.Information("Server started.");

                FortranFunctions.LoadFortranFunctions(this.ProgramFolder, false);
                FemPnLin.LoadFunctions(this.ProgramFolder);
                Log.Debug("External functions loaded.");

                // Signalled through the LoadExternalClient request, which also carries the value
                // 120. Run gives up after 125000 ms and throws, so the run ends as ERROR.
                AutoResetEvent event_ = new AutoResetEvent(false);
                if (Functions.BitIsSet(this.set, (int)e_set.ConnectToExternalClient))
                {
                    Log.Information("Listening to external client.");
                    this.actions.EnqueueMy(new LoadExternalClient(event_, 120));
                    if (!event_.WaitOne(125000))
                    {
                        this.actions.EnqueueMy(new AddTextToLog(Manager.GetSystemProString(this.system,false) + " did not connect." + Environment.NewLine));
                        this.actions.EnqueueMy(new AddTextToLogErr(Manager.GetSystemProString(this.system, false) + " did not connect." + Environment.NewLine));
                        throw new Exception(Manager.GetSystemProString(this.system, false) + " did not connect.");
                    }
                    Log.Information(Manager.GetSystemProString(this.system, false) + " connected.");
                    this.actions.EnqueueMy(new AddTextToLog(Manager.GetSystemProString(this.system, false) + " connected." + Environment.NewLine));
                    this.actions.EnqueueMy(new AddTextToLogErr(Manager.GetSystemProString(this.system, false) + " connected." + Environment.NewLine));
                }
                else
                {
                    Log.Information("Listening to clients.");
                    this.actions.EnqueueMy(new StartAcceptingClientsOnServer());
                }
                this.actions.EnqueueMy(new AddTextToLog("Server started." + Environment.NewLine));
                Mlink.SetMlink(WorkingFolder);
                Log.Information(Mlink.useSymbolicLink ? "Using symbolic links." : "Not able to use symbolic links.");
                // A section call skips MasterTasks and MinorTasks entirely. If the working folder
                // does not exist, nothing runs and the result is still OK.
                if (this.FemBaseSectionCall || this.ManagerSectionCall)
                {
                    if (Directory.Exists(this.WorkingFolder))
                    {
                        try
                        {
                            // A false result is logged as a warning, but the run continues and can
                            // still end OK. Only an exception fails it.
                            if (!await FemTors.CallWithFile(this.WorkingFolder, this.ProgramFolder, this.Name).ConfigureAwait(false))
                            {
                                Log.Error("Internal Error in: SectionCall -> FemTors.CallWithFile in dir:{@WorkingFolder}", this.WorkingFolder);
                                this.actions.EnqueueMy(new AddTextToLog("WARNING -> Some error in SectionCall -> see error log" + Environment.NewLine));
                                this.actions.EnqueueMy(new AddTextToLogErr("Internal Error in: SectionCall -> FemTors.CallWithFile!" + Environment.NewLine));
                            }
                        }
                        catch (Exception e)
                        {
                            string msg = "Exception in FemTors.CallWithFile!" + Environment.NewLine + e.ToString();
                            Log.Error(e, "Exception in FemTors.CallWithFile in dir:{@WorkingFolder}", this.WorkingFolder);
                            this.actions.EnqueueMy(new AddTextToLog("WARNING -> Some error in SectionCall -> see error log" + Environment.NewLine));
                            this.actions.EnqueueMy(new AddTextToLogErr("Internal Error in: SectionCall -> " + msg + Environment.NewLine));
                            quit.info = msg;
                            throw new Exception("Exception in FemTors.CallWithFile!", e);
                        }
                    }
                }
                else
                {
                    AnInfo anInfo;
                    // Writes version info only when none can be loaded for this Name from the
                    // working folder.
                    if (!AnInfo.TryLoadAnInfo(this.WorkingFolder, SolverMc.AnalysesInfo.e_type.Version, this.Name, null, out anInfo)) AnalysesInfo.WriteVersion(this.Name, this.WorkingFolder);

                    this.masterTasks = new MasterTasks(this.actions, this.WorkingFolder, this.ProgramFolder, this.set);
                    // The last argument tells MinorTasks whether the run had no input file.
                    this.minorTasks = new MinorTasks(this, this.masterTasks, this.filePath == string.Empty);

                    // The input is loaded before minorTasks.Run starts, so the tasks see it from
                    // their first step.
                    if (this.filePath != string.Empty)
                    {
                        Task LoadInputTask = this.masterTasks.LoadInput(new LoadInput(this.filePath));
                        await LoadInputTask.ConfigureAwait(false);
                        if (LoadInputTask.Status == TaskStatus.Faulted) throw new Exception("Exception in masterTasks.LoadInput()!", LoadInputTask.Exception);
                    }

                    Task MinorTasksTask = this.minorTasks.Run(this.cts.Token);
                    await MinorTasksTask.ConfigureAwait(false);
                    if (MinorTasksTask.Status == TaskStatus.Faulted) throw new Exception("Exception in minorTasks.Run()!", MinorTasksTask.Exception);
                }
                // A cancelled token leads to Abort instead of OK, even if both tasks finished
                // without error.
                if (cts.IsCancellationRequested)
                {
                    quit.SetAbort("Abort requested.");
                }
                else
                {
                    quit.SetOk();
                }
            }
            catch (Exception e)
            {
                quit.result = Quit.e_result.ERROR;
                quit.info = e.ToString();
                Log.Error(e.ToString());
            }
            finally
            {
                // Dispose runs even when Run failed early, and is skipped only when masterTasks
                // was never created.
                if (this.masterTasks != null) ((IDisposable)this.masterTasks).Dispose();
                this.actions.EnqueueMy(new AddTextToLog("Manager end." + Environment.NewLine));
            }
            return quit;
        }

        /// <summary>
        /// Processes manager_actions strictly one at a time, each action awaited before the next is
        /// dequeued. Cancellation is checked once per pass, after waiting for an item has ended.
        /// </summary>
        private async Task ReadQueue()
        {
            while (!this.cts.IsCancellationRequested)
            {
                while (this.manager_actions.IsEmpty) this.manager_actions.itemAdded.WaitOne();

                // TryDequeue can still fail if another consumer took the item, and in that case
                // the loop simply waits again.
                if (this.manager_actions.TryDequeue(out Action action))
                {
                    await this.ProcessActionAsync(action).ConfigureAwait(false);
                }
            }
        }
        /// <summary>
        /// Awaits the reader and swallows any exception. It then uses the task's Faulted status to
        /// log the failure and send it to both log outputs.
        /// </summary>
        private async Task StartReadQueue()
        {
            Task ReadQueueWrapper = ReadQueue();
            try { await ReadQueueWrapper.ConfigureAwait(false); } catch (Exception) { }
            if (ReadQueueWrapper.Status == TaskStatus.Faulted)
            {
                Log.Error(ReadQueueWrapper.Exception, "StartReadQueue failed!");
                this.actions.EnqueueMy(new AddTextToLog("WARNING!   StartReadQueue failed, see error log." + Environment.NewLine));
                this.actions.EnqueueMy(new AddTextToLogErr("StartReadQueue failed, exception: " + ReadQueueWrapper.Exception.ToString() + Environment.NewLine));
            }
        }

        /// <summary>
        /// Dispatches on the action's runtime type. Quit and any unmatched type are ignored.
        /// </summary>
        private async Task ProcessActionAsync(Action action)
        {
            if (action is Quit) { }
            else if (action is GetTaskId)
            {
                GetTaskId getTaskId = action as GetTaskId;
                if (this.minorTasks.TryGetMinorTaskId(getTaskId.guid, out int id))
                {
                    getTaskId.SetId(id);
                }
                else
                {
                    // Signalling without an id releases the waiter even when the guid is unknown,
                    // so a caller blocked on idSetEvent is not left hanging.
                    getTaskId.idSetEvent.Set();
                }
            }
            else if (action is GetTaskAndAnalysisId)
            {
                GetTaskAndAnalysisId getTaskId = action as GetTaskAndAnalysisId;
                if (this.minorTasks.TryGetMinorTaskAndAnalysisIds(getTaskId.guid, out int tId, out int? aId))
                {
                    getTaskId.SetIds(tId, aId);
                }
                else
                {
                    getTaskId.idSetEvent.Set();
                }
            }
            else if (action is LoadInput)
            {
                LoadInput li = action as LoadInput;
                // A LoadInput received before masterTasks exists, or during a section call, is
                // dropped.
                if (this.masterTasks != null)
                {
                    Task LoadInputTask = this.masterTasks.LoadInput(li);
                    await LoadInputTask.ConfigureAwait(false);
                    if (LoadInputTask.Status == TaskStatus.Faulted) throw new Exception("Exception in masterTasks.LoadInput() [ProcessActionAsync()]!", LoadInputTask.Exception);
                }
            }
            else if (action is MinorTaskEnd)
            {
                MinorTaskEnd mte = action as MinorTaskEnd;
                if (this.minorTasks != null)
                {
                    this.minorTasks.MinorTaskEnd(mte);
                }
            }
        }

        /// <summary>
        /// Returns the argument that follows the first occurrence of key. It returns string.Empty
        /// when args is null, when the key is missing, or when the key is the last argument.
        /// </summary>
        public static string GetInputFromArgs(string key, List<string> args)
        {
            string retVal = string.Empty;
            if (args != null)
            {
                // The loop stops one before the end so that args[i + 1] is always in range. For
                // ["-port", "5000"], n is 1, i = 0 matches and "5000" is returned; for ["-port"],
                // n is 0 and the loop never runs.
                for (int i = 0, n = args.Count - 1; i < n; i++)
                {
                    if (args[i] == key)
                    {
                        retVal = args[i + 1];
                        break;
                    }
                }
            }
            return retVal;
        }
    }
}
