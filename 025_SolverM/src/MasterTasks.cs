using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Serilog;
using static SolverM.NewCommunication;

namespace SolverM
{
    /// <summary>
    /// One loaded input (model) with its tasks: the model data shared by the tasks, the ids of
    /// the tasks by guid and the analyses that can be calculated together.
    /// </summary>
    public class MasterTask
    {
        /// <summary>Lock of the model data; minor tasks are made from it under this lock.</summary>
        public readonly object zamek_vd = new object();

        public VelkaData.VD_data vd { get; private set; }

        /// <summary>Task guid → task id of the tasks still to be calculated.</summary>
        public ConcurrentDictionary<Guid, int> tasksId { get; private set; } = new ConcurrentDictionary<Guid, int>();

        /// <summary>Analyses that share their calculation settings (the merge key) and can be merged.</summary>
        public Dictionary<(VelkaData.analysis_type, int, int?, int?, int?, Guid, Guid, (bool, int?, int?)), HashSet<Guid>> MergeableAnalysesTasks { get; private set; }
            = new Dictionary<(VelkaData.analysis_type, int, int?, int?, int?, Guid, Guid, (bool, int?, int?)), HashSet<Guid>>();

        public string filePath { get; private set; }

        public MasterTask(VelkaData vd, string filePath)
        {
            this.filePath = filePath;
            SetData(vd);
        }

        /// <summary>Takes the model data and reads its tasks.</summary>
        public void SetData(VelkaData vd)
        {
            lock (zamek_vd)
            {
                this.vd = VelkaData.VD_data.CreateVD_dataWithoutBuffer(vd);
                tasksId.Clear();
                MergeableAnalysesTasks.Clear();
                foreach (VelkaData.Task t in vd.tasks.task) AddTaskIds(t);
            }
        }

        internal void AddTaskIds(VelkaData.Task t)
        {
            tasksId[t.guid] = t.id;
            if (t.Merge_calc_set.HasValue)
            {
                if (!MergeableAnalysesTasks.TryGetValue(t.Merge_calc_set.Value, out HashSet<Guid> set))
                    MergeableAnalysesTasks.Add(t.Merge_calc_set.Value, set = new HashSet<Guid>());
                set.Add(t.guid);
            }
        }

        internal bool RemoveTaskId(Guid guid)
        {
            bool removed = tasksId.TryRemove(guid, out _);
            foreach (HashSet<Guid> set in MergeableAnalysesTasks.Values) set.Remove(guid);
            return removed;
        }
    }

    /// <summary>
    /// The inputs loaded in a run. Loading an input makes its master task and tells the minor
    /// tasks (event_MasterTaskLoaded), which take over its tasks.
    /// </summary>
    public class MasterTasks : IDisposable
    {
        public string workingFolder { get; private set; }
        public string programFolder { get; private set; }
        public int set { get; private set; }
        private readonly MyQueue<NewCommunication.Action> actions;

        /// <summary>Master tasks by the guid of their model.</summary>
        public ConcurrentDictionary<Guid, MasterTask> mTasks { get; private set; } = new ConcurrentDictionary<Guid, MasterTask>();

        public event EventHandler<MasterTask> event_MasterTaskLoaded;

        public MasterTasks(MyQueue<NewCommunication.Action> actions, string workingFolder, string programFolder, int set)
        {
            this.actions = actions;
            this.workingFolder = workingFolder;
            this.programFolder = programFolder;
            this.set = set;
        }

        /// <summary>
        /// Reads the input file into a model with its tasks and hands it to the minor tasks.
        /// Throws when the input cannot be read.
        /// </summary>
        public async Task LoadInput(LoadInput li)
        {
            MasterTask mt = await System.Threading.Tasks.Task.Run(() =>
            {
                if (!VelkaData.TryCreate(actions, li.filePath, workingFolder, programFolder, set, out VelkaData vd))
                    throw new Exception("Input file " + li.filePath + " could not be loaded.");
                return new MasterTask(vd, li.filePath);
            }).ConfigureAwait(false);
            mTasks[mt.vd.vd.guid] = mt;
            actions.EnqueueMy(new AddTasksToList(mt.vd.vd.tasks));
            Log.Information("Input {file} loaded with {count} tasks.", li.filePath, mt.tasksId.Count);
            event_MasterTaskLoaded?.Invoke(this, mt);
            li.idSetEvent.Set();
        }

        /// <summary>Adds tasks made during the run to the model of the master task.</summary>
        public Task<bool> AddTasks(MasterTask mt, List<VelkaData.Task> tasks)
        {
            if (mt == null || tasks == null) return System.Threading.Tasks.Task.FromResult(false);
            lock (mt.zamek_vd)
            {
                foreach (VelkaData.Task t in tasks)
                {
                    if (!mt.vd.vd.tasks.task.Contains(t)) mt.vd.vd.tasks.task.Add(t);
                    mt.AddTaskIds(t);
                }
                mt.vd.UpdateVdBuffer();
            }
            return System.Threading.Tasks.Task.FromResult(true);
        }

        /// <summary>
        /// Reads the master task's input again (the model is rebuilt from its file, as for a new
        /// mesh) and gives its tasks anew; false when the input cannot be read.
        /// </summary>
        public bool ReloadMasterTask(Guid guid)
        {
            if (!mTasks.TryGetValue(guid, out MasterTask mt)) return false;
            if (!VelkaData.TryCreate(actions, mt.filePath, workingFolder, programFolder, set, out VelkaData vd)) return false;
            mt.SetData(vd);
            return true;
        }

        /// <summary>The task is done (or dropped): its master task no longer waits for it.</summary>
        public void RemoveTask(Guid guid)
        {
            foreach (MasterTask mt in mTasks.Values)
                if (mt.RemoveTaskId(guid)) return;
        }

        /// <summary>The master task that holds the task of that guid.</summary>
        public bool TryGetMasterTaskByMinorTask(Guid guid, out MasterTask mt)
        {
            mt = mTasks.Values.FirstOrDefault(x => x.tasksId.ContainsKey(guid) || x.vd.vd.tasks.task.Any(t => t.guid == guid));
            return mt != null;
        }

        public void Dispose()
        {
            foreach (MasterTask mt in mTasks.Values) mt.vd.DeleteBuffer();
            mTasks.Clear();
            event_MasterTaskLoaded = null;
        }
    }
}
