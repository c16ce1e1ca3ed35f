using System.Collections.Generic;

namespace SolverM
{
    /// <summary>
    /// Input step of a minor task: writes the solver input files of its tasks (Input.CreateFiles),
    /// before MinorTask.Run starts the solver on them.
    /// </summary>
    public static class InputTask
    {
        public static System.Threading.Tasks.Task<bool> Run(MinorTask.TaskInfo taskInfo, List<VelkaData.Task> tasks, VelkaData vd)
        {
            return new Input().CreateFiles(tasks, taskInfo, vd);
        }
    }
}
