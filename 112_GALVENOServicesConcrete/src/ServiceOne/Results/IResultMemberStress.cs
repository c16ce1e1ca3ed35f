using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Results;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServiceOne.Results
{
    /// <summary>
    /// Interface for the results of the member stress check
    /// </summary>
    [Guid("637E6D0C-87F9-42F8-8205-5354A7B293BA")]
    public interface IResultMemberStress: IResultCheckBasePosition
    {
        /// <summary>
        /// Linear stress result of the single combination governing this member.
        /// </summary>
        ResLinearStressOneCombi Stress { get; }
    }
}
