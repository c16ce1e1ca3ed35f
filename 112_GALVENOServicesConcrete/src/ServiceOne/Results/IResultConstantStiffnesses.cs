/*
 * Describes a check result at a position, holding three ISectStiffnesses values for long-term and
 * total load, plus an optional creep coefficient.
 */
using GALVENO.Analysis;
using GALVENO.Results.Checks;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServiceOne.Results
{
    [Guid("4FC2F9AA-E73E-4166-9150-C10839AB10E8")]
    public interface IResultConstantStiffnesses : IResultCheckBasePosition
    {
        ISectStiffnesses ShortStiffnessLongTermLoad { get; }
        ISectStiffnesses LongStiffnessLongTermLoad { get; }
        ISectStiffnesses ShortStiffnessTotalLoad { get; }
        /// <summary>
        /// Nullable, so a result may carry no creep coefficient at all.
        /// </summary>
        double? CreepCoefficient { get; }
    }
}
