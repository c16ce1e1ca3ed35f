/*
 * Task message carrying a safety factor; JsonIgnore keeps guid out of the serialized JSON, while
 * the public safety_factor field is included by Json.NET.
 */
using Newtonsoft.Json;
using System;

namespace SolverM
{
    public class SafetyFactorInfo
        : ComMessageTask
    {
        [JsonIgnore]
        public const string name = "safety_factor_info";
        [JsonIgnore]
        public Guid guid;
        public double safety_factor;
        public SafetyFactorInfo(Guid guid, int taskId, double safety_factor)
            : base(taskId)
        {
            this.guid = guid;
            this.safety_factor = safety_factor;
        }
    }
}
