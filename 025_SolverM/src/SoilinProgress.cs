/*
 * Task message reporting an iteration number under the name soilin_calc_progress; JsonIgnore keeps
 * guid out of the JSON, while iteration is serialized.
 */
using Newtonsoft.Json;
using System;

namespace SolverM
{
    public class SoilinProgress
        : ComMessageTask
    {
        [JsonIgnore]
        public const string name = "soilin_calc_progress";
        [JsonIgnore]
        public Guid guid;
        public int iteration;

        public SoilinProgress(Guid guid, int taskId, int iteration) : base(taskId)
        {
            this.guid = guid;
            this.iteration = iteration;
        }
    }
}
