/*
 * Prepares and runs one unit of solver work. A MinorTask holds a leading VelkaData task, any tasks
 * merged into it, and the model data. TaskInfo turns the leading task into a run description:
 * folders, spec bits, result extensions, and the ordered solver stages with their progress ranges.
 * Callers build a TaskInfo, call SetWorkingFolder so the folder exists, then call Run. Run
 * dispatches to the mesher, the section tool or RunSolver and returns one success flag per task.
 * RunSolver starts one solver process per stage in series, logs RAM and time, and reads per-task
 * results back, while RequiredRam separately estimates memory from mesh size and analysis
 * settings.
 */
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using SolverMc;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

namespace SolverM
{
    /// <summary>
    /// Groups a leading VelkaData task with the tasks merged into it by TryAddAditionalTask.
    /// task[0] decides the type, guid, folders and settings of the whole run. The other entries add
    /// their ids, result extensions and success slots.
    /// </summary>
    public class MinorTask
    {
        public enum TaskStatus
        {
            Todo = 0,
            InProcess = 1,
            Done = 2,
            Error = 3
        }

        [Serializable]
        private class Command
        {
            public ECommand eCommand { get; set; }

            public string[] arg { get; set; }
        }

        private enum ECommand
        {
            Nexx = 0,
            Sprut = 1,
            Newmark = 2,
            Genex = 3,
            Copy = 4,
            Move = 5,
            Nepr = 6
        }

        /// <summary>
        /// A run description built once from a MinorTask. Most properties have private setters and
        /// are fixed by the constructor. WorkingFolder, spec, set and solverParts can still change
        /// later through SetWorkingFolder, TempWorkingFolderChange, SetSpec, SetSet and
        /// SetSolverParts.
        /// </summary>
        [Serializable]
        public class TaskInfo
        {
            public enum e_WF_call
            {
                initialization = 0,
                change = 1
            }

            /// <summary>
            /// SetSet passes each value's number as the bit index to Functions.BitSet on set. The
            /// constructor sets bits on spec with the same numbers; for example, bit 3 matches
            /// pasternak and is also the bit RunAnalysis tests to choose Run2dSoil.
            /// </summary>
            public enum e_spec
            {
                none = 0,
                phase_section = 1,
                soilin = 2,
                pasternak = 3,
                cyrcle_section = 4,
                gesu_mesh = 5,
                gesu_calculation = 6,
                patterns = 7,
                optimized_patterns = 8,
                autoAdaptiveMesh = 9,
                independentMesh = 10,
                autoAdaptiveMeshSlave = 11,
                /// <summary>Cutting patterns cut by the mesher's GenexCutW.</summary>
                CuttingPattern_GenexCutW = 12,
                /// <summary>Cutting patterns optimized by the mesher's GenexOPatternW.</summary>
                CuttingPattern_GenexOPatternW = 13
            }

            /// <summary>
            /// Result of GetMergeType. It stays None whenever the MinorTask holds a single task.
            /// </summary>
            public enum e_merge_type
            {
                None = 0,
                Probat = 1,
                Lin = 2
            }

            /// <summary>
            /// Backing field of WfId. It starts empty and is filled once in the constructor from
            /// GetWorkingFolderIdString.
            /// </summary>
            private string wfId = string.Empty;

            public e_merge_type analysisMergeType { get; private set; }

            /// <summary>
            /// Bit field built in the constructor from the leading task's kind and settings, then
            /// read by Run, RunAnalysis, RunSection and the folder-deletion rule. It starts at 0,
            /// gains bits only through Functions.BitSet, and is replaced outright only by SetSpec.
            /// </summary>
            public int spec { get; private set; }

            public string name { get; private set; }

            public Guid guid { get; private set; }

            /// <summary>
            /// Ids of every task in the MinorTask, in merge order. RunMesh reports its progress
            /// message for tasksIds[0] only.
            /// </summary>
            public List<int> tasksIds { get; private set; } = new List<int>();


            /// <summary>
            /// Filled only for a MinCurvatureTask, with the ids of its geological regions, and null
            /// for every other task. Run walks it for GeotechnicalSurfaces and uses one subfolder
            /// per id.
            /// </summary>
            public List<int> ids { get; private set; }

            public string MasterRootWorkingFolder { get; private set; }

            /// <summary>
            /// Derived from MasterRootWorkingFolder by the VelkaData object, or by
            /// CuttingPatternTask using the task guid. Every working folder of the run is placed
            /// inside it.
            /// </summary>
            public string RootWorkingFolder { get; private set; }

            /// <summary>
            /// Equals RootWorkingFolder until SetWorkingFolder appends the task's subfolder. Run
            /// may also point it temporarily at a deeper folder for geotechnical surfaces.
            /// </summary>
            public string WorkingFolder { get; private set; }

            public string ProgramFolder { get; private set; }

            public int nDigits { get; private set; }

            /// <summary>
            /// A standard numeric format string built from nDigits. With InDigits 3 it is "D3", so
            /// analysis id 7 becomes the extension "007".
            /// </summary>
            public string nDigitsFormat { get; private set; }

            public string logLineStart { get; private set; }

            /// <summary>
            /// Stays null until SetLog receives at least one path, so every use goes through the
            /// null-conditional operator.
            /// </summary>
            public List<Logger> logger;

            public Communication.Address serverAddress { get; set; }

            public string WfId
            {
                get
                {
                    return wfId;
                }
                private set
                {
                    wfId = value;
                }
            }

            /// <summary>
            /// Returns the first entry of extList, or an empty string when the list has none; the
            /// setter ignores its value. For a nonlinear static run of analyses 5 and 12 with
            /// nDigits 3, extList holds "005" and "012", so ext is "005". Run2dSoil appends ext to
            /// the SUPX file name.
            /// </summary>
            public string ext
            {
                get
                {
                    if (extList.Count > 0)
                    {
                        return extList[0];
                    }
                    return string.Empty;
                }
                private set
                {
                }
            }

            private List<string> extList { get; set; } = new List<string>();


            public e_task task { get; private set; }

            /// <summary>
            /// The system the caller passed in; GetDialogSet and GetSystemProString read it. It is
            /// separate from solver, which comes from the executable's file description.
            /// </summary>
            public Manager.e_system system { get; private set; }

            /// <summary>
            /// When true, SetWorkingFolder may reuse a folder name recorded in the stored analysis
            /// info instead of the computed one.
            /// </summary>
            public bool vacatko { get; private set; }

            public bool useAllCores { get; private set; }

            public MinorTasks.Resources resources { get; private set; }

            public Manager.e_system solver { get; private set; }

            /// <summary>
            /// Each entry is a solver stage, the fraction of overall progress where it starts, and
            /// the fraction it covers. CreateCalcTaskNew passes both fractions to the process as
            /// -scale_progress. Only analysis, mesh and MinCurvature tasks fill the list in the
            /// constructor; for other kinds it stays null unless SetSolverParts is called.
            /// </summary>
            private List<(SolverParts Item1, float Item2, float Item3)> solverParts { get; set; }

            public VelkaData.parallelism_level tasks_parallelism_level { get; private set; }

            /// <summary>
            /// Queue through which log lines, error-log lines and task messages are handed back to
            /// the caller while the run proceeds.
            /// </summary>
            public NewCommunication.MyQueue<NewCommunication.Action> actions { get; private set; }

            public int tasksCount { get; private set; }

            /// <summary>
            /// Bit field supplied by the caller. Bit 11 selects Solver.exe instead of Solver64.exe,
            /// and bits 5 and 6 together decide ShowMsgBox.
            /// </summary>
            public int set { get; private set; }

            /// <summary>
            /// Filled only for a SectionTask, from its section geometry, and passed unchanged to
            /// FemTors by RunSection.
            /// </summary>
            public (double E, double H)? femTorsEcc { get; private set; }

            public double femTorsUserDelta { get; private set; }

            /// <summary>
            /// Needs a MinorTask whose task list is non-empty, since list[0] is read straight away.
            /// Field order matters here. set is assigned before any ShowMsgBox call can read it,
            /// and nDigitsFormat is ready before the analysis branch formats extensions.
            /// </summary>
            public TaskInfo(MinorTask minorTask, VelkaData vd, string IWorkingFolder, string IProgramFolder, Manager.e_system Isystem, int InDigits, Communication.Address serverAdr, VelkaData.parallelism_level tasks_parallelism_level, bool vacatko, NewCommunication.MyQueue<NewCommunication.Action> actions, int set)
            {
                List<VelkaData.Task> list = minorTask.task;
                tasksCount = minorTask.task.Count;
                useAllCores = minorTask.useAllCores;
                resources = minorTask.resources;
                this.vacatko = vacatko;
                this.actions = actions;
                this.set = set;
                guid = list[0].guid;
                serverAddress = serverAdr;
                logLineStart = LogLineStart(list[0]);
                task = list[0].type;
                WfId = GetWorkingFolderIdString(list[0]);
                name = vd.name;
                MasterRootWorkingFolder = IWorkingFolder;
                // Non cutting-pattern tasks use the model's root folder. A cutting-pattern task
                // replaces it with a folder keyed by its own guid, so each pattern run gets its
                // own root.
                RootWorkingFolder = vd.GetRootWorkingFolder(MasterRootWorkingFolder);
                if (task == e_task.CuttingPattern)
                {
                    RootWorkingFolder = VelkaData.CuttingPatternTask.GetRootWorkingFolder(MasterRootWorkingFolder, guid.ToString());
                }
                nDigits = InDigits;
                nDigitsFormat = "D" + InDigits.ToString();
                WorkingFolder = RootWorkingFolder;
                analysisMergeType = GetMergeType(vd, list);
                this.tasks_parallelism_level = tasks_parallelism_level;
                ProgramFolder = IProgramFolder;
                system = Isystem;
                // Bit 11 of set clear gives "Solver64.exe", and bit 11 set gives "Solver.exe".
                // CreateCalcTaskNew builds the same name, so the executable checked here is the
                // one later started.
                string fileName = "Solver" + (Functions.BitIsSet(set, 11) ? "" : "64") + ".exe";
                string path = Path.Combine(IProgramFolder, fileName);
                // A missing executable stops construction: the path is shown in a message box when
                // ShowMsgBox allows it, and then the exception is thrown.
                if (!File.Exists(path))
                {
                    if (ShowMsgBox())
                    {
                        MessageBox.Show(path + " not found!");
                    }
                    throw new Exception(path + " not found!");
                }
                // The executable's embedded file description chooses the solver flavour. Only
                // "SolverExeRfem64" gives RFEM; any other description, "SolverExeEsa64" included,
                // gives TORTETRA.
                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(path);
                if (versionInfo.FileDescription == "SolverExeRfem64")
                {
                    solver = Manager.e_system.RFEM;
                }
                else
                {
                    if (versionInfo.FileDescription != "SolverExeEsa64")
                    {
                        solver = Manager.e_system.TORTETRA;
                    }
                    else
                    {
                        solver = Manager.e_system.TORTETRA;
                    }
                }
                list.ForEach(delegate(VelkaData.Task x)
                {
                    tasksIds.Add(x.id);
                });
                // Tests the leading task against each task type in turn. Discontinuity,
                // TransMatrices, NodalConstraints, CurveFitting and Clean tasks pass without spec
                // bits or solver parts. Any type not named in the chain throws "Unknown Task!".
                if (!(list[0] is VelkaData.AnalysisTask analysisTask))
                {
                    if (!(list[0] is VelkaData.MeshTask meshTask))
                    {
                        if (!(list[0] is VelkaData.CuttingPatternTask tt))
                        {
                            if (!(list[0] is VelkaData.SectionTask St))
                            {
                                if (!(list[0] is VelkaData.DiscontinuityTask) && !(list[0] is VelkaData.TransMatricesTask) && !(list[0] is VelkaData.NodalConstraintsTask) && !(list[0] is VelkaData.CurveFittingTask))
                                {
                                    if (!(list[0] is VelkaData.MinCurvatureTask Mt))
                                    {
                                        if (!(list[0] is VelkaData.CleanTask))
                                        {
                                            if (ShowMsgBox())
                                            {
                                                MessageBox.Show("Unknown Task!");
                                            }
                                            throw new Exception("Unknown Task!");
                                        }
                                    }
                                    else
                                    {
                                        // A MinCurvatureTask gets a single Nexx stage covering the
                                        // whole progress range. It also gets one id per geological
                                        // region and spec bit 5, which makes Run call RunMesh for
                                        // each region.
                                        solverParts = CreateSolverPartsArray(list[0]);
                                        ids = Mt.model.geological_regions.Select((VelkaData.Geotechnical_models.SurfaceGroup.SoilRegion f) => f.id).ToList();
                                        spec = Functions.BitSet(spec, 5);
                                    }
                                }
                            }
                            else
                            {
                                // A phased section sets bit 1, and section_type 6 sets bit 4.
                                // RunSection turns bit 4 back into the value 6 for FemTors.
                                if (St.sectionGeometry.phased_section)
                                {
                                    spec = Functions.BitSet(spec, 1);
                                }
                                if (St.sectionGeometry.section_type == 6)
                                {
                                    spec = Functions.BitSet(spec, 4);
                                }
                                femTorsEcc = St.sectionGeometry.ecc;
                                femTorsUserDelta = St.sectionGeometry.user_delta;
                            }
                        }
                        else
                        {
                            // Bits 7 and 8 record whether regular and optimized cutting patterns
                            // are present; either, both or neither may be set.
                            if (tt.pattern.Count > 0)
                            {
                                spec = Functions.BitSet(spec, 7);
                            }
                            if (tt.optimized_pattern.Count > 0)
                            {
                                spec = Functions.BitSet(spec, 8);
                            }
                        }
                    }
                    else
                    {
                        // A mesh task without an adaptive mesh gets an empty stage list here. With
                        // one, it gets a single Sprut stage whose range depends on the iteration.
                        solverParts = CreateSolverPartsArray(list[0]);
                        if (meshTask.adaptiveMesh != null)
                        {
                            // For a mesh task, bit 9 needs a positive iteration; iteration 0
                            // leaves it clear. SetWorkingFolder keeps an existing mesh folder only
                            // while bit 9 is set.
                            if (meshTask.adaptiveMesh.iteration > 0)
                            {
                                spec = Functions.BitSet(spec, 9);
                            }
                            // Bit 11 marks a task whose own guid appears among the adaptive mesh's
                            // slave tasks. Bits 9 and 11 can both be set here.
                            if (meshTask.adaptiveMesh?.slave_tasks.Any(((Guid, int) x) => x.Item1 == meshTask.guid) ?? false)
                            {
                                spec = Functions.BitSet(spec, 11);
                            }
                        }
                    }
                }
                else
                {
                    solverParts = CreateSolverPartsArray(list[0]);
                    // For an analysis with an adaptive mesh, exactly one of the two bits is set. A
                    // slave gets bit 11, and any other analysis gets bit 9 regardless of
                    // iteration.
                    if (analysisTask.analysis.adaptiveMesh != null)
                    {
                        if (analysisTask.analysis.adaptiveMesh.slave_tasks.Any(((Guid, int) x) => x.Item1 == analysisTask.guid))
                        {
                            spec = Functions.BitSet(spec, 11);
                        }
                        else
                        {
                            spec = Functions.BitSet(spec, 9);
                        }
                    }
                    // Modal, linear stability, spectral and time settings all return from the
                    // constructor inside this switch. Only static settings reach the geotechnical
                    // checks after it.
                    switch (analysisTask.analysis.settings)
                    {
                        case VelkaData.StaticAnalysisSettings t:
                            // A nonlinear static run, physical or with large deformations, stores
                            // one formatted extension per task that has an analysis id. Tasks
                            // without an id add nothing, so extList can be shorter than
                            // tasksCount. A linear static run stores a single empty extension
                            // shared by all tasks.
                            if (t.Physical_nonlinearity() || t.geometric_nonlinearity == VelkaData.geometric_nonlinearity.LargeDeformations)
                            {
                                for (int i = 0; i < list.Count; i++)
                                {
                                    int? analysisId = list[i].GetAnalysisId();
                                    if (analysisId.HasValue)
                                    {
                                        extList.Add(analysisId.Value.ToString(nDigitsFormat));
                                    }
                                }
                            }
                            else
                            {
                                extList.Add(string.Empty);
                            }
                            break;
                        case VelkaData.ModalAnalysis:
                        case VelkaData.LinearStabilityAnalysis:
                        case VelkaData.SpectralAnalysis:
                            extList.Add(string.Empty);
                            return;
                        case VelkaData.TimeAnalysis t2:
                            // A modal time analysis uses a single empty extension. Every other
                            // time analysis gets one zero-padded extension per task with an
                            // analysis id, as in the nonlinear static case.
                            if (t2 is VelkaData.TimeAnalysis.ModalTimeAnalysis)
                            {
                                extList.Add(string.Empty);
                                return;
                            }
                            for (int i = 0; i < list.Count; i++)
                            {
                                int? analysisId = list[i].GetAnalysisId();
                                if (analysisId.HasValue)
                                {
                                    extList.Add(analysisId.Value.ToString(nDigitsFormat));
                                }
                            }
                            return;
                        default:
                            if (ShowMsgBox())
                            {
                                MessageBox.Show("Unknown analysis type!!!");
                            }
                            throw new Exception("Unknown analysis type!!!");
                    }
                    // Soilin settings set bit 2 and Pasternak settings set bit 3. Bit 3 later
                    // sends RunAnalysis to Run2dSoil instead of a plain solver run.
                    if (analysisTask.analysis.geotechnicalSettings != null && analysisTask.analysis.geotechnicalSettings is VelkaData.GeotechnicalSoilinSettings)
                    {
                        spec = Functions.BitSet(spec, 2);
                    }
                    else if (analysisTask.analysis.geotechnicalSettings != null && analysisTask.analysis.geotechnicalSettings is VelkaData.GeotechnicalPasternakSettings)
                    {
                        spec = Functions.BitSet(spec, 3);
                    }
                }
            }

            public void SetSet(e_spec spec)
            {
                // Only adds a bit to set; nothing in TaskInfo clears a bit once set.
                set = Functions.BitSet(set, (int)spec);
            }

            /// <summary>
            /// Creates one Serilog logger per path. A null or empty list leaves logger unchanged.
            /// </summary>
            public void SetLog(List<string> logPaths)
            {
                if (logPaths != null && logPaths.Count > 0)
                {
                    logger = new List<Logger>(logPaths.Count);
                    for (int i = 0; i < logPaths.Count; i++)
                    {
                        // The minimum level is the lowest LogEventLevel that the static Log
                        // reports as enabled, so these loggers follow the global level. If the
                        // static logger enables no level at all, Min throws on the empty sequence.
                        logger.Add(new LoggerConfiguration().MinimumLevel.Is(Enum.GetValues(typeof(LogEventLevel)).Cast<LogEventLevel>().Where(Log.IsEnabled).Min()).WriteTo.Async(delegate (LoggerSinkConfiguration a)
                        {
                            // Writes through an async wrapper to a file shared between processes,
                            // with Unicode encoding. Writes are unbuffered, with a 1073741824-byte
                            // size limit, no rolling and one retained file.
                            a.File(logPaths[i], LogEventLevel.Verbose, "{Timestamp:yyyy/MM/dd HH:mm:ss.fff} [{Level:u3}] {Message:lj}{NewLine}{Exception}", null, 1073741824L, null, buffered: false, shared: true, null, RollingInterval.Infinite, rollOnFileSizeLimit: false, 1, Encoding.Unicode);
                        }).CreateLogger());
                    }
                }
            }

            public bool ShowMsgBox()
            {
                // Message boxes appear only when bit 5 of set is on and bit 6 is off; every other
                // combination stays silent and only throws or logs.
                return Functions.BitIsSet(set, 5) && !Functions.BitIsSet(set, 6);
            }

            /// <summary>
            /// A list of tasksCount false values. The runners start from it, so any task not proven
            /// successful reports false; for example, three merged tasks give false, false, false.
            /// </summary>
            public List<bool> GetDefaultResult()
            {
                List<bool> list = new List<bool>(tasksCount);
                for (int i = 0; i < tasksCount; i++)
                {
                    list.Add(item: false);
                }
                return list;
            }

            /// <summary>
            /// A single task, a spectral analysis or a non-analysis task yields None. For static
            /// settings the result starts as Probat. Linear geometry without physical nonlinearity
            /// turns it into Lin, or into None for a nonlinear stability analysis. SecondOrder and
            /// LargeDeformations keep Probat. For example, two linear static tasks with no section
            /// method give Lin; adding a section method gives Probat.
            /// </summary>
            public static e_merge_type GetMergeType(VelkaData VD, List<VelkaData.Task> task)
            {
                e_merge_type result = e_merge_type.None;
                if (task.Count > 1 && task[0] is VelkaData.AnalysisTask analysisTask && analysisTask.analysis.type != VelkaData.analysis_type.Spectral)
                {
                    VelkaData.AnalysisSettings settings = analysisTask.analysis.settings;
                    if (settings is VelkaData.StaticAnalysisSettings staticAnalysisSettings)
                    {
                        result = e_merge_type.Probat;
                        switch (staticAnalysisSettings.geometric_nonlinearity)
                        {
                            case VelkaData.geometric_nonlinearity.Linear:
                                if (!staticAnalysisSettings.Physical_nonlinearity())
                                {
                                    if (settings is VelkaData.NonlinearStabilityAnalysis)
                                    {
                                        result = e_merge_type.None;
                                    }
                                    else
                                    {
                                        result = e_merge_type.Lin;
                                    }
                                }
                                break;
                            case VelkaData.geometric_nonlinearity.SecondOrder:
                            case VelkaData.geometric_nonlinearity.LargeDeformations:
                                break;
                            default:
                                throw new Exception("Unknown geometric nonlinearity!!!");
                        }
                        // A section method, or time-dependent analysis with visco material
                        // parameters, forces Probat. The check on None keeps a nonlinear stability
                        // analysis at None even when these hold.
                        if ((VD.materials.Section_method != VelkaData.Materials.member_section_method.None || (analysisTask.analysis.timeDependent != null && VD.materialViscoParameters.material_visco_parameter.Count > 0)) && result != e_merge_type.None)
                        {
                            result = e_merge_type.Probat;
                        }
                    }
                    else if (!(settings is VelkaData.ModalAnalysis) && !(settings is VelkaData.LinearStabilityAnalysis))
                    {
                        throw new Exception("Unknown analysis type!!!");
                    }
                }
                return result;
            }

            public List<(SolverParts Item1, float Item2, float Item3)> GetCalculationSolverParts()
            {
                // Returns a new list without Nepr stages, so edits to the result do not touch
                // solverParts. It needs solverParts to be non-null.
                return solverParts.Where(((SolverParts Item1, float Item2, float Item3) x) => x.Item1 != SolverParts.Nepr).ToList();
            }

            public void SetExt()
            {
            }

            public int GetDialogSet()
            {
                // Only TORTETRA gives dialog set 1.
                if (system != Manager.e_system.TORTETRA)
                {
                    return 0;
                }
                return 1;
            }

            /// <summary>
            /// Builds the log prefix: task id 4 gives "Task 4: " followed by the type and id text.
            /// Ids of zero or below give "Internal Task: " instead.
            /// </summary>
            public static string LogLineStart(VelkaData.Task t)
            {
                string text = "Task " + t.id.ToString() + ": ";
                if (t.id <= 0)
                {
                    text = "Internal Task: ";
                }
                text += VelkaData.Task.GetTypeAndId(t);
                return text;
            }

            public static string LogLineStart(List<VelkaData.Task> t)
            {
                return string.Empty + VelkaData.Task.GetTypeAndId(t);
            }

            /// <summary>
            /// Computes the subfolder name from the task kind and WfId, optionally swaps it for a
            /// recorded one, then creates the folder through the private overload. That overload
            /// may first delete an older folder of the same name.
            /// </summary>
            public void SetWorkingFolder(List<VelkaData.Task> task = null)
            {
                string text = string.Empty;
                text = GetWorkingFolder(this.task, task, WfId);
                // The recorded folder is considered only when vacatko is set, a task list is
                // given, the leading task's info type is Task, its info loads, and the recorded
                // folder does not exist on disk.
                if (vacatko && task != null && AnalysesInfo.TryGetAnInfoType(task[0], out var type) && type == SolverMc.AnalysesInfo.e_type.Task && SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(RootWorkingFolder, type, name, task[0].GetInternalId(), out var anInfo) && !Directory.Exists(anInfo.folder))
                {
                    bool flag = true;
                    // The recorded name is reused only if every task in the list loads its info
                    // and all of them record the same folder; the first mismatch stops the loop.
                    foreach (VelkaData.Task item in task)
                    {
                        flag = SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(RootWorkingFolder, type, name, item.GetInternalId(), out var anInfo2) && anInfo2.folder == anInfo.folder;
                        if (!flag)
                        {
                            break;
                        }
                    }
                    if (flag)
                    {
                        // Strips the root and every separator from the recorded path.
                        // "<root>\A_12" becomes "\A_12" and then "A_12"; a nested "x\y" would
                        // become "xy".
                        string oldValue = anInfo.folder.Replace(RootWorkingFolder, "");
                        char directorySeparatorChar = Path.DirectorySeparatorChar;
                        text = oldValue.Replace(directorySeparatorChar.ToString(), "");
                    }
                }
                SetWorkingFolder(text, e_WF_call.initialization, this.task);
            }

            /// <summary>
            /// Returns the subfolder name relative to the root for the given task kind. Clean gives
            /// an empty name, and any kind not listed throws.
            /// </summary>
            public static string GetWorkingFolder(e_task calcTask, List<VelkaData.Task> task, string workingFolderId)
            {
                string text = string.Empty;
                switch (calcTask)
                {
                    case e_task.Analysis:
                        {
                            VelkaData.AnalysisTask analysisTask = (VelkaData.AnalysisTask)task[0];
                            // Merged runs, and analyses whose id is missing or below 1, use the
                            // result extension folder name plus "_" and the leading task's guid,
                            // so their folder is unique to that guid.
                            if (task.Count > 1 || !(analysisTask.GetAnalysisId() >= 1))
                            {
                                text = analysisTask.GetResultExtFolderName() + "_" + task[0].guid.ToString();
                            }
                            else
                            {
                                // Folder names are held to 38 characters. room is what is left for
                                // the tag after "<ext>_<id>"; for example, a 10-character prefix
                                // leaves 28 characters.
                                int room = 38 - (text = analysisTask.GetResultExtFolderName() + "_" + analysisTask.GetAnalysisId()).Length;
                                if (room > 0 && !string.IsNullOrWhiteSpace(analysisTask.analysis.tag))
                                {
                                    string tag = Functions.RemoveDiacritics(analysisTask.analysis.tag.Trim());
                                    // Invalid file-name characters, the dot and any non-ASCII
                                    // character are each replaced by '_' in safe_chars, keeping
                                    // the tag's length.
                                    HashSet<char> replChars = Path.GetInvalidFileNameChars().Union(new char[1] { '.' }).ToHashSet();
                                    char[] safe_chars = tag.ToCharArray().Select((char x) => (!replChars.Contains(x) && x <= '\u007f') ? x : '_').ToArray();
                                    char[] tag_chars = tag.ToCharArray();
                                    // Working backwards from the last kept position, replaced
                                    // characters become spaces until an unchanged one is met. The
                                    // Trim below then drops them. For example, room 5 and tag
                                    // "ab.c?" give "ab_c_", then "ab_c ", then "ab_c". A window
                                    // made only of replaced characters trims to empty and leaves a
                                    // trailing "_".
                                    for (int k = Math.Min(room, safe_chars.Length) - 1; k > -1; k--)
                                    {
                                        if (tag_chars[k] == safe_chars[k])
                                        {
                                            break;
                                        }
                                        safe_chars[k] = ' ';
                                    }
                                    string cut_tag = Functions.RemoveDiacritics(new string(safe_chars, 0, Math.Min(room, safe_chars.Length)).Trim());
                                    text = text + "_" + cut_tag;
                                }
                            }
                            break;
                        }
                    case e_task.Mesh:
                    case e_task.CuttingPattern:
                        // Mesh and cutting-pattern tasks share the same fixed mesh folder name. A
                        // cutting pattern still stays apart, because its RootWorkingFolder is
                        // keyed by guid.
                        text = SolverMc.Manager.WorkingFolders.Mesh;
                        break;
                    case e_task.Section:
                        text = ((VelkaData.SectionTask)task[0]).sectionGeometry.WorkingFolderPath();
                        break;
                    case e_task.Discontinuity:
                        // Each discontinuity gets its own folder, the fixed name followed by the
                        // discontinuity id held in WfId.
                        text = SolverMc.Manager.WorkingFolders.Discontinuity + workingFolderId;
                        break;
                    case e_task.TransMatrices:
                        text = SolverMc.Manager.WorkingFolders.TransMatrices;
                        break;
                    case e_task.NodalConstraints:
                        text = SolverMc.Manager.WorkingFolders.NodalConstraints;
                        break;
                    case e_task.CurveFitting:
                        text = SolverMc.Manager.WorkingFolders.CurveFitting;
                        break;
                    case e_task.GeotechnicalSurfaces:
                        {
                            VelkaData.MinCurvatureTask minCurvatureTask = (VelkaData.MinCurvatureTask)task[0];
                            text = SolverMc.Manager.WorkingFolders.GeotechnicalSurfaces + minCurvatureTask.model.id;
                            break;
                        }
                    default:
                        throw new Exception("Unknown Task!");
                    // The empty name leaves WorkingFolder equal to RootWorkingFolder, which the
                    // private SetWorkingFolder never deletes.
                    case e_task.Clean:
                        break;
                }
                return text;
            }

            /// <summary>
            /// Only repoints WorkingFolder; the folder is neither created nor checked. Run sets it
            /// back after its geotechnical loop.
            /// </summary>
            public void TempWorkingFolderChange(string newDir)
            {
                WorkingFolder = newDir;
            }

            public void SetSpec(int newSpec)
            {
                spec = newSpec;
            }

            /// <summary>
            /// Sets WorkingFolder to the root combined with folder. On initialization it may delete
            /// an existing folder and then always creates it; on change it only repoints. Any other
            /// call value throws after an optional message box.
            /// </summary>
            private void SetWorkingFolder(string folder, e_WF_call call, e_task task_type)
            {
                WorkingFolder = Path.Combine(RootWorkingFolder, folder);
                switch (call)
                {
                    case e_WF_call.initialization:
                        // NodalConstraints, CurveFitting and GeotechnicalSurfaces folders, and
                        // mesh folders while spec bit 9 is set, are kept with their contents. So
                        // is the root itself. Every other existing folder is deleted recursively
                        // so the run starts empty.
                        if (task_type != e_task.NodalConstraints && task_type != e_task.CurveFitting && task_type != e_task.GeotechnicalSurfaces && (task_type != e_task.Mesh || !Functions.BitIsSet(spec, 9)) && WorkingFolder != RootWorkingFolder && Directory.Exists(WorkingFolder))
                        {
                            try
                            {
                                Directory.Delete(WorkingFolder, recursive: true);
                            }
                            catch (Exception ex)
                            {
                                // A failed delete is reported in a message box when allowed and on
                                // the console, then rethrown with the original exception text
                                // included.
                                string text = "Could not delete folder " + WorkingFolder + "!" + Environment.NewLine + ex.ToString();
                                if (ShowMsgBox())
                                {
                                    MessageBox.Show(text);
                                }
                                Console.WriteLine(text);
                                throw new Exception(text);
                            }
                        }
                        Directory.CreateDirectory(WorkingFolder);
                        break;
                    default:
                        if (ShowMsgBox())
                        {
                            MessageBox.Show("Unexpected enum " + call.ToString());
                        }
                        throw new Exception("Unexpected enum " + call.ToString());
                    case e_WF_call.change:
                        break;
                }
            }

            /// <summary>
            /// Gives the id that names the working folder. It is the analysis id, the discontinuity
            /// id, or for a section the original id when present, else the section id; the listed
            /// helper task kinds give an empty string.
            /// </summary>
            public string GetWorkingFolderIdString(VelkaData.Task calcTask)
            {
                string result;
                switch (calcTask)
                {
                    case VelkaData.AnalysisTask analysisTask:
                        result = analysisTask.analysis.id.ToString();
                        break;
                    case VelkaData.MeshTask _:
                    case VelkaData.CuttingPatternTask _:
                        result = string.Empty;
                        break;
                    case VelkaData.SectionTask sectionTask:
                        result = ((!sectionTask.sectionGeometry.id_org.HasValue) ? sectionTask.sectionGeometry.id : sectionTask.sectionGeometry.id_org.GetValueOrDefault()).ToString();
                        break;
                    case VelkaData.DiscontinuityTask discontinuityTask:
                        result = discontinuityTask.discontinuity.id.ToString();
                        break;
                    case VelkaData.CleanTask _:
                        result = string.Empty;
                        break;
                    case VelkaData.TransMatricesTask _:
                        result = string.Empty;
                        break;
                    case VelkaData.NodalConstraintsTask _:
                        result = string.Empty;
                        break;
                    case VelkaData.CurveFittingTask _:
                        result = string.Empty;
                        break;
                    case VelkaData.MinCurvatureTask _:
                        result = string.Empty;
                        break;
                    default:
                        if (ShowMsgBox())
                        {
                            MessageBox.Show("Unknown Task!");
                        }
                        throw new Exception("Unknown Task!");
                }
                return result;
            }

            public string GetSystemProString()
            {
                return Manager.GetSystemProString(system, true);
            }

            public void SetSolverParts(List<(SolverParts, float, float)> sp)
            {
                solverParts = sp;
            }
        }

        /// <summary>
        /// The leading task. Reading it with an empty list throws from the index. The setter
        /// accepts a value only while the list is empty, so the constructor can set it once;
        /// further tasks come in through TryAddAditionalTask.
        /// </summary>
        public VelkaData.Task Task
        {
            get
            {
                return task[0];
            }
            private set
            {
                if (task.Count > 0)
                {
                    throw new Exception("Forbidden acces to MinorTask.Task element");
                }
                task.Add(value);
            }
        }

        public VelkaData.VD_data vd { get; private set; }

        public int set { get; set; }

        public List<VelkaData.Task> task { get; private set; } = new List<VelkaData.Task>();


        /// <summary>
        /// Copied into TaskInfo.useAllCores when a run description is built.
        /// </summary>
        public bool useAllCores;

        public bool limitedRam;

        public MinorTasks.Resources resources { get; set; } = new MinorTasks.Resources();


        /// <summary>
        /// Guid of the MinorTask this one was merged into; set by TryAddAditionalTask and cleared
        /// by ReverseMerging.
        /// </summary>
        private Guid? orgTaskMovedTo;

        public MinorTask()
        {
        }

        public MinorTask(VelkaData.Task task, VelkaData.VD_data vd)
        {
            Task = task;
            this.vd = vd;
        }

        public void SetVd(VelkaData.VD_data vd)
        {
            this.vd = vd;
        }

        /// <summary>
        /// Looks up the task by guid in the master task's model and wraps it with the master's
        /// model data. The lookup's behaviour for an unknown guid is that of GetTask.
        /// </summary>
        public static MinorTask CreateMinorTask(MasterTask mt, Guid guid)
        {
            return new MinorTask(mt.vd.vd.tasks.GetTask(guid), mt.vd);
        }

        private Action UpdateMasterVdBuffer { get; set; }

        /// <summary>
        /// Mesh, Section, NodalConstraints and CurveFitting tasks end by refreshing the model data
        /// buffer. The other listed kinds return without it, and an unlisted kind throws
        /// NotImplementedException.
        /// </summary>
        public void CallAtTheEnd()
        {
            switch (Task.type)
            {
                case e_task.Mesh:
                    break;
                case e_task.Section:
                    break;
                case e_task.NodalConstraints:
                    break;
                case e_task.CurveFitting:
                    break;
                case e_task.Analysis:
                case e_task.Clean:
                case e_task.Discontinuity:
                case e_task.TransMatrices:
                case e_task.CuttingPattern:
                case e_task.GeotechnicalSurfaces:
                    return;
                default:
                    throw new NotImplementedException("Unsupported task type: " + Task.type.ToString() + "!");
            }
            vd.UpdateVdBuffer();
        }

        /// <summary>
        /// Appends the other MinorTask's leading task to this one and stamps the other with this
        /// leading guid. It returns false without change when this MinorTask holds no task. A
        /// MinorTask already stamped once throws instead of being merged a second time.
        /// </summary>
        public bool TryAddAditionalTask(MinorTask t)
        {
            bool result = false;
            if (task.Count > 0)
            {
                task.Add(t.Task);
                if (t.orgTaskMovedTo.HasValue)
                {
                    throw new Exception("Error during MinorTask merging, MinorTask guid " + t.Task.guid + " was merged with more than 1 another MinorTask, to " + t.orgTaskMovedTo.Value.ToString() + " and now trying to merge to " + Task.guid + "!");
                }
                t.orgTaskMovedTo = Task.guid;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Drops every merged task and keeps only the leading one. It clears this object's own
        /// stamp; the stamps written into the other MinorTasks by TryAddAditionalTask stay as they
        /// are.
        /// </summary>
        public void ReverseMerging()
        {
            if (task.Count > 1)
            {
                task.RemoveRange(1, task.Count - 1);
            }
            orgTaskMovedTo = null;
        }

        /// <summary>
        /// When VelkaData.Modify reports a change, vd is replaced by data built without a buffer
        /// and the elapsed time is returned in the "c" format. Otherwise modificationTime stays
        /// empty. The return value is true on every path.
        /// </summary>
        public bool Modify(out string modificationTime)
        {
            modificationTime = string.Empty;
            DateTime now = DateTime.Now;
            if (VelkaData.Modify(vd, task, out var vdd))
            {
                vd = VelkaData.VD_data.CreateVD_dataWithoutBuffer(vdd);
                modificationTime = DateTime.Now.Subtract(now).ToString("c");
            }
            return true;
        }

        public static bool CreateMinorTask(VelkaData.Task task, VelkaData vd, out MinorTask t)
        {
            t = null;
            return false;
        }

        /// <summary>
        /// Chooses the solver stages and their progress ranges for a task. Each tuple is the stage,
        /// its progress start and its progress share. Section and unlisted kinds throw, and
        /// discontinuity, trans-matrix and non-adaptive mesh tasks get an empty list.
        /// </summary>
        private static List<(SolverParts, float, float)> CreateSolverPartsArray(VelkaData.Task task)
        {
            List<(SolverParts, float, float)> list = new List<(SolverParts, float, float)>(0);
            switch (task)
            {
                case VelkaData.AnalysisTask analysisTask:
                    switch (analysisTask.analysis.settings)
                    {
                        case VelkaData.SpectralAnalysis spectralAnalysis:
                            {
                                // A spectral analysis with neither eccentricity nor residual
                                // method runs FemDynam alone over the full range. Otherwise
                                // FemDynam takes 0 to 0.6, then Nexx and Sprut each take 0.2.
                                if (spectralAnalysis.Eccentricity == null && !spectralAnalysis.Method.Residual)
                                {
                                    return new List<(SolverParts, float, float)>(1)
                                    {
                                        (SolverParts.FemDynam, 0f, 1f)
                                    };
                                }
                                return new List<(SolverParts, float, float)>(3)
                                {
                                    (SolverParts.FemDynam, 0f, 0.6f),
                                    (SolverParts.Nexx, 0.6f, 0.2f),
                                    (SolverParts.Sprut, 0.8f, 0.2f)
                                };
                            }
                        case VelkaData.TimeAnalysis t:
                            {
                                // A modal time analysis with accelerogram loads skips Nexx and
                                // runs Newmark then Sprut. Without them, Nexx runs first for a 0.1
                                // share, so the shares add up to 1 in both cases.
                                if (t is VelkaData.TimeAnalysis.ModalTimeAnalysis)
                                {
                                    if (analysisTask.analysis.loads.Any((VelkaData.Loads x) => x is VelkaData.AccelerogramLoads))
                                    {
                                        return new List<(SolverParts, float, float)>(2)
                                        {
                                            (SolverParts.Newmark, 0f, 0.8f),
                                            (SolverParts.Sprut, 0.8f, 0.2f)
                                        };
                                    }
                                    return new List<(SolverParts, float, float)>(3)
                                    {
                                        (SolverParts.Nexx, 0f, 0.1f),
                                        (SolverParts.Newmark, 0.1f, 0.7f),
                                        (SolverParts.Sprut, 0.8f, 0.2f)
                                    };
                                }
                                // Every other time analysis runs Newmark first, then Nexx for most
                                // of the range, and ends with Sprut at 0.9.
                                return new List<(SolverParts, float, float)>(3)
                                {
                                    (SolverParts.Newmark, 0f, 0.1f),
                                    (SolverParts.Nexx, 0.1f, 0.8f),
                                    (SolverParts.Sprut, 0.9f, 0.1f)
                                };
                            }
                        default:
                            // Static, modal and stability settings land here. Soilin and Pasternak
                            // settings swap Nexx for their own stage. Otherwise Nexx covers 0 to
                            // 0.8 and Sprut starts at 1 with a zero share.
                            if (analysisTask.analysis.geotechnicalSettings != null && analysisTask.analysis.geotechnicalSettings is VelkaData.GeotechnicalSoilinSettings)
                            {
                                return new List<(SolverParts, float, float)>(2)
                                {
                                    (SolverParts.Soilin, 0f, 0.9f),
                                    (SolverParts.Sprut, 0.9f, 0.1f)
                                };
                            }
                            if (analysisTask.analysis.geotechnicalSettings != null && analysisTask.analysis.geotechnicalSettings is VelkaData.GeotechnicalPasternakSettings)
                            {
                                return new List<(SolverParts, float, float)>(2)
                                {
                                    (SolverParts.Pasternak, 0f, 0.9f),
                                    (SolverParts.Sprut, 0.9f, 0.1f)
                                };
                            }
                            return new List<(SolverParts, float, float)>(2)
                            {
                                (SolverParts.Nexx, 0f, 0.8f),
                                (SolverParts.Sprut, 1f, 0f)
                            };
                    }
                case VelkaData.MeshTask mt:
                    {
                        if (mt.adaptiveMesh == null)
                        {
                            break;
                        }
                        // Each adaptive iteration gets an equal share of the range. With
                        // max_iterations 4 and iteration 2 the share is 0.25 and the stage is
                        // (Sprut, 0.5, 0.25).
                        float num = 1f / Convert.ToSingle(mt.adaptiveMesh.max_iterations);
                        return new List<(SolverParts, float, float)>(1)
                        {
                            (SolverParts.Sprut, mt.adaptiveMesh.iteration * num, num)
                        };
                    }
                case VelkaData.DiscontinuityTask _:
                case VelkaData.TransMatricesTask _:
                    break;
                case VelkaData.SectionTask _:
                    throw new Exception("Unknown Task!");
                case VelkaData.MinCurvatureTask _:
                    return new List<(SolverParts, float, float)>(1)
                    {
                        (SolverParts.Nexx, 0f, 1f)
                    };
                default:
                    throw new Exception("Unknown Task!");
            }
            return list;
        }

        /// <summary>
        /// Runs the task and returns one flag per merged task. Mesh, Discontinuity and
        /// CuttingPattern all go through RunMesh and report only the first flag, and TransMatrices
        /// reports success without work. Any other kind, Clean included, throws. Every exception is
        /// rethrown wrapped as "Error in MinorTask.Run()".
        /// </summary>
        public static async Task<List<bool>> Run(TaskInfo taskInfo)
        {
            List<bool> taskSuccess = taskInfo.GetDefaultResult();
            try
            {
                switch (taskInfo.task)
                {
                    case e_task.Analysis:
                        taskSuccess = await RunAnalysis(taskInfo).ConfigureAwait(continueOnCapturedContext: false);
                        break;
                    case e_task.Mesh:
                        taskSuccess[0] = RunMesh(taskInfo);
                        break;
                    case e_task.Discontinuity:
                        taskSuccess[0] = RunMesh(taskInfo);
                        break;
                    case e_task.CuttingPattern:
                        taskSuccess[0] = RunMesh(taskInfo);
                        break;
                    case e_task.Section:
                        taskSuccess[0] = await RunSection(taskInfo).ConfigureAwait(continueOnCapturedContext: false);
                        break;
                    case e_task.TransMatrices:
                        taskSuccess[0] = true;
                        break;
                    case e_task.GeotechnicalSurfaces:
                        {
                            // Each geological region runs in a subfolder named by its id, meshing
                            // when spec bit 5 is set and analysing when bit 6 is set. The first
                            // region with any failed flag stops the loop. WorkingFolder is set
                            // back to the original after the loop completes or breaks.
                            string workinDirORG = taskInfo.WorkingFolder;
                            foreach (int id in taskInfo.ids)
                            {
                                taskInfo.TempWorkingFolderChange(Path.Combine(workinDirORG, $"{id}"));
                                if (Functions.BitIsSet(taskInfo.spec, 5))
                                {
                                    taskSuccess[0] = RunMesh(taskInfo);
                                }
                                if (Functions.BitIsSet(taskInfo.spec, 6))
                                {
                                    taskSuccess = await RunAnalysis(taskInfo).ConfigureAwait(continueOnCapturedContext: false);
                                }
                                if (taskSuccess.Any((bool x) => !x))
                                {
                                    break;
                                }
                            }
                            taskInfo.TempWorkingFolderChange(workinDirORG);
                            break;
                        }
                    default:
                        throw new Exception("Unknown Task!");
                }
            }
            catch (Exception innerException)
            {
                throw new Exception("Error in MinorTask.Run()", innerException);
            }
            return taskSuccess;
        }

        /// <summary>
        /// Spec bit 3 sends the run through the iterative Run2dSoil loop; every other analysis
        /// makes a single RunSolver call.
        /// </summary>
        public static async Task<List<bool>> RunAnalysis(TaskInfo taskInfo)
        {
            List<bool> taskSuccess = taskInfo.GetDefaultResult();
            if (Functions.BitIsSet(taskInfo.spec, 3))
            {
                taskSuccess = await Run2dSoil(taskInfo).ConfigureAwait(continueOnCapturedContext: false);
            }
            else
            {
                taskSuccess = await RunSolver(taskInfo).ConfigureAwait(continueOnCapturedContext: false);
            }
            return taskSuccess;
        }

        /// <summary>
        /// WfId must parse as an integer no larger than 9999999 to form the FemTors file name. For
        /// example "12" passes, while "12345678" or a non-number logs an internal error and returns
        /// false.
        /// </summary>
        public static async Task<bool> RunSection(TaskInfo taskInfo)
        {
            bool flag = false;
            int num;
            if (!int.TryParse(taskInfo.WfId, out num) || num > 9999999)
            {
                taskInfo.actions.EnqueueMy(new NewCommunication.AddTextToLog("WARNING -> Some error in " + taskInfo.logLineStart + " -> see error log" + Environment.NewLine));
                taskInfo.actions.EnqueueMy(new NewCommunication.AddTextToLogErr("Internal Error in: " + taskInfo.logLineStart + " -> " + taskInfo.WfId + " could not be transformed to proper file Femtors name!" + Environment.NewLine));
                return flag;
            }
            string name = FemTors.CreateName(num);
            try
            {
                // Passes spec bit 1 as the phased flag and 6 or 0 depending on bit 4. An exception
                // from FemTors is logged to both logs and turned into a false result rather than
                // rethrown.
                flag = await FemTors.ParallelFemTorsExe(name, taskInfo.WorkingFolder, taskInfo.ProgramFolder, Functions.BitIsSet(taskInfo.spec, 1), Functions.BitIsSet(taskInfo.spec, 4) ? 6 : 0, taskInfo.femTorsEcc, taskInfo.femTorsUserDelta).ConfigureAwait(continueOnCapturedContext: false);
            }
            catch (Exception ex)
            {
                string text = "Exception in FemTors.Call!" + Environment.NewLine + ex.ToString();
                taskInfo.actions.EnqueueMy(new NewCommunication.AddTextToLog("WARNING -> Some error in " + taskInfo.logLineStart + " -> see error log" + Environment.NewLine));
                taskInfo.actions.EnqueueMy(new NewCommunication.AddTextToLogErr("Internal Error in: " + taskInfo.logLineStart + " -> " + text + Environment.NewLine));
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Runs the mesher on &lt;WorkingFolder&gt;\&lt;name&gt;. For a Mesh task whose run
        /// produced a .GIRI file, the current folder is copied to Mesh_org, a grid file is written
        /// and the independent part of the mesher runs.
        /// </summary>
        public static bool RunMesh(TaskInfo taskInfo)
        {
            bool flag = false;
            taskInfo.actions.EnqueueMy(new NewCommunication.Message(new TaskOperation(taskInfo.tasksIds[0], Enum.GetName(typeof(e_task_operation), e_task_operation.MESH_GENERATION))));
            int? nn16;
            List<int> nri16;
            flag = Genex_PUVODNI.Call(taskInfo.ProgramFolder, Path.Combine(taskInfo.WorkingFolder, taskInfo.name), out nn16, out nri16, taskInfo);
            if (flag && taskInfo.task == e_task.Mesh && File.Exists(Path.Combine(taskInfo.WorkingFolder, taskInfo.name + ".GIRI")))
            {
                string path = Path.Combine(taskInfo.RootWorkingFolder, SolverMc.Manager.WorkingFolders.Mesh_org);
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, recursive: true);
                }
                Mlink.CopyContentOfFolder(taskInfo.WorkingFolder, path);
                Input.CreateGirdFile(taskInfo);
                flag = Genex_PUVODNI.CallIndependentPart(taskInfo.ProgramFolder, Path.Combine(taskInfo.WorkingFolder, taskInfo.name), out nn16, out nri16, taskInfo);
                // When the independent part fails, its output is kept in Mesh_independent_err, the
                // working folder is rebuilt from the Mesh_org copy, and the mesh counts as
                // successful. On success the Mesh_org copy is kept.
                if (!flag)
                {
                    Mlink.CopyContentOfFolder(taskInfo.WorkingFolder, Path.Combine(taskInfo.RootWorkingFolder, SolverMc.Manager.WorkingFolders.Mesh_independent_err));
                    Directory.Delete(taskInfo.WorkingFolder, recursive: true);
                    Mlink.CopyContentOfFolder(path, taskInfo.WorkingFolder);
                    Directory.Delete(path, recursive: true);
                    flag = true;
                }
            }
            // A failed mesh that produced an error code is turned into a solver task error message
            // for the task guid. A failure without a code reports nothing here.
            if (!flag && nn16.HasValue)
            {
                taskInfo.actions.EnqueueMy(new NewCommunication.Message(Genex_PUVODNI.TryConvertToSolverTaskError(taskInfo.guid, nn16.Value, nri16)));
            }
            return flag;
        }

        public static bool RunFindCrack(TaskInfo taskInfo)
        {
            string pathIn = Path.Combine(taskInfo.WorkingFolder, taskInfo.name);
            return Genex_PUVODNI.CallFindCrack(taskInfo.ProgramFolder, pathIn);
        }

        public static bool RunMesh_PUVODNI(TaskInfo taskInfo)
        {
            return true;
        }

        /// <summary>
        /// Iterates between the solver and the Pasternak step until PasternakCall reports it is
        /// finished, then runs a final Sprut stage. The original ISB and SUPX files are read once,
        /// before the loop.
        /// </summary>
        public static async Task<List<bool>> Run2dSoil(TaskInfo taskInfo)
        {
            List<bool> taskSuccess = taskInfo.GetDefaultResult();
            TaskInfo taskInfo2 = taskInfo;
            List<(SolverParts, float, float)> sp = new List<(SolverParts, float, float)>(1)
            {
                (SolverParts.Nexx, 0f, 1f)
            };
            // taskInfo2 is the same object as taskInfo, so this replaces the run's stages with one
            // full-range Nexx stage for every RunSolver call in the loop.
            taskInfo2.SetSolverParts(sp);
            int pass_number = 0;
            if (Functions.BitIsSet(taskInfo2.spec, 3))
            {
                bool isFinished = false;
                FileISB.TryRead(Path.Combine(taskInfo.WorkingFolder, taskInfo.name + ".ISB"), out FileISB read_isb_org);
                FileSUPX.TryRead(Path.Combine(taskInfo.WorkingFolder, taskInfo.name + ".SUPX" + taskInfo.ext), out FileSUPX read_supx_orig);
                FileSP.SoilinPreperData(taskInfo.WorkingFolder, taskInfo.name, 3, out VelkaData.Mesh mesh, out List<VelkaData.Mesh.Mto.Macro2d> macro2dMto, out Dictionary<int, (List<FileSP.Dataa>, int)> margin_elem);
                FileSP.PreperNodeDataPasternak(mesh, margin_elem, out bool _, out List<(int, double)> node_angle);
                Dictionary<int, double> height_deformation = FileSP.deformation_height(10.0, macro2dMto);
                FileSP0 fileSP0_compare = null;
                // Pass 0 runs before any solver call. If it already reports finished, the loop
                // body never runs, the flags stay at their false defaults, and the Sprut stage
                // below is skipped unless there are no tasks at all.
                Pasternak.PasternakCall(taskInfo.WorkingFolder, taskInfo.name, taskInfo.ext, 0, mesh, read_isb_org, read_supx_orig, margin_elem, node_angle, null, ref fileSP0_compare, out isFinished);
                while (!isFinished)
                {
                    pass_number++;
                    taskSuccess = taskInfo2.GetDefaultResult();
                    taskSuccess = await RunSolver(taskInfo);
                    Pasternak.PasternakCall(taskInfo.WorkingFolder, taskInfo.name, taskInfo.ext, pass_number, mesh, read_isb_org, read_supx_orig, margin_elem, node_angle, height_deformation, ref fileSP0_compare, out isFinished);
                }
                taskInfo.logger?.ForEach(delegate (Logger lg)
                {
                    lg.Information($"Pasternak done at {pass_number} iterations.");
                });
            }
            if (taskSuccess.All((bool x) => x))
            {
                // sp is the list object stored in taskInfo, so overwriting its only entry turns
                // the next RunSolver call into a single Sprut stage at 0.9 with a 0.1 share.
                sp[0] = (SolverParts.Sprut, 0.9f, 0.1f);
                taskSuccess = await RunSolver(taskInfo);
            }
            return taskSuccess;
        }

        /// <summary>
        /// Builds one process per non-Nepr stage and runs them in series. It logs RAM and time,
        /// then sets the per-task flags. They stay false unless the calculation manager reports
        /// overall success.
        /// </summary>
        public static async Task<List<bool>> RunSolver(TaskInfo taskInfo)
        {
            List<bool> taskSuccess = taskInfo.GetDefaultResult();
            ManagerTask managerTask = new ManagerTask();
            CalculationManager calculationManager = new CalculationManager(CalculationManager.eRun.Serial);
            List<(SolverParts, float, float)> lsi = taskInfo.GetCalculationSolverParts();
            foreach ((SolverParts, float, float) parts in lsi)
            {
                managerTask.list.Add(CreateCalcTaskNew(parts, taskInfo));
            }
            calculationManager.list.Add(managerTask);
            bool rls = await calculationManager.DoWork().ConfigureAwait(continueOnCapturedContext: false);
            string s = string.Empty;
            string newLog = string.Empty;
            long max_ram = 0L;
            TimeSpan tso = TimeSpan.Zero;
            TimeSpan tst = TimeSpan.Zero;
            long ram;
            s = taskInfo.logLineStart + " RAM & TIME usage:" + Environment.NewLine;
            newLog = "RAM usage:";
            int count = lsi.Count;
            // Times are cut to whole seconds before summing, and the largest single working-set
            // peak is kept. Per-stage lines are added only when the number of processes run
            // matches the number of stages, so lsi[j] names the right stage.
            for (int i = 0; i < calculationManager.list.Count; i++)
            {
                for (int j = 0; j < calculationManager.list[i].list.Count; j++)
                {
                    ram = calculationManager.list[i].list[j].processProperties.max_working_ram;
                    tso = TimeSpan.FromSeconds((long)calculationManager.list[i].list[j].processProperties.total_process_time.TotalSeconds);
                    if (count == calculationManager.list[i].list.Count)
                    {
                        s = s + "\t\t\t" + lsi[j].ToString() + " RAM:" + Functions.Size.SizeWithSuffix(ram) + ", TIME " + tso.ToString("c") + Environment.NewLine;
                        newLog = newLog + "    " + lsi[j].ToString() + " RAM:" + Functions.Size.SizeWithSuffix(ram) + ", " + tso.ToString("c");
                    }
                    if (max_ram < ram)
                    {
                        max_ram = ram;
                    }
                    tst += tso;
                }
            }
            s = s + "\t\t\tmaximum: " + Functions.Size.SizeWithSuffix(max_ram) + ", TIME:" + tst.ToString("c") + Environment.NewLine;
            newLog = newLog + "    maxRAM:" + Functions.Size.SizeWithSuffix(max_ram) + ", TIME:" + tst.ToString("c");
            taskInfo.logger?.ForEach(delegate (Logger lg)
            {
                lg.Information(newLog);
            });
            taskInfo.actions.EnqueueMy(new NewCommunication.AddTextToLog(s));
            // After overall success every flag starts true. Each process that has a batch log
            // resets all flags to false and then sets one per result entry. For example, two tasks
            // with results ok and error give true and false. A later process overwrites an earlier
            // one's flags, and tasks beyond the result count stay false.
            if (rls)
            {
                for (int k = 0; k < taskSuccess.Count; k++)
                {
                    taskSuccess[k] = true;
                }
                for (int l = 0; l < managerTask.list.Count; l++)
                {
                    if (managerTask.list[l].file_name_BatLog == null)
                    {
                        continue;
                    }
                    for (int m = 0; m < taskSuccess.Count; m++)
                    {
                        taskSuccess[m] = false;
                    }
                    for (int n = 0; n < managerTask.list[l].processProperties.result.Count; n++)
                    {
                        taskSuccess[n] = !SolverTaskError.IsError(managerTask.list[l].processProperties.result[n]);
                    }
                }
            }
            return taskSuccess;
        }

        /// <summary>
        /// Builds the command line for one stage: the EE$ file in the working folder, the arguments
        /// from Input, the stage name after -spec, and the progress start and share joined by a
        /// colon. The guid, IP address and port are added only when a server address exists.
        /// </summary>
        private static CalcTask CreateCalcTaskNew((SolverParts, float, float) SolverPart, TaskInfo taskInfo)
        {
            string text = "Solver" + (Functions.BitIsSet(taskInfo.set, 11) ? "" : "64") + ".exe";
            string file_name_Bat = Path.Combine(taskInfo.ProgramFolder, text);
            string args = "";
            args += " -caller MANAGER";
            args = args + " -file_ee \"" + Path.Combine(taskInfo.WorkingFolder, taskInfo.name + ".EE$") + "\"";
            args += Input.CreateEeArguments(taskInfo);
            args += " -lang CSY";
            switch (SolverPart.Item1)
            {
                case SolverParts.Nepr:
                    args += " -spec nepr14";
                    break;
                case SolverParts.Nexx:
                    args += " -spec solver";
                    break;
                case SolverParts.Sprut:
                    args += " -spec sprut";
                    break;
                case SolverParts.FemDynam:
                    args += " -spec femdynam_sm";
                    break;
                case SolverParts.Newmark:
                    args += " -spec newmark_sm";
                    break;
                case SolverParts.Soilin:
                    args += " -spec soilin_sm";
                    break;
                case SolverParts.Pasternak:
                    args += " -spec pasternak_sm";
                    break;
                default:
                    throw new Exception("Unknown SolverPart.");
            }
            args = args + " -scale_progress " + $"{SolverPart.Item2}:{SolverPart.Item3}";
            if (taskInfo.serverAddress != null)
            {
                args = args + " -guid " + taskInfo.guid.ToString();
                args = args + " -ip_adress " + taskInfo.serverAddress.ip;
                args = args + " -port " + taskInfo.serverAddress.port;
            }
            return new CalcTask(CalcTask.process_type.Solver, file_name_Bat, args, taskInfo);
        }

        /// <summary>
        /// Builds the stage's command line in positional form, starting with the EE$ path and "
        /// CZ". It handles only Nexx, Sprut, FemDynam and Newmark; any other stage throws.
        /// </summary>
        private static CalcTask CreateCalcTask(SolverParts SolverPart, TaskInfo taskInfo)
        {
            string path = "Solver" + (Functions.BitIsSet(taskInfo.set, 11) ? "" : "64") + ".exe";
            string file_name_Bat = Path.Combine(taskInfo.ProgramFolder, path);
            string args = string.Empty;
            switch (SolverPart)
            {
                case SolverParts.Nexx:
                    args = Path.Combine(taskInfo.WorkingFolder, taskInfo.name + ".EE$") + " CZ";
                    break;
                case SolverParts.Sprut:
                    args = taskInfo.WorkingFolder + taskInfo.name + ".EE$ CZ";
                    args += " SPRUT";
                    break;
                case SolverParts.FemDynam:
                    args = taskInfo.WorkingFolder + taskInfo.name + ".EE$ CZ";
                    args += " FEMDYNAM";
                    break;
                case SolverParts.Newmark:
                    args = taskInfo.WorkingFolder + taskInfo.name + ".EE$ CZ";
                    args += " NEWMARK";
                    break;
                default:
                    throw new Exception("Unknown SolverPart.");
            }
            return new CalcTask(CalcTask.process_type.Solver, file_name_Bat, args, taskInfo);
        }

        /// <summary>
        /// Multiplies the square of the DOF count by the sum of approximate node-element
        /// connections and node count. For example, DOF 6, 1000 connections and 200 nodes give 36 ×
        /// 1200 = 43200.
        /// </summary>
        private static long GetElementsSymSOEApprox(VelkaData vd)
        {
            long num = 0L;
            int dOF = vd.globalStructureSettings.GetDOF();
            return num + dOF * dOF * (vd.mesh.GetTotalNodeElementConnectionsApprox() + vd.mesh.xyz.count);
        }

        /// <summary>
        /// Counts matrix entries through the mesh, passing the MKL settings by reference.
        /// RequiredRam calls it a second time with useMKL true, just before reading the Pardiso
        /// size from the same settings.
        /// </summary>
        private static long GetElementsSymSOE(VelkaData vd, ref FortranFunctions.MKL mkl, bool useMKL = false)
        {
            long num = 0L;
            int dof = vd.globalStructureSettings.GetDOF();
            return num + vd.mesh.GetTotalNodeElementConnections(dof, ref mkl, useMKL);
        }

        /// <summary>
        /// Estimates RAM for a task by summing several count estimates for the chosen analysis
        /// settings and scaling the sum by 8. It then adds solver storage, nonlinear material data
        /// and a fixed base, plus a 10% margin. Task kinds not in the switch, mesh included, give
        /// 0.
        /// </summary>
        public static long RequiredRam(VelkaData.Task task, VelkaData vd, int ncpu = 0)
        {
            long num = 0L;
            long num2 = 0L;
            bool flag = false;
            long num3 = 0L;
            long num4 = 0L;
            long num5 = 0L;
            long num6 = 0L;
            // num7 and num8 are fixed multipliers used throughout the sums below; num8, at 6, also
            // multiplies node and 0d element counts.
            long num7 = 8L;
            int num8 = 6;
            switch (task)
            {
                case VelkaData.AnalysisTask analysisTask:
                    {
                        bool useIterativeSolver = false;
                        FortranFunctions.MKL mkl = new FortranFunctions.MKL(false);
                        FortranFunctions.MKL.SetCoreNum(ref mkl, Math.Max(ncpu, 0));
                        FortranFunctions.MKL.SetSym(ref mkl, true);
                        // Fixed base added for analysis tasks only; section, discontinuity and
                        // trans-matrix estimates leave it at zero.
                        num6 = 104857600L;
                        // num9 and num10 are vector-sized estimates from nodes, supported nodes
                        // and 0d elements; num10 counts each 0d element twice. Each contact that
                        // is not a line connection adds 6 to num9 and 30 to num10.
                        long num9 = num8 * vd.mesh.xyz.count + num8 * (vd.supports.GetNumberOfSupportedNodesApproximate(vd.mesh) + vd.mesh.elem0d.elements_0d_member.Count + vd.mesh.elem0d.elements_0d_solid.Count + vd.mesh.elem0d.elements_0d_solid_contactr.Count + vd.mesh.elem0d.elements_0d_surface.Count);
                        long num10 = num8 * vd.mesh.xyz.count + num8 * (vd.supports.GetNumberOfSupportedNodesApproximate(vd.mesh) + 2 * vd.mesh.elem0d.elements_0d_member.Count + 2 * vd.mesh.elem0d.elements_0d_solid.Count + 2 * vd.mesh.elem0d.elements_0d_solid_contactr.Count + 2 * vd.mesh.elem0d.elements_0d_surface.Count);
                        for (int i = 0; i < vd.contacts.connection.Count; i++)
                        {
                            if (!(vd.contacts.connection[i] is VelkaData.LineConnection))
                            {
                                num9 += num8;
                                num10 += num8 * 5;
                            }
                            // Every contact, line connections included, adds 216 to the matrix
                            // estimate num5, before the symmetric system entries are added.
                            num5 += num8 * num8 * 6;
                        }
                        num5 += GetElementsSymSOE(vd, ref mkl);
                        // num4 is an element-storage estimate from node, support, 0d, 1d, 2d and
                        // 3d counts. Surface and member subsoil, the mesh dimension times node
                        // count, and a second pass over 1d, 2d and 3d elements enlarge it.
                        num4 = num8 * vd.mesh.xyz.count + 3 * num8 * vd.supports.GetNumberOfSupportedNodesApproximate(vd.mesh) + 2 * (vd.mesh.elem0d.elements_0d_member.Count + vd.mesh.elem0d.elements_0d_solid.Count + vd.mesh.elem0d.elements_0d_solid_contactr.Count + vd.mesh.elem0d.elements_0d_surface.Count) * 6 + 4 * vd.mesh.elem1d.count * 8 + 4 * vd.mesh.elem2d.count * 8 + 8 * vd.mesh.elem3d.count * num7;
                        if (vd.supports.surface_subsoil.Count > 0)
                        {
                            num4 += 4 * vd.mesh.elem2d.count * 8;
                        }
                        if (vd.supports.member_subsoil.Count > 0)
                        {
                            num4 += 2 * vd.mesh.elem1d.count * 8 + 4 * vd.mesh.elem1d.count;
                        }
                        num4 += (long)vd.mesh.dimension * (long)vd.mesh.xyz.count;
                        num4 += 2 * vd.mesh.elem1d.count * 8 + 4 * vd.mesh.elem2d.count * 8 + 8 * vd.mesh.elem3d.count * num7;
                        switch (analysisTask.analysis.settings.GetSettings())
                        {
                            case VelkaData.StaticAnalysisSettings staticAnalysisSettings:
                                // Nonlinear material data is added later when FemPnLin materials,
                                // a section method, or time-dependent visco parameters are
                                // present.
                                flag = vd.materials.material_FemPnLin.Count > 0 || vd.materials.Section_method != VelkaData.Materials.member_section_method.None || (analysisTask.analysis.timeDependent != null && vd.materialViscoParameters.material_visco_parameter.Count > 0);
                                switch (staticAnalysisSettings.numerical_solver)
                                {
                                    // An unsymmetric direct solver doubles the matrix estimate and
                                    // switches the MKL settings to unsymmetric. The iterative
                                    // solver instead replaces the Pardiso size at the end with 8 ×
                                    // num9.
                                    case VelkaData.numerical_solver.DirectUnsym:
                                        num5 *= 2;
                                        FortranFunctions.MKL.SetSym(ref mkl, useSym: false);
                                        break;
                                    case VelkaData.numerical_solver.Iterative:
                                        useIterativeSolver = true;
                                        break;
                                }
                                switch (staticAnalysisSettings)
                                {
                                    case VelkaData.StaticAnalysis _:
                                        {
                                            num3 += num9 + 2 * num10;
                                            // num15 counts vector copies: 3 as a base, 2 more for
                                            // arc-length and displacement methods, and 1 more when
                                            // a dependency of type All exists. For example, arc
                                            // length with such a dependency gives 6.
                                            int num15 = 3;
                                            switch (staticAnalysisSettings.nonlinear_method)
                                            {
                                                case VelkaData.nonlinear_method.ArcLength:
                                                case VelkaData.nonlinear_method.Displacement_Brent:
                                                case VelkaData.nonlinear_method.Displacement_Chord:
                                                case VelkaData.nonlinear_method.Displacement_Secant:
                                                    num15 += 2;
                                                    break;
                                            }
                                            if (analysisTask.analysis.dependency.Any((VelkaData.Dependency x) => x.typ == VelkaData.Dependency.type.All))
                                            {
                                                num15++;
                                            }
                                            // A linear static run takes only the larger of element
                                            // storage and solver storage, as if the two were not
                                            // held at once. A nonlinear run adds both.
                                            if (staticAnalysisSettings.geometric_nonlinearity == VelkaData.geometric_nonlinearity.Linear && !staticAnalysisSettings.Physical_nonlinearity())
                                            {
                                                num2 += Math.Max(num4, num5 + num9 + num15 * num9 + num10);
                                            }
                                            else
                                            {
                                                num2 += num5 + num4 + num9 + num15 * num9 + num10;
                                            }
                                            break;
                                        }
                                    case VelkaData.NonlinearStabilityAnalysis _:
                                        {
                                            int num16 = 3;
                                            if (analysisTask.analysis.dependency.Any((VelkaData.Dependency x) => x.typ == VelkaData.Dependency.type.All))
                                            {
                                                num16++;
                                            }
                                            // Nonlinear stability holds the matrix estimate plus
                                            // the larger of twice that estimate and element
                                            // storage with vector copies.
                                            num2 += num5 + Math.Max(2 * num5, num4 + num16 * num9 + num10);
                                            break;
                                        }
                                    default:
                                        throw new Exception("Wrong RAM calculation!");
                                }
                                break;
                            case VelkaData.LinearStabilityAnalysis linearStabilityAnalysis:
                                {
                                    // Lanczos, Polynom and SubspaceIteration add twice the matrix
                                    // estimate; other methods add nothing. With num5 1000 and num4
                                    // 2500, Lanczos gives max(3000, 2500) = 3000 and other methods
                                    // give 2500.
                                    long val = (linearStabilityAnalysis.method == VelkaData.eigenvalue_method.Lanczos || linearStabilityAnalysis.method == VelkaData.eigenvalue_method.Polynom || linearStabilityAnalysis.method == VelkaData.eigenvalue_method.SubspaceIteration) ? (2 * num5) : 0;
                                    num2 += Math.Max(num5 + val, num4);
                                    break;
                                }
                            case VelkaData.ModalAnalysis modalAnalysis:
                                {
                                    long val3 = 0L;
                                    long val4 = 0L;
                                    // A full mass matrix adds the matrix estimate to two vectors.
                                    // The method then chooses the extra storage, and the larger of
                                    // the two extra terms counts, set against element storage.
                                    val3 = ((modalAnalysis.mass_mtrx_type != VelkaData.mass_matrix_type.Full) ? (2 * num9) : (num5 + 2 * num9));
                                    val4 = ((modalAnalysis.method == VelkaData.eigenvalue_method.Lanczos || modalAnalysis.method == VelkaData.eigenvalue_method.Polynom || modalAnalysis.method == VelkaData.eigenvalue_method.SubspaceIteration) ? ((modalAnalysis.mass_mtrx_type == VelkaData.mass_matrix_type.Full) ? (2 * num5) : (num5 + num9)) : ((modalAnalysis.mass_mtrx_type != VelkaData.mass_matrix_type.Full) ? num9 : 0));
                                    val4 = Math.Max(val4, val3);
                                    num2 += Math.Max(num5 + val4, num4);
                                    break;
                                }
                            case VelkaData.TimeAnalysis timeAnalysis:
                                {
                                    // Only Newmark-linear and modal time analyses load nonlinear
                                    // material data, overriding the static check. Every time
                                    // analysis except the explicit one adds the matrix estimate
                                    // once.
                                    flag = timeAnalysis is VelkaData.TimeAnalysis.NewmarkLinearAnalysis || timeAnalysis is VelkaData.TimeAnalysis.ModalTimeAnalysis;
                                    long num14 = 0L;
                                    num14 = num9 + num9;
                                    num2 += num9 + num8 * num8 * vd.mesh.xyz.count + 3 * (analysisTask.analysis.loads.Count + 1) * num9 + num10 + num14 + num9;
                                    num2 += 2 * num4;
                                    num2 += 2 * vd.mesh.elem1d.count;
                                    num2 += analysisTask.analysis.loads.Count * num9;
                                    if (!(timeAnalysis is VelkaData.TimeAnalysis.ExplicitAnalysis))
                                    {
                                        num2 += num5;
                                    }
                                    break;
                                }
                            case VelkaData.SpectralAnalysis _:
                                {
                                    long num13 = num9;
                                    // Spectral analysis uses a fixed 36 per node and vector copies
                                    // per load, without the matrix estimate or element storage.
                                    num2 += num9 + 36 * vd.mesh.xyz.count + 3 * (analysisTask.analysis.loads.Count + 1) * num9 + num10 + num13 + num9;
                                    break;
                                }
                            default:
                                throw new Exception("Wrong RAM calculation!");
                        }
                        // The sum is scaled by 8 before the solver term is added; for example,
                        // 1000 becomes 8000. With a direct solver, the second counting pass sets
                        // up the MKL settings whose Pardiso size is added next.
                        num2 *= 8;
                        if (useIterativeSolver)
                        {
                            num2 += 8 * num9;
                        }
                        else
                        {
                            GetElementsSymSOE(vd, ref mkl, useMKL: true);
                            num2 += FortranFunctions.GetPardisoSize(ref mkl);
                        }
                        break;
                    }
                case VelkaData.SectionTask sectionTask:
                    num2 += sectionTask.sectionGeometry.physical_surfaces.Count * 20 * 20 + sectionTask.sectionGeometry.physical_nodes.Count * 10 + sectionTask.sectionGeometry.physical_lines.Count * 10;
                    num2 *= 8;
                    break;
                case VelkaData.DiscontinuityTask discontinuityTask:
                    if (discontinuityTask.discontinuity.surfaces != null)
                    {
                        num2 += discontinuityTask.discontinuity.surfaces.surface.Count() * 20 * 20;
                    }
                    num2 *= 8;
                    break;
                case VelkaData.TransMatricesTask _:
                    // Each 1d element counts 27 and each 2d or 3d element 9, then the sum is
                    // scaled by 8 and 65536 is added.
                    num2 += vd.mesh.elem1d.count * 9 * 3;
                    num2 += vd.mesh.elem2d.count * 9;
                    num2 += vd.mesh.elem3d.count * 9;
                    num2 *= 8;
                    num2 += 65536;
                    break;
            }
            if (flag)
            {
                num = vd.RequiredRam_NonlinearMaterialsData();
            }
            num2 += num;
            num2 += num6;
            // Adds a 10% margin and converts to long. For example, 8160 becomes 8976.
            return Convert.ToInt64(num2 * 1.1);
        }
    }
}
