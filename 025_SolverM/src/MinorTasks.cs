using static SolverM.NewCommunication;
using Newtonsoft.Json;
using Serilog;
using SolverM;
using SolverMc;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace SolverM
{
    public class MinorTasks
    {
        #region SET-GET
        public HashSet<Guid> todoTasks { get; private set; } = new HashSet<Guid>();
        public HashSet<Guid> readyTasks { get; private set; } = new HashSet<Guid>();
        public HashSet<Guid> procesTasks { get; private set; } = new HashSet<Guid>();
        /// <summary>
        /// doneTasks is used both when loading and when releasing tasks: a prerequisite already in
        /// it is pruned from a new task's preList, and a successor becomes ready once its preList
        /// minus doneTasks is empty.
        /// </summary>
        public HashSet<Guid> doneTasks { get; private set; } = new HashSet<Guid>();
        /// <summary>
        /// errorTasks holds tasks that failed, or that ProcessingStatus declared failed because
        /// nothing else could run; errorByDependencyTasks holds tasks failed because a prerequisite
        /// failed. FillHashSets rejects a new task whose prerequisites intersect errorTasks.
        /// </summary>
        public HashSet<Guid> errorTasks { get; private set; } = new HashSet<Guid>();
        public HashSet<Guid> errorByDependencyTasks { get; private set; } = new HashSet<Guid>();
        /// <summary>
        /// Maps each task guid to its MinorTask. A guid stays here from AddTask until MinorTaskEnd
        /// or RemoveFromSets takes it out, and the parallel branch of SequentialRun resolves tasks
        /// here by guid when the started work begins.
        /// </summary>
        public ConcurrentDictionary<Guid, MinorTask> tasks { get; private set; } = new ConcurrentDictionary<Guid, MinorTask>();
        private MasterTasks masterTasks { get; set; }
        /// <summary>
        /// When true, ProcessingStatus reports Wait instead of Done once nothing is ready or
        /// running, so SequentialRun keeps polling for tasks that may be loaded later.
        /// </summary>
        private bool ipc;

        /// <summary>
        /// Static, so every MinorTasks instance in the process shares it; it serializes
        /// PostCalcCopy and the file deletion of clean tasks between tasks running at the same
        /// time.
        /// </summary>
        private static object zamek = new object();
        private static object minorTask_lock = new object();
        /// <summary>
        /// Guards the task sets. Monitor locks are reentrant, so PostCalc can call
        /// ReloadDataFromMasterTask and LoadTasksFromMasterTask, which take this lock again on the
        /// same thread, without blocking itself.
        /// </summary>
        private static object taskSets_lock = new object();
        /// <summary>
        /// Guards merged_tasks, the count of MinorTask entries handed out by TryGetSomeReadyTask
        /// and not yet finished.
        /// </summary>
        private static object merged_tasks_lock = new object();
        /// <summary>
        /// Guards free_resources; being public and static, the same lock object is shared by every
        /// instance even though each instance has its own pool.
        /// </summary>
        public static object free_resources_lock = new object();
        /// <summary>
        /// Guards last_start, which TryGetSomeReadyTask uses to decide whether the current free RAM
        /// figure is recent enough to keep.
        /// </summary>
        public static object last_start_lock = new object();
        private static object tasks_lock = new object();

        /// <summary>
        /// Every status change, log line and outgoing message of this class is queued here instead
        /// of being sent directly.
        /// </summary>
        public MyQueue<NewCommunication.Action> actions { get; private set; }
        /// <summary>
        /// Only Sequential and Parallel are accepted by Run; the value also decides whether
        /// TryGetSomeReadyTask works in sequential mode.
        /// </summary>
        public VelkaData.parallelism_level tasks_parallelism_level { get; private set; }
        public VelkaData.parallelism_level file_export_parallelism_level { get; private set; }

        [Serializable]
        public class Resources
        {
            /// <summary>
            /// Becomes true on the first SetCpu; TryGetSomeReadyTask checks it so the free pool's
            /// core count is initialised only once per instance.
            /// </summary>
            public int cpu { get; private set; }
            public bool cpuSeted { get; private set; }
            /// <summary>
            /// Largest value ever assigned through the ram setter, including sums from Add;
            /// TryGetSomeReadyTask divides it by a task's requirement to judge whether the task
            /// could fit even in the best memory state seen so far.
            /// </summary>
            public long maxFreeRamHistory { get; private set; }

            public Resources() { }

            public void SetRam(long ram)
            {
                this.ram = ram;
            }

            public void SetCpu(int cpu)
            {
                this.cpu = cpu;
                cpuSeted = true;
            }

            /// <summary>
            /// The ram sum uses nullable arithmetic, so while ram is null it stays null and
            /// maxFreeRamHistory is left as it was.
            /// </summary>
            public void Add(long ram, int cpu)
            {
                this.ram += ram;
                this.cpu += cpu;
            }

            public void Add(Resources res)
            {
                ram += res.ram;
                cpu += res.cpu;
            }

            /// <summary>
            /// Takes the amounts out of the totals; as with Add, a null ram stays null.
            /// </summary>
            public void Remove(long ram, int cpu)
            {
                this.ram -= ram;
                this.cpu -= cpu;
            }

            public void Remove(Resources res)
            {
                ram -= res.ram;
                cpu -= res.cpu;
            }

            private long? _ram { get; set; }
            /// <summary>
            /// The setter stores each new value and raises maxFreeRamHistory when the value is
            /// larger; a null value compares as false and leaves the history unchanged. Example:
            /// setting 6, then 9, then 4 leaves ram at 4 and maxFreeRamHistory at 9.
            /// </summary>
            public long? ram { get {  return _ram; } private set {
                    _ram = value;
                    if(_ram > maxFreeRamHistory){
                        maxFreeRamHistory =(long) _ram;
                    }
                } 
            }
        }

        /// <summary>
        /// Free CPU and RAM for this instance. The core count is set at the first dispatch and the
        /// RAM is refreshed from the system memory reading; both shrink as tasks are dispatched and
        /// grow back as they finish.
        /// </summary>
        public Resources free_resources { get; private set; } = new Resources();

        public int tasksCount { get; set; }

        public string WorkingFolder { get; set; }

        public string ProgramFolder { get; set; }

        public Communication.Address serverAddress { get; set; }
        public Manager.e_system system { get; private set; }
        public bool vacatko { get; private set; }

        /// <summary>
        /// Copied from the Manager and stamped onto each dispatched MinorTask just before it
        /// starts.
        /// </summary>
        public int set { get; set; }

        /// <summary>
        /// When this count is below one, TryGetSomeReadyTask lets a task proceed even when the pool
        /// shows no free core, so one task can always start.
        /// </summary>
        public int merged_tasks { get; private set; }

        /// <summary>
        /// Caps the core allowance a single task may ask for through its model's number_of_cores.
        /// </summary>
        public int pc_cpu_count { get; private set; }

        /// <summary>
        /// Time of the last successful dispatch; once more than five minutes have passed, the next
        /// dispatch replaces the pool's free RAM with a fresh memory reading.
        /// </summary>
        public DateTime last_start { get; set; }
        #endregion SET-GET

        #region METHODS

        #region CONS

        /// <summary>
        /// Copies settings from the Manager, creates the working folder when it does not exist, and
        /// subscribes LoadAllTasksFromMasterTask to event_MasterTaskLoaded so each master task
        /// loaded afterwards feeds its tasks into the sets.
        /// </summary>
        public MinorTasks(Manager M, MasterTasks masterTasks, bool ipc)
        {
            this.ipc = ipc;
            this.set = M.set;
            this.actions = M.actions;
            this.serverAddress = M.serverAddress;
            this.masterTasks = masterTasks;
            WorkingFolder = masterTasks.workingFolder;
            if (!Directory.Exists(WorkingFolder)) Directory.CreateDirectory(WorkingFolder);
            this.ProgramFolder = M.ProgramFolder;
            this.system = M.system;
            this.pc_cpu_count = System.Environment.ProcessorCount;
            this.tasks_parallelism_level = M.tasks_parallelism_level;
            this.vacatko = M.vacatko;
            masterTasks.event_MasterTaskLoaded += LoadAllTasksFromMasterTask;
        }

        #endregion

        #region LOADERS

        private void LoadAllTasksFromMasterTask(object sender, MasterTask mt)
        {
            foreach (var item in mt.tasksId)
            {
                bool ok = false;
                var guid = item.Key;
                lock (mt.zamek_vd)
                {
                    var newMinorTask = MinorTask.CreateMinorTask(mt, guid);
                    ok = AddTask(newMinorTask);
                }
                if (!ok)
                {
                    masterTasks.RemoveTask(guid);
                }
            }
        }

        /// <summary>
        /// Loads tasks created during a run, such as section geometry interpolation tasks or the
        /// clean task of an adaptive mesh iteration, into the dictionary and sets. It stops at the
        /// first task that fails to load, removes that task from the master task, logs it and
        /// returns false; tasks loaded before it stay loaded.
        /// </summary>
        private bool LoadTasksFromMasterTask(object sender, (MasterTask, List<VelkaData.Task>) xx)
        {
            bool ok = true;
            lock (taskSets_lock)
            {
                foreach (var task in xx.Item2)
                {
                    lock (xx.Item1.zamek_vd)
                    {
                        MinorTask vdTask = new MinorTask(task, xx.Item1.vd);
                        ok = AddTask(vdTask);
                    }
                    if (!ok)
                    {
                        masterTasks.RemoveTask(task.guid);
                        actions.EnqueueMy(new AddTextToLogErr("LoadTasksFromMasterTask error for task: " + JsonConvert.SerializeObject(task, Newtonsoft.Json.Formatting.None) + Environment.NewLine));

                        break;
                    }
                }
            }
            return ok;
        }

        /// <summary>
        /// Registers the task in the dictionary and then in the sets, returning false when the guid
        /// is already in the dictionary or FillHashSets rejects it. The AddTaskToList action is
        /// queued first, whatever the outcome.
        /// </summary>
        public bool AddTask(MinorTask t)
        {
            bool ok = false;
            actions.EnqueueMy(new AddTaskToList(t.Task));
            if (TryAddMinorTask(t.Task.guid, t))
            {
                ok = FillHashSets(t);
            }
            return ok;
        }

        /// <summary>
        /// Clears every task of the given master task from the sets and the dictionary, then asks
        /// masterTasks to reload that master task and returns its result; an unknown guid leaves
        /// everything as it is and returns true.
        /// </summary>
        private bool ReloadDataFromMasterTask(Guid guid)
        {
            bool ok = true;
            lock (taskSets_lock)
            {
                if (masterTasks.mTasks.TryGetValue(guid, out var mt))
                {
                    List<Guid> oldTasks = mt.vd.vd.tasks.task.Select(x => x.guid).ToList();

                    foreach (Guid item in oldTasks)
                    {
                        RemoveFromSets(oldTasks);
                    }
                    ok = masterTasks.ReloadMasterTask(guid);
                }
            }
            return ok;
        }

        #endregion LOADERS

        #region MAIN

        /// <summary>
        /// Both supported parallelism levels go through SequentialRun, which branches on the level
        /// itself; any other level throws before anything is scheduled.
        /// </summary>
        public async Task<bool> Run(CancellationToken ct)
        {
            bool ven = false;
            switch (tasks_parallelism_level)
            {
                case VelkaData.parallelism_level.Sequential:
                case VelkaData.parallelism_level.Parallel:
                    await SequentialRun(ct).ConfigureAwait(false);
                    break;

                default:
                    throw new Exception("Unknown/unsupported parallelism level \"" + tasks_parallelism_level.ToString() + "\".");
            }
            return ven;
        }
        /// <summary>
        /// Drops the task from the dictionary and, only if it was there, from the done and error
        /// sets, so it no longer counts in the progress percentage.
        /// </summary>
        public async Task MinorTaskEnd(MinorTaskEnd a)
        {
            if (TryRemoveMinorTask(a.guid, out var t))
            {
                lock (taskSets_lock)
                {
                    doneTasks.Remove(a.guid);
                    errorTasks.Remove(a.guid);
                    errorByDependencyTasks.Remove(a.guid);
                }
            }
        }

        /// <summary>
        /// Looks up the task's numeric id; an unknown guid returns false with id 0.
        /// </summary>
        public bool TryGetMinorTaskId(Guid guid, out int id)
        {
            bool ok = false;
            id = 0;
            if (TryGetMinorTask(guid, out var t))
            {
                id = t.Task.id;
                ok = true;
            }

            return ok;
        }
        /// <summary>
        /// Same lookup as TryGetMinorTaskId, also returning the analysis id from GetAnalysisId; for
        /// an unknown guid the outputs stay 0 and null.
        /// </summary>
        public bool TryGetMinorTaskAndAnalysisIds(Guid guid, out int id, out int? analysis_id)
        {
            bool ok = false;
            id = 0;
            analysis_id = null;
            if (TryGetMinorTask(guid, out var t))
            {
                id = t.Task.id;
                analysis_id = t.Task.GetAnalysisId();
                ok = true;
            }

            return ok;
        }
        #endregion MAIN    

        #region MinorTasks

        public bool TryGetMinorTask(Guid guid, out MinorTask t)
        {
            return tasks.TryGetValue(guid, out t);
        }

        public bool TryRemoveMinorTask(Guid guid, out MinorTask t)
        {
            return tasks.TryRemove(guid, out t);
        }

        public bool TryAddMinorTask(Guid guid, MinorTask t)
        {
            return tasks.TryAdd(guid, t);
        }


        #endregion

        #region SequentialRun

        /// <summary>
        /// Polls until cancellation or until ProcessingStatus reports Done, sleeping 100 ms on
        /// Wait. In Sequential mode each dispatched MinorTask is awaited in turn; in Parallel mode
        /// each is started on its own long-running task and the loop goes straight back to look for
        /// more work, leaving the resource pool in TryGetSomeReadyTask to limit how many run
        /// together.
        /// </summary>
        public async Task SequentialRun(CancellationToken ct)
        {
            while (true)
            {
                // Cancellation is checked only between iterations; a task already running is not
                // interrupted from here.
                if (ct.IsCancellationRequested) break;
                switch (ProcessingStatus())
                {
                    case e_task_processing.Done:
                        return;

                    case e_task_processing.Wait:
                        await Task.Delay(100).ConfigureAwait(false);
                        continue;

                    case e_task_processing.Ready:

                        break;

                    default:
                        throw new Exception("Unknown ProcessingStatus!");
                }
                // The second argument puts selection in sequential mode, which keeps the core
                // allowance at one and turns off the single-task full-core rule.
                if (TryGetSomeReadyTask(out var mt, tasks_parallelism_level == VelkaData.parallelism_level.Sequential))
                {
                    switch (tasks_parallelism_level)
                    {
                        case VelkaData.parallelism_level.Sequential:
                            for (int i = 0; i < mt.Count; i++)
                            {
                                // Task.Delay(-1, ct) completes only when ct is cancelled, so
                                // WhenAny returns when the task finishes or on cancellation,
                                // whichever comes first; after cancellation the task itself goes
                                // on running unobserved.
                                await Task.WhenAny(
                                        RunPickAndRunTask(mt[i]),
                                Task.Delay(-1, ct)).ConfigureAwait(false);
                            }
                            break;

                        case VelkaData.parallelism_level.Parallel:
                            for (int i = 0; i < mt.Count; i++)
                            {
                                // The guid is captured rather than the list entry, so each lambda
                                // resolves its own task from the dictionary when it runs.
                                var taskIndex = mt[i].Task.guid;
                                // The outer task returned by StartNew is not awaited, so the loop
                                // moves on at once to the next entry and then to the next poll.
                                Task.Factory.StartNew(async () => await RunPickAndRunTask(tasks[taskIndex]).ConfigureAwait(false),
                                                      ct,
                                                      TaskCreationOptions.LongRunning,
                                                      TaskScheduler.Default).ConfigureAwait(false);
                            }
                            break;

                        default:

                            break;
                    }
                }
            }
        }
        #endregion

        #region AddGlobalProgressToActions

        private async Task AddGlobalProgressToActions()
        {
            lock (taskSets_lock)
            {
                var ttx = 100.0 * (doneTasks.Count + errorTasks.Count) / (todoTasks.Count + procesTasks.Count + doneTasks.Count + errorTasks.Count);
                actions.EnqueueMy(new Message(new GlobalProgress(ttx)));
            }
        }

        #endregion

        #region RunPickAndRunTask

        /// <summary>
        /// Wraps PickAndRunTask for the scheduler: once the task has finished, it lowers the merge
        /// counter by one (TryGetSomeReadyTask added one per MinorTask it returned), gives the
        /// task's reserved CPU and RAM back to free_resources and queues a progress update. These
        /// steps run only when the awaited task completes without throwing.
        /// </summary>
        private async Task RunPickAndRunTask(MinorTask t)
        {
            var t_task = PickAndRunTask(t);

            await t_task.ConfigureAwait(false);

            if (t_task.Status == TaskStatus.Faulted)
            {
                foreach (var tt in t.task)
                {
                    Log.Error(t_task.Exception, $"Task id {tt.id} exception.");
                    actions.EnqueueMy(new EditTaskStatusGuid(tt.guid, e_task_public_status.Error, null, NewCommunication.EditTaskStatusGuid.e_error_type.General));
                    actions.EnqueueMy(new AddTextToLogErr("Task id " + tt.id.ToString() + " exception: " + t_task.Exception.ToString() + Environment.NewLine));
                }
            }
            Merged_Tasks_Subt(1);
            lock (free_resources_lock)
            {
                free_resources.Add(t.resources);
            }
            await AddGlobalProgressToActions().ConfigureAwait(false);
        }
        #endregion

        #region PickAndRunTask

        /// <summary>
        /// Runs one MinorTask, which may carry several merged tasks in t.task, and reports a result
        /// for each. It sends start notifications, runs the type-specific stages inside a try block
        /// that turns any exception into all-false results, then in a second block logs the
        /// outcome, lets AnalysesInfo.PostCalc and PostCalc adjust results and update the sets, and
        /// queues the final status and TaskEnd message per task. res holds one flag per entry of
        /// t.task, in the same order.
        /// </summary>
        private async Task PickAndRunTask(MinorTask t)
        {
            DateTime startTime = DateTime.Now;
            string errString = null;
            // With en-US culture, numbers formatted on this thread use a dot as decimal separator
            // whatever the machine locale; after an await the continuation may run on another
            // thread without this setting.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
            bool ok = false;
            var res = new List<bool>(t.task.Count);
            for (int i = 0; i < t.task.Count; i++) { res.Add(false); }
            // Names the thread once from the ids of all merged tasks, so ids 4 and 7 give "Task 4
            // 7"; a thread that already has a name keeps it.
            if (Thread.CurrentThread.Name == null)
            {
                var name = "Task";
                foreach (var item in t.task)
                {
                    name += " " + item.id.ToString();
                }
                Thread.CurrentThread.Name = name;
            }
            Log.Information(MinorTask.TaskInfo.LogLineStart(t.task) + " start");
            foreach (var item in t.task)
            {
                actions.EnqueueMy(new AddTextToLog(MinorTask.TaskInfo.LogLineStart(item) + " start." + Environment.NewLine));
                actions.EnqueueMy(new EditTaskStatusGuid(item.guid, e_task_public_status.Started, null, NewCommunication.EditTaskStatusGuid.e_error_type.General));
                // TaskStart messages go out only for positive ids and only for types whose
                // operation list is not empty, so Clean tasks never send one.
                if (item.id > 0 && TryCreateTaskStart(CreateE_task(item), item.id, out var ts))
                {
                    actions.EnqueueMy(new Message(ts));
                }

                // Every type except Clean lists INPUT_PROCESS, so this operation message is sent
                // for all other tasks.
                if (ListOfOperations(CreateE_task(item)).Contains(e_task_operation.INPUT_PROCESS))
                {
                    actions.EnqueueMy(new Message(new TaskOperation(item.id, Enum.GetName(typeof(e_task_operation), e_task_operation.INPUT_PROCESS))));
                }
            }
            if (MergedTaskStart.CreateMergedTaskStart(t, out var mts))
            {
                actions.EnqueueMy(mts);
            }
            MinorTask.TaskInfo taskInfo = null;
            try
            {
                // Modify reports the time it took as a string, which is logged further down once
                // the task logger exists.
                t.Modify(out var modificationTime);
                // vytvoří taskInfo
                taskInfo = new MinorTask.TaskInfo(t, t.vd.vd, WorkingFolder, ProgramFolder, system, t.vd.vd.globalStructureSettings.nDigits, serverAddress, tasks_parallelism_level, vacatko, actions, t.set);

                // smaže se odpovídající nyní nepotřebné záznamy v souborech a info soubory
                DeleteAtTheStartOfTask(taskInfo, t);

                // vytvoří směrnou cestu
                taskInfo.SetWorkingFolder(t.task);

                // vytvoří prováděcí soubor .info
                AnalysesInfo.Write(taskInfo.name, taskInfo.RootWorkingFolder, taskInfo.WorkingFolder, t, out var log);

                // nastaví se soubory pro log
                taskInfo.SetLog(log);
                if (!string.IsNullOrWhiteSpace(modificationTime)) taskInfo.logger?.ForEach(lg => lg.Information("Modification took " + modificationTime));
                // For analyses a directory info file lists the analysis ids of all merged tasks;
                // GetAnalysisId().Value throws when a merged task has no analysis id, and the
                // catch block below then fails the whole MinorTask.
                if (taskInfo.task == e_task.Analysis)
                {
                    SolverMc.AnalysesInfo.DirTaskInfo.WriteDirTaskInfo(taskInfo.WorkingFolder, taskInfo.name, t.task.Select(x => x.GetAnalysisId().Value).ToList());
                }
                switch (taskInfo.task)
                {
                    case e_task.Analysis:
                    case e_task.Mesh:
                    case e_task.Section:
                    case e_task.Discontinuity:
                    case e_task.CuttingPattern:
                    case e_task.GeotechnicalSurfaces:
                        double? CS_h = null;
                        // With debug files enabled, the full model is written as indented JSON
                        // into the working folder before the run.
                        if (GData.IsDebugFiles()) File.WriteAllText(Path.Combine(taskInfo.WorkingFolder, taskInfo.name + "_VelkaData") + ".json", JsonConvert.SerializeObject(t.vd, Formatting.Indented));
                        // Declared outside the loop because the result of the last pass is used
                        // after the loop ends.
                        List<bool> cRun;
                        // The loop reruns the task in two cases: a GeotechnicalSurfaces run with
                        // spec bit 5 set is repeated once with bit 5 cleared and bit 6 set, and a
                        // Section run whose geometry Transform succeeds is repeated once after its
                        // first outputs are moved into an ORG subfolder. Any other outcome leaves
                        // after a single pass.
                        while(true)
                        {
                            // run TASK
                            bool iRun = false;
                            // Each pass starts from the default results, so a failed input stage
                            // leaves cRun at its defaults rather than at the previous pass's
                            // values.
                            cRun = taskInfo.GetDefaultResult();
                            var v = await InputTask.Run(taskInfo, t.task, t.vd.vd).ConfigureAwait(false);
                            iRun = v;
                            if (iRun)
                            {
                                foreach (var tt in t.task)
                                {
                                    actions.EnqueueMy(new AddTextToLog(MinorTask.TaskInfo.LogLineStart(tt) + " input done." + Environment.NewLine));
                                    actions.EnqueueMy(new EditTaskStatusGuid(tt.guid, e_task_public_status.Calculation, null, NewCommunication.EditTaskStatusGuid.e_error_type.General));
                                }
                                // For RAM-limited analysis tasks the model data is released and a
                                // garbage collection forced after input is done and before the
                                // calculation starts.
                                if (t.limitedRam && t.task[0] is VelkaData.AnalysisTask)
                                {
                                    // vyvolá GC.Collect()
                                    t.SetVd(null);
                                    GC.Collect();
                                }
                                cRun = await MinorTask.Run(taskInfo).ConfigureAwait(false);
                            }
                            // Success needs both a successful input stage and at least one true
                            // entry in the calculation results.
                            ok = iRun && cRun.Any(x => x);
                            if (ok && taskInfo.task == e_task.GeotechnicalSurfaces
                                && Functions.BitIsSet(taskInfo.spec, 5))
                            {
                                taskInfo.SetSpec(Functions.BitClear(taskInfo.spec, 5));
                                taskInfo.SetSpec(Functions.BitSet(taskInfo.spec, 6));
                                continue;
                            }
                            else if (ok && taskInfo.task == e_task.Section)
                            {
                                var sTask = (VelkaData.SectionTask)t.Task;
                                // CS_h is null on the first pass. If Transform succeeds, the
                                // first-pass files are moved into ORG, its value is stored and the
                                // loop reruns; on the second pass that stored value is written as
                                // the transformation into the FemTors output file through IData,
                                // and the loop ends.
                                if (CS_h is double done)
                                {
                                    string file = Path.Combine(taskInfo.WorkingFolder, sTask.sectionGeometry.CreateFemTorsName());
                                    SolverMc.FemTors.IData.CreateIData(file, SolverMc.FemTors.IData.e_file.Output, out SolverMc.FemTors.IData d);
                                    d.SetTransformation(done);
                                    d.WriteToFile(file, SolverMc.FemTors.IData.e_file.Output);
                                }
                                else
                                {
                                    if (sTask.sectionGeometry.Transform(taskInfo.WorkingFolder, out var mh))
                                    {
                                        string path_org = Path.Combine(taskInfo.WorkingFolder, "ORG");
                                        if (!Directory.Exists(path_org))
                                        {
                                            Directory.CreateDirectory(path_org);
                                        }
                                        Mlink.MoveContentOfFolder(taskInfo.WorkingFolder, path_org, SearchOption.TopDirectoryOnly);
                                        CS_h = done = mh;
                                        continue;
                                    }
                                }
                            }
                            break;
                        }

                        taskInfo.logger?.ForEach(lg => lg.Information(MinorTask.TaskInfo.LogLineStart(t.task) + " calculation done."));
                        // The per-task "calculation done" lines reach the shared log only when bit
                        // 5 of the set value is on; the task logger gets its line in every case.
                        if (Functions.BitIsSet(taskInfo.set, 5))
                        {
                            foreach (var item in t.task)
                            {
                                actions.EnqueueMy(new AddTextToLog(MinorTask.TaskInfo.LogLineStart(item) + " calculation done." + Environment.NewLine));
                            }
                        }
                        // On failure res keeps its all-false start rather than the partial flags
                        // from the calculation.
                        if (ok) res = cRun;
                        // PostCalcCopy runs under the static zamek lock, so only one task at a
                        // time loads or copies results, across all instances.
                        lock (zamek)
                        {
                            PostCalcCopy(t, taskInfo, res);
                        }
                        break;

                    case e_task.TransMatrices:
                    case e_task.NodalConstraints:
                    case e_task.CurveFitting:
                        // TransMatrices first creates section geometry interpolation tasks from
                        // this task's successors, adds them to its master task and loads them into
                        // the sets; if either step fails an exception is thrown and the task is
                        // reported as failed.
                        if (taskInfo.task == e_task.TransMatrices)
                        {
                            var stiTasks = t.vd.vd.sections.CreateSectionGeometryInterpolationTasks(taskInfo, t.Task.postList.ToList());
                            if (stiTasks.Count > 0)
                            {
                                masterTasks.TryGetMasterTaskByMinorTask(taskInfo.guid, out var mt);
                                if (!await masterTasks.AddTasks(mt, stiTasks))
                                {
                                    actions.EnqueueMy(new AddTextToLogErr("SectionGeometryInterpolationTasks was not added for the calculation!"));
                                    throw new Exception("Unable to add SectionGeometryInterpolationTasks to the calculation: " + JsonConvert.SerializeObject(stiTasks, Newtonsoft.Json.Formatting.None));
                                }
                                if (!LoadTasksFromMasterTask(this, (mt, stiTasks)))
                                {
                                    throw new Exception("Unable to load SectionGeometryInterpolationTasks to MinorTasks for the calculation! " + JsonConvert.SerializeObject(stiTasks, Newtonsoft.Json.Formatting.None));
                                }
                            }
                        }
                        // These three types have only the input stage; on success every merged
                        // task is marked true at once.
                        ok = await InputTask.Run(taskInfo, t.task, t.vd.vd).ConfigureAwait(false);
                        if (ok)
                        {
                            for (int i = 0; i < res.Count; i++)
                            {
                                res[i] = true;
                            }
                        }
                        break;

                    // Clean deletes files under zamek and reports success for every merged task
                    // unless DeleteFiles throws.
                    case e_task.Clean:
                        lock (zamek)
                        {
                            DeleteFiles(t.task, taskInfo);
                            for (int i = 0; i < res.Count; i++)
                            {
                                res[i] = true;
                            }
                            ok = true;
                        }
                        break;

                    default:
                        taskInfo.logger?.ForEach(lg => lg.Error("Unknown Task: {@task}", taskInfo.task));
                        throw new Exception("Unknown Task!");
                }
                // CallAtTheEnd runs only after a successful stage; it is skipped when the stage
                // returned false or threw.
                if (ok)
                {
                    t.CallAtTheEnd();
                }
            }
            catch (Exception e)
            {
                // Any exception from the stages, including PostCalcCopy and the TransMatrices
                // loading, marks every merged task failed and keeps the exception text for the
                // Error status sent at the end.
                ok = false;
                for (int i = 0; i < res.Count; i++) { res[i] = false; }
                errString = e.ToString();
                if (taskInfo != null && taskInfo.logger != null)
                    taskInfo.logger?.ForEach(lg => lg.Error(e, "Task exception!"));
                Log.Error(e, MinorTask.TaskInfo.LogLineStart(t.task) + " exception!");
                foreach (var tt in t.task)
                {
                    actions.EnqueueMy(new AddTextToLogErr("Task id " + tt.id.ToString() + " exception: " + e.ToString() + Environment.NewLine));
                    // When the failure came before the task logger was set up, the error is
                    // appended to the task's info file with suffix _ERR, provided that file loads
                    // and has its error flag set; a TaskInfo is built for this if needed, and the
                    // fallback swallows its own exceptions so the end-of-task reporting still
                    // runs.
                    if (taskInfo == null || taskInfo.logger == null)
                    {
                        try
                        {
                            if (taskInfo == null)
                                taskInfo = new MinorTask.TaskInfo(t, t.vd.vd, WorkingFolder, ProgramFolder, system, t.vd.vd.globalStructureSettings.nDigits, serverAddress, tasks_parallelism_level, vacatko, actions, t.set);
                            if (AnalysesInfo.TryGetAnInfoType(tt, out var type)
                                && SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(Path.Combine(taskInfo.RootWorkingFolder, SolverMc.AnalysesInfo.GetInfoFolderName(false)), type, taskInfo.name, tt.GetInternalId(), out var info)
                                && info.error)
                            {
                                Functions.WriteAllText(info.filePath + "_ERR", DateTime.Now.ToString("HH:mm:ss.ff") + "\t" + $"ERROR: Task id {tt.id.ToString()} exception: {e.ToString()}" + Environment.NewLine,
                                    Encoding.Unicode,
                                    256,
                                    FileMode.Append,
                                    FileShare.ReadWrite);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            // endTimespan keeps its placeholder text if the end block throws before the time is
            // measured; index is shared with the catch block below, which reports only the tasks
            // this loop had not reached.
            string endTimespan = "NotInitialized!";
            int index = 0;
            var bBool = string.Empty;
            // Summary text: one task reads "OK" or "with ERROR", several read as a digit string,
            // so results true, false, true give "101".
            if (res.Count == 1) bBool = res[0] ? "OK" : "with ERROR";
            else res.ForEach(x => bBool += (x == true ? '1' : '0'));
            try
            {
                endTimespan = DateTime.Now.Subtract(startTime).ToString();
                if (taskInfo != null && taskInfo.logger != null)
                {
                    taskInfo.logger?.ForEach(lg => lg.Information(MinorTask.TaskInfo.LogLineStart(t.task) + " ended " + bBool + ". Timespan: " + endTimespan));
                    taskInfo.logger?.ForEach(lg => lg.Dispose());
                }
                var oldOk = res.ToList();
                // AnalysesInfo.PostCalc may change entries of res; when it returns a message the
                // summary is rebuilt and logged as an error. Its last argument is true when there
                // is no TaskInfo or bit 5 of its set value is on.
                var mMsg = AnalysesInfo.PostCalc(taskInfo.name, taskInfo.RootWorkingFolder, t, res, taskInfo == null || Functions.BitIsSet(taskInfo.set, 5));
                if (!string.IsNullOrEmpty(mMsg))
                {
                    bBool = string.Empty;
                    if (res.Count == 1) bBool = res[0] ? "OK" : "with ERROR";
                    else res.ForEach(x => bBool += (x == true ? '1' : '0'));
                    Log.Error(MinorTask.TaskInfo.LogLineStart(t.task) + " ended " + bBool + ": " + mMsg);
                }
                // Snapshot taken before PostCalc, which clears a flag when an adaptive mesh
                // analysis needs another iteration; comparing against this copy tells such tasks
                // apart from real failures further down.
                oldOk=res.ToList();
                PostCalc(t.task, res, taskInfo);
                if (!Functions.CompareTwoLists(oldOk, res))
                {
                    bBool = string.Empty;
                    if (res.Count == 1) bBool = res[0] ? "OK" : "with ERROR";
                    else res.ForEach(x => bBool += (x == true ? '1' : '0'));
                    if (Functions.BitIsSet(taskInfo.spec, 9)) bBool += " due to the Adaptive Mesh";
                }
                // For each task the result is logged. A success becomes Done unless it is a Mesh
                // task with spec bit 9, or spec bit 11 is set (&& binds tighter than ||, so bit 11
                // alone skips Done for any type). A failure is reported as Error only if it was
                // already false before PostCalc, so a task sent into another adaptive iteration is
                // not marked Error.
                for (; index < res.Count; index++)
                {
                    actions.EnqueueMy(new AddTextToLog(MinorTask.TaskInfo.LogLineStart(t.task[index]) + " ended " + (res[index] ? "OK" : "with ERROR") + ". Timespan: " + endTimespan + Environment.NewLine));
                    if (res[index])
                    {
                        if (taskInfo?.task == e_task.Mesh
                            && Functions.BitIsSet(taskInfo.spec, 9)
                            || Functions.BitIsSet(taskInfo.spec, 11)) continue;
                        actions.EnqueueMy(new EditTaskStatusGuid(t.task[index].guid, e_task_public_status.Done, null, NewCommunication.EditTaskStatusGuid.e_error_type.General));
                    }
                    else
                    {
                        if (!oldOk[index]) actions.EnqueueMy(new EditTaskStatusGuid(t.task[index].guid, e_task_public_status.Error, errString, NewCommunication.EditTaskStatusGuid.e_error_type.General));
                        // Failed tasks whose info file loads with its error flag set get a line
                        // appended to the _ERR file, and analyses also write a check file through
                        // WriteSingCheckFile.
                        if (AnalysesInfo.TryGetAnInfoType(t.task[index], out var type)
                                && SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(taskInfo.RootWorkingFolder, type, taskInfo.name, t.task[index].GetInternalId(), out var info)
                                && info.error)
                        {
                            if (type == SolverMc.AnalysesInfo.e_type.Analysis && taskInfo != null)
                            {
                                info.WriteSingCheckFile(taskInfo.nDigitsFormat);
                            }
                            Functions.WriteAllText(info.filePath + "_ERR", DateTime.Now.ToString("HH:mm:ss.ff") + "\t" + $"{MinorTask.TaskInfo.LogLineStart(t.task[index])} ended with ERROR. Timespan: {endTimespan}" + Environment.NewLine,
                                                   Encoding.Unicode,
                                                   256,
                                                   FileMode.Append,
                                                   FileShare.ReadWrite);
                        }
                    }
                    // TaskEnd is sent only for positive ids, matching the rule used for TaskStart.
                    if (t.task[index].id > 0)
                    {
                        actions.EnqueueMy(new Message(new TaskEnd(t.task[index].id)));
                    }
                }
            }
            catch (Exception e)
            {
                var bOk = res.ToList();
                for (int j = index; j < bOk.Count; j++)
                {
                    bOk[j] = false;
                }
                // Resumes at the first task the loop above had not finished and reports each
                // remaining one as failed, moving it from procesTasks to errorTasks if it is still
                // marked as processing; tasks already reported keep their status.
                for (; index < res.Count; index++)
                {
                    Log.Error(e, MinorTask.TaskInfo.LogLineStart(t.task[index]) + " exception!");
                    var tt = t.task[index];
                    actions.EnqueueMy(new AddTextToLogErr("Task id " + tt.id.ToString() + " exception: " + e.ToString() + Environment.NewLine));
                    if (taskInfo == null || taskInfo.logger == null)
                    {
                        try
                        {

                            if (taskInfo == null)
                                taskInfo = new MinorTask.TaskInfo(t, t.vd.vd, WorkingFolder, ProgramFolder, system, t.vd.vd.globalStructureSettings.nDigits, serverAddress, tasks_parallelism_level, vacatko, actions, t.set);
                            if (AnalysesInfo.TryGetAnInfoType(tt, out var type)
                                && SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(Path.Combine(taskInfo.RootWorkingFolder, SolverMc.AnalysesInfo.GetInfoFolderName(false)), type, taskInfo.name, tt.GetInternalId(), out var info)
                                && info.error)
                            {
                                Functions.WriteAllText(info.filePath + "_ERR", DateTime.Now.ToString("HH:mm:ss.ff") + "\t" + $"ERROR: Task id {tt.id.ToString()} exception: {e.ToString()}" + Environment.NewLine,
                                    Encoding.Unicode,
                                    256,
                                    FileMode.Append,
                                    FileShare.ReadWrite);
                            }
                        }
                        catch (Exception ee)
                        {
                            actions.EnqueueMy(new AddTextToLogErr("Task id " + tt.id.ToString() + " internal exception: " + ee.ToString() + Environment.NewLine));
                            Log.Error(ee, MinorTask.TaskInfo.LogLineStart(tt) + " internal exception!");
                        }
                    }
                    lock (taskSets_lock)
                    {
                        if (procesTasks.Remove(tt.guid))
                            errorTasks.Add(tt.guid);
                    }
                    actions.EnqueueMy(new EditTaskStatusGuid(t.task[index].guid, e_task_public_status.Error, errString, NewCommunication.EditTaskStatusGuid.e_error_type.General));
                    if (tt.id > 0)
                    {
                        actions.EnqueueMy(new Message(new TaskEnd(t.task[index].id)));
                    }
                }
            }
            Log.Information(MinorTask.TaskInfo.LogLineStart(t.task) + " ended " + bBool + ". Timespan: " + endTimespan);
        }

        #region DLA TASKU

        /// <summary>
        /// Before a run, deletes output of earlier runs for each task through ManageFiles, choosing
        /// the cutting-pattern mesh action, the mesh action or the results action from the task's
        /// info type. CurveFitting tasks and Mesh tasks with spec bit 9 keep their files, and
        /// nothing is deleted when no master task owns the task.
        /// </summary>
        private void DeleteAtTheStartOfTask(MinorTask.TaskInfo ti, MinorTask task)
        {
            if (ti.task != e_task.CurveFitting && (ti.task != e_task.Mesh || !Functions.BitIsSet(ti.spec, 9)))
            {
                if (masterTasks.TryGetMasterTaskByMinorTask(task.Task.guid, out var mt))
                {
                    for (int i = 0; i < task.task.Count; i++)
                    {
                        if (AnalysesInfo.TryGetAnInfoType(task.task[i], out var type))
                        {
                            ManageFiles.Run_(ti.RootWorkingFolder, ti.name, (type == SolverMc.AnalysesInfo.e_type.Mesh ? (task.task[i].type == e_task.CuttingPattern ? ManageFiles.e_action.FB_DEL_DLL_CP : ManageFiles.e_action.FB_DEL_DLL_MESH) : ManageFiles.e_action.FB_DEL_DLL_RESULTS), type, task.task[i].GetInternalId(), ti.nDigits);
                        }
                    }
                }
            }
        }
        #endregion

        #region ModifyOutputNew
        private void ModifyOutputNew(MinorTask.TaskInfo ti, MinorTask task, List<bool> ok)
        {
        }

        private static void ModifyOutput_WriteToFile(MinorTask.TaskInfo ti, VelkaData vd, object zamek_vd)
        {
        }
        #endregion ModifyOutputNew
        #endregion PickAndRunTask

        #region FillHashSets

        private bool FillHashSets(VelkaData.Tasks VDtasks)
        {
            int count = VDtasks.task.Count();
            int i = 0;
            for (; i < count; i++)
            {
                todoTasks.Add(VDtasks.task[i].guid);
                lock (VDtasks.task[i].preList_lock)
                {
                    if (VDtasks.task[i].preList.Except(doneTasks).Count() == 0)
                    {
                        readyTasks.Add(VDtasks.task[i].guid);
                    }
                }
            }
            return i == count;
        }

        private bool FillHashSets(MinorTask t)
        {
            bool ok = false;
            lock (taskSets_lock)
            {
                lock (t.Task.preList_lock)
                {
                    if (t.Task.preList.Intersect(errorTasks).Count() > 0)
                    {
                        return ok;
                    }
                    // Replacing preList here leaves only unfinished prerequisites in it, so an
                    // empty preList means the task can run.
                    t.Task.preList = t.Task.preList.Except(doneTasks).ToHashSet();
                    foreach (var preGuid in t.Task.preList)
                    {
                        if (TryGetMinorTask(preGuid, out var preTask))
                        {
                            preTask.Task.postList.Add(t.Task.guid);
                        }
                    }
                    foreach (var postGuid in t.Task.postList)
                    {
                        if (TryGetMinorTask(postGuid, out var postTask))
                        {
                            lock (postTask.Task.preList_lock)
                            {
                                postTask.Task.preList.Add(t.Task.guid);
                            }
                        }
                    }
                }
                ok = todoTasks.Add(t.Task.guid);
                lock (t.Task.preList_lock)
                {
                    if (ok && t.Task.preList.Count == 0)
                    {
                        ok = readyTasks.Add(t.Task.guid);
                    }
                }
                foreach (var guid in t.Task.postList.ToList())
                {
                    if (TryGetMinorTask(guid, out var next))
                    {
                        lock (next.Task.preList_lock)
                        {
                            next.Task.preList.Add(t.Task.guid);
                        }
                    }
                }
            }
            return ok;
        }

        #endregion FillHashSets

        #region MergedTasks

        /// <summary>
        /// The merge counter is only read or changed through these three helpers, each inside
        /// merged_tasks_lock.
        /// </summary>
        private void Merged_Tasks_Add(int i)
        {
            lock (merged_tasks_lock)
            {
                merged_tasks += i;
            }
        }

        private void Merged_Tasks_Subt(int i)
        {
            lock (merged_tasks_lock)
            {
                merged_tasks -= i;
            }
        }

        private int Merged_Tasks_Get()
        {
            int count = 0;
            lock (merged_tasks_lock)
            {
                count = merged_tasks;
            }
            return count;
        }

        #endregion MergedTasks

        #region CLEAN
        /// <summary>
        /// Handles a clean task, using only the first entry of tasks. All empties RootWorkingFolder
        /// but keeps the folder itself; AllResults deletes result files of seven info types through
        /// ManageFiles; Everything removes, when the mesh flag is set, the mesh folder, the Genex
        /// output files and the mesh info file, then the results of each listed analysis and the
        /// folder and info file of each listed section. Folders and files that do not exist are
        /// skipped by the checks.
        /// </summary>
        public void DeleteFiles(List<VelkaData.Task> tasks, MinorTask.TaskInfo taskInfo)
        {
            if (tasks[0] is VelkaData.CleanTask task)
            {
                if (task.clean == VelkaData.CleanTask.Clean.All)
                {
                    // Path.Combine with a single argument returns that path unchanged.
                    string delPath = Path.Combine(taskInfo.RootWorkingFolder);
                    DirectoryInfo di = new DirectoryInfo(delPath);
                    if (Directory.Exists(delPath))
                    {
                        foreach (FileInfo file in di.GetFiles())
                        {
                            file.Delete();
                        }
                        foreach (DirectoryInfo dir in di.GetDirectories())
                        {
                            dir.Delete(true);
                        }
                    }
                }
                if (task.clean == VelkaData.CleanTask.Clean.AllResults)
                {
                    ManageFiles.Run_(taskInfo.RootWorkingFolder, taskInfo.name, ManageFiles.e_action.FB_DEL_RESULTS, SolverMc.AnalysesInfo.e_type.Analysis, null, taskInfo.nDigits);
                    ManageFiles.Run_(taskInfo.RootWorkingFolder, taskInfo.name, ManageFiles.e_action.FB_DEL_RESULTS, SolverMc.AnalysesInfo.e_type.CurveFitting, null, taskInfo.nDigits);
                    ManageFiles.Run_(taskInfo.RootWorkingFolder, taskInfo.name, ManageFiles.e_action.FB_DEL_RESULTS, SolverMc.AnalysesInfo.e_type.Discontinuity, null, taskInfo.nDigits);
                    ManageFiles.Run_(taskInfo.RootWorkingFolder, taskInfo.name, ManageFiles.e_action.FB_DEL_RESULTS, SolverMc.AnalysesInfo.e_type.GeotechnicSurfaces, null, taskInfo.nDigits);
                    ManageFiles.Run_(taskInfo.RootWorkingFolder, taskInfo.name, ManageFiles.e_action.FB_DEL_RESULTS, SolverMc.AnalysesInfo.e_type.Section, null, taskInfo.nDigits);
                    ManageFiles.Run_(taskInfo.RootWorkingFolder, taskInfo.name, ManageFiles.e_action.FB_DEL_RESULTS, SolverMc.AnalysesInfo.e_type.TransMatrices, null, taskInfo.nDigits);
                    ManageFiles.Run_(taskInfo.RootWorkingFolder, taskInfo.name, ManageFiles.e_action.FB_DEL_RESULTS, SolverMc.AnalysesInfo.e_type.NodalConstraints, null, taskInfo.nDigits);
                }
                if (task.clean == VelkaData.CleanTask.Clean.Everything)
                {
                    if (task.mesh)
                    {
                        string mPath = Path.Combine(taskInfo.RootWorkingFolder, SolverMc.Manager.WorkingFolders.Mesh);
                        if (Directory.Exists(mPath))
                        {
                            Directory.Delete(mPath, true);
                        }
                        for (int i = 0; i < SolverMc.Manager.Files.Genex.Output.Count; i++)
                        {
                            // Genex outputs are files in the root folder named after the task name
                            // plus each output extension, so name "m" and extension "x" give
                            // "m.x".
                            mPath = taskInfo.name + '.' + SolverMc.Manager.Files.Genex.Output[i];
                            string file = Path.Combine(taskInfo.RootWorkingFolder, mPath);
                            if (File.Exists(file))
                            {
                                File.Delete(file);
                            }
                        }
                        mPath = Path.Combine(taskInfo.RootWorkingFolder, SolverMc.AnalysesInfo.GetRelativeMeshInfoFilePath(taskInfo.name));
                        if (File.Exists(mPath))
                        {
                            File.Delete(mPath);
                        }
                    }
                    for (int j = 0; j < task.analyses.Count; j++)
                    {
                        ManageFiles.Run_(taskInfo.RootWorkingFolder, taskInfo.name, ManageFiles.e_action.FB_DEL_RESULTS, SolverMc.AnalysesInfo.e_type.Analysis, task.analyses[j], taskInfo.nDigits);
                    }
                    for (int j = 0; j < task.sections.Count; j++)
                    {
                        // Each section folder name is the Section folder name with the section id
                        // appended.
                        string sPath = Path.Combine(taskInfo.RootWorkingFolder, SolverMc.Manager.WorkingFolders.Section + task.sections[j].ToString());
                        if (Directory.Exists(sPath))
                        {
                            Directory.Delete(sPath, true);
                        }
                        sPath = Path.Combine(taskInfo.RootWorkingFolder, SolverMc.AnalysesInfo.GetRelativeSectionInfoFilePath(taskInfo.name, task.sections[j]));
                        if (File.Exists(sPath))
                        {
                            File.Delete(sPath);
                        }
                    }
                }
            }
        }
        #endregion CLEAN

        #region POST CALC
        private void PostCalc(List<VelkaData.Task> tasks, List<bool> ok, MinorTask.TaskInfo taskInfo)
        {
            lock (taskSets_lock)
            {
                for (int i = 0; i < tasks.Count; i++)
                {
                    procesTasks.Remove(tasks[i].guid);
                    if (!ok[i])
                    {
                        if (Functions.BitIsSet(taskInfo.spec, 9))
                        {
                            if (tasks.First() is VelkaData.AnalysisTask at)
                            {
                                foreach (var slaveTask in at.analysis.adaptiveMesh?.slave_tasks)
                                {
                                    if (taskInfo != null)
                                    {
                                        if (tasks[i].id > 0)
                                        {
                                            actions.EnqueueMy(new EditTaskStatusGuid(slaveTask.Item1, e_task_public_status.Error, null, NewCommunication.EditTaskStatusGuid.e_error_type.General));
                                        }
                                        else
                                        {
                                            actions.EnqueueMy(new EditTaskStatusGuid(slaveTask.Item1, e_task_public_status.Error, taskInfo.logLineStart, NewCommunication.EditTaskStatusGuid.e_error_type.InternalDependency));
                                        }
                                    }
                                    else
                                    {
                                        actions.EnqueueMy(new EditTaskStatusGuid(slaveTask.Item1, e_task_public_status.Error, "TaskInfo missing.", NewCommunication.EditTaskStatusGuid.e_error_type.Dependency));
                                    }
                                    todoTasks.Remove(slaveTask.Item1);
                                    errorByDependencyTasks.Add(slaveTask.Item1);
                                    errorTasks.Add(slaveTask.Item1);
                                }
                            }
                        }
                        errorTasks.Add(tasks[i].guid);
                        // Successors are reported as failed by Dependency with the failed task's
                        // log line and id when that id is positive, or as InternalDependency with
                        // the TaskInfo's log line otherwise.
                        foreach (var item in tasks[i].postList)
                        {
                            if (taskInfo != null)
                            {
                                if (tasks[i].id > 0)
                                {
                                    actions.EnqueueMy(new EditTaskStatusGuid(item, e_task_public_status.Error, MinorTask.TaskInfo.LogLineStart(tasks[i]), NewCommunication.EditTaskStatusGuid.e_error_type.Dependency, tasks[i].id));
                                }
                                else
                                {
                                    actions.EnqueueMy(new EditTaskStatusGuid(item, e_task_public_status.Error, taskInfo.logLineStart, NewCommunication.EditTaskStatusGuid.e_error_type.InternalDependency));
                                }
                            }
                            else
                            {
                                actions.EnqueueMy(new EditTaskStatusGuid(item, e_task_public_status.Error, "TaskInfo missing.", NewCommunication.EditTaskStatusGuid.e_error_type.Dependency));
                            }
                            todoTasks.Remove(item);
                            errorByDependencyTasks.Add(item);
                        }
                        continue;
                    }
                    doneTasks.Add(tasks[i].guid);
                    // Adaptive mesh step: the analysis already counts as done, its iteration is
                    // raised by one and SolveAdaptivity is called on the working folder. When that
                    // returns false and the new iteration is still below max_iterations, the flag
                    // is cleared and another iteration is prepared; otherwise every slave task is
                    // reported Done. Example: max_iterations 5 and iteration 2 become 3, and 3 < 5
                    // allows another round.
                    if (Functions.BitIsSet(taskInfo.spec, 9))
                    {
                        if (tasks.First() is VelkaData.AnalysisTask at)
                        {
                            if (!AnalysesInfo.TryGetAnInfoType(at, out var type) ||
                                !SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(taskInfo.RootWorkingFolder, type, taskInfo.name, at.GetInternalId(), out var info))
                            {
                                throw new Exception("Missing AnalysisInfo for AutoadaptiveMesh!");
                            }
                            at.analysis.adaptiveMesh.SetIteration(at.analysis.adaptiveMesh.iteration + 1);

                            if (!FemBase.SolveAdaptivity(taskInfo.WorkingFolder, taskInfo.name, new List<(int, double)> { (at.analysis.id, 1.0) }, new List<int> { info.femBaseType }, Convert.ToSingle(at.analysis.adaptiveMesh.target_error)) && at.analysis.adaptiveMesh.iteration < at.analysis.adaptiveMesh.max_iterations)
                            {
                                ok[i] = false;
                                if (masterTasks.TryGetMasterTaskByMinorTask(taskInfo.guid, out var mt))
                                {
                                    // The mesh info is loaded with a single null id; the folder of
                                    // its first entry receives the .GARB file copied below.
                                    if (SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(taskInfo.RootWorkingFolder, SolverMc.AnalysesInfo.e_type.Mesh, taskInfo.name, new List<int?> { null }, out var infoMeshes, false))
                                    {
                                        var masterGuid = mt.vd.vd.guid;

                                        var indexAnalysis =
                                        mt.vd.vd.tasks.task.FindIndex(x => x.guid == taskInfo.guid);

                                        if (indexAnalysis < 0 || !(mt.vd.vd.tasks.task[indexAnalysis] is VelkaData.AnalysisTask analT))
                                        {
                                            throw new Exception("Missing corresponding task guid in VelkaData!");
                                        }
                                        // The new iteration number is written into the master
                                        // task's own analysis and mesh task objects, since the
                                        // master task's model is what ReloadDataFromMasterTask
                                        // reloads below.
                                        analT.analysis.adaptiveMesh.SetIteration(at.analysis.adaptiveMesh.iteration);

                                        var indexMesh =
                                            mt.vd.vd.tasks.task.FindIndex(x => x.type == e_task.Mesh);

                                        if (indexMesh < 0 || !(mt.vd.vd.tasks.task[indexMesh] is VelkaData.MeshTask anMesh))
                                        {
                                            throw new Exception("Missing corresponding mesh task in VelkaData!");
                                        }
                                        anMesh.adaptiveMesh.SetIteration(at.analysis.adaptiveMesh.iteration);

                                        // A new AllResults clean task is made a prerequisite of
                                        // every task of the master task, and all of them become
                                        // its successors, so stored results are cleared before any
                                        // of them runs again.
                                        var cleanTask = new VelkaData.CleanTask(0, -1, VelkaData.CleanTask.Clean.AllResults);
                                        cleanTask.postList = mt.vd.vd.tasks.task.Select(x => x.guid).ToHashSet();
                                        for (int j = 0; j < mt.vd.vd.tasks.task.Count; j++)
                                        {
                                            mt.vd.vd.tasks.task[j].preList.Add(cleanTask.guid);
                                        }

                                        // The .GARB file from this analysis must exist and is
                                        // copied into the mesh folder found above.
                                        if (!File.Exists(Path.Combine(taskInfo.WorkingFolder, taskInfo.name + ".GARB")))
                                        {
                                            throw new Exception("Missing file fileFrom!");
                                        }

                                        Mlink.CopyFile_HardCopy(Path.Combine(taskInfo.WorkingFolder, taskInfo.name + ".GARB"),
                                                                Path.Combine(infoMeshes.First().folder, taskInfo.name + ".GARB"));

                                        // Reentrant lock. ReloadDataFromMasterTask clears the
                                        // master task's tasks from the sets and reloads it before
                                        // the clean task is loaded, and the method then returns
                                        // without the successor release below.
                                        lock (taskSets_lock)
                                        {
                                            ReloadDataFromMasterTask(masterGuid);
                                            if (!LoadTasksFromMasterTask(this, (mt, new List<VelkaData.Task>() { cleanTask })))
                                            {
                                                throw new Exception("Unable to load CleanTasks to MinorTasks for the adaptive mesh calculation! " + JsonConvert.SerializeObject(cleanTask, Newtonsoft.Json.Formatting.None));
                                            }
                                            foreach (var item in tasks)
                                            {
                                                Log.Information(MinorTask.TaskInfo.LogLineStart(item) + " Adaptive mesh -> next iteration!");
                                                actions.EnqueueMy(new AddTextToLog(MinorTask.TaskInfo.LogLineStart(item) + " Adaptive mesh -> next iteration!" + Environment.NewLine));
                                            }
                                            return;
                                        }
                                    }
                                }
                                // Reached when the master task or the mesh info could not be
                                // found.
                                throw new Exception("Missing MasterTask!");
                            }
                            else
                            {
                                foreach (var slaveTask in at.analysis.adaptiveMesh?.slave_tasks)
                                {
                                    actions.EnqueueMy(new EditTaskStatusGuid(slaveTask.Item1, e_task_public_status.Done, null, NewCommunication.EditTaskStatusGuid.e_error_type.General));
                                    actions.EnqueueMy(new Message(new TaskEnd(slaveTask.Item2)));
                                }
                            }
                        }
                    }
                    if (ok[i])
                    {
                        // A successor becomes ready once every prerequisite is in doneTasks; a
                        // successor no longer in the dictionary is skipped.
                        foreach (var item in tasks[i].postList)
                        {
                            if (TryGetMinorTask(item, out var t))
                            {
                                lock (t.Task.preList_lock)
                                {
                                    if (t.Task.preList.Except(doneTasks).Count() == 0)
                                    {
                                        readyTasks.Add(item);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion POST CALC

        #region PROCESSINGSTATUS
        public e_task_processing ProcessingStatus()
        {
            e_task_processing processs;
            lock (taskSets_lock)
            {
                if (readyTasks.Count == 0 && procesTasks.Count == 0)
                {
                    if (todoTasks.Count > 0)
                    {
                        var jjj = todoTasks.ToList();
                        for (int i = 0; i < jjj.Count; i++)
                        {
                            errorTasks.Add(jjj[i]);
                            if (tasks.TryGetValue(jjj[i], out var mm))
                            {
                                var id = mm.Task.GetInternalId();
                            }
                            actions.EnqueueMy(new EditTaskStatusGuid(jjj[i], e_task_public_status.Error, null, NewCommunication.EditTaskStatusGuid.e_error_type.Dependency));
                            todoTasks.Remove(jjj[i]);
                            errorByDependencyTasks.Add(jjj[i]);
                        }
                    }
                    if (!ipc)
                    {
                        processs = e_task_processing.Done;
                    }
                    else
                    {
                        processs = e_task_processing.Wait;
                    }
                }
                else if (readyTasks.Count > 0)
                {
                    processs = e_task_processing.Ready;
                }
                else
                {
                    processs = e_task_processing.Wait;
                }
            }
            return processs;
        }

        #endregion PROCESSINGSTATUS

        #region BENCHMARK
        /// <summary>
        /// Busy-waits for at least t milliseconds by computing logarithms in batches of ten million
        /// and checking the stopwatch only between batches, so it can run past t by up to one
        /// batch; it returns true.
        /// </summary>
        public static bool TD(long t)
        {
            bool there_is_less_cpu_time = false;
            Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
            var ts = stopWatch.ElapsedMilliseconds;
            while (!there_is_less_cpu_time)
            {
                double m = 6d;
                for (int j = 0; j < 10_000_000; j++)
                {
                    Math.Log(m);
                }
                there_is_less_cpu_time = stopWatch.ElapsedMilliseconds >= t;
            }
            return there_is_less_cpu_time;
        }

        public static bool TimerDelay(long time)

        {
            System.Timers.Timer aTimer = new System.Timers.Timer();
            aTimer.Interval = time;
            aTimer.AutoReset = false;
            aTimer.Start();
            return true;
        }
        #endregion BENCHMARK

        private void RemoveFromSets(List<Guid> guids)
        {
            lock (taskSets_lock)
            {
                foreach (var guid in guids)
                {
                    if (!todoTasks.Remove(guid))
                    {
                        if (!readyTasks.Remove(guid))
                        {
                            if (!procesTasks.Remove(guid))
                            {
                                if (!doneTasks.Remove(guid))
                                {
                                    if (!errorTasks.Remove(guid))
                                    {
                                        errorByDependencyTasks.Remove(guid);
                                    }
                                }
                            }
                        }
                    }
                    tasks.TryRemove(guid, out var t);
                }
            }
        }

        #region DILČÍ

        /// <summary>
        /// Same move as MoveReadyTodoGuidToProcesTask, taken under taskSets_lock.
        /// </summary>
        private bool TryMoveTaskFromReadyTodo_to_Process(Guid guid)
        {
            bool ok = false;

            lock (taskSets_lock)
            {
                ok = procesTasks.Add(guid) && readyTasks.Remove(guid) && todoTasks.Remove(guid);
            }
            return ok;
        }

        /// <summary>
        /// Returns false when no task is waiting, ready or running; otherwise takes the last guid
        /// of readyTasks in enumeration order and tries to move it into processing.
        /// </summary>
        private bool TryGetTask(out MinorTask t)
        {
            bool ok = false;
            t = null;

            lock (taskSets_lock)
            {
                if (readyTasks.Count == 0 && procesTasks.Count == 0 && todoTasks.Count == 0)
                {
                    return ok;
                }
            }
            Guid l = readyTasks.Last();
            if (TryMoveTaskFromReadyTodo_to_Process(l))
            {
                ok = TryGetMinorTask(l, out t);
            }

            return ok;
        }

        private bool TryGetSomeReadyTask(out List<MinorTask> t, bool sequential = false)
        {
            bool ok = false;
            t = new List<MinorTask>();

            // Only the first guid enumerated from readyTasks is considered; HashSet enumeration
            // order is not defined.
            var forCheck = new Guid[1];
            var possibleMT = new List<Guid>(1);
            lock (taskSets_lock)
            {
                (int, long)? testLimit = null;
                int maxParalel = 1;
                long ramLimit = 1;
                double ramRatio = ramLimit;
                if (readyTasks.Count != 0 || procesTasks.Count != 0 || todoTasks.Count != 0)
                {
                    readyTasks.CopyTo(forCheck, 0, 1);
                    possibleMT.Add(forCheck[0]);
                    if (MoveReadyTodoGuidToProcesTask(possibleMT[0]))
                    {
                        if (ok = TryGetMinorTask(possibleMT[0], out var mit))
                        {
                            t.Add(mit);
                            if (!sequential)
                            {
                                var physc = pc_cpu_count;
                                int m = mit.vd.vd.CalcSet.number_of_cores;
                                if (testLimit != null)
                                {
                                    m = testLimit.Value.Item1;
                                }
                                if (m > 0)
                                {
                                    maxParalel = Math.Min(m, physc);
                                }
                                else
                                {
                                    maxParalel = physc;
                                }
                            }
                            {
                                lock (free_resources_lock)
                                {
                                    // The pool's core count is set from the first task's allowance
                                    // only once; later tasks just draw from it.
                                    if (!free_resources.cpuSeted)
                                    {
                                        free_resources.SetCpu(maxParalel);
                                    }
                                    ok = free_resources.cpu > 0;
                                }
                                // A task may go on without free cores when nothing is currently
                                // dispatched, so one task can always start.
                                if (ok || Merged_Tasks_Get() < 1)
                                {
                                    SolverMc.Functions.TryGetMemory(out long totalPhysicalMemory, out long availablePhRam);
                                    if (testLimit != null)
                                    {
                                        availablePhRam = testLimit.Value.Item2;
                                        totalPhysicalMemory = testLimit.Value.Item2;
                                    }

                                    {
                                        // The RAM estimate is computed once per task and cached in
                                        // its resources; for modifications the length of vd_buffer
                                        // is added on top, so an estimate of 900 and a buffer of
                                        // 100 give 1000.
                                        long? reqRam = mit.resources.ram;
                                        if (reqRam == null)
                                        {
                                            reqRam = MinorTask.RequiredRam(mit.Task, mit.vd.vd);
                                            if (mit.Task.IsModification(mit.vd.vd))
                                            {
                                                // moc se mi to nelíbí, ale lepší než nic.
                                                if (mit.vd.vd_buffer != null)
                                                {
                                                    reqRam += mit.vd.vd_buffer.Length;
                                                }
                                            }
                                            mit.resources.SetRam((long)reqRam);
                                            Serilog.Log.Information("{start} RAM assumption: {val}", MinorTask.TaskInfo.LogLineStart(mit.task), Functions.Size.SizeWithSuffix((long)reqRam, decimals: 1));
                                            actions.EnqueueMy(new AddTextToLog(MinorTask.TaskInfo.LogLineStart(mit.Task) + " RAM assumption: " + Functions.Size.SizeWithSuffix((long)reqRam, decimals: 1) + Environment.NewLine));
                                        }
                                        // The pool's free RAM is kept only when more than one task
                                        // is processing, the measured available RAM is at least
                                        // the pool value and the last start was at most five
                                        // minutes ago; otherwise the pool is reset to the measured
                                        // value.
                                        lock (free_resources_lock)
                                        {
                                            //pokud je více jak jedna (už) spočítaná -> nepřepočítávat, jen pokud je čas dohledán v současném IF, nebo někdy po x minutách
                                            if (procesTasks.Count > 1 && (
                                                free_resources.ram != null && availablePhRam >= free_resources.ram)
                                                && (DateTime.Now - last_start).TotalMinutes <= 5)
                                            {
                                            }
                                            else
                                            {
                                                free_resources.SetRam((long)availablePhRam);
                                                Serilog.Log.Information("Recalculation of free ram: {ram}", Functions.Size.SizeWithSuffix((long)free_resources.ram, decimals: 1));
                                            }
                                            // differ, the smaller of 10485760 and one sixteenth of
                                            // total memory, is subtracted before dividing.
                                            // ramLimit counts how many copies of the estimate fit
                                            // into the free RAM, and ramRatio does the same with
                                            // the largest free RAM ever seen. Example: free 8000,
                                            // differ 500 and estimate 1000 give ramLimit 7; a
                                            // history of 12000 gives ramRatio 11.5.
                                            var differ = Math.Min(10485760, totalPhysicalMemory / 16);
                                            ramLimit = ((long)free_resources.ram - differ) / Math.Max(1, (long)reqRam);

                                            ramRatio = Convert.ToDouble(free_resources.maxFreeRamHistory - differ) / Convert.ToDouble(Math.Max(1, (long)reqRam));
                                        }
                                        // i spustěný by se měl vyblokovat, protže nemá procesTasks.Count > 0
                                        ok = ramLimit > 0 || !(procesTasks.Count > 1);
                                        // procesTasks already contains the chosen guid, so a count
                                        // of one means nothing else runs and the task starts even
                                        // when ramLimit is zero.
                                        if (ok)
                                        {
                                            if (mit.Task.Merge_calc_set != null)
                                            {
                                                bool lRam = false;
                                                // pro každý set vlastní CalcSet
                                                if (masterTasks.TryGetMasterTaskByMinorTask(mit.Task.guid, out var mt))
                                                {
                                                    // The merge candidates are the guids of the task's
                                                    // merge set that are also ready, plus the chosen
                                                    // task itself.
                                                    if (mt.MergeableAnalysesTasks.TryGetValue(mit.Task.Merge_calc_set.Value, out var ready))
                                                    {
                                                        var intersection = new HashSet<Guid>(ready);
                                                        intersection.IntersectWith(readyTasks);
                                                        intersection.Add(mit.Task.guid);
                                                        long potential_count;
                                                        long ramLimitedCount;
                                                        lock (free_resources_lock)
                                                        {
                                                            // ramLimitedCount caps the number of groups by free
                                                            // cores, candidates and RAM copies (at least 1);
                                                            // potential_count caps it by the core allowance,
                                                            // candidates and ramRatio (at least 1).
                                                            ramLimitedCount = Math.Min(Math.Min(free_resources.cpu, intersection.Count), Math.Max(ramLimit, 1));

                                                            potential_count = Math.Min(Math.Min(maxParalel, intersection.Count), Math.Max(Convert.ToInt64(Math.Floor(ramRatio)), 1));
                                                            int count = intersection.Count;
                                                            int todoTasks = readyTasks.Count + 1;
                                                            if (todoTasks > count)
                                                            {
                                                                ramLimitedCount = Math.Min(Math.Max(Convert.ToInt32(Convert.ToDouble(maxParalel * count) / Convert.ToDouble(todoTasks)), 1), ramLimitedCount);
                                                                potential_count = ramLimitedCount;
                                                            }
                                                            else if (Convert.ToInt32(maxParalel * 0.8) < free_resources.cpu)
                                                            {
                                                                potential_count = ramLimitedCount;
                                                            }

                                                            // A ratio below one means the estimate exceeds even
                                                            // the best free RAM seen minus differ, so the chosen
                                                            // tasks are flagged limitedRam, which makes
                                                            // PickAndRunTask release the model data before the
                                                            // calculation.
                                                            if (ramRatio < 1)
                                                            {
                                                                lRam = true;
                                                            }
                                                        }
                                                        // Deals the candidates round-robin into
                                                        // potential_count groups, so five guids and two
                                                        // groups give positions {0, 2, 4} and {1, 3}. Each
                                                        // group becomes one MinorTask whose first guid
                                                        // carries the others.
                                                        var ppp = new List<List<Guid>>(
                                    intersection
                                    .Select((s, i) => new { Value = s, Index = i })
                                    .GroupBy(x => x.Index % potential_count, x => x.Value)
                                    .Select(g => g.ToList())
                                    .ToList());

                                                        // When RAM allows fewer groups than were formed,
                                                        // groups past ramLimitedCount are dropped; if the
                                                        // chosen task was in one of them it replaces the
                                                        // first guid of the first group, and every candidate
                                                        // no longer in a group simply stays ready.
                                                        if (potential_count > ramLimitedCount && ramLimitedCount > 0)
                                                        {
                                                            for (int i = ppp.Count - 1; i > -1; i--)
                                                            {
                                                                if (i < ramLimitedCount) break;
                                                                ppp.RemoveAt(i);
                                                            }
                                                            if (!ppp.Any(x => x.Contains(mit.Task.guid)))
                                                            {
                                                                ppp[0][0] = mit.Task.guid;
                                                            }
                                                            intersection.Clear();
                                                            for (int i = 0; i < ppp.Count; i++)
                                                            {
                                                                for (int j = 0; j < ppp[i].Count; j++)
                                                                {
                                                                    intersection.Add(ppp[i][j]);
                                                                }
                                                            }
                                                        }

                                                        possibleMT = intersection.ToList();
                                                        t.Clear();
                                                        bool createdBigger = true;
                                                        for (int i = 0; i < ppp.Count; i++)
                                                        {
                                                            for (int j = 0; j < ppp[i].Count; j++)
                                                            {
                                                                Guid g = ppp[i][j];
                                                                // The chosen task is already in processing; the
                                                                // other guids are moved there now. The first guid of
                                                                // group i becomes t[i] and later guids of that group
                                                                // are merged into it through TryAddAditionalTask, so
                                                                // t[i] lines up with group i only while every
                                                                // earlier group produced its entry; tasks with no
                                                                // RAM estimate take the chosen task's.
                                                                if (g == mit.Task.guid || MoveReadyTodoGuidToProcesTask(g))
                                                                {
                                                                    if (TryGetMinorTask(g, out var task))
                                                                    {
                                                                        if (task.resources.ram == null)
                                                                            task.resources.SetRam((long)mit.resources.ram);
                                                                        if (j == 0)
                                                                        {
                                                                            // run first task
                                                                            t.Add(task);
                                                                            continue;
                                                                        }
                                                                        else if (t[i].TryAddAditionalTask(task))
                                                                        {
                                                                            continue;
                                                                        }
                                                                    }
                                                                }
                                                                // problém
                                                                createdBigger = false;
                                                                break;
                                                            }
                                                            if (!createdBigger) break;
                                                        }
                                                        if (!createdBigger)
                                                        {
                                                            t.Clear();
                                                            t.Add(mit);
                                                            foreach (var guid in intersection)
                                                            {
                                                                if (TryGetMinorTask(guid, out var x))
                                                                {
                                                                    x.ReverseMerging();
                                                                }
                                                            }
                                                            intersection.Remove(mit.Task.guid);

                                                            foreach (Guid guid in intersection)
                                                            {
                                                                MoveProcesTaskGuidToReadyTodo(guid);
                                                            }
                                                        }
                                                    }
                                                }
                                                if (lRam)
                                                {
                                                    for (int i = 0; i < t.Count; i++)
                                                    {
                                                        t[i].limitedRam = lRam;
                                                    }
                                                }

                                                if (!sequential && t.Count == 1)
                                                {
                                                    // jen poslední sám s full-CPU
                                                    if (todoTasks.Count == 0 ||
                                                        (t[0].Task.postList.Count > 0
                                                        && t[0].Task.postList.Except(todoTasks).Count() == 0))
                                                    {
                                                        for (int i = 0; i < t.Count; i++)
                                                        {
                                                            t[i].useAllCores = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (ok)
                {
                    // One merge count per MinorTask returned; RunPickAndRunTask takes one back for
                    // each.
                    Merged_Tasks_Add(t.Count);
                    lock (free_resources_lock)
                    {
                        var count = t.Count;
                        List<int> list = new List<int>(count);
                        for (int i = 0; i < t.Count; i++)
                        {
                            list.Add(1);
                        }
                        // For analyses, free cores are split round-robin into ringsCount groups
                        // when RAM admits no more copies than MinorTasks while cores outnumber
                        // them, or under the same no-other-work rule as useAllCores; otherwise
                        // each MinorTask gets one core. Example: 8 free cores, 2 MinorTasks, 1
                        // other ready task and ramLimit 2 give ringsCount 2 and 4 cores each.
                        if (t.Count > 0 && t[0].Task.type == e_task.Analysis)
                        {
                            if (ramLimit <= count && free_resources.cpu > count
                                || (todoTasks.Count == 0 || t[0].Task.postList.Count > 0 && t[0].Task.postList.Except(todoTasks).Count() == 0))
                            {
                                int todoTasksLocal = count + readyTasks.Count;
                                long ringsCount = Math.Min(Math.Max(1, ramLimit), todoTasksLocal);
                                var parts = new List<List<byte>>(
                                new byte[free_resources.cpu]
                                .Select((s, i) => new { Value = s, Index = i })
                                .GroupBy(x => x.Index % ringsCount, x => x.Value)
                                .Select(g => g.ToList())
                                .ToList());

                                for (int i = 0, min = Math.Min(list.Count, parts.Count); i < min; i++)
                                {
                                    list[i] = Math.Max(1, parts[i].Count);
                                }
                            }
                        }
                        for (int i = 0; i < t.Count; i++)
                        {
                            t[i].set = set;
                            if (list[i] > 1 || t[i].useAllCores)
                            {
                                var at = t[i].Task as VelkaData.AnalysisTask;
                                // Time-dependent analyses are held to one core and lose
                                // useAllCores, even when more cores were assigned.
                                if (at != null && at.analysis.timeDependent != null)
                                {
                                    Serilog.Log.Error("CPU is limited due to the TDA from {cpuOrg} to 1 for {start}.", free_resources.cpu, MinorTask.TaskInfo.LogLineStart(t[i].task));
                                    t[i].useAllCores = false;
                                    list[i] = 1;
                                }
                            }
                            // The chosen cores are stored in the task's resources and subtracted
                            // from the pool together with its RAM estimate; RunPickAndRunTask adds
                            // the same object back when the task ends.
                            if (t[i].useAllCores)
                            {
                                t[i].resources.SetCpu(free_resources.cpu);
                            }
                            else
                            {
                                t[i].resources.SetCpu(list[i]);
                            }

                            free_resources.Remove(t[i].resources);
                        }
                        t.ForEach(x => Serilog.Log.Information("{start} resources CPU: {cpu} RAM: {ram}", MinorTask.TaskInfo.LogLineStart(x.task), x.resources.cpu, Functions.Size.SizeWithSuffix((long)x.resources.ram, 1)));
                        Serilog.Log.Information("Free CPU: {cpu} RAM: {ram}", free_resources.cpu, Functions.Size.SizeWithSuffix((long)free_resources.ram, 1));
                        actions.EnqueueMy(new AddTextToLog("Free RAM: " + Functions.Size.SizeWithSuffix((long)free_resources.ram, 1) + Environment.NewLine));
                    }
                    lock (last_start_lock)
                    {
                        last_start = DateTime.Now;
                    }
                }
                else
                {
                    t.Clear();
                    for (int i = 0; i < possibleMT.Count; i++)
                    {
                        MoveProcesTaskGuidToReadyTodo(possibleMT[i]);
                    }
                }
            }
            return ok;
        }

        /// <summary>
        /// Returns true only when all three steps succeed; they run left to right and stop at the
        /// first that returns false. Both move helpers are called inside taskSets_lock.
        /// </summary>
        private bool MoveReadyTodoGuidToProcesTask(Guid guid)
            => procesTasks.Add(guid) && readyTasks.Remove(guid) && todoTasks.Remove(guid);

        /// <summary>
        /// Reverse of the move above, with the same left-to-right rule.
        /// </summary>
        private bool MoveProcesTaskGuidToReadyTodo(Guid guid)
            => procesTasks.Remove(guid) && readyTasks.Add(guid) && todoTasks.Add(guid);

        
        #endregion
        #endregion

        /// <summary>
        /// Lists the progress operations reported for a task type: four for analyses, two for mesh
        /// and cutting pattern, two for the other solver types, and none for Clean, which
        /// TryCreateTaskStart then treats as having no start message.
        /// </summary>
        public static List<e_task_operation> ListOfOperations(e_task task)
        {
            List<e_task_operation> list = new List<e_task_operation>();
            switch (task)
            {
                case e_task.Analysis:
                    list = new List<e_task_operation>()
                    {
                        e_task_operation.INPUT_PROCESS,
                        e_task_operation.ASSEMBLE,
                        e_task_operation.SOLVE,
                        e_task_operation.OUTPUT_INTERNAL_FORCES
                    };
                    break;

                case e_task.Mesh:
                case e_task.CuttingPattern:
                    list = new List<e_task_operation>()
                    {
                        e_task_operation.INPUT_PROCESS,
                        e_task_operation.MESH_GENERATION
                    };
                    break;

                case e_task.Section:
                case e_task.Discontinuity:
                case e_task.TransMatrices:
                case e_task.NodalConstraints:
                case e_task.CurveFitting:
                case e_task.GeotechnicalSurfaces:
                    list = new List<e_task_operation>()
                    {
                        e_task_operation.INPUT_PROCESS,
                        e_task_operation.SOLVE
                    };
                    break;

                case e_task.Clean:
                    break;

                default:
                    throw new Exception("Unknown task type \"" + task.GetType().ToString() + "\" in ListOfOperations().");
            }
            return list;
        }

        /// <summary>
        /// Maps a task object to its type value by its runtime class; MinCurvatureTask maps to
        /// GeotechnicalSurfaces, and any other class throws with the task id in the message.
        /// </summary>
        public static e_task CreateE_task(VelkaData.Task task)
        {
            e_task et;
            switch (task)
            {
                case VelkaData.AnalysisTask _task:
                    et = e_task.Analysis;
                    break;

                case VelkaData.MeshTask _task:
                    et = e_task.Mesh;
                    break;

                case VelkaData.CuttingPatternTask _task:
                    et = e_task.CuttingPattern;
                    break;

                case VelkaData.SectionTask _task:
                    et = e_task.Section;
                    break;

                case VelkaData.CleanTask _task:
                    et = e_task.Clean;
                    break;

                case VelkaData.DiscontinuityTask _task:
                    et = e_task.Discontinuity;
                    break;

                case VelkaData.TransMatricesTask _task:
                    et = e_task.TransMatrices;
                    break;

                case VelkaData.NodalConstraintsTask _task:
                    et = e_task.NodalConstraints;
                    break;

                case VelkaData.CurveFittingTask _task:
                    et = e_task.CurveFitting;
                    break;

                case VelkaData.MinCurvatureTask _task:
                    et = e_task.GeotechnicalSurfaces;
                    break;

                default:
                    throw new Exception("Unknown task type \"" + task.GetType().ToString() + "\" in task id:\"" + task.id + "\".");
            }
            return et;
        }

        private VelkaData.Task[] CreateTaskArray(VelkaData.Task VDtask)
            => new VelkaData.Task[1] { VDtask };

        /// <summary>
        /// Runs only when at least one merged task succeeded. A section's results are first read
        /// back into its geometry; the other steps run only when the task works in its own existing
        /// subfolder: a mesh is loaded into the model, a section's FemTors folder is deleted,
        /// analyses get graph files renamed and reduct files copied for spectral runs, and several
        /// types need nothing. Other types log a warning and throw.
        /// </summary>
        private void PostCalcCopy(MinorTask t, MinorTask.TaskInfo taskInfo, List<bool> ok)
        {
            if (ok.Any(x => x))
            {
                if (taskInfo.task == e_task.Section)
                {
                    var section = (VelkaData.SectionTask)t.Task;
                    VelkaData.Section_geometry.ReadResult((VelkaData.Section_geometry)t.vd.vd.sections.GetMemberSectionById(section.sectionGeometry.id), taskInfo.RootWorkingFolder);
                }

                if (taskInfo.WorkingFolder != taskInfo.RootWorkingFolder && Directory.Exists(taskInfo.WorkingFolder))
                {
                    switch (taskInfo.task)
                    {
                        case e_task.Clean:
                        case e_task.Discontinuity:
                        case e_task.TransMatrices:
                        case e_task.CuttingPattern:
                        case e_task.GeotechnicalSurfaces:
                            break;

                        case e_task.Mesh:
                            t.vd.vd.mesh = VelkaData.Mesh.LoadMesh(taskInfo.WorkingFolder, taskInfo.name);
                            break;

                        case e_task.Section:
                            var path = Path.Combine(taskInfo.WorkingFolder, "FemTors");
                            if (Directory.Exists(path))
                            {
                                Directory.Delete(path, true);
                            }
                            break;

                        case e_task.Analysis:
                            RenameGraphFile(taskInfo, t.task.Select(x => x.GetAnalysisId().Value).ToList());
                            foreach (var task in t.task)
                            {
                                if (task is VelkaData.AnalysisTask at && at.analysis.type == VelkaData.analysis_type.Spectral)
                                {
                                    var r = at.analysis.id.ToString(taskInfo.nDigitsFormat);
                                    string fileyProRetAnaSch = taskInfo.name + ".PRO" + r;
                                    // A spectral analysis whose .PRO file has an EIGEN line
                                    // containing REDUCT pulls reduct files from the folder of the
                                    // analysis it depends on, moving them through a .reduct folder
                                    // created inside the working folder.
                                    if (Functions.TryGetProLine(Path.Combine(taskInfo.WorkingFolder, fileyProRetAnaSch), "EIGEN", out var eigen) && eigen.Contains("REDUCT"))
                                    {
                                        if (SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(taskInfo.RootWorkingFolder, at.analysis.dependency.First().GetAnInfoType(), taskInfo.name, at.analysis.dependency.First().analysisId.Select(x => (int?)x.Item1).ToList(), out var infos, false))
                                        {
                                            var reductName = taskInfo.name + ".reduct";
                                            var idReduct = at.analysis.dependency.First().analysisId.First().Item1.ToString(taskInfo.nDigitsFormat);
                                            var relaFrom = Path.Combine(taskInfo.WorkingFolder, reductName);
                                            var to = Path.Combine(infos.First().folder, reductName);
                                            Directory.CreateDirectory(relaFrom);
                                            Mlink.CopyFiles(SolverMc.Manager.Files.AE.Input, idReduct, "reduct", to, relaFrom);
                                            Mlink.CopyFiles(SolverMc.Manager.Files.AE.Input, String.Empty, "reduct", to, relaFrom);
                                            to = taskInfo.WorkingFolder;
                                            Mlink.CopyFiles(SolverMc.Manager.Files.FemDynam.Result, r, taskInfo.name, to, relaFrom, "reduct");
                                        }
                                    }
                                }
                            }
                            break;

                        default:
                            taskInfo.actions.EnqueueMy(new AddTextToLog("WARNING -> Some error in " + taskInfo.logLineStart + " -> see error log" + Environment.NewLine));
                            taskInfo.actions.EnqueueMy(new AddTextToLogErr("Unknown task: " + taskInfo.logLineStart + Environment.NewLine + new StackTrace().ToString() + Environment.NewLine));
                            throw new Exception("Some error in " + taskInfo.logLineStart + Environment.NewLine);
                    }
                }
            }
        }
        /// <summary>
        /// Renames each solver graph output to the .GRF name of its analysis id, in the order of
        /// ids. Example: name "m" and ids [3, 7] turn "m_1.csv" and "m_2.csv" into "m.GRF" followed
        /// by 3 and 7 formatted with nDigitsFormat; when "m_1.csv" is absent, "m.csv_1" is tried,
        /// and a file found under neither name is skipped.
        /// </summary>
        private void RenameGraphFile(MinorTask.TaskInfo taskInfo, List<int> ids)
        {
            if (ids != null)
            {

                int countOfIds = ids.Count;
                for (int i = 0; i < countOfIds; i++)
                {
                    var old = Path.Combine(taskInfo.WorkingFolder, taskInfo.name + "_" + (i + 1) + ".csv");
                    var @new = Path.Combine(taskInfo.WorkingFolder, taskInfo.name + ".GRF" + ids[i].ToString(taskInfo.nDigitsFormat));
                    if (File.Exists(old))
                    {
                        File.Move(old, @new);
                    }
                    else
                    {
                        old = Path.Combine(taskInfo.WorkingFolder, taskInfo.name + ".csv");

                        old += "_" + (i + 1);
                        if (File.Exists(old))
                        {
                            File.Move(old, @new);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a TaskStart carrying the operation names of the type; returns false with a null
        /// result when the type has no operations.
        /// </summary>
        private static bool TryCreateTaskStart(e_task task, int id, out TaskStart task_start)
        {
            bool ok = false;
            task_start = null;
            List<string> operations = new List<string>();

            var lol = ListOfOperations(task);
            if ((ok = lol.Count > 0))
            {
                for (int i = 0; i < lol.Count; i++)
                {
                    operations.Add(Enum.GetName(typeof(e_task_operation), lol[i]));
                }
            }

            if (ok)
            {
                task_start = new TaskStart(id, operations);
            }
            return ok;
        }
    }
}
