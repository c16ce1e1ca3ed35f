/*
 * Wraps a settable list of check results and returns one of them through GetExtremeCheck.
 */
using System.Collections.Generic;
using GALVENO.Results.Checks;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    public interface ITwoWaySlabResultsList : IResultCheckBase
    {
        IList<IResultCheckBase> ResultList { get; set; }

        IResultCheckBase GetExtremeCheck();
    }
}
