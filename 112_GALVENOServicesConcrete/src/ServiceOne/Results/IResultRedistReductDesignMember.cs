/*
 * Collects per-support redistribution and reduction results for one design member, each support
 * holding left and right results.
 */
using GALVENO.Results.Checks;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServiceOne.Results
{
    [Guid("1EA6D805-D524-4807-A2C3-002CA51C68F3")]
    public interface IResultRedistReductDesignMember : IResultCheckBase
    {
        IList<IResultRedistReductInSupport> SupportsResult { get; }
    }
}
