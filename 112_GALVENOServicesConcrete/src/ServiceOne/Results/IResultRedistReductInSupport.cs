/*
 * One support's redistribution and reduction outcome, identified by Id, with separate
 * IResultRedistReduct results for its left and right sides.
 */
using GALVENO.Results.Checks;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServiceOne.Results
{
    [Guid("BA38D023-BFDF-4520-9087-57041931BB93")]
    public interface IResultRedistReductInSupport : IResultCheckBase
    {
        int Id { get; }
        IResultRedistReduct LeftResults { get; }
        IResultRedistReduct RightResults { get; }
    }
}
