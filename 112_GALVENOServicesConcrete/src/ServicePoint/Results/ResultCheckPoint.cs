using System;
using System.Runtime.InteropServices;
using GALVENO.Results.Checks;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>
    /// Result of a check in one check point of the section: its stress and strain, and the check
    /// value the derived checks work out from them against the limit.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    public abstract class ResultCheckPoint : ResultCheckPointBase, IResultCheckPoint
    {
        protected ResultCheckPoint()
        {
            LimCheckValue = 1.0;
            Result = CheckResult.NotDone;
        }

        public double Stress { get; set; }

        public double Strain { get; set; }

        public double CheckValue { get; set; }

        /// <summary>Limit of the check value.</summary>
        public double LimCheckValue { get; set; }

        /// <summary>Strain the point can still take up before the check fails.</summary>
        public double ReserveAbsorptionCoefficient { get; set; }

        public CheckResult Result { get; set; }
    }
}
