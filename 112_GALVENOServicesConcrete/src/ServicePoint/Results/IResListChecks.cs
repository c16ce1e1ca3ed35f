/*
 * COM-visible contract for a collection of per-combination results: they are added singly or as a
 * list, cleared by calculation type, read back as CombiResults, and looked up by angle, by id or
 * as the extreme combination.
 */
using GALVENO.Analysis;
using GALVENO.Results.Checks;
using GALVENO.Services.Setup;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    [ComVisible(true)]
    public interface IResListChecks
    {
        void AddOneCombiResult(IResOneCombiBase resultCheckBase);

        void AddCombiResults(List<IResOneCombiBase> combiResults);

        void Clear(CalculationType calculationType);

        List<IResOneCombiBase> CombiResults { get; }

        IResultCheckBase GetCombiAccAngle(double? angle, ICalculationSetup calculationSetup = null);

        IResultCheckBase GetCombiAccAngle(double? angle, CalculationType calculationType, ICalculationSetup calculationSetup = null);

        /// <summary>
        /// Most specific lookup: angle may be null, and an optional predicate narrows which
        /// combinations are considered alongside the calculation and combination types.
        /// </summary>
        IResultCheckBase GetCombiAccAngle(double? angle, CalculationType calculationType, CombinationType combinationType, ICalculationSetup calculationSetup = null, Func<IResOneCombiBase, bool> combiFilter = null);

        IResOneCombiBase ExtremeCombi { get; }

        IResOneCombiBase GetCombiAccId(int id);
    }
}
