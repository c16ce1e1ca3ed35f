/*
 * Load builds the solver's task graph for one run. It merges the tasks given in the input with
 * tasks derived from the model and from the result info files already in the working folder. It
 * creates the input tasks, an optional analysis task for an adaptive mesh, and section tasks for
 * unfinished sections. It then wires prerequisites and decides whether to create or load the mesh.
 * Finally it appends and links transformation-matrix, nodal-constraint, curve-fitting,
 * min-curvature and discontinuity tasks. Every link is written on both ends, a guid in one task's
 * preList and the reverse guid in the other's postList. The shared task list and its index
 * (IndexTask, tableId, GetTask) must stay in step, since later steps address tasks by list
 * position and by ix. HashAdaptiveTask walks preList links backwards to find the tasks that share
 * an adaptive mesh.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using SolverM;
using SolverMc;
using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using static SolverM.VelkaData;
using static SolverM.VelkaData.Tasks;
using static SolverMc.Functions;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// <see cref="VelkaData"/> Serializable inner class for loading Tasks.
        /// </summary>
        [Serializable]
        public partial class Tasks
        {
            /// <summary>
            /// The given tasks and every task they wait for (their preList, followed back), by
            /// guid: the tasks the analysis that drives an adaptive mesh rests on. They run on
            /// that mesh with it, since making them wait for it would close a loop.
            /// </summary>
            private void HashAdaptiveTask(HashSet<Guid> start, out HashSet<Guid> result)
            {
                // The start guids are put in the result too, so the driving task itself is always
                // part of the set it returns.
                result = new HashSet<Guid>(start);
                // This is a depth-first walk with an explicit stack. It needs no recursion,
                // however long the prerequisite chains are.
                var open = new Stack<Guid>(start);
                while (open.Count > 0)
                {
                    Guid g = open.Pop();
                    // The lookup is a linear search through the task list for every guid popped.
                    Task t = task.FirstOrDefault(x => x.guid == g);
                    // A guid with no task in the list stays in the result but is not expanded
                    // further.
                    if (t == null) continue;
                    foreach (Guid p in t.preList)
                    {
                        // HashSet.Add returns false for a guid already seen, so each guid is
                        // pushed at most once and a cycle in preList still ends. Example: A waits
                        // on B and B waits on C; a start of {A} yields {A, B, C}.
                        if (result.Add(p)) open.Push(p);
                    }
                }
            }

            /// <summary>
            /// /// <see cref="VelkaData"/> Inner method for loading Tasks.
            /// </summary>
            /// <param name="SI">Data input</param>
            /// <param name="VD">Instance of the VelkaData class.</param>
            /// <exception cref="Exception"></exception>
            public void Load(solver_input SI, VelkaData VD)
            {
                // A null or empty task array stops the load before anything is added.
                if (SI.tasks == null || SI.tasks.Count() < 1)
                {
                    throw new Exception("Missing any task at tasks.");
                }

                // tasksInput marks the end of the input tasks in the list. Later loops use it as a
                // range boundary, and the method reassigns it several times.
                int tasksInput = SI.tasks.Count();

                // These are the ids of section geometries that already have a SectionTask from the
                // input. The set is filled only when the section table holds any geometry, and the
                // section step below excludes these ids.
                var membersection_id = new HashSet<int>();
                int membersection_input = VD.sections.member_sections_table.sections_geometry.Count;
                for (int i = 0; i < tasksInput; i++)
                {
                    // The loop index is passed as ix. While the list starts empty, task[i] is the
                    // task built from SI.tasks[i], and the explicit-dependency pass further down
                    // relies on that.
                    Task ta_i = CreateTask(SI.tasks[i], VD, i, SI);
                    task.Add(ta_i);
                    IndexTask(ta_i.ix);
                    if (membersection_input > 0 && ta_i is SectionTask x)
                    {
                        membersection_id.Add(x.sectionGeometry.id); ;
                    }
                }

                // Find compares the exact runtime type, so a type derived from MeshTask is not
                // picked up here. The result is null when no mesh task was given.
                MeshTask meshTask = (MeshTask)task.Find(x => x.GetType() == typeof(MeshTask));
                if (meshTask?.adaptiveMesh != null)
                {
                    // The comparison with true also treats a null analyses collection as "not
                    // found". The load therefore fails unless the referenced analysis exists in
                    // the input.
                    if (SI.analyses?.Any(x => x.id == meshTask.adaptiveMesh.analysis) != true)
                    {
                        throw new Exception("Missing analysis task referenced in the mesh task.");
                    }
                    // The generated analysis task gets id 0. The step that picks the task driving
                    // the adaptive mesh only considers analysis tasks with an id below 1, so this
                    // task can be chosen there.
                    Task analysisTask = CreateTask(
                        new task_analysis() { analysisSpecified = true, analysis = Convert.ToUInt32(meshTask.adaptiveMesh.analysis), id = 0 },
                        VD, task.Count(), SI);
                    task.Add(analysisTask);
                    IndexTask(analysisTask.ix);
                    // Raising tasksInput places the generated analysis inside the input range. The
                    // dependency and mesh loops that follow then treat it like a given task.
                    tasksInput++;
                }

                // These are all member section ids currently loaded. Only some of them will need a
                // new section task.
                var loadedSections = new HashSet<int>(VD.sections.member_sections_table.sections_geometry.Keys);
                SolverMc.AnalysesInfo.TryGetInfoFiles(VD.workingFolder, out List<SolverMc.AnalysesInfo.AnInfo> ai, SolverMc.AnalysesInfo.e_type.Section, VD.name);
                // A section counts as finished when its info file carries no error. Nullable.Value
                // throws if an info entry has no number.
                HashSet<int> sectionFinished = new HashSet<int>(ai.Where(x => !x.error).Select(x => x.num.Value));
                // These are the parent sections that have children listed, limited to parents
                // whose geometry is loaded.
                HashSet<int> oriIdToLoad = new HashSet<int>(VD.sections.member_sections_table.sections_geometry.Keys.Intersect(VD.sections.member_sections_table.sections_children.Keys).ToList());
                foreach (var id in oriIdToLoad)
                {
                    foreach (var innerId in VD.sections.member_sections_table.sections_children[id])
                    {
                        var x = (Section_geometry)VD.sections.GetMemberSectionById(innerId);
                        // A child whose guid_info flag is set is counted as finished, so no
                        // section task is created for it.
                        if (x.guid_info.Item1)
                        {
                            sectionFinished.Add(x.id);
                        }
                    }
                }

                // Example: loaded sections {1, 2, 3, 4}, an input section task for 2 and a
                // finished section 3 give new section tasks for {1, 4}.
                HashSet<int> sectionToTasks = new HashSet<int>(loadedSections.Except(membersection_id).Except(sectionFinished));
                foreach (var item in sectionToTasks)
                {
                    // The new task's ix is the list count at the time it is added, so ix keeps
                    // matching the list position.
                    task.Add(new SectionTask((Section_geometry)VD.sections.GetMemberSectionById(item), task.Count));
                    IndexTask(task.Last().ix);
                }
                // The auto-created section tasks occupy positions tasksInput up to sectionTasksEnd
                // - 1. This holds as long as the list held exactly tasksInput entries before they
                // were appended.
                int sectionTasksEnd = tasksInput + sectionToTasks.Count;

                // This pass links only tasks inside the input range, to each other and to the
                // auto-created section tasks.
                for (int i = 0; i < tasksInput; i++)
                {
                    if (task[i] is AnalysisTask || task[i] is CuttingPatternTask)
                    {
                        if (task[i] is AnalysisTask thisAnaTask)
                        {
                            if (thisAnaTask.analysis.dependency.Count > 0)
                            {
                                for (int j = 0; j < tasksInput; j++)
                                {
                                    AnalysisTask preAnaTask = task[j] as AnalysisTask;
                                    if (preAnaTask != null)
                                    {
                                        for (int k = 0; k < thisAnaTask.analysis.dependency.Count; k++)
                                        {
                                            // Each dependency entry holds tuples whose first item
                                            // is compared with the candidate analysis task's id. A
                                            // match makes this task wait for that one.
                                            if (thisAnaTask.analysis.dependency[k].analysisId.Any(x => x.Item1 == preAnaTask.id))
                                            {
                                                task[i].preList.Add(preAnaTask.guid);
                                                task[j].postList.Add(thisAnaTask.guid);
                                            }
                                        }
                                    }
                                }
                            }

                            // Every input analysis task waits for every auto-created section task,
                            // whichever sections it actually uses.
                            for (int j = tasksInput; j < sectionTasksEnd; j++)
                            {
                                task[i].preList.Add(task[j].guid);
                                task[j].postList.Add(task[i].guid);
                            }
                        }
                        else if (task[i] is CuttingPatternTask thisCutPaTask)
                        {
                            // A cutting pattern with a source analysis waits for each input
                            // analysis task whose GetAnalysisId equals it.
                            if (thisCutPaTask.fromAnalysisId != null)
                            {
                                for (int j = 0; j < tasksInput; j++)
                                {
                                    if (task[j] is AnalysisTask preAnaTask)
                                    {
                                        if (preAnaTask.GetAnalysisId() == thisCutPaTask.fromAnalysisId)
                                        {
                                            task[i].preList.Add(preAnaTask.guid);
                                            task[j].postList.Add(thisCutPaTask.guid);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Without a source analysis, the cutting pattern waits for the
                                // first input task of type Mesh. The break keeps it to one link,
                                // and if no such task exists there is no link.
                                for (int j = 0; j < tasksInput; j++)
                                {
                                    if (task[j].type == e_task.Mesh)
                                    {
                                        task[i].preList.Add(task[j].guid);
                                        task[j].postList.Add(thisCutPaTask.guid);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // An auto-created section task whose geometry has an original id waits for the
                // auto-created section task that builds that original geometry. If the original
                // came from the input or was finished, nothing is linked.
                for (int i = tasksInput; i < sectionTasksEnd; i++)
                {
                    if (task[i] is SectionTask thisMeSeTask && thisMeSeTask.sectionGeometry.id_org is int origId)
                    {
                        for (int j = tasksInput; j < sectionTasksEnd; j++)
                        {
                            if (task[j] is SectionTask preMeSeTask && origId == preMeSeTask.sectionGeometry.id)
                            {
                                task[i].preList.Add(preMeSeTask.guid);
                                task[j].postList.Add(thisMeSeTask.guid);
                            }
                        }
                    }
                }

                // With a mesh task present, every input analysis task waits for it.
                if (meshTask != null) //Create task reference with preferencial task.
                {
                    int wouldBePreAutoadaptiveTask = -1;
                    for (int i = 0; i < tasksInput; i++)
                    {
                        if (task[i] is AnalysisTask analysisTask)
                        {
                            // Only analysis tasks with an id below 1 can drive the adaptive mesh,
                            // such as the generated one with id 0. The first match wins, because
                            // the index is only set while it is still negative.
                            if (analysisTask.id < 1)
                            {
                                if (meshTask.adaptiveMesh?.analysis > 0 && wouldBePreAutoadaptiveTask < 0)
                                {
                                    if (analysisTask.analysis.id == meshTask.adaptiveMesh?.analysis)
                                    {
                                        wouldBePreAutoadaptiveTask = i;
                                    }
                                }
                            }
                            // The mesh link is added for every analysis task, including the one
                            // driving the adaptive mesh.
                            analysisTask.preList.Add(meshTask.guid);
                            meshTask.postList.Add(analysisTask.guid);
                        }
                    }

                    if (wouldBePreAutoadaptiveTask > -1)
                    {
                        // The walk collects the driving task and every task it transitively waits
                        // for, including the mesh task itself.
                        HashAdaptiveTask(new HashSet<Guid> { task[wouldBePreAutoadaptiveTask].guid }, out HashSet<Guid> preAutoadaptiveTasks);
                        for (int i = 0; i < tasksInput; i++)
                        {
                            if (task[i] is AnalysisTask analysisTask)
                            {
                                if (wouldBePreAutoadaptiveTask == i)
                                {
                                    // The driving analysis gets the adaptive mesh. It is handled
                                    // before the set test because it is also a member of that set.
                                    analysisTask.analysis.SetAdaptiveMesh(meshTask.adaptiveMesh);
                                }
                                else if (preAutoadaptiveTasks.Contains(task[i].guid))
                                {
                                    // An analysis the driving task rests on runs on the same
                                    // adaptive mesh. It is recorded in slave_tasks as a pair of
                                    // guid and id.
                                    analysisTask.analysis.SetAdaptiveMesh(meshTask.adaptiveMesh);
                                    meshTask.adaptiveMesh.slave_tasks.Add((task[i].guid, task[i].id));
                                }
                                else
                                {
                                    // Every other analysis waits for the driving analysis.
                                    analysisTask.preList.Add(task[wouldBePreAutoadaptiveTask].guid);
                                    task[wouldBePreAutoadaptiveTask].postList.Add(analysisTask.guid);
                                }
                            }
                        }

                        if (meshTask.adaptiveMesh?.slave_tasks.Count > 0)
                        {
                            // Distinct removes repeated (guid, id) pairs so each slave task is
                            // listed once.
                            meshTask.adaptiveMesh.slave_tasks = meshTask.adaptiveMesh.slave_tasks.Distinct().ToList();
                        }
                    }
                }

                // Explicit dependencies are read from the input array by index. They are applied
                // to task[i], which assumes the input tasks still sit at the start of the list in
                // input order.
                for (int i = 0; i < SI.tasks.Length; i++) // Preferences with needed tasks, not calculated in the current run
                {
                    if (SI.tasks[i].dependencies != null && SI.tasks[i].dependencies.Count() > 0)
                    {
                        // tasksInput is reused here as the dependency count. Each later block
                        // reassigns it from the list count before using it as a boundary.
                        tasksInput = SI.tasks[i].dependencies.Count();
                        for (int j = 0; j < tasksInput; j++)
                        {
                            int id = ConvertUint(SI.tasks[i].dependencies[j]);
                            // tableId resolves a task id to a task. An id that is not present
                            // aborts the load, and the message names both the missing id and the
                            // task that referenced it.
                            if (tableId.ContainsKey(id))
                            {
                                var ta_i = GetTask(id);
                                // The prerequisite's ix is used directly as a list index, which
                                // requires ix to equal its list position.
                                task[i].preList.Add(ta_i.guid);
                                task[ta_i.ix].postList.Add(task[i].guid);
                            }
                            else
                            {
                                throw new Exception($"Missing Task \"id {id}\" referenced in Task \"id {task[i].id}\"!");
                            }
                        }
                    }
                }

                // The mesh info file decides whether an existing mesh can be reused or has to be
                // built.
                bool meshInfoLoaded = SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(VD.workingFolder, SolverMc.AnalysesInfo.e_type.Mesh, VD.name, null, out SolverMc.AnalysesInfo.AnInfo meshInfo, false);
                // The adaptive iteration is true only when mesh info loaded and the adaptive
                // mesh's iteration is above 0. In that case no mesh is loaded here, and the
                // transformation matrices are rebuilt below.
                bool adaptiveIteration = meshInfoLoaded && meshTask?.adaptiveMesh?.iteration > 0;

                // This branch is entered when there is no exact MeshTask and no usable mesh info.
                // Declining the prompt leaves the load with no mesh task and no loaded mesh,
                // because the else-if branches are then skipped.
                if (!task.Exists(x => x.GetType() == typeof(MeshTask))
                    && (!meshInfoLoaded || meshInfo.error))
                {
                    // The prompt only appears for certain bit combinations in VD.set. The
                    // short-circuit means the dialog is not shown at all otherwise.
                    if (((BitIsSet(VD.set, 5) && !BitIsSet(VD.set, 6)) || BitIsSet(VD.set, 9))
                        && MessageBox.Show("Missing mesh or mesh task, do You wanna generate Mesh Task from current input data?",
                        "Warning",
                        MessageBoxButton.YesNo,
                        MessageBoxImage.Question,
                        MessageBoxResult.Yes,
                        MessageBoxOptions.DefaultDesktopOnly) == MessageBoxResult.Yes)
                    {
                        // An analysis id of 0 means no autoadaptive mesh. The question is only
                        // asked when auto refinement settings exist.
                        int autoAdaptiveAnalysis = 0;
                        if (VD.meshSettings?.refinement?.auto_mesh_refinement != null)
                        {
                            autoAdaptiveAnalysis = MessageBox.Show("Use autoadaptive mesh?",
                                "Question",
                                MessageBoxButton.YesNo,
                                MessageBoxImage.Question,
                                MessageBoxResult.Yes,
                                MessageBoxOptions.DefaultDesktopOnly) == MessageBoxResult.Yes
                                ? VD.meshSettings.refinement.auto_mesh_refinement.analysis
                                : 0;
                        }

                        // The new mesh task takes the next ix after the last task, keeping ix
                        // equal to the list position.
                        meshTask = new MeshTask(0, VD, task.Last().ix + 1, autoAdaptiveAnalysis > 0);
                        task.Add(meshTask);
                        IndexTask(task.Last().ix);
                        tasksInput = task.Count;
                        int preAutoadaptiveTask = -1;
                        // The upper bound of tasksInput - 1 skips the new mesh task itself, which
                        // is last in the list.
                        for (int i = 0; i < tasksInput - 1; i++)
                        {
                            Task t = task[i];
                            if (t is AnalysisTask analysisTask)
                            {
                                // The first analysis task whose analysis id matches the chosen
                                // autoadaptive analysis becomes the driving task.
                                if (autoAdaptiveAnalysis > 0 && preAutoadaptiveTask < 0 && analysisTask.analysis.id == autoAdaptiveAnalysis)
                                {
                                    preAutoadaptiveTask = i;
                                }
                                // Analysis, discontinuity and cutting pattern tasks all wait for
                                // the generated mesh.
                                task[i].preList.Add(task.Last().guid);
                                task.Last().postList.Add(task[i].guid);
                            }
                            else if (t is DiscontinuityTask || t is CuttingPatternTask)
                            {
                                task[i].preList.Add(task.Last().guid);
                                task.Last().postList.Add(task[i].guid);
                            }
                            else if (t is MeshTask)
                            {
                                // Any earlier task matched by "is MeshTask", which includes
                                // derived types, aborts the load here.
                                throw new Exception("Problem with MeshTask!");
                            }
                            else if (t is SectionTask)
                            {
                                continue;
                            }
                            else throw new Exception("Unknown Task!");
                        }

                        if (preAutoadaptiveTask > -1)
                        {
                            // As in the given-mesh case, the tasks the driving analysis
                            // transitively waits for share its adaptive mesh.
                            HashAdaptiveTask(new HashSet<Guid> { task[preAutoadaptiveTask].guid }, out HashSet<Guid> autoadaptiveTasks);
                            for (int i = 0; i < tasksInput - 1; i++)
                            {
                                if (i == preAutoadaptiveTask)
                                {
                                    continue;
                                }

                                Task t = task[i];
                                if (t is AnalysisTask || t is DiscontinuityTask || t is CuttingPatternTask)
                                {
                                    // Members of that set become slave tasks. Only analysis tasks
                                    // get the mesh set on their analysis, while discontinuity and
                                    // cutting pattern tasks are only recorded.
                                    if (autoadaptiveTasks.Contains(t.guid))
                                    {
                                        if (t is AnalysisTask slaveAnalysisTask)
                                        {
                                            slaveAnalysisTask.analysis.SetAdaptiveMesh(meshTask.adaptiveMesh);
                                        }
                                        meshTask.adaptiveMesh.slave_tasks.Add((t.guid, t.id));
                                    }
                                    else
                                    {
                                        // Tasks outside the set wait for the driving task. Unlike
                                        // the given-mesh case, no Distinct is applied to
                                        // slave_tasks here.
                                        t.preList.Add(task[preAutoadaptiveTask].guid);
                                        task[preAutoadaptiveTask].postList.Add(t.guid);
                                    }
                                }
                                else if (t is MeshTask)
                                {
                                    throw new Exception("Problem with MeshTask!");
                                }
                                else if (t is SectionTask)
                                {
                                    continue;
                                }
                                else throw new Exception("Unknown Task!");
                            }
                        }
                    }
                }
                else if (meshInfoLoaded && !meshInfo.error && !adaptiveIteration)
                {
                    VD.mesh = Mesh.LoadMesh(meshInfo.folder, VD.name);
                }
                else if (!adaptiveIteration)
                {
                    // This is reached when a MeshTask exists, the mesh info is missing or has an
                    // error, and there is no adaptive iteration. An empty folder is passed to
                    // LoadMesh.
                    VD.mesh = Mesh.LoadMesh(string.Empty, VD.name);
                }

                // Transformation matrices are only considered when some mesh is available or will
                // be built by a task.
                if (meshInfoLoaded || VD.mesh != null || task.Any(x => x.type == e_task.Mesh))
                {
                    // A new matrices task is needed when its info file is missing or has an error,
                    // and it is always rebuilt during an adaptive iteration.
                    if (!SolverMc.AnalysesInfo.AnInfo.TryLoadAnInfo(VD.workingFolder, SolverMc.AnalysesInfo.e_type.TransMatrices, VD.name, null, out SolverMc.AnalysesInfo.AnInfo transInfo, false)
                        || transInfo.error
                        || adaptiveIteration)
                    {
                        int ix_i = task.Last().ix + 1;
                        tasksInput = task.Count;
                        task.Add(new TransMatricesTask(ix_i));
                        IndexTask(task.Last().ix);

                        // The loop goes over the tasks present before the matrices task. The inner
                        // range tasksInput up to task.Count covers only the new task.
                        for (int i = 0; i < tasksInput; i++)
                        {
                            Task t = task[i];
                            if (t is MeshTask meshTask1)
                            {
                                // The mesh must exist before the matrices are computed.
                                for (int j = tasksInput; j < task.Count; j++)
                                {
                                    meshTask1.postList.Add(task[j].guid);
                                    task[j].preList.Add(meshTask1.guid);
                                }
                            }
                            else if (t is AnalysisTask analysisTask1)
                            {
                                for (int j = tasksInput; j < task.Count; j++)
                                {
                                    // Analyses wait for the matrices.
                                    analysisTask1.preList.Add(task[j].guid);
                                    task[j].postList.Add(analysisTask1.guid);
                                }
                            }
                            else if (t is CuttingPatternTask || t is SectionTask)
                            {
                                continue;
                            }
                            else if (t is MinCurvatureTask)
                            {
                                // Min-curvature and discontinuity tasks are only created later in
                                // this method, so one found at this stage aborts the load.
                                throw new Exception("Problem with MinCurvatureTask!");
                            }
                            else if (t is DiscontinuityTask)
                            {
                                throw new Exception("Problem with DiscontinuityTask!");
                            }
                            else throw new Exception("Unknown Task!");
                        }
                    }
                }

                // Each nodal constraint not yet calculated becomes a task. Consecutive ix values
                // follow the last task.
                if (VD.contacts.nodalConstraints.Count > 0)
                {
                    int ix_i = task.Last().ix + 1;
                    tasksInput = task.Count;
                    int countOfNodalConstraints = VD.contacts.nodalConstraints.Count;
                    for (int i = 0; i < countOfNodalConstraints; i++)
                    {
                        if (!VD.contacts.nodalConstraints[i].calculated)
                        {
                            task.Add(new NodalConstraintsTask(VD.contacts.nodalConstraints[i], ix_i++));
                            IndexTask(task.Last().ix);
                        }
                    }

                    for (int i = 0; i < tasksInput; i++)
                    {
                        Task t = task[i];
                        // Mesh tasks precede the new nodal-constraint tasks, and analysis tasks
                        // wait for all of them.
                        if (t is MeshTask meshTask1)
                        {
                            for (int j = tasksInput; j < task.Count; j++)
                            {
                                meshTask1.postList.Add(task[j].guid);
                                task[j].preList.Add(meshTask1.guid);
                            }
                        }
                        else if (t is AnalysisTask analysisTask1)
                        {
                            for (int j = tasksInput; j < task.Count; j++)
                            {
                                analysisTask1.preList.Add(task[j].guid);
                                task[j].postList.Add(analysisTask1.guid);
                            }
                        }
                        else if (t is TransMatricesTask
                            || t is SectionTask || t is CuttingPatternTask)
                        {
                            continue;
                        }
                        else if (t is MinCurvatureTask)
                        {
                            throw new Exception("Problem with MinCurvatureTask!");
                        }
                        else if (t is DiscontinuityTask)
                        {
                            throw new Exception("Problem with DiscontinuityTask!");
                        }
                        else throw new Exception("Unknown Task!");
                    }
                }

                // Curve-fitting tasks are created for fitting functions that report not
                // calculated.
                if (VD.functions.fittingFunctions.Count > 0)
                {
                    int ix_i = task.Last().ix + 1;
                    tasksInput = task.Count;
                    int countOfFittingFunctions = VD.functions.fittingFunctions.Count;
                    for (int i = 0; i < countOfFittingFunctions; i++)
                    {
                        if (!VD.functions.fittingFunctions[i].Calculated())
                        {
                            task.Add(new CurveFittingTask(VD.functions.fittingFunctions[i], ix_i++));
                            IndexTask(task.Last().ix);
                        }
                    }

                    for (int i = 0; i < tasksInput; i++)
                    {
                        Task t = task[i];
                        // The mesh is skipped, so curve-fitting tasks get no mesh prerequisite.
                        // Analysis tasks still wait for every new fitting task.
                        if (t is MeshTask)
                        {
                            continue;
                        }

                        if (t is AnalysisTask analysisTask1)
                        {
                            for (int j = tasksInput; j < task.Count; j++)
                            {
                                analysisTask1.preList.Add(task[j].guid);
                                task[j].postList.Add(analysisTask1.guid);
                            }
                        }
                        else if (t is TransMatricesTask || t is SectionTask || t is NodalConstraintsTask || t is CuttingPatternTask)
                        {
                            continue;
                        }
                        else if (t is MinCurvatureTask)
                        {
                            throw new Exception("Problem with MinCurvatureTask!");
                        }
                        else if (t is DiscontinuityTask)
                        {
                            throw new Exception("Problem with DiscontinuityTask!");
                        }
                        else throw new Exception("Unknown Task!");
                    }
                }

                // Min-curvature tasks are created only when both surface groups and geotechnical
                // massives exist.
                if (VD.geotechnical_models.surface_groups.Count > 0 && VD.geotechnical_models.geotechnical_masive.Count > 0)
                {
                    // The dictionary maps each massive id to its task guid, so analyses that share
                    // a surface massive share one min-curvature task.
                    Dictionary<int, Guid> minCurvatureTasks = new Dictionary<int, Guid>();

                    int ix_i = task.Last().ix + 1;
                    tasksInput = task.Count;
                    int countOfSurfaceGroup = VD.geotechnical_models.surface_groups.Count;

                    for (int i = 0; i < tasksInput; i++)
                    {
                        if (task[i] is AnalysisTask analysisTask2 && analysisTask2.analysis.geotechnicalSettings != null && analysisTask2.analysis.geotechnicalSettings.surfaceMassive != null)
                        {
                            int id = analysisTask2.analysis.geotechnicalSettings.surfaceMassive.Value;
                            if (!minCurvatureTasks.ContainsKey(id))
                            {
                                // If the id is absent, TryGetValue leaves null. The "as" cast also
                                // yields null when the massive is not a SurfaceGroup, and either
                                // null is passed to the constructor.
                                VD.geotechnical_models.geotechnical_masive.TryGetValue(id, out Geotechnical_models.GeotechnicalMasive geotechnicalMasive);
                                var m = new MinCurvatureTask(geotechnicalMasive as Geotechnical_models.SurfaceGroup, ix_i++);
                                task.Add(m);
                                IndexTask(task.Last().ix);
                                minCurvatureTasks.Add(id, m.guid);
                            }
                        }
                    }

                    // Only pre-existing tasks are scanned. The new tasks all lie from tasksInput
                    // up to the list end.
                    for (int i = 0; i < tasksInput; i++)
                    {
                        Task t = task[i];
                        if (t is MeshTask meshTask1)
                        {
                            for (int j = tasksInput; j < task.Count; j++)
                            {
                                // A new task of type GeotechnicalSurfaces must finish before the
                                // mesh, so the link runs the other way. Any other new task waits
                                // for the mesh.
                                if (task[j].type == e_task.GeotechnicalSurfaces)
                                {
                                    task[j].postList.Add(meshTask1.guid);
                                    meshTask1.preList.Add(task[j].guid);
                                }
                                else
                                {
                                    meshTask1.postList.Add(task[j].guid);
                                    task[j].preList.Add(meshTask1.guid);
                                }
                            }
                        }
                        else if (t is AnalysisTask analysisTask1)
                        {
                            // Analyses with no geotechnical settings or no surface massive get no
                            // link.
                            if (analysisTask1.analysis.geotechnicalSettings == null) { continue; }
                            if (analysisTask1.analysis.geotechnicalSettings.surfaceMassive == null) { continue; }
                            if (minCurvatureTasks.TryGetValue(analysisTask1.analysis.geotechnicalSettings.surfaceMassive.Value, out Guid value))
                            {
                                analysisTask1.preList.Add(value);
                                // The prerequisite is looked up by the guid stored in the
                                // dictionary, so its postList is updated in place.
                                GetTask(value).postList.Add(analysisTask1.guid);
                            }
                        }
                        else if (t is TransMatricesTask || t is SectionTask || t is NodalConstraintsTask || t is CurveFittingTask || t is MinCurvatureTask || t is CuttingPatternTask)
                        {
                            continue;
                        }
                        else if (t is DiscontinuityTask)
                        {
                            throw new Exception("Problem with DiscontinuityTask!");
                        }
                        else throw new Exception("Unknown Task!");
                    }
                }

                // Discontinuity tasks are created for each discontinuity without an error-free
                // info file.
                if (VD.discontinuities.discontinuity.Count > 0)
                {
                    List<int> dID = new List<int>();
                    if (SolverMc.AnalysesInfo.TryGetInfoFiles(VD.workingFolder, out List<SolverMc.AnalysesInfo.AnInfo> aInfo, SolverMc.AnalysesInfo.e_type.Discontinuity, VD.name))
                    {
                        // The numbers of error-free discontinuity info files mark the
                        // discontinuities already computed.
                        dID = aInfo.Where(x => !x.error).Select(x => x.num.Value).ToList();
                    }

                    int ix_i = task.Last().ix + 1;
                    tasksInput = task.Count;
                    int countOfdisc = VD.discontinuities.discontinuity.Count;
                    for (int i = 0; i < countOfdisc; i++)
                    {
                        // List.Contains is a linear scan of the finished numbers for every
                        // discontinuity.
                        if (!dID.Contains(VD.discontinuities.discontinuity[i].id))
                        {
                            task.Add(new DiscontinuityTask(VD.discontinuities.discontinuity[i], VD, ix_i++));
                            IndexTask(task.Last().ix);
                        }
                    }

                    for (int i = 0; i < tasksInput; i++)
                    {
                        Task t = task[i];
                        // Mesh tasks precede the new discontinuity tasks, and analysis tasks wait
                        // for them.
                        if (t is MeshTask meshTask1)
                        {
                            for (int j = tasksInput; j < task.Count; j++)
                            {
                                meshTask1.postList.Add(task[j].guid);
                                task[j].preList.Add(meshTask1.guid);
                            }
                        }
                        else if (t is AnalysisTask analysisTask1)
                        {
                            for (int j = tasksInput; j < task.Count; j++)
                            {
                                analysisTask1.preList.Add(task[j].guid);
                                task[j].postList.Add(analysisTask1.guid);
                            }
                        }
                        else if (t is TransMatricesTask || t is SectionTask || t is NodalConstraintsTask || t is CurveFittingTask || t is MinCurvatureTask || t is CuttingPatternTask)
                        {
                            continue;
                        }
                        else if (t is DiscontinuityTask)
                        {
                            // A discontinuity task already among the earlier tasks aborts the load
                            // at this stage.
                            throw new Exception("Problem with DiscontinuityTask!");
                        }
                        else throw new Exception("Unknown Task!");
                    }
                }
                return;
            }
        }
    }
}
