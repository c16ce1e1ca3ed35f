/*
 * Runs external solver processes and combines their outcomes into one pass/fail answer. A CalcTask
 * holds one command line, a working folder and the paths of the files its result is read from.
 * RunProcess starts it through ProcessMonitor, waits for it to exit, then loads the termination
 * code into ProcessProperties. A ManagerTask groups CalcTasks that run one after another.
 * CalculationManager runs its ManagerTasks either one at a time or concurrently, and the run fails
 * as soon as any task fails.
 */
namespace SolverM
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using SolverMc;

    public class CalcTask
    {
        public enum process_type { None, Solver, SolverM };
        public process_type type;

        public string line_file_name;
        public string line_arguments;
        public string working_directory;
        public string file_name_E__;
        public string file_name_BatLog;

        public ProcessMonitor   processMonitor;
        public ProcessProperties processProperties;

        /// <summary>
        /// The batch-log path is set only for a Probat merge whose arguments contain "-spec
        /// solver"; otherwise file_name_BatLog stays null and ProcessProperties reads the .E$$ file
        /// instead.
        /// </summary>
        public CalcTask(process_type type, string p_line_file_name, string p_line_arguments, MinorTask.TaskInfo ti)
        {
            this.type = type;
            this.line_file_name = p_line_file_name;
            this.line_arguments = p_line_arguments;
            this.working_directory = ti.WorkingFolder;
            this.file_name_E__ = System.IO.Path.Combine(this.working_directory, ti.name + ".E$$");
            if (ti.analysisMergeType == MinorTask.TaskInfo.e_merge_type.Probat
                    && p_line_arguments.Contains("-spec solver"))
            {
                file_name_BatLog = System.IO.Path.Combine(working_directory, ti.name + ".LOGBAT" + ti.ext);
            }
            processProperties = new ProcessProperties(file_name_BatLog);
            // The first ProcessMonitor argument is true only when Functions.BitIsSet reports bit 5
            // of ti.set and not bit 6.
            this.processMonitor = new ProcessMonitor((Functions.BitIsSet(ti.set, 5) && !Functions.BitIsSet(ti.set, 6)), processProperties);
        }

        /// <summary>
        /// Builds the same setup from separate values; no batch-log path is built, so this task's
        /// ProcessProperties starts without a log path and reads the .E$$ file.
        /// </summary>
        public CalcTask(process_type type, string p_line_file_name, string p_line_arguments, string p_working_directory, string p_task_info_name, int set)
        {
            this.type = type;
            this.line_file_name = p_line_file_name;
            this.line_arguments = p_line_arguments;
            this.working_directory = p_working_directory;
            file_name_E__ = System.IO.Path.Combine(p_working_directory, p_task_info_name + ".E$$");
            processProperties = new ProcessProperties();
            this.processMonitor = new ProcessMonitor((Functions.BitIsSet(set, 5) && !Functions.BitIsSet(set, 6)), processProperties);
        }

        public async Task<bool> RunProcess()
        {
            processMonitor.CreateProcess(line_file_name, line_arguments, working_directory);
            // processProperties is replaced by the object ProcessMonitor returns, and the
            // termination code is then loaded into that returned object, so that object decides
            // GetResult.
            processProperties = await processMonitor.ProcessWaitForExit(ProcessMonitor.eProcessType.PARENT, 0).ConfigureAwait(false);

            processProperties.LoadSolverTerminationCode(this.file_name_E__);
            return processProperties.GetResult();
        }

        // printer
        public string ToText()
        {
            return
                this.line_file_name + Environment.NewLine +
                this.line_arguments + Environment.NewLine +
                this.working_directory + Environment.NewLine + 
                Environment.NewLine;
        }

    } // CalcTask {}

    public class ManagerTask
    {
        public List<CalcTask> list;

        public ManagerTask()
        {
            this.list = new List<CalcTask>();
        }
    }

    
    public class CalculationManager
    {
        public enum eRun { Serial, Parallel };
        private eRun runTest;
        public List<ManagerTask> list;

        public CalculationManager(eRun p_runTest = eRun.Serial)
        {
            this.runTest = p_runTest;
            this.list = new List<ManagerTask>();
        }
        
        // serial
        private async Task<bool> RunTaskList(ManagerTask manager_task)
        {
            // Runs the group in list order; the first failing CalcTask ends the group, and the
            // tasks after it are never started.
            foreach (CalcTask item in manager_task.list)
            {
                if (!await item.RunProcess().ConfigureAwait(false))
                {
                    return false;
                }
            }
            return true;
        }
        
        // serial
        private bool GetResult(ManagerTask manager_task)
        {
            List<ProcessProperties> processPropertiesList = new List<ProcessProperties>();
            foreach (CalcTask item in manager_task.list)
            {
                if (!item.processProperties.GetResult())
                {
                    return false;
                }
            }
            return true;
        }

        private List<ProcessProperties> GetListProcessProperties(ManagerTask manager_task)
        {
            List<ProcessProperties> processPropertiesList = new List<ProcessProperties>();
            foreach (CalcTask item in manager_task.list)
            {
                processPropertiesList.Add(item.processProperties);
            }
            return processPropertiesList;
        }

        public async Task<bool> DoWork()
        {
            if (runTest == eRun.Parallel)
            {
                int NumberOfParallelTasks = Environment.ProcessorCount;
                
                // Each iteration blocks a worker thread on one ManagerTask's serial run, so with
                // ProcessorCount 4, no more than four of eight groups run together.
                Parallel.For(0, list.Count,
                             new ParallelOptions { MaxDegreeOfParallelism = NumberOfParallelTasks },
                             (index, loopState) =>
                {
                    if (!RunTaskList(list[index]).GetAwaiter().GetResult())
                    {
                        // Break stops iterations with higher indexes from starting, while
                        // iterations already running or with lower indexes still finish.
                        loopState.Break();
                        return;
                    }
                });

                // result
                for (var i = 0; i < list.Count; ++i)
                {
                    if (!GetResult(list[i]))
                        return false;
                }
            }
            else
            {
                // Serial mode runs the groups in order and skips every group after the first one
                // that fails.
                for (var i = 0; i < list.Count; ++i)
                {
                    if (!await RunTaskList(list[i]).ConfigureAwait(false))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

    } // CalculationManager {}
}
