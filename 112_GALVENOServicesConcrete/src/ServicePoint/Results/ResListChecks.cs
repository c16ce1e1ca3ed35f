using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Analysis;
using GALVENO.Results.Checks;
using GALVENO.Services.Setup;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>
    /// The results of one check for each combination; the governing one (the highest check
    /// value) gives the outcome of the whole list.
    /// </summary>
    [Serializable]
    public abstract class ResListChecks : IResListChecks, IResultCheckBase
    {
        private readonly List<IResOneCombiBase> combiResults = new List<IResOneCombiBase>();

        protected ResListChecks()
        {
        }

        public List<IResOneCombiBase> CombiResults
        {
            get { return combiResults; }
        }

        public void AddOneCombiResult(IResOneCombiBase resultCheckBase)
        {
            combiResults.Add(resultCheckBase);
        }

        public void AddCombiResults(List<IResOneCombiBase> combiResults)
        {
            this.combiResults.AddRange(combiResults);
        }

        /// <summary>
        /// Removes the results of the given calculation type.
        /// </summary>
        public void Clear(CalculationType calculationType)
        {
            combiResults.RemoveAll(r => CalcTypeOf(r) == calculationType);
        }

        /// <summary>
        /// The combination with the highest check value; null when there is none.
        /// </summary>
        public IResOneCombiBase ExtremeCombi
        {
            get { return Extreme(combiResults); }
        }

        public IResultCheckBase GetCombiAccAngle(double? angle, ICalculationSetup calculationSetup = null)
        {
            return Extreme(combiResults.Where(r => SameAngle(r.CheckAngle, angle)));
        }

        public IResultCheckBase GetCombiAccAngle(double? angle, CalculationType calculationType, ICalculationSetup calculationSetup = null)
        {
            return Extreme(combiResults.Where(r => SameAngle(r.CheckAngle, angle) && CalcTypeOf(r) == calculationType));
        }

        public IResultCheckBase GetCombiAccAngle(double? angle, CalculationType calculationType, CombinationType combinationType,
            ICalculationSetup calculationSetup = null, Func<IResOneCombiBase, bool> combiFilter = null)
        {
            return Extreme(combiResults.Where(r => SameAngle(r.CheckAngle, angle) && CalcTypeOf(r) == calculationType
                && r.IsCombinationType(combinationType) && (combiFilter == null || combiFilter(r))));
        }

        public IResOneCombiBase GetCombiAccId(int id)
        {
            return combiResults.FirstOrDefault(r => r.Id == id);
        }

        /// <summary>Outcome of the governing combination; not done when the list is empty.</summary>
        public CheckResult Result
        {
            get { return ExtremeCombi?.Result ?? CheckResult.NotDone; }
        }

        public double CheckValue
        {
            get { return ExtremeCombi?.CheckValue ?? 0; }
        }

        public double LimitCheckValue
        {
            get { return (ExtremeCombi as ResOneCombiBase)?.LimitCheckValue ?? 1.0; }
        }

        private static IResOneCombiBase Extreme(IEnumerable<IResOneCombiBase> results)
        {
            IResOneCombiBase extreme = null;
            foreach (var r in results)
            {
                if (extreme == null || r.CheckValue > extreme.CheckValue)
                {
                    extreme = r;
                }
            }

            return extreme;
        }

        private static bool SameAngle(double? a, double? b)
        {
            if (a == null || b == null)
            {
                return a == null && b == null;
            }

            return System.Math.Abs(a.Value - b.Value) < 1e-6;
        }

        private static CalculationType? CalcTypeOf(IResOneCombiBase result)
        {
            return (result as ResOneCombiBase)?.CalcType;
        }
    }
}
